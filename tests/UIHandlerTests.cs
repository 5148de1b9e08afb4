/*
 * Drives Program.Main with scripted console input and checks that its printed status contains the
 * expected text. Play resets the time scale, clears any loaded scene and queued Invoke calls, then
 * swaps the console streams. The level arguments reset LevelNo and UnLocked, since PlayerPrefs is
 * static and would otherwise keep values between tests.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class UIHandlerTests
{
    static string Play(string input, string levels = "2 3")
    {
        Time.timeScale = 1f;
        SceneManager.LoadScene(null);
        Console.SetIn(new StringReader(input));
        var output = new StringWriter();
        Console.SetOut(output);
        Program.Main(levels.Split());
        return output.ToString();
    }

    [Theory]
    [InlineData("nope", "[] timeScale 1 ")]
    [InlineData("JumpButtonPressed\nAttackButtonPressed", "True isAttacking True")]
    [InlineData("PauseButtonPressed", "[PauseScreenDialogue] timeScale 0.001 ")]
    [InlineData("PauseButtonPressed\nResumeButtonPressed", "[] timeScale 1 ")]
    [InlineData("HelpDialogueInGamePlayButtonPressed", "[HelpDialogue] timeScale 0.0001 ")]
    [InlineData("EndHelpDialogueButtonPressed\nwait 1", "False\nshowing [] ")]
    [InlineData("PauseButtonPressed\nEndHelpDialogueButtonPressed\nwait 2", "[GameCompleteDialogue] ")]
    [InlineData("TimeOver", "[GameFailDialogue] timeScale 0.001 ")]
    [InlineData("PauseButtonPressed\nRestartButtonPressed", "race_track_lake\nshowing [] timeScale 1 ")]
    [InlineData("PauseButtonPressed\nHomeButtonPressed", "this project) timeScale 1")]
    public void ButtonDoesItsJob(string input, string expected)
    {
        Assert.Contains(expected, Play(input));
    }

    [Theory]
    [InlineData("2 3", "UnLocked 4")]
    [InlineData("1 3", "UnLocked 3")]
    [InlineData("7 8", "UnLocked 8")]
    public void GameCompleteUnlocksTheNextLevelUpToEight(string levels, string expected)
    {
        // Expected: completing level 2 with 3 unlocked gives 4, while an earlier level (1) leaves
        // 3, and the cap keeps 8 at 8.
        Assert.Contains(expected, Play("GameComplete", levels));
    }

    [Fact]
    public void NextLevelAdvancesOncePerSceneLoad()
    {
        Assert.Contains("race_track_lake\nshowing [] timeScale 1 LevelNo 3", Play("LeveUpButtonPressed"));
        Assert.Contains("LevelNo 3 ", Play("LeveUpButtonPressed", "3 3"));
        Assert.Contains("LevelSelection", Play("LeveUpButtonPressed", "7 8"));
        // Calls the button twice on one scene, without the rebuild Program does after a load, and
        // expects LevelNo to move only from 1 to 2.
        PlayerPrefs.SetInt("LevelNo", 1);
        var ui = Program.BuildScene();
        ui.LeveUpButtonPressed();
        ui.LeveUpButtonPressed();
        Assert.Equal(2, PlayerPrefs.GetInt("LevelNo"));
    }
}
