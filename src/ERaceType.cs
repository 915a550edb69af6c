/*
 * Race ids from None at 0 to Giant at 5, without a Max member.
 */
using UnityEngine;
using Random = UnityEngine.Random;

public enum ERaceType
{
	ERaceType_None = 0,
	ERaceType_Elf = 1,
	ERaceType_NightElf = 2,
	ERaceType_Human = 3,
	ERaceType_Orcish = 4,
	ERaceType_Giant = 5
}
