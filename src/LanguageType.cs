/// <summary>
/// 语言类型
/// </summary>
public enum LanguageType
{
    zn_ch,
    zn_hk,
}
