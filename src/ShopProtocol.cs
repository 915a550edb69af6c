/// <summary>
/// Enums for shop rules: the requirement that opens an item, the requirement that opens a shop, and
/// an item's reset mode; every member has an explicit value.
/// </summary>
public enum EShopItemOpenType
{
    EShopItemOpen_None = 0,			// 无要求
    EShopItemOpen_Guild = 1,		// 公会等级
    EShopItemOpen_ArenaHighest = 2,	// 竞技场排名
    EShopItemOpen_Vip = 3,			// Vip等级
    EShopItemOpen_TowerStar = 4,    // 魔塔星数
    EShopItemOpen_GatherLevel = 5,  // 狩猎等级
    EShopItemOpen_AdventureLevel = 6,	// 挖矿等级
    EShopItemOpen_GuildLevel = 7,       // 采药等级
}

public enum EShopOpenType
{
    EShopOpen_None = 0,
    EShopOpen_Level = 1,
    EShopOpen_Guild = 2,
}

public enum EShopItemResetType
{
    EShopItemReset_DayReset = 0,	//每日重置
    EShopItemReset_NotReset = 1,	//不重置
}
