using System.Collections.Generic;
using Xunit;

/// <summary>
/// The lane-dodging mode on a 10 by 20 map, driven as its caller drives it.
/// </summary>
public class CrossBusTests : GameTest
{
    readonly CrossBus bus = new CrossBus(1, 5, 10, 20);
    readonly List<int[]> maps = new List<int[]>();
    readonly List<int> scores = new List<int>();

    public CrossBusTests()
    {
        bus.sceneFun = map => maps.Add(map);
        bus.scoreFun = (score, type) => scores.Add(score);
    }

    [Fact]
    public void ACarInThePlayersLaneEndsTheGame()
    {
        int gameOvers = 0;
        PlayManager.Instance.PlayGameOverSound = type => gameOvers++;
        bus.PauseOrStart();
        for (int i = 0; i < 2000 && gameOvers == 0; i++)
        {
            bus.Update();
        }

        Assert.Equal(1, gameOvers);
        // Each step the road's edges and the cars move down one row; the player's car stays.
        for (int row = 0; row < 15; row++)
        {
            for (int col = 0; col < 10; col++)
            {
                Assert.Equal(maps[8][row * 10 + col], maps[9][(row + 1) * 10 + col]);
            }
        }
        Assert.Equal(new[] { 0, 0, 0, 1, 0, 0, 0, 0, 0, 0 }, maps[0][160..170]);
        int steps = maps.Count;
        for (int i = 0; i < 100; i++)
        {
            bus.Update();
        }
        Assert.Equal(steps, maps.Count);
    }

    [Fact]
    public void APlayerOutOfTheLaneLetsTheCarPassAndScores()
    {
        int clicks = 0;
        PlayManager.Instance.PlayClickSound = type => clicks++;
        bus.Right(true);
        Assert.Empty(maps);
        Assert.Equal(0, clicks);

        bus.PauseOrStart();
        bus.Right(true);
        Assert.Equal(1, clicks);
        Assert.Equal(new[] { 0, 0, 0, 0, 0, 0, 1, 0, 0, 0 }, maps[0][160..170]);
        for (int i = 0; i < 2000 && scores.Count < 2; i++)
        {
            bus.Update();
        }
        Assert.Equal(new[] { 0, 100 }, scores);

        // Pausing and going on places no first car again, which would pass at once.
        bus.PauseOrStart();
        bus.PauseOrStart();
        for (int steps = maps.Count; maps.Count == steps;)
        {
            bus.Update();
        }
        Assert.Equal(new[] { 0, 100, 100, 100 }, scores);
    }
}
