/*
 * Checks the main menu end to end: each test launches with given saved values and sends input
 * lines in the start's format. It then reads the menu script's fields, objects shown by name,
 * texts, PlayerPrefs and printed log lines. Several checks lean on the stubs: a Chartboost show
 * prints only after a cache, and Unibill refuses a purchase until MarkPaidForTest marks it.
 */
using UnityEngine;
using Xunit;
using static Play;

public class MenuTests
{
    [Fact]
    public void OpeningTheMenuLoadsProgressAndShowsTheStartupAdOnlyOnFirstLaunch()
    {
        // The first launch is expected to save CompletedLevels 2 and lastloadedLevel 1 and to show
        // the Startup interstitial, which prints only if the ads object cached it first.
        Launch("scores=1500", "purchaseState=1");
        Assert.Equal("1500", Text("MainMenuPoints"));
        Assert.Equal(1, Menu.PurchasedcarstateOne);
        Assert.True(Shown("Car0"));
        Assert.Equal(2, PlayerPrefs.GetInt("CompletedLevels"));
        Assert.Equal(1, PlayerPrefs.GetInt("lastloadedLevel"));
        Assert.Contains("Chartboost: interstitial shown at Startup", Printed());
        Assert.DoesNotContain("Show Ads Main Menu", Printed());

        // Printed must cover only output since this launch, or the first launch's Startup line
        // would fail the next check.
        Launch("lastloadedLevel=2", "last=0");
        Assert.Contains("Chartboost: interstitial shown at MainMenu", Printed());
        Assert.DoesNotContain("at Startup", Printed());
        Assert.True(Shown("uiNew"));
    }

    [Fact]
    public void BrowsingWrapsAndShowsLockOrPlayButton()
    {
        Launch("purchaseState=1");
        // Left from car 0 wraps to car 11 of 12, which is unbought, so its lock icon and purchase
        // button replace the play button.
        Press("LeftArrowPressed");
        Assert.True(Shown("Car11") && Shown("CarGraph11") && !Shown("Car0"));
        Assert.True(Shown("LockCarIcon11") && Shown("carpurchaseButton11") && !Shown("playButton0"));
        Press("wait 1");
        // Cars sit at x = i * 10, so car 11 is at 110; the range lets the camera pivot still be
        // moving toward it after one second.
        Assert.InRange(Menu.cameraPivotObject.transform.position.x, 100, 110);
        Press("RightArrowPressed");
        Assert.True(Shown("Car0") && Shown("CarGraph0") && Shown("playButton0") && !Shown("LockCarIcon11"));
        Press("RightArrowPressed");
        Assert.True(Shown("playButton1") && !Shown("LockCarIcon") && !Shown("carpurchaseButton"));
    }

    [Fact]
    public void BuyingACarTakesItsPriceOnlyWhenThePointsAreEnough()
    {
        Launch("scores=1500");
        // Car 1 costs 1000 here: 1500 points become 500; buying the owned car again keeps 500, and
        // car 2 stays locked with too few points.
        Press("RightArrowPressed");
        Press("CarsPurchased");
        Assert.Equal("500", Text("MainMenuPoints"));
        Assert.Equal(1, PlayerPrefs.GetInt("purchaseState"));
        Assert.Equal(500, PlayerPrefs.GetInt("scores"));
        Assert.True(Shown("playButton1"));
        Press("CarsPurchased");
        Press("RightArrowPressed");
        Press("CarsPurchased");
        Assert.Equal("500", Text("MainMenuPoints"));
        Assert.Equal(0, PlayerPrefs.GetInt("purchaseState2"));
        Assert.True(Shown("LockCarIcon2"));
    }

    [Fact]
    public void GoldIsAddedOnlyForAPaidPurchaseAndOnceAfterARace()
    {
        Launch("scores=100");
        Press("buyButtonone");
        Assert.Contains("the purchase of gold10k was not paid", Printed());
        Assert.Equal("100", Text("MainMenuPoints"));

        // After a race and a return to the menu, 10100 is 100 plus one 10000 credit; crediting the
        // one paid purchase twice would show 20100.
        Press("LoadLevel");
        Press("wait 2");
        Press("MainMenuPressed");
        Unibiller.MarkPaidForTest("gold10k");
        Press("buyButtonone");
        Assert.Equal("10100", Text("MainMenuPoints"));
        Assert.Equal(10100, PlayerPrefs.GetInt("scores"));
    }

    [Fact]
    public void LevelChoiceStopsAtTheLastUnlockedLevelAndAtBothEnds()
    {
        // By these checks the reachable levels number CompletedLevels minus one: the default
        // reaches only index 0, 3 reaches Level2, and 5 stops at Level3, the last race level.
        Launch();
        Press("RightArrowOnLevelPressed");
        Assert.Equal(0, Menu.selectedLevel);
        Assert.Equal("rightArrowSpriteReplacement", Menu.rightArrowLevelSelection.sprite.name);

        Launch("CompletedLevels=3");
        Press("RightArrowOnLevelPressed");
        Assert.Equal("Level2", Menu.levelScreenPlaceholder.sprite.name);
        Assert.True(Menu.isRightlocked);
        Assert.Equal("rightArrowSpriteReplacement", Menu.rightArrowLevelSelection.sprite.name);
        Press("RightArrowOnLevelPressed");
        Assert.Equal(1, Menu.selectedLevel);
        Press("LeftArrowOnLevelPressed");
        Press("LeftArrowOnLevelPressed");
        Assert.Equal("Level1", Menu.levelScreenPlaceholder.sprite.name);
        Assert.False(Menu.isRightlocked);

        Launch("CompletedLevels=5");
        for (int i = 0; i < 4; i++) Press("RightArrowOnLevelPressed");
        Assert.Equal("Level3", Menu.levelScreenPlaceholder.sprite.name);
    }

    [Fact]
    public void ScreensChange()
    {
        Launch();
        Press("Instructionscrn");
        Assert.True(Shown("instructionScreen"));
        Press("SetSelectedLevel");
        Assert.True(Shown("carSelectionScreen") && !Shown("levelSelectionScreen") && !Shown("instructionScreen"));
    }

    [Fact]
    public void TheChosenControlsReachTheRace()
    {
        Launch();
        Press("SetControlsType 2");
        Assert.Equal(2, PlayerPrefs.GetInt("ControlSettings"));
        Press("LoadLevel");
        Press("wait 2");
        Assert.Equal(2, Communicator.GetInstance().controlSettings);
    }

    [Fact]
    public void LoadLevelStartsTheChosenLevelWithTheChosenCarAfterTheDelay()
    {
        Launch("CompletedLevels=3", "purchaseState=1");
        Press("RightArrowOnLevelPressed");
        Press("RightArrowPressed");
        Press("SetSelectedLevel");
        Press("LoadLevel");
        Assert.True(Shown("background") && !Shown("carSelectionScreen"));
        Assert.Equal(1, PlayerPrefs.GetInt("SelectedCar"));
        // At one frame per line plus round(s * 30) frames per wait, as Program.Press does, the
        // menu remains 41 frames (about 1.37 s) after LoadLevel; by 51 frames (1.7 s) level 3 is
        // loaded, which is selected level 1 plus 2.
        Press("wait 1.3");
        Assert.Equal(1, Application.loadedLevel);
        Press("wait 0.3");
        Assert.Equal(3, Application.loadedLevel);
        Assert.True(Shown("Car1") && !Shown("Car0"));
    }

    [Fact]
    public void TheSliderSetsTheMusicVolume()
    {
        Launch();
        Press("musicVolume 0.4");
        Assert.Equal(0.4f, GameObject.Find("Music").GetComponent<AudioSource>().volume);
    }

    [Fact]
    public void MenuAdButtonsReachTheAdsObjectAndStoreLinksOpen()
    {
        Launch();
        // This prints only if the ads object cached more apps at Default earlier; otherwise the
        // Chartboost stub prints a no-cache line.
        Press("ShowMoreGamesAd");
        Assert.Contains("Chartboost: more apps shown at Default", Printed());
        Press("showMoreGames");
        Assert.Contains("Open URL: https://play.google.com/store/apps/developer?id=Example+Studio", Printed());
        Press("RateApp");
        Assert.Contains("Open URL: https://play.google.com/store/apps/details?id=com.ExampleStudio.Racing.Game", Printed());
    }
}
