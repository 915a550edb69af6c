using System;
using UnityEngine;
using Random = UnityEngine.Random;

/// <summary>
/// 飘字级别
/// </summary>
public enum EHeroHeadTextLevel
{
	/// <summary>
	/// Implicit values 0 to 2, so reordering changes what each stored number means.
	/// </summary>
	HP,
	Miss,
	Gold
}
