/*
 * Runs the program's entry point with a list of arguments and captures what it prints. The tests
 * then check that text, or the static state the run leaves behind: live objects, the score and the
 * quit flag. One test keeps stepping the leftover scene itself.
 */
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
        // The array is wrapped so that it reaches the entry point as its single string[] parameter
        // instead of being taken as the argument list.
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
        Assert.StartsWith("Main\nplayer (0, 0), obstacles , score 0\n", Run("start", "0,0"));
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
        Run("start");
        // A long frame still spawns only one.
        foreach (var (seconds, count) in new[] { (0.5f, 0), (0.5f, 1), (1.5f, 1), (0.5f, 2), (9f, 3), (0.5f, 3) })
        {
            Time.deltaTime = seconds;
            GameObject.live.ToList().ForEach(o => o.SendMessage("Update"));
            Assert.Equal(count, Obstacles().Length);
        }
        Assert.All(Obstacles(), o => Assert.Equal(10, o.transform.position.x));
        Assert.All(Obstacles(), o => Assert.InRange(o.transform.position.y, -4, 0));
    }

    [Fact]
    public void ObstacleAtTheEndWallLeavesWithoutScoring()
    {
        Run("start", "0,0", "0,0", "end");
        // The five are the manager, player, wall, spawner and spawn point.
        Assert.Equal(5, GameObject.live.Count); // no obstacle, pipe or gap
        Assert.Equal(0, ScoreKeeper.score);
    }
}
