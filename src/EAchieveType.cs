/*
 * Enum with one member, EAType_Map, set to 1; it has no zero member.
 */
#region Using


#endregion

public enum EAchieveType
{
    EAType_Map = 1,
}
