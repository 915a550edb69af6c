/*
 * Tests level play by clicking through the real screens. OpenLevel starts the game, unlocks the
 * level and opens its row. Play queues signs, presses Go and runs frames until the round ends.
 * Results are read from labels and the queue from the Grid's child count. Saved progress is
 * checked by clearing GameData and loading it again. The last test calls ComputeManager directly,
 * with no screens.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// Level play: the queued signs, the rounds, the end panel and the next level.
/// </summary>
public class LevelTests : GameTest
{
    const string Grid = "MainUI/text/Scroll View/Grid";

    static void OpenLevel(int id)
    {
        StartGame();
        // Datas exists only after StartGame and is read when the list opens, so status 1 must be
        // set between the two. A row with status 0 does not open, as StartTests shows.
        GameData.Instance.Datas[id].status = 1;
        Click("LoginUI/btngame");
        Click("RecordUI/info/ScrollView/Grid/cell" + id);
    }

    static void Play(params string[] buttons)
    {
        foreach (string button in buttons)
        {
            Click("MainUI/" + button);
        }
        Click("MainUI/btnGo");
        // Half a second per sign plus one, so four signs run for 3 seconds.
        Engine.Run(0.5f * buttons.Length + 1);
    }

    [Fact]
    public void LevelOneIsWonInFourSteps()
    {
        OpenLevel(1);
        foreach (string button in new[] { "btn1", "btn3", "btn3", "btn1" })
        {
            Click("MainUI/" + button);
        }
        Click("MainUI/btnGo");
        // The label counts rounds left out of five, so pressing Go uses one: 5/5 on a fresh level,
        // 0/5 after five rounds.
        Assert.Equal("4/5", Text("MainUI/btnGo/text1"));

        // Only changes are recorded, so the lists hold each distinct value once, in order, however
        // many frames each value lasts.
        List<string> results = new List<string> { Text("MainUI/info/result1") };
        List<int> queued = new List<int> { 4 };
        while (GameObject.Find("BattleEndUI") == null)
        {
            Engine.Frame();
            string result = Text("MainUI/info/result1");
            int count = GameObject.Find(Grid).transform.childCount;
            if (result != results[results.Count - 1])
            {
                results.Add(result);
            }
            if (count != queued[queued.Count - 1])
            {
                queued.Add(count);
            }
        }
        Engine.Frame();

        // btn1 adds 1 and btn3 doubles: 0 + 1 = 1, 1 x 2 = 2, 2 x 2 = 4, 4 + 1 = 5, which meets
        // target 5. The queue shrinks by one sign per result.
        Assert.Equal(new[] { "0", "1", "2", "4", "5" }, results);
        Assert.Equal(new[] { 4, 3, 2, 1, 0 }, queued);
        Assert.Equal("4", Text("BattleEndUI/win/step"));
        Assert.Null(GameObject.Find("BattleEndUI/lose"));
        // Clearing and loading again proves the win was written to the save, not only held in
        // memory.
        GameData.Instance.Datas.Clear();
        GameData.Instance.Load();
        Assert.Equal(2, GameData.Instance.Datas[1].status);
        Assert.Equal(4, GameData.Instance.Datas[1].step);
        Assert.Equal(1, GameData.Instance.Datas[2].status);

        Click("BattleEndUI/btnBack");
        Assert.Equal("4", Text("RecordUI/info/ScrollView/Grid/cell1/value"));
        Assert.Equal("攻略中", Text("RecordUI/info/ScrollView/Grid/cell2/des3"));
    }

    [Fact]
    public void TwoTargetsFillInTurnAndWinOnlyTogether()
    {
        // Level 5 has a second target, also 5.
        OpenLevel(5);
        Assert.Equal("5", Text("MainUI/info/target2"));

        Play("btn1", "btn3", "btn3", "btn1");
        // The first round fills only result1 and does not win.
        Assert.Equal("5", Text("MainUI/info/result1"));
        Assert.Equal("0", Text("MainUI/info/result2"));
        Assert.Null(GameObject.Find("BattleEndUI"));

        Play("btn1", "btn3", "btn3", "btn1");
        Assert.Equal("5", Text("MainUI/info/result2"));
        // The step count adds up both rounds, 4 + 4.
        Assert.Equal("8", Text("BattleEndUI/win/step"));
    }

    [Fact]
    public void RefreshDropsTheLastSign()
    {
        OpenLevel(1);
        // Refresh on an empty queue does nothing.
        Click("MainUI/btnRefresh");
        Assert.Equal(0, GameObject.Find(Grid).transform.childCount);

        for (int i = 0; i < 7; i++)
        {
            Click("MainUI/btn1");
        }
        // Seven +1 signs less the dropped one leave six, so Go reaches 6.
        Click("MainUI/btnRefresh");

        Assert.Equal(6, GameObject.Find(Grid).transform.childCount);
        // The new last sign, the sixth, at 400, is kept in view: -(400 - 0) / 2 + 400 - (80 + 400).
        Assert.Equal(-280, GameObject.Find("MainUI/text/Scroll View").transform.localPosition.x);
        Click("MainUI/btnGo");
        Engine.Run(4);
        Assert.Equal("6", Text("MainUI/info/result1"));
    }

    [Fact]
    public void FiveMissedRoundsLoseAndSaveNothing()
    {
        // Each round is a single btn2 sign; five such rounds without a win end the level.
        OpenLevel(1);
        for (int round = 0; round < 5; round++)
        {
            Play("btn2");
        }

        Assert.Equal("挑战失败", Text("BattleEndUI/lose"));
        Assert.Null(GameObject.Find("BattleEndUI/win"));
        Assert.Null(GameObject.Find("BattleEndUI/btnNext"));
        Assert.False(GameData.Instance.BHaveSave());
        // No round is left, so Go leaves the counter at 0/5.
        Click("MainUI/btnGo");
        Assert.Equal("0/5", Text("MainUI/btnGo/text1"));

        // The end panel opens once, so it schedules no timer on each frame after that.
        Engine.Run(1);
        // The private field is read by reflection, so renaming timers breaks this test.
        FieldInfo timers = typeof(TimerManager).GetField("timers", BindingFlags.NonPublic | BindingFlags.Instance);
        Assert.Empty((List<Timer>)timers.GetValue(TimerManager.Instance));
    }

    [Fact]
    public void EndPanelGoesToTheNextLevelOrBackToTheList()
    {
        OpenLevel(1);
        Play("btn1", "btn3", "btn3", "btn1");
        // Queued after the round is won, so no result consumes it.
        Click("MainUI/btn5");
        // Next opens level 2 on the same MainUI. It empties the queue, dropping the btn5 sign, and
        // resets the rounds to 5/5.
        Click("BattleEndUI/btnNext");

        Assert.Null(GameObject.Find("BattleEndUI"));
        Assert.Equal("第2关", Text("MainUI/head/value"));
        Assert.Equal("10", Text("MainUI/info/target1"));
        Assert.Equal("5/5", Text("MainUI/btnGo/text1"));
        Assert.Equal(0, GameObject.Find(Grid).transform.childCount);

        Click("MainUI/btn1");
        Assert.NotNull(GameObject.Find(Grid + "/sign11"));
        // With the earlier btn1 the queue is 0 + 1 = 1, x 2 = 2, x 2 = 4, + 1 = 5, x 2 = 10, which
        // meets target 10 in five steps.
        Play("btn3", "btn3", "btn1", "btn3");
        // Play times only the four signs it clicks, 3 seconds, so half a second more covers the
        // fifth.
        Engine.Run(0.5f);
        Click("BattleEndUI/btnBack");
        Assert.Null(GameObject.Find("MainUI"));
        Assert.Equal("4", Text("RecordUI/info/ScrollView/Grid/cell1/value"));
        Assert.Equal("5", Text("RecordUI/info/ScrollView/Grid/cell2/value"));
    }

    [Fact]
    public void LevelBackReturnsToTheList()
    {
        OpenLevel(1);
        // Leaving through Back saves nothing, so level 1 stays in progress.
        Click("MainUI/btnBack");
        Assert.Null(GameObject.Find("MainUI"));
        Assert.Equal("攻略中", Text("RecordUI/info/ScrollView/Grid/cell1/des3"));
    }

    [Fact]
    public void EachSignDoesItsArithmetic()
    {
        List<string> results = new List<string>();
        ComputeManager.Instance.Start(7, 0);
        // Every reported result is collected in order, including the one after the last sign.
        ComputeManager.Instance.ShowResult = (index, sign, result) => results.Add(result);
        ComputeManager.Instance.Calculate(new List<string> { "+1", "x2", "+1", "%2", "-1", "-1", "-1", "-1", "%2", "立方", "-1", "平方", "立方" });
        for (int i = 0; i < 400; i++)
        {
            Engine.Frame();
            ComputeManager.Instance.Update();
        }
        // Traced: 0+1=1, x2=2, +1=3, 3%2=1, then four -1 give 0, -1, -2, -3, and -3%2 keeps its
        // sign as -1. Cubing -1 gives -1, -1 gives -2, squaring gives 4, cubing gives 64. After
        // the thirteen signs a fourteenth result, not, follows.
        Assert.Equal(new[] { "1", "2", "3", "1", "0", "-1", "-2", "-3", "-1", "-1", "-2", "4", "64", "not" }, results);
    }
}
