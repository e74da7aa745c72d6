/*
 * Checks the race scene end to end through the Play driver. Each test launches from scene 0 with
 * chosen saved settings, then feeds button presses, waits and line crossings one frame each. It
 * then reads UI texts, saved prefs, the loaded scene index, time values and printed ad and store
 * output. The tests share the game's static state, such as the communicator singleton and the
 * console writer, so they run one after another.
 */
using ChartboostSDK;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;
using static Play;

public class RaceTests
{
    [Fact]
    public void AfterThreeSecondsTheCarsGetControlAndTheTextsRun()
    {
        // Launch is used here instead of LaunchRace so the state at three seconds, before control
        // is handed over, can be checked.
        Launch("scores=700");
        Press("LoadLevel");
        Press("wait 3");
        Assert.False(GameObject.Find("Car0").GetComponent<RCCCarControllerV2>().canControl);
        Assert.True(Shown("controlsCanvas"));
        // Control passes to the player and AI cars five seconds after loading, which is the wait
        // LaunchRace uses.
        Press("wait 2");
        Assert.True(GameObject.Find("Car0").GetComponent<RCCCarControllerV2>().canControl);
        Assert.True(GameObject.Find("AICar2").GetComponent<RCCCarControllerV2>().canControl);
        Assert.Equal("LAPS : 1/2", Text("laps"));
        Assert.StartsWith("Time : 0/", Text("timeRunning"));
        Assert.Equal("1/4", Text("positionText"));
        // The points text shows the saved scores value of 700, unchanged by the race start.
        Assert.Equal("700", Text("pointsinGame"));
    }

    [Fact]
    public void WinningTheRaceGivesFirstPlaceRewards()
    {
        LaunchRace("scores=100");
        // An AI car crossing first drops the player from 1/4 to 2/4.
        Press("cross AICar0");
        Assert.Equal("2/4", Text("positionText"));
        Press("cross Car0");
        Assert.Equal("LAPS : 2/2", Text("laps"));
        Assert.Equal("2/4", Text("positionText"));
        Press("wait 2");
        // This crossing comes two seconds after control, which gives a time taken of 0 : 2 : 0.
        Press("cross Car0");
        Assert.Equal("Position    ::    1", Text("position"));
        Assert.Equal("Time Taken   ::   0 : 2 : 0", Text("timeTaken"));
        Assert.True(Shown("NextlevelButton") && Shown("secondaryCanvas") && !Shown("controlsCanvas") && !Shown("laps"));
        // Winning adds 500 to the saved 100 and raises CompletedLevels to 3.
        Assert.Equal(600, PlayerPrefs.GetInt("scores"));
        Assert.Equal(3, PlayerPrefs.GetInt("CompletedLevels"));
        Assert.Contains("Chartboost: interstitial shown at LevelComplete", Printed());
    }

    [Fact]
    public void FinishingBehindAnAICarGivesTheSmallerReward()
    {
        LaunchRace("scores=100");
        Press("cross Car0");
        Press("cross AICar1");
        Press("cross AICar1");
        Press("cross AICar1");
        Press("cross Car0");
        Assert.Equal("Position    ::    2", Text("position"));
        Assert.False(Shown("NextlevelButton"));
        // Second place adds 200 to the saved 100, and CompletedLevels stays at 2 while the next
        // level button stays hidden.
        Assert.Equal(300, PlayerPrefs.GetInt("scores"));
        Assert.Equal(2, PlayerPrefs.GetInt("CompletedLevels"));
        Assert.Contains("Chartboost: interstitial shown at GameOver", Printed());
    }

    [Fact]
    public void PauseStopsTheRaceClockAndResumeRestartsIt()
    {
        LaunchRace();
        Press("Pause");
        float paused = Time.timeSinceLevelLoad;
        Press("wait 1");
        // Pausing freezes scene time, so a one second wait leaves timeSinceLevelLoad unchanged.
        Assert.Equal(paused, Time.timeSinceLevelLoad);
        Assert.True(Shown("pauseMenu"));
        Press("Resume");
        Assert.True(Time.timeSinceLevelLoad > paused);
        Assert.False(Shown("pauseMenu"));
    }

    [Fact]
    public void LeavingOrReplayingLoadsTheRightSceneWithFreshStats()
    {
        LaunchRace();
        Press("cross Car0");
        Press("RestartPressed");
        Press("wait 1");
        Assert.Equal(2, Application.loadedLevel);
        // The replay of level 2 starts again from lap 1 on the shared communicator.
        Assert.Equal(1, Communicator.GetInstance().currentLap);
        Press("NextLevelPressed");
        Assert.Equal(3, Application.loadedLevel);
        Press("Pause");
        Press("Restart");
        // With the ads object active, restarting from pause shows an interstitial and reloads
        // level 3 at once, with time scale back to 1.
        Assert.Contains("AdMob: interstitial shown", Printed());
        Assert.Equal(3, Application.loadedLevel);
        Assert.Equal(1, Time.timeScale);
        Press("Pause");
        Press("MainMenu");
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(1, Time.timeScale);
        Press("LoadLevel");
        Press("wait 2");
        Press("MainMenuPressed");
        Assert.Equal(1, Application.loadedLevel);
        // With the ads object switched off, the pause restart needs a one second wait before level
        // 2 is loaded again.
        GameObject.FindGameObjectWithTag("adsObject").SetActive(false);
        Press("LoadLevel");
        Press("wait 2");
        Press("Pause");
        Press("Restart");
        Press("wait 1");
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void RateOpensTheStorePage()
    {
        LaunchRace();
        Press("RateApps");
        Assert.Contains("Open URL: https://play.google.com/store/apps/details?id=com.examplestudio.racinggame", Printed());
    }

    [Fact]
    public void TheAdsObjectLivesThroughLoadsWithItsAdsCached()
    {
        Launch();
        var ads = GameObject.FindGameObjectWithTag("adsObject");
        Press("LoadLevel");
        Press("wait 2");
        // The ads object found after the race loads is the same one found on the menu.
        Assert.Same(ads, GameObject.FindGameObjectWithTag("adsObject"));
        Assert.Contains("Adunion: banner shown at position 7", Printed());
        Assert.True(Chartboost.hasInterstitial(CBLocation.GameOver) && Chartboost.hasMoreApps(CBLocation.Default));
        Assert.True(Chartboost.hasRewardedVideo(CBLocation.Achievements) && Advertisement.isReady("mainmenudefault"));
    }

    [Fact]
    public void AnAdByPlaceComesFromChartboostFirstThenUnityAds()
    {
        Launch();
        var ads = GameObject.FindGameObjectWithTag("adsObject");
        ads.SendMessage("ShowAdsLevelComplete");
        // The first call is expected from Chartboost and the second from Unity Ads at the
        // LevelCompletedefault placement.
        ads.SendMessage("ShowAdsLevelComplete");
        Assert.Contains("Chartboost: interstitial shown at LevelComplete", Printed());
        Assert.Contains("Unity Ads: video shown at LevelCompletedefault", Printed());
        Assert.True(ads.GetComponent<GoogleMobileAdsDemoScript>().HasVideoAdsAchievement());
        ads.SendMessage("ShowVideoAdsAchievement");
        Assert.Contains("Chartboost: rewarded video shown at Achievements", Printed());
    }
}
