/*
 * Quality tiers from None at 0 through Orange at 4, then Max 5.
 */
using UnityEngine;

public enum EQualityType
{
	EQuality_None = 0,
	EQuality_Green = 1,
	EQuality_Blue = 2,
	EQuality_Purple = 3,
	EQuality_Orange = 4,
	EQuality_Max = 5
}
