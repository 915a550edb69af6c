#region Using


#endregion

	///////////////////////////////////////////////////////////////////////////////////////
	// 掉落基础信息定义

	public enum ELootType
	{
		ELoot_None = 0,
		//随机
		ELoot_Rate = 1, 
		//全满足概率
		ELoot_All = 2, 
		//关卡等级
		ELoot_Level = 3,
		//随机-----怪物掉落
		ELoot_PartRate = 4, 
		/// <summary>
		/// Values 8 and 9 are unused. Because the values are explicit, members can be added in any
		/// order without renumbering.
		/// </summary>
		ELoot_PseudoRate = 5, 
		ELoot_FarmCount = 6,

        // 按顺序掉落
        ELoot_Loot = 7,

        //采集草药 概率掉落
        ELoot_GatherHerbs = 10,
        // 采集矿物 概率掉落
        ELoot_GoldMetallurgy = 11,
        // 采矿 概率掉落
        ELoot_Mining = 12,
        //铁匠 概率掉落
        ELoot_Forge = 13,
        //休闲狩猎 概率掉落
        ELoot_GoHunting = 14,
        //料理 概率掉落
        ELoot_Cooking = 15,
    }
