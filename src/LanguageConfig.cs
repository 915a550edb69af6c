/// <summary>
/// 多语言表的一行: one text in Simplified Chinese, Traditional Chinese and English.
/// </summary>
public class LanguageConfig
{
    public int Id;
    public string Zhcn_language;
    public string Zhhk_language;
    public string En_language;
}
