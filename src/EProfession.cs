public enum EProfession
{
    EPro_None = 0,
    EPro_Mage = 1, // 法师
    EPro_Warrior = 2, // 战士
    EPro_Assassin = 3, // 刺客
    EPro_Tank = 4, // 肉盾
    EPro_Hunter = 5, // 猎人
    EPro_Cure = 6, // 治疗
    /// <summary>
    /// EPro_Max is a sentinel and lies one past the last profession.
    /// </summary>
    EPro_Max = 7
}
