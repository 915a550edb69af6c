//物品类型
public enum EItemType
{
    /// <summary>
    /// EIT_Max is a sentinel equal to the number of item types, counting None.
    /// </summary>
    EIT_None = 0,
    EIT_Consumable = 1, // 消耗品
    EIT_Equip = 2, // 装备
    EIT_Weapon = 3, // 武器
    EIT_Max = 4
}

//物品子类型
public enum EItemSubTypeWeapon
{
    EWeapon_None = 0,
    EWeapon_Mage = 1, // 狩猎
    EWeapon_Warrior = 2, // 钓鱼
    EWeapon_Assassin = 3, // 屠宰
    EWeapon_Tank = 4, // 采药
    EWeapon_Hunter = 5, // 挖矿
    EWeapon_Cure = 6 // 料理
}

// 物品子类型
public enum EItemSubTypeEquip
{
    EEquip_None = 0,
    EEquip_Hat = 1, // 采药
    EEquip_Coat = 2, // 挖矿
    EEquip_Shoe = 3, // 制药
}

//自限型物品子类型
public enum EItemSubTypeConsumable
{
    /// <summary>
    /// This enum has no None member, so the default value 0 means Energy. EConsumable_Max is the
    /// count, 11.
    /// </summary>
    EConsumable_Energy = 0, // 制药
    EConsumable_Exp = 1, // 制药
    EConsumable_HeroExp = 2, // 制药
    EConsumable_Box = 3, // 制药
    EConsumable_Hp = 4, // 制药
    EConsumable_Fatigue = 5, // 制药
    EConsumable_Buff = 6, // 制药
    EConsumable_BossKey = 7, // 制药
    EConsumable_Infomation = 8, // 制药 秘典
    EConsumable_ChooseItem = 9, // 制药 选择型宝箱
    EConsumable_DaiBi = 10, // 制药 选择型宝箱
    EConsumable_Max = 11
}

/// <summary>
/// 物品获取方式
/// </summary>
public enum EItemSource
{
    /// <summary>
    /// Numbering starts at 1, so default(EItemSource) is not a named member.
    /// </summary>
    EISource_SceneLoot = 1, // 场景掉落
}
