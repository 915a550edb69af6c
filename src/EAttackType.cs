/// <summary>
/// Attack kinds, with None at 0 and Max at 3, after the last real kind.
/// </summary>
public enum EAttackType
{
	EAttackType_None = 0,
	EAttackType_Far = 1,
	EAttackType_Near = 2,
	EAttackType_Max = 3
}
