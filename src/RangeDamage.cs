/*
 * Damage outcome kinds, and a struct pairing one kind with an integer amount.
 */
using System;
using UnityEngine;

public enum EDamageType
{
	Normal,
	Miss,
	Crit
}

public struct DamageResult
{
	public EDamageType Type;
	public int Damage;
}
