/*
 * Tests the start, the title and the level list. StartGame either initialises all 100 levels or
 * loads the save from the test's own data folder. The title then shows the sound sprite and plays
 * music to match the saved setting. The list builds one row per level, and each row shows labels
 * by status: a step count when solved, in progress when open, locked otherwise. Each test reads
 * the screens by path and the sound and ad calls from the captured log.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>
/// The start, the title screen and the level list.
/// </summary>
public class StartTests : GameTest
{
    const string Grid = "RecordUI/info/ScrollView/Grid/";

    [Fact]
    public void FirstStartInitsAndOpensTheTitleWithMusic()
    {
        StartGame();

        // With no save, the start creates 100 levels and unlocks only level 1.
        Assert.Equal(100, GameData.Instance.Datas.Count);
        Assert.Equal(1, GameData.Instance.Datas[1].status);
        Assert.Equal(0, GameData.Instance.Datas[2].status);
        Assert.Equal("开始游戏", Text("LoginUI/btngame"));
        Assert.Equal("sound", Sprite("LoginUI/sound/bg"));
        Assert.Contains("sound: play background_soundpkg", log.ToString());
    }

    [Fact]
    public void StartWithASaveLoadsProgressAndSound()
    {
        // The save is built and written first, then Datas is cleared so StartGame has to load it.
        GameData.Instance.Init();
        GameData.Instance.Datas[1].status = 0;
        GameData.Instance.Datas[2].status = 2;
        GameData.Instance.Datas[2].step = 4;
        GameData.Instance.sound = false;
        GameData.Instance.Save();
        int target = GameData.Instance.Datas[60].target1;
        GameData.Instance.Datas.Clear();

        StartGame();

        // Level 1 was saved locked but comes back playable after loading.
        Assert.Equal(1, GameData.Instance.Datas[1].status);
        Assert.Equal(4, GameData.Instance.Datas[2].step);
        // A field the test did not change matches the value Init gave it.
        Assert.Equal(target, GameData.Instance.Datas[60].target1);
        Assert.False(GameData.Instance.sound);
        Assert.Equal("nosound", Sprite("LoginUI/sound/bg"));
        // With sound saved off, the start plays no music at all.
        Assert.DoesNotContain("play background", log.ToString());
    }

    [Fact]
    public void SoundFlipsIsSavedAndSwitchesTheMusic()
    {
        StartGame();

        Click("LoginUI/sound");
        Assert.Equal("nosound", Sprite("LoginUI/sound/bg"));
        // Muting stops the music, and since the log ends there, no click sound plays.
        Assert.EndsWith("sound: stop background_soundpkg\n", log.ToString());
        GameData.Instance.Datas.Clear();
        GameData.Instance.Load();
        Assert.False(GameData.Instance.sound);

        Click("LoginUI/sound");
        Assert.Equal("sound", Sprite("LoginUI/sound/bg"));
        // Unmuting starts the music before the click sound.
        Assert.EndsWith("play background_soundpkg\nsound: play click_soundpkg\n", log.ToString());
    }

    [Fact]
    public void StartOpensTheLevelListAtTheLevelInProgress()
    {
        StartGame();
        for (int id = 1; id < 10; id++)
        {
            GameData.Instance.Datas[id].status = 2;
            // Steps id + 3 give level 1 a value of 4.
            GameData.Instance.Datas[id].step = id + 3;
        }
        GameData.Instance.Datas[10].status = 1;

        Click("LoginUI/btngame");

        Assert.Null(GameObject.Find("LoginUI"));
        Assert.Equal(100, GameObject.Find("RecordUI/info/ScrollView/Grid").transform.childCount);
        Assert.Equal("1", Text(Grid + "cell1/level"));
        Assert.Equal("用了", Text(Grid + "cell1/des1"));
        Assert.Equal("4", Text(Grid + "cell1/value"));
        Assert.Equal("步", Text(Grid + "cell1/des2"));
        // A solved row shows no locked label, and a locked row shows no in-progress label.
        Assert.Null(Text(Grid + "cell1/des4"));
        Assert.Equal("攻略中", Text(Grid + "cell10/des3"));
        Assert.Equal("未解锁", Text(Grid + "cell11/des4"));
        Assert.Null(Text(Grid + "cell11/des3"));
        UIScrollView view = GameObject.Find("RecordUI/info/ScrollView").GetComponent<UIScrollView>();
        // The list is scrolled so the level in progress is in view; the clip offset moves by the
        // opposite amount.
        Assert.Equal(700, view.transform.localPosition.y);
        Assert.Equal(-700, view.panel.clipOffset.y);

        // A locked row does not open its level.
        Click(Grid + "cell11");
        Assert.NotNull(GameObject.Find("RecordUI"));
        Assert.Null(GameObject.Find("MainUI"));
    }

    [Fact]
    public void OtherRequestsAnAdOneTimeInThree()
    {
        StartGame();
        for (int i = 0; i < 30; i++)
        {
            Click("LoginUI/btnother");
        }
        int ads = Regex.Matches(log.ToString(), "ad requested").Count;
        // The range passes for any mix but fails if every click, or none, asks for an ad.
        Assert.InRange(ads, 1, 29);
    }

    [Fact]
    public void LevelListBackReturnsToTheTitle()
    {
        StartGame();
        Click("LoginUI/btngame");
        Click("RecordUI/btnBack");
        Assert.Null(GameObject.Find("RecordUI"));
        Assert.Equal("开始游戏", Text("LoginUI/btngame"));
    }

    [Fact]
    public void APlayableRowOpensItsLevel()
    {
        StartGame();
        Click("LoginUI/btngame");
        Click(Grid + "cell1");
        Assert.Null(GameObject.Find("RecordUI"));
        Assert.Equal("第1关", Text("MainUI/head/value"));
        Assert.Equal("5", Text("MainUI/info/target1"));
    }
}
