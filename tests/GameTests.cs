using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
    private static string Run(params string[] args)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        typeof(MenuManager).Assembly.EntryPoint.Invoke(null, new object[] { args });
        return output.ToString();
    }

    private static GameObject[] Obstacles() => GameObject.live.Where(o => o.GetComponent<Move>() != null).ToArray();

    [Theory]
    [InlineData("player (5, 0)", "start", "1,0")]
    [InlineData(") (-2, 0)", "start", "0,0", "0,0", "0,0")]
    [InlineData("score 1", "start", "0,0", "0,0", "gap")]
    [InlineData("End\nFINAL SCORE: 1\n", "start", "0,0", "0,0", "gap", "pipe")]
    public void GameShows(string shown, params string[] args)
    {
        Assert.Contains(shown, Run(args));
    }

    [Fact]
    public void StartResetsTheScoreAndAsksForMain()
    {
        ScoreKeeper.score = 3;
        Assert.StartsWith("Main", Run("start"));
        Assert.Equal(0, ScoreKeeper.score);
    }

    [Fact]
    public void QuitAsksToQuit()
    {
        Run("quit");
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void ObstaclesSpawnAfterOneSecondThenEveryTwo()
    {
        Run("start", "0,0");
        Assert.Empty(Obstacles());
        Run("start", "0,0", "0,0");
        var obstacle = Assert.Single(Obstacles());
        Assert.Equal(10, obstacle.transform.position.x);
        Assert.InRange(obstacle.transform.position.y, -4, 0);
        Run("start", "0,0", "0,0", "0,0", "0,0", "0,0", "0,0");
        Assert.Equal(2, Obstacles().Length);
        Run("start");
        Time.deltaTime = 10;
        GameObject.live.ToList().ForEach(o => o.SendMessage("Update"));
        Assert.Single(Obstacles());
    }

    [Fact]
    public void ObstacleAtTheEndWallLeavesWithoutScoring()
    {
        Run("start", "0,0", "0,0", "end");
        Assert.Equal(5, GameObject.live.Count); // no obstacle, pipe or gap
        Assert.Equal(0, ScoreKeeper.score);
    }
}
