/*
 * Plays the example through the console: each test feeds scripted input lines to Program.Main and
 * compares the printed state lines, one per input line run, with the expected text.
 */
using System;
using System.IO;
using Xunit;

// One class: the stand-in's scene is static.
public class GameTests
{
    static string Play(string input)
    {
        StringWriter output = new StringWriter();
        // Main reads until this input runs out, so each Play returns once every line has been used
        // or the game has quit.
        Console.SetIn(new StringReader(input));
        Console.SetOut(output);
        Program.Main();
        return output.ToString();
    }

    [Fact]
    public void MenuOpensRoundsAndQuitEnds()
    {
        // After "quit" the loop stops, so the trailing "1" is never read: six input lines give
        // five state lines.
        Assert.Equal("RoundOne: Score: 20 | 100\nMenu: \nRoundTwo: Score: 20 | 100\nMenu: \nMenu: \n", Play("1\nmenu\n2\nmenu\nquit\n1\n"));
    }

    [Fact]
    public void RoundSendsItsWaveAlongTheWayPoints()
    {
        Assert.EndsWith("RoundOne: Score: 44 | 100 | 30 | 30 | 30 | 30\nRoundOne: Score: 54 | 50 | 30 | 30 | 30\n", Play("1\nwait 12\nwait 5\n"));
    }

    [Fact]
    public void ScoreGrowsByTwoASecond()
    {
        // Score shows 20 after the first frame; "wait 1" is 50 frames, one second, and adds 2.
        Assert.Equal("RoundOne: Score: 20 | 100\nRoundOne: Score: 22 | 100\n", Play("1\nwait 1\n"));
    }

    [Fact]
    public void TowerPlaceBuildsOnlyWhenEmptyAndAffordable()
    {
        Assert.EndsWith("RoundOne: Score: 5 | 100\nRoundOne: Score: 5 | 100\nRoundOne: Score: 15 | 100 | 30\nRoundOne: Score: 15 | 100 | 30\nRoundOne: Score: 0 | 100 | 30\n", Play("1\ntower1\ntower2\nwait 5\ntower1\ntower2\n"));
    }

    [Fact]
    public void TowerShootsEnemiesInRangeUntilTheRoundIsWon()
    {
        Assert.EndsWith("RoundOne: Score: 11 | 100 | 20\nRoundOne: Score: 13 | 100\nWinRound: \n", Play("1\ntower1\nwait 3\nwait 1\nwait 20\n"));
    }

    [Fact]
    public void EnemiesAtTheBaseTakeItsHpAndCount()
    {
        Assert.EndsWith("WinRound: \n", Play("1\nwait 11\ntower1\nwait 30\n"));
        Assert.EndsWith("FailRound: \nMenu: \n", Play("2\nwait 23\nmenu\n"));
    }
}
