using UnityEngine;

/// <summary>
/// 数据表管理: the language table, loaded once from Resources/Language, tab-separated text with a
/// header row.
/// </summary>
public class DataManager : Singleton<DataManager>
{
    private LanguageConfigTable languageTable;

    public LanguageConfigTable GetLanguageTable()
    {
        if (languageTable == null)
        {
            languageTable = new LanguageConfigTable();
            string[] lines = Resources.Load<TextAsset>("Language").text.Split('\n');
            for (int i = 1; i < lines.Length; i++)
            {
                string[] cols = lines[i].TrimEnd('\r').Split('\t');
                if (cols.Length < 4)
                {
                    continue;
                }
                LanguageConfig config = new LanguageConfig();
                config.Id = int.Parse(cols[0]);
                config.Zhcn_language = cols[1];
                config.Zhhk_language = cols[2];
                config.En_language = cols[3];
                languageTable.Data.Add(config);
            }
        }
        return languageTable;
    }

    /// <summary>
    /// The row of that id, or null where there is none.
    /// </summary>
    public LanguageConfig GetLanguageConfig(int id)
    {
        return GetLanguageTable().Data.Find(c => c.Id == id);
    }
}
