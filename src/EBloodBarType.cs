using UnityEngine;

/// <summary>
/// 血条类型
/// </summary>
public enum EBloodBarType
{
	/// <summary>
	/// Explicit values keep each bar type's number fixed if members are reordered.
	/// </summary>
	Enemy = 0,
	EnemyBoss = 1,
	Friend = 2,
	ControlHero = 3
}
