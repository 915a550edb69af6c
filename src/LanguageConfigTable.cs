/*
 * Holds the rows that DataManager parses from the language file, in file order;
 * DataManager.GetLanguageConfig does the lookup.
 */
using System.Collections.Generic;

/// <summary>
/// 多语言表
/// </summary>
public class LanguageConfigTable
{
    public List<LanguageConfig> Data = new List<LanguageConfig>();
}
