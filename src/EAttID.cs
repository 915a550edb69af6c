#region Using


#endregion

	//属性类型ID（必须和属性配置表是匹配的）
	public enum EAttID
	{
		/// <summary>
		/// EAID_Null is 0, the default for an unset attribute ID.
		/// </summary>
		EAID_Null = 0,
		EAID_MaxHP = 1,
		EAID_Attack = 2, //攻击力
		EAID_Defense = 3, //防御力   
		EAID_Hit = 4, //命中
		EAID_Dodge = 5 //闪避		


	}
