/*
 * Drives the splash and main menu through typed commands and checks printed lines, audio and time
 * state, the chosen level and the level locks. Every test after the first waits 21 s to get past
 * the splash into scene 1.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void SplashRequestsTopNativeAdsAndLoadsTheMenuAfterTwentySeconds()
    {
        // 19.9 s is 995 frames, still short of the 20 s splash; 0.2 s more crosses it.
        var splash = Run("wait 19.9");
        Assert.Contains("ad: ShownativeaddLargeTopLeft", splash);
        Assert.Contains("ad: ShownativeaddLargeTopRight", splash);
        Assert.DoesNotContain("scene 1", splash);
        Assert.Contains("scene 1", Run("wait 0.2"));
    }

    [Fact]
    public void MainMenuOpensWithTimeRunningAndRequestsItsAds()
    {
        Run("wait 20.02");
        // Time is stopped just after the menu opens, and the menu's next frame must set it back to
        // 1.
        Time.timeScale = 0;
        var opened = Run("wait 0.02");
        Assert.Equal(1, Time.timeScale);
        Assert.Contains("ad: ShowInterstitial", opened);
        Assert.Contains("ad: ShownativeaddsmallTopCentre", opened);
    }

    [Fact]
    public void SoundOnMutesAndSoundOffUndoesIt()
    {
        Run("wait 21");
        Assert.Equal(new[] { "hidden soundOn", "shown soundOff" }, Run("click SoundOn"));
        Assert.Equal(0, AudioListener.volume);
        Assert.Equal(new[] { "shown soundOn", "hidden soundOff" }, Run("click SoundOff"));
        Assert.Equal(1, AudioListener.volume);
    }

    [Fact]
    public void LinksOpenTheStorePageAndTheRatingAddress()
    {
        Run("wait 21");
        Assert.Contains("url: https://play.google.com/store/apps/dev?id=0000000000000000000", Run("click more"));
        // The click sound prints before the URL line.
        Assert.Equal(new[] { "sound: btn_click", "url: " }, Run("click Rate_us"));
    }

    [Fact]
    public void EscapeOpensTheQuitDialogWhichNoClosesAndYesQuits()
    {
        Run("wait 21");
        Assert.Equal(new[] { "shown quit", "ad: ShowApLovinRewardedVideo" }, Run("key Escape"));
        Assert.Contains("hidden quit", Run("click no"));
        // Assertions on an array match whole lines, so "quit" here means the Quit line and not
        // "hidden quit".
        Assert.DoesNotContain("quit", Run("click Back"));
        Assert.Contains("quit", Run("key Escape", "click yes"));
    }

    [Fact]
    public void LevelSelectionOpensClosesAndLoadsTheChosenLevel()
    {
        Run("wait 21");
        Assert.Contains("shown Level_selection", Run("click play"));
        Assert.Contains("hidden Level_selection", Run("click Back"));
        // Escape with the selection open goes back to the splash.
        Assert.Contains("scene 0", Run("click play", "key Escape"));
        var chosen = Run("wait 21", "click play", "click level_4");
        Assert.Contains("shown loading_panel", chosen);
        Assert.Contains("scene 5", chosen);
        Assert.Equal(4, level_Selection.level_no);
    }

    [Fact]
    public void UnlockedLevelsShowNoLock()
    {
        // A levels pref of 3 unlocks levels 2 and 3, so only their locks hide.
        PlayerPrefs.SetInt("levels", 3);
        var selection = Run("wait 21", "click play");
        Assert.Contains("hidden lock_2", selection);
        Assert.Contains("hidden lock_3", selection);
        Assert.DoesNotContain("hidden lock_4", selection);
    }

    [Fact]
    public void NativeAdButtonsRequestTheirAds()
    {
        Run("wait 21");
        Assert.Equal(new[] { "ad: nativeadd" }, Run("click NativeLarge"));
        Assert.Equal(new[] { "ad: ShownativeaddsmallTopLeft" }, Run("click NativeSmall"));
    }
}
