/// <summary>
/// Quest type, limit type and condition type enums, each starting with a None member at 0.
/// </summary>
public enum EQuestType
{
	EQuest_None = 0,
	EQuest_Must = 1,
	EQuest_LevelMust = 2,
	EQuest_LevelRate = 3,
	EQuest_Life = 4
}

public enum EQuestLimitType
{
	EQuestLimit_None = 0,
	EQuestLimit_Hp = 1,
	EQuestLimit_Defense = 2,
	EQuestLimit_Skill = 3,
	EQuestLimit_Level = 4
}

public enum EQuestConditionType
{
	EDailyQuestCondition_None = 0,
}
