/*
 * xUnit tests drive the menus scene by scene: Play.Start and Play.Load pick a scene, Play.Press
 * takes an object name, a handler name and sometimes a number, and Play.Run advances play. Results
 * are read from Application.loadedLevel, PlayerPrefs, object state and Host.Calls, which the tests
 * compare as ordered lists of ad, link and quit requests. PlayerPrefs set during a test are seen
 * by the next scene load, so a test can unlock content, reload and check the change.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void MainMenuGrowsInThenPlayLoadsTheChoiceOfEnvironment()
    {
        Play.Start();
        Assert.Equal(1f, Play.Find("bgSound").GetComponent<AudioSource>().volume);
        Assert.Equal(45, Application.targetFrameRate);
        Play.Run(3);
        // After 3 s the grow-in is over: the Play button pulses between scale 1 and 1.2, the logo
        // has settled at 0.8 and RateUs at 1.
        Assert.True(Play.Find("Play").GetComponent<ScaleBtnEffect>().enabled);
        Assert.InRange(Play.Find("Play").transform.localScale.x, 1f, 1.2f);
        Assert.Equal(0.8f, Play.Find("logo").transform.localScale.x, 3);
        Assert.Equal(1f, Play.Find("RateUs").transform.localScale.y, 3);
        Play.Press("MainMenu", "playGame");
        Assert.Equal(1, Application.loadedLevel);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void ExitBoxBlocksTapsUntilNoAndYesQuits()
    {
        Play.Start();
        Play.Run(3);
        // Escape is held for 0.2 s and let go, and after 2 s more the exit box has reached y 0 and
        // the Play button has shrunk to 0.
        Host.Hold(KeyCode.Escape);
        Play.Run(0.2f);
        Host.Release(KeyCode.Escape);
        Play.Run(2);
        Assert.Equal(0f, Play.Y("MainBox"), 2);
        Assert.Equal(0f, Play.Find("Play").transform.localScale.x, 3);
        // While the box is open these taps must record no Application call and leave the level at
        // 0.
        Play.Press("MainMenu", "rateUs");
        Play.Press("MainMenu", "playGame");
        Assert.DoesNotContain(Host.Calls, c => c.StartsWith("Application"));
        Assert.Equal(0, Application.loadedLevel);

        // The no button closes the box: after 2 s it is back at y 15 and the Play button near full
        // size, so the same RateUs tap now opens the store page.
        Play.Press("MainMenu", "nofunc");
        Play.Run(2);
        Assert.Equal(15f, Play.Y("MainBox"), 2);
        Assert.InRange(Play.Find("Play").transform.localScale.x, 0.99f, 1.2f);
        Play.Press("MainMenu", "rateUs");
        Assert.True(Play.Called("Application.OpenURL market://details?id=com.example.racing"));
        Play.Press("MainMenu", "yesfunc");
        Assert.True(Play.Called("Application.Quit"));
    }

    [Fact]
    public void MusicSurvivesSceneLoadsAndASecondCopyDestroysItself()
    {
        Play.Start();
        // The controller found before the loads is kept so it can be compared by reference after a
        // trip to environment choice and back.
        BgSoundController music = Object.FindObjectOfType<BgSoundController>();
        Play.Press("MainMenu", "playGame");
        Play.Press("EnviroSelection", "goBack");
        Play.Run(0.1f);
        Assert.Equal(0, Application.loadedLevel);
        // Single fails if the copy in the reloaded menu was kept too, and Same proves the survivor
        // is the first one.
        Assert.Same(music, Object.FindObjectsOfType<BgSoundController>().Single());
        Assert.Same(music.gameObject, Play.Find("bgSound"));
    }

    [Fact]
    public void AdsAreSetUpOnceAndShownAsAsked()
    {
        Play.Start();
        // Setup must be exactly these six calls in order: the banner is made at the top, loaded
        // and shown, then the interstitial is loaded, the ads service started and an interstitial
        // cached.
        Assert.Equal(new[] { "BannerView banner-unit Top", "BannerView.LoadAd banner-unit", "BannerView.Show banner-unit",
            "InterstitialAd.LoadAd interstitial-unit", "Advertisement.Initialize unity-ads-game", "Chartboost.cacheInterstitial Default" }, Host.Calls);
        // A second manager, even with another banner position, records no call, so the count stays
        // at 6.
        Scenes.Add<TsAdsManager>("secondAds").BannerPosition = AMPosition.Bottom;
        Play.Run(0.1f);
        Assert.Equal(6, Host.Calls.Count);

        // While Advertisement.adLoaded is false, ShowUnityAd shows the interstitial instead; once
        // it is true it calls Advertisement.Show.
        TsAdsManager.ShowUnityAd();
        Assert.Equal("InterstitialAd.Show interstitial-unit", Host.Calls.Last());
        UnityEngine.Advertisements.Advertisement.adLoaded = true;
        TsAdsManager.ShowUnityAd();
        Assert.Equal("Advertisement.Show", Host.Calls.Last());
        TsAdsManager.HideAdmob();
        TsAdsManager.ShowChartboost();
        // Skip(8) passes over the six setup calls and the two show calls, leaving only the banner
        // hide and the ShowChartboost call.
        Assert.Equal(new[] { "BannerView.Hide banner-unit", "Chartboost.showInterstitial Default" }, Host.Calls.Skip(8));
        TsAdsManager.LoadMoreFun();
        Assert.Equal("Application.OpenURL market://search?q=pub:Publisher One", Host.Calls.Last());
        // With the exit dialog flag set, RateUs and LoadMoreFun record nothing, so the count taken
        // before them still holds.
        GameManager.Instance.b_ExitDialogEnable = true;
        int count = Host.Calls.Count;
        TsAdsManager.RateUs();
        TsAdsManager.LoadMoreFun();
        Assert.Equal(count, Host.Calls.Count);
    }

    [Fact]
    public void A2DGameOnAnotherAccountAsksForChildDirectedAdsAtTheBottom()
    {
        Play.Start();
        // FirstTimeFlag is cleared so the new manager runs its setup again, and Calls is cleared
        // so Take(2) sees only that setup: a bottom banner whose load is child-directed.
        TsAdsManager.FirstTimeFlag = false;
        TsAdsManager ads = Scenes.Add<TsAdsManager>("otherAds");
        ads.BannerPosition = AMPosition.Bottom;
        ads.GameGenre = GameType.Game2D;
        ads.GameAccount = AccountName.Others;
        Host.Calls.Clear();
        Play.Run(0.1f);
        Assert.Equal(new[] { "BannerView  Bottom", "BannerView.LoadAd  child-directed" }, Host.Calls.Take(2));
        // For the Others account LoadMoreFun opens no link.
        TsAdsManager.LoadMoreFun();
        Assert.DoesNotContain(Host.Calls, c => c.StartsWith("Application"));
    }

    [Fact]
    public void LockedEnvironmentWarnsAndAnUnlockedOneLoadsLevelChoice()
    {
        // Start(1) opens environment choice, where all three prefs read 1 and only the first
        // environment is unlocked.
        Play.Start(1);
        enviroSelection enviro = Object.FindObjectOfType<enviroSelection>();
        Assert.Equal(new[] { 1, 1, 1 }, enviroSelection.enviroPrefs.Select(PlayerPrefs.GetInt));
        Assert.Equal(new[] { false, true, true }, enviro.enviromentLocks.Select(l => l.activeSelf));
        Play.Press("EnviroSelection", "selectEnviroment", 2);
        Assert.Equal(new[] { false, true, false }, enviro.highLighter.Select(h => h.activeSelf));
        // Next on the locked second environment stays on scene 1 and shows the first warning,
        // which hideWarning with 1 then hides.
        Play.Press("EnviroSelection", "nextScene");
        Assert.Equal(1, Application.loadedLevel);
        Assert.True(enviro.warningMsgs[0].activeSelf);
        Play.Press("EnviroSelection", "hideWarning", 1);
        Assert.False(enviro.warningMsgs[0].activeSelf);

        // desert at 2 unlocks the second environment only, and after a reload choosing it loads
        // scene 2.
        PlayerPrefs.SetInt("desert", 2);
        Play.Load(1);
        enviro = Object.FindObjectOfType<enviroSelection>();
        Assert.False(enviro.enviromentLocks[1].activeSelf);
        Assert.True(enviro.enviromentLocks[2].activeSelf);
        Play.Press("EnviroSelection", "selectEnviroment", 2);
        Play.Press("EnviroSelection", "nextScene");
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void VehicleArrowsStopAtTheEndsAndOnlyAnUnlockedVehicleIsChosen()
    {
        Play.Start(1);
        busSelection bus = Object.FindObjectOfType<busSelection>();
        Assert.Equal(new[] { false, true, true }, bus.locks.Select(l => l.activeSelf));
        Assert.True(bus.okBtn.activeSelf);
        Assert.False(Play.Find("leftBtn").GetComponent<tk2dButton>().enabled);
        Play.Press("BusSelection", "rightBtnFunc");
        Play.Run(1.1f);
        // The camera's local z marks the vehicle on show: −146 for the first, −159 for the second,
        // −173 for the third.
        Assert.Equal(-159f, Play.Find("busCam").transform.localPosition.z, 2);
        Assert.False(bus.okBtn.activeSelf);
        // level on the locked second vehicle, with okBtn hidden, must not leave scene 1.
        Play.Press("BusSelection", "level");
        Assert.Equal(1, Application.loadedLevel);
        // Two presses from the second vehicle reach the third and stop there, and the right button
        // is then disabled.
        Play.Press("BusSelection", "rightBtnFunc");
        Play.Press("BusSelection", "rightBtnFunc");
        Play.Run(1.1f);
        Assert.Equal(-173f, Play.Find("busCam").transform.localPosition.z, 2);
        Assert.False(Play.Find("rightBtn").GetComponent<tk2dButton>().enabled);
        // Three left presses from the third stop at the first.
        Play.Press("BusSelection", "leftBtnFunc");
        Play.Press("BusSelection", "leftBtnFunc");
        Play.Press("BusSelection", "leftBtnFunc");
        Play.Run(1.1f);
        Assert.Equal(-146f, Play.Find("busCam").transform.localPosition.z, 2);
        Assert.False(Play.Find("leftBtn").GetComponent<tk2dButton>().enabled);
        Assert.True(bus.okBtn.activeSelf);
        // Only the unlocked first vehicle is taken: its number is saved as busConditions and scene
        // 2 loads.
        Play.Press("BusSelection", "level");
        Assert.Equal(1, PlayerPrefs.GetInt("busConditions"));
        Assert.Equal(2, Application.loadedLevel);
        // With both prefs at 3, a reload opens on the third vehicle at −173, and one left press
        // moves back to −159.
        PlayerPrefs.SetInt("busSelection", 3);
        PlayerPrefs.SetInt("busConditions", 3);
        Play.Load(1);
        Assert.Equal(-173f, Play.Find("busCam").transform.localPosition.z, 2);
        Play.Press("BusSelection", "leftBtnFunc");
        Play.Run(1.1f);
        Assert.Equal(-159f, Play.Find("busCam").transform.localPosition.z, 2);
        // Escape leaves vehicle choice for scene 0.
        Host.Hold(KeyCode.Escape);
        Play.Run(0.1f);
        Assert.Equal(0, Application.loadedLevel);
    }

    [Theory]
    [InlineData(1, 2, 2, 3)]
    [InlineData(2, 3, 6, 4)]
    [InlineData(3, 1, 7, 5)]
    public void LevelButtonSavesTheLevelAndLoadsItsTrack(int environment, int difficulty, int level, int scene)
    {
        // The expected values follow level = 3 × (environment − 1) + difficulty and scene =
        // environment + 2; environment 2 with difficulty 3 gives level 6 and scene 4.
        Play.Start();
        GameManager.Instance.enviromentNumber = environment;
        Play.Load(2);
        LevelsEffects levels = Object.FindObjectOfType<LevelsEffects>();
        Assert.True(levels.enviros[environment - 1].activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("Level"));
        Play.Press("Levels", "selectdifficulity", difficulty);
        Assert.Equal(Enumerable.Range(1, 3).Select(i => i == difficulty), levels.arrows.Select(a => a.activeSelf));
        Assert.Equal(Enumerable.Range(1, 3).Select(i => i == difficulty), levels.difficulity.Select(d => d.activeSelf));
        // The first difficulty object must be the first child of the chosen environment's object.
        Assert.Same(levels.enviros[environment - 1].transform.GetChild(0).gameObject, levels.difficulity[0]);
        // btnLevel shows the loading menu, shrinks okBtn to zero and shows the interstitial at
        // once; the level is saved and the track scene loaded only after one more frame.
        Play.Find("Levels").SendMessage("btnLevel");
        Assert.True(levels.loadingMenu.activeSelf);
        Assert.Equal(Vector3.zero, Play.Find("okBtn").transform.localScale);
        Assert.Equal("InterstitialAd.Show interstitial-unit", Host.Calls.Last());
        Host.Frame(Play.Frame);
        Assert.Equal(level, PlayerPrefs.GetInt(trackGameObjects.currentLevel));
        Assert.Equal(scene, Application.loadedLevel);
    }

    [Fact]
    public void BackAndEscapeLeaveLevelChoiceForTheChoiceOfEnvironment()
    {
        // Both the back button and Escape held for a single frame must go from level choice, scene
        // 2, to environment choice, scene 1.
        Play.Start(2);
        Play.Press("Levels", "back");
        Assert.Equal(1, Application.loadedLevel);
        Play.Load(2);
        Host.Hold(KeyCode.Escape);
        Host.Frame(Play.Frame);
        Host.Release(KeyCode.Escape);
        Assert.Equal(1, Application.loadedLevel);
    }
}
