/// <summary>
/// Constant keys numbered 0 to 2, with EConstMax at 3 after them.
/// </summary>
public enum EConstType
{
	EMaxNameLength = 0,
	EStaminaRecoverSecond = 1,
	EMaxPlayerLevel = 2,
	EConstMax = 3
}
