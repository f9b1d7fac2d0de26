/*
 * Plays levels through typed commands and checks the timer, the pick-up and drop-off, hits and
 * falls, the pause menu, the man's completion and the rotator. Each test reaches its level through
 * ToLevel, which waits out the splash, opens the selection and clicks a level. Assertions read
 * printed lines, scene objects, static time and audio state, and saved prefs.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : GameTest
{
    /// <summary>
    /// Reads the van as the first active object tagged Player.
    /// </summary>
    static Game_Play Van => GameObject.FindGameObjectWithTag("Player").GetComponent<Game_Play>();

    static string TimerText => Object("timer").GetComponent<Text>().text;

    [Fact]
    public void TimerCountsDownTheLevelsLimit()
    {
        ToLevel(3);
        Run("wait 0.9");
        // 0.9 s is 45 frames; the text is three zero-padded digits.
        Assert.Equal("079", TimerText);
    }

    [Fact]
    public void TimerEndsAtZeroAndNotAFrameBefore()
    {
        ToLevel(1);
        int frames = 0;
        // Stepping one frame at a time catches the very frame that shows "000", and the level must
        // not end in any frame before it. The range is 3470 to 3480 frames.
        while (TimerText != "000")
        {
            Assert.False(Object("game_over").activeSelf);
            Assert.Equal(1, Time.timeScale);
            Run("wait 0.02");
            frames++;
        }
        Assert.True(Object("game_over").activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.InRange(frames * 0.02, 69.4, 69.6);
    }

    [Fact]
    public void PickUpBoardsThePassengersWhileTheVanIsHeld()
    {
        ToLevel(1);
        var van = GameObject.FindGameObjectWithTag("Player");
        // A nonzero velocity shows that the stop keeps only y: (1, 2, 3) must become (0, 2, 0).
        van.GetComponent<Rigidbody>().velocity = new Vector3(1, 2, 3);
        var arrival = Run("enter stop1");
        Assert.Equal(new[] { "shown stop_cube1", "hidden Canvas", "hidden Pick_cube" }, arrival);
        Assert.Equal(new Vector3(0, 2, 0), van.GetComponent<Rigidbody>().velocity);
        // 2.9 s is 145 frames. The passengers must already be boarded then, while the Canvas
        // returns only within the next 5 frames.
        Run("wait 2.9");
        Assert.False(Van.passenger1.gameObject.activeSelf);
        Assert.Same(van.transform, Van.passenger2.transform.parent);
        Assert.Equal(new[] { "shown Canvas", "hidden stop_cube1" }, Run("wait 0.1"));
    }

    [Fact]
    public void PassengersHeadForTheNearerDoor()
    {
        ToLevel(1);
        Run("enter stop1");
        // These are the indices of the nearer door, by the distances set up in the level builder.
        Assert.Equal(0, Van.passenger1.moveToward);
        Assert.Equal(1, Van.passenger2.moveToward);
    }

    [Fact]
    public void DropOffAfterThePickUpCompletesTheLevel()
    {
        ToLevel(2);
        var drop = Run("enter stop1", "wait 3", "enter Level_complete");
        Assert.Contains("shown passenger1_drop", drop);
        Assert.Contains("shown passenger2_drop", drop);
        Assert.Contains("shown level_complete", Run("wait 3"));
        Assert.Equal(0, Time.timeScale);
        // 3 is level 2 plus one.
        Assert.Equal(3, PlayerPrefs.GetInt("levels"));
    }

    [Fact]
    public void DropOffBeforeThePickUpCompletesNothing()
    {
        ToLevel(1);
        // Before the pick-up, reaching the drop only hides stop_cube2, and nothing completes 4 s
        // later.
        Assert.Equal(new[] { "hidden stop_cube2" }, Run("enter Level_complete"));
        Assert.DoesNotContain("shown level_complete", Run("wait 4"));
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(0, PlayerPrefs.GetInt("levels"));
    }

    [Fact]
    public void HitsTakeLifeAndFallsShowTheirPanels()
    {
        ToLevel(1);
        Run("hit Hit");
        // One hit takes life from its start to 90, so ten hits are needed to fail, as the next
        // test expects.
        Assert.Equal(90, Van.life.value);
        Assert.Equal(new[] { "shown level_faild", "hidden life", "ad: ShowHeyzappAmob" }, Run("enter gameOver"));
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(new[] { "shown van_fall" }, Run("enter Van_fall"));
        Assert.Equal(new[] { "shown fall" }, Run("enter fall"));
    }

    [Fact]
    public void NinthHitLeavesTheLevelRunningAndTheTenthFailsIt()
    {
        ToLevel(1);
        for (int hit = 0; hit < 9; hit++)
            Run("hit Hit");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Object("level_faild").activeSelf);
        Assert.Contains("shown level_faild", Run("hit Hit"));
        Assert.False(Object("life").activeSelf);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void PauseMenuPausesResumesRestartsAndLeaves()
    {
        ToLevel(1);
        Assert.Equal(new[] { "shown pause_panel", "ad: ShowUnityHeyzappApplovin" }, Run("click pause"));
        Assert.Equal(0, Time.timeScale);
        Assert.True(AudioListener.pause);
        Run("click resume");
        Assert.Equal(1, Time.timeScale);
        Assert.False(AudioListener.pause);
        // The load happens at the end of the click's own frame, so the scene line is among that
        // command's output.
        Assert.Contains("scene 2", Run("click Restart"));
        Assert.Contains("scene 3", Run("click next", "wait 0.1"));
        Assert.Equal(2, level_Selection.level_no);
        Assert.Contains("scene 0", Run("click pause", "click menu"));
        Assert.False(AudioListener.pause);
        Assert.Contains("scene 1", Run("wait 21"));
    }

    [Fact]
    public void NextBumpsTheLevelBeforeTheNextSceneStarts()
    {
        ToLevel(4);
        Run("click next", "wait 1");
        // Level 4's next must raise the level before the new scene's timer starts, so the timer
        // reads level 5's limit.
        Assert.Equal("074", TimerText);
    }

    [Fact]
    public void ManPlaysThenCompletesTheLevelAndRaisesCount()
    {
        ToLevel(1);
        // Sends OnTriggerEnter with the van's collider to every active object, the man's script
        // included.
        Run("enter Player");
        Assert.True(Object("man").GetComponent<Animation>().isPlaying);
        var done = Run("wait 0.5");
        Assert.Equal(new[] { "hidden man", "shown level_complete" }, done);
        Assert.Equal(1, PlayerPrefs.GetInt("count"));
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void ManLeavesCountAndLevelCompleteLeavesLevelsWhenNotBelow()
    {
        // Prefs set before entering stay unchanged when they are not below what the level would
        // write.
        PlayerPrefs.SetInt("count", 2);
        PlayerPrefs.SetInt("levels", 5);
        ToLevel(1);
        Run("enter Player", "wait 0.5");
        Assert.Equal(2, PlayerPrefs.GetInt("count"));
        Assert.Equal(5, PlayerPrefs.GetInt("levels"));
    }

    [Fact]
    public void RotateTurnsBySpeedEachFrame()
    {
        ToLevel(1);
        float before = Object("Rotate").transform.eulerAngles.y;
        Run("wait 0.2");
        // 0.2 s is 10 frames, so this is −5 degrees a frame. The stub does not wrap angles, so the
        // plain difference holds.
        Assert.Equal(before - 50, Object("Rotate").transform.eulerAngles.y);
    }
}
