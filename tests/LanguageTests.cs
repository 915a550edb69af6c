/*
 * Tests that Language.GetLanguage returns the entry for the current Language.Type, and that
 * ChangLanguage rewrites the labels of a panel that is already open. Language.Type is static, and
 * GameTest's constructor does not reset it, so each test sets it back to 1 in a finally block.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Interface text from the language table.
/// </summary>
public class LanguageTests : GameTest
{
    [Fact]
    public void GetLanguageReadsTheTypesColumn()
    {
        try
        {
            Assert.Equal("游戏设置", Language.GetLanguage(Language.youxishezhi));
            Language.Type = 2;
            Assert.Equal("遊戲設置", Language.GetLanguage(Language.youxishezhi));
            Language.Type = 3;
            Assert.Equal("Game\nSettings", Language.GetLanguage(Language.youxishezhi));
            // Id 0 and the unknown id 999 both give an empty string, so a missing entry leaves a
            // label blank instead of throwing.
            Assert.Equal("", Language.GetLanguage(0));
            Assert.Equal("", Language.GetLanguage(999));
            // The error line reaches the output only because GameTest redirects Console to log.
            Assert.Contains("error: GetLanguage config=null id=999", log.ToString());
        }
        finally
        {
            Language.Type = 1;
        }
    }

    [Fact]
    public void ChangLanguageTurnsAnOpenPanel()
    {
        StartGame();
        Click("LoginUI/btngame");
        Transform panel = GameObject.Find("RecordUI").transform;
        try
        {
            // This first pass runs with the default type 1, so the locked row gets the type 1
            // text.
            Language.ChangLanguage(panel);
            Assert.Equal("未解锁", Text("RecordUI/info/ScrollView/Grid/cell2/des4"));
            Language.Type = 3;
            // A second ChangLanguage call on the same open panel replaces the texts it wrote
            // before.
            Language.ChangLanguage(panel);
            Assert.Equal("Back", Text("RecordUI/btnBack"));
            Assert.Equal("Playing", Text("RecordUI/info/ScrollView/Grid/cell1/des3"));
            Assert.Equal("Locked", Text("RecordUI/info/ScrollView/Grid/cell2/des4"));
        }
        finally
        {
            Language.Type = 1;
        }
    }
}
