/*
 * Drives the race flow of a driving game through a simulated host, from the start countdown and
 * HUD to per-level setup, lap gates, win and loss panels, pause and sound buttons, respawn,
 * checkpoints, placings and intro cameras. Each test builds a level with Play.Race and moves the
 * player's vehicles[0] through named trigger gates with Play.Enter. Buttons are pressed by name on
 * the Track object with Play.Press, and time is advanced with Play.Run. Panels are judged by
 * Play.Y: the asserts treat 0 as shown and 20 as put away. Host.Calls records platform calls such
 * as ads, vibration and quit in the order made.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RaceTests
{
    /// <summary>
    /// Waits one second before each entry so that gates are crossed at separate moments.
    /// </summary>
    static void Gates(trackGameObjects track, params string[] gates)
    {
        foreach (string gate in gates)
        {
            Play.Run(1);
            Play.Enter(Play.Find(gate), track.vehicles[0]);
        }
    }

    /// <summary>
    /// One complete lap in the only gate order that counts.
    /// </summary>
    static void Lap(trackGameObjects track) { Gates(track, "reseter", "midline", "postFinish", "finishLine"); }

    /// <summary>
    /// Delivers a collision from a fresh box collider whose tag selects the reaction.
    /// </summary>
    static void Hit(GameObject target, string tag)
    {
        target.SendMessage("OnCollisionEnter", new Collision(Scenes.Add<BoxCollider>("obstacle", null, true, tag)));
    }

    [Fact]
    public void RaceStartsAfterFiveSecondsAndTheHudFollowsIt()
    {
        trackGameObjects track = Play.Race(3, 0.1f);
        GameObject car = track.vehicles[0];
        // Before the start, the player sits at (10, 0, 5) facing yaw 90. The respawn button puts
        // it back there, lifted 3 on y.
        Assert.Equal(new Vector3(10, 0, 5), car.transform.position);
        Assert.Equal(90f, car.transform.eulerAngles.y, 2);
        car.transform.position = Vector3.zero;
        Play.Press("Track", "changeBusPos");
        Assert.Equal(new Vector3(10, 3, 5), car.transform.position);
        // Level 3 has rain and its levelB entry. The banner is hidden, sound is paused, the
        // controls are off and rivals can't drive until the start.
        Assert.True(track.Rain.activeSelf && track.levelB[2].activeSelf);
        Assert.True(Play.Called("BannerView.Hide banner-unit"));
        Assert.True(AudioListener.pause);
        Assert.False(track.Controlls[0].GetComponent<Canvas>().enabled);
        Assert.All(track.enemyVehicles, r => Assert.False(r.GetComponent<RCC_CarControllerV3>().canControl));

        // After 6.2 s the race has started: sound and controls are back, the pause button sits at
        // y 0.61 and rivals drive under AI.
        Play.Run(6.2f);
        Assert.False(AudioListener.pause);
        Assert.True(track.Controlls[0].GetComponent<Canvas>().enabled);
        Assert.Equal(0.61f, Play.Y("pause"), 2);
        Assert.All(track.enemyVehicles, r => Assert.True(r.GetComponent<RCC_CarControllerV3>().canControl && r.GetComponent<RCC_AICarController>().enabled));
        // NoS 40 is expected to show as a bar fill of 0.4.
        car.GetComponent<RCC_CarControllerV3>().NoS = 40;
        Play.Run(60);
        // Taking the start at 5 s, 6.2 + 60 = 66.2 s leaves 61.2 s of race time, shown as "01:01".
        // No lap is done yet on this three-lap level.
        Assert.Equal("01:01", track.timetxt.text);
        Assert.Equal("0 / 3", track.lapTxt.text);
        Assert.Equal(0.4f, track.nosBar.fillAmount, 3);
        Assert.Empty(Host.Errors);
    }

    /// <summary>
    /// Each row gives a level, its lap count, how many rivals are active and whether it rains.
    /// Level 9 alone also caps the player at 150 instead of 220.
    /// </summary>
    [Theory]
    [InlineData(1, 1, 0, true)]
    [InlineData(2, 2, 1, true)]
    [InlineData(3, 3, 2, true)]
    [InlineData(4, 1, 0, false)]
    [InlineData(5, 2, 1, false)]
    [InlineData(6, 4, 2, false)]
    [InlineData(7, 2, 0, false)]
    [InlineData(8, 3, 1, false)]
    [InlineData(9, 5, 2, false)]
    public void EachLevelHasItsLapsRivalsAndWeather(int level, int laps, int rivals, bool rain)
    {
        trackGameObjects track = Play.Race(level, 0.1f);
        Assert.Equal(laps, track.totalLaps);
        Assert.Equal(rivals, track.enemyVehicles.Count(r => r.activeSelf));
        Assert.Equal(rain, track.Rain.activeSelf);
        Assert.True(track.levelB[level - 1].activeSelf);
        Assert.Equal(level == 9 ? 150 : 220, track.vehicles[0].GetComponent<RCC_CarControllerV3>().maxspeed);
    }

    [Fact]
    public void LapsCountOnlyThroughTheGatesInOrderAndTheEndFlagShowsOnTheFinalLap()
    {
        trackGameObjects track = Play.Race(2);
        // A finish crossing before the other gates, and a lap ending at the reseter instead of the
        // finish, leave the count at 1.
        Gates(track, "finishLine", "reseter", "postFinish", "midline", "finishLine");
        Gates(track, "reseter", "midline", "postFinish", "reseter");
        Assert.Equal(1, track.lap);
        // After one proper lap, lap is 2, but 0.1 s later the text reads "1 / 2", one below the
        // lap field.
        Lap(track);
        Assert.Equal(2, track.lap);
        Assert.False(track.startEndFlag[1].activeSelf);
        Play.Run(0.1f);
        Assert.Equal("1 / 2", track.lapTxt.text);
        // On the final lap the end flag replaces the start flag once midline is passed, and
        // crossing the finish wins.
        Gates(track, "reseter", "midline");
        Assert.True(track.startEndFlag[1].activeSelf);
        Assert.False(track.startEndFlag[0].activeSelf);
        Gates(track, "postFinish", "finishLine");
        Assert.True(Play.Find("PakingPoint").GetComponent<collisionDetector>().gameWin);
    }

    [Fact]
    public void OneLapRaceShowsTheEndFlagOnItsOnlyLap()
    {
        trackGameObjects track = Play.Race(1);
        // With a single lap, the end flag appears on that lap.
        Gates(track, "reseter", "midline");
        Assert.True(track.startEndFlag[1].activeSelf);
    }

    [Fact]
    public void ARivalFinishingFirstLosesTheRace()
    {
        trackGameObjects track = Play.Race(2);
        GameObject rival = track.enemyVehicles[0];
        // The rival is set as if on its last lap. Its finish removes the AI controller and takes
        // away control.
        rival.GetComponent<RCC_AICarController>().lap = 2;
        Play.Enter(Play.Find("finishLine"), rival);
        Play.Run(0.1f);
        Assert.Null(rival.GetComponent<RCC_AICarController>());
        Assert.False(rival.GetComponent<RCC_CarControllerV3>().canControl);
        // Two player laps after a rival finished give failedTexts[0] and crashed, the Crashed
        // panel within 1.1 s, and no win.
        Lap(track);
        Lap(track);
        Assert.True(track.failedTexts[0].activeSelf && track.crashed);
        Play.Run(1.1f);
        Assert.Equal(0f, Play.Y("Crashed"), 2);
        Assert.False(Play.Find("PakingPoint").GetComponent<collisionDetector>().gameWin);
    }

    [Fact]
    public void OverTheTimeLimitLosesTheRace()
    {
        trackGameObjects track = Play.Race(1);
        // Lap adds four one-second waits, so the finish comes at 181 s on level 1, which is
        // expected to be over the limit and to show failedTexts[1].
        Play.Run(177);
        Lap(track);
        Assert.True(track.failedTexts[1].activeSelf && track.crashed);
        Assert.False(track.failedTexts[0].activeSelf);
        Play.Run(1.1f);
        Assert.Equal(0f, Play.Y("Crashed"), 2);
    }

    [Fact]
    public void LevelCompleteShowsFireworksThenThePanelAndStopsTime()
    {
        trackGameObjects track = Play.Race(1);
        // Finishing with Level saved as 1 raises it to 2 and starts the fireworks.
        PlayerPrefs.SetInt("Level", 1);
        Lap(track);
        Assert.True(track.fireWorks.activeSelf);
        Assert.Equal(2, PlayerPrefs.GetInt("Level"));
        // At 3.5 s the fireworks still play and the pause button is put away. By 5.1 s they stop,
        // the LevelComplete panel is shown, time and sound halt, the controls are off and an
        // interstitial was the last call.
        Play.Run(3.5f);
        Assert.True(track.fireWorks.activeSelf);
        Assert.Equal(20f, Play.Y("pause"), 2);
        Play.Run(1.6f);
        Assert.False(track.fireWorks.activeSelf);
        Assert.Equal(0f, Play.Y("LevelComplete"), 2);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(AudioListener.pause);
        Assert.False(track.Controlls[0].GetComponent<Canvas>().enabled);
        Assert.Equal("Chartboost.showInterstitial Default", Host.Calls.Last());
    }

    /// <summary>
    /// Each row gives the level won, the saved Level before and after, the desert and snow values
    /// and the panel shown. Level 3 unlocks desert as 2 and level 6 unlocks snow as 2. A saved
    /// Level already ahead, such as 7 after level 6, is kept. Level 9 stays at 9 and shows
    /// Congrats.
    /// </summary>
    [Theory]
    [InlineData(3, 3, 4, 2, 0, "LevelComplete")]
    [InlineData(6, 7, 7, 0, 2, "LevelComplete")]
    [InlineData(8, 8, 9, 0, 0, "LevelComplete")]
    [InlineData(9, 9, 9, 0, 0, "Congrats")]
    public void AWinUnlocksEnvironmentsAndTheNextLevel(int level, int saved, int next, int desert, int snow, string panel)
    {
        Play.Race(level);
        PlayerPrefs.SetInt("Level", saved);
        Play.Find("PakingPoint").GetComponent<collisionDetector>().showLevelCompleted();
        Assert.Equal(next, PlayerPrefs.GetInt("Level"));
        Assert.Equal(desert, PlayerPrefs.GetInt("desert"));
        Assert.Equal(snow, PlayerPrefs.GetInt("snow"));
        Play.Run(5.1f);
        Assert.Equal(0f, Play.Y(panel), 2);
    }

    [Fact]
    public void HurdleEndsTheGameOnceAndNeverAfterAWin()
    {
        trackGameObjects track = Play.Race(1);
        // A hurdle hit ends the game at once and vibrates. The Crashed panel, stopped time, paused
        // sound and an interstitial follow within 1.1 s.
        Hit(track.vehicles[0], "hurdle");
        Assert.True(track.crashed && track.gameOver);
        Assert.True(Play.Called("Handheld.Vibrate"));
        Play.Run(1.1f);
        Assert.Equal(0f, Play.Y("Crashed"), 2);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(AudioListener.pause);
        Assert.Equal("InterstitialAd.Show interstitial-unit", Host.Calls.Last());
        // After a game over, completing the level sets no win.
        Play.Find("PakingPoint").GetComponent<collisionDetector>().showLevelCompleted();
        Assert.False(Play.Find("PakingPoint").GetComponent<collisionDetector>().gameWin);

        track = Play.Race(1);
        // After a win, a traffic car hit ends nothing and the Crashed panel stays away.
        Play.Find("PakingPoint").GetComponent<collisionDetector>().showLevelCompleted();
        Hit(track.vehicles[0], "TrafficCar");
        Play.Run(1.1f);
        Assert.False(track.gameOver);
        Assert.Equal(20f, Play.Y("Crashed"), 2);
    }

    [Fact]
    public void WaterTheThirdRockOrBoxAndARockLeavingEndTheGame()
    {
        trackGameObjects track = Play.Race(1);
        waterGameOver water = Scenes.Add<waterGameOver>("water");
        // The player entering water ends the game at once.
        Play.Enter(water.gameObject, track.vehicles[0]);
        Assert.True(track.gameOver);

        track = Play.Race(1);
        terrainGameOver terrain = Scenes.Add<terrainGameOver>("terrain");
        Play.Run(0.1f);
        // The terrain lets one rock and one box in, and the third object, another rock, ends the
        // game.
        Play.Enter(terrain.gameObject, Scenes.Make("rock1", null, true, "rock"));
        Play.Enter(terrain.gameObject, Scenes.Make("box1", null, true, "box"));
        Assert.False(track.gameOver);
        Play.Enter(terrain.gameObject, Scenes.Make("rock2", null, true, "rock"));
        Assert.True(track.gameOver && track.crashed);

        track = Play.Race(1);
        // A rock leaving the rock zone ends the game, and the Crashed panel and stopped time
        // follow within 1.1 s.
        Scenes.Add<GameOver>("rockZone").SendMessage("OnTriggerExit", Scenes.Add<BoxCollider>("rock", null, true, "rock"));
        Assert.True(track.gameOver && track.crashed);
        Play.Run(1.1f);
        Assert.Equal(0f, Play.Y("Crashed"), 2);
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void AHitWhilePausedEndsTheGameOnlyOnceTimeRunsAgain()
    {
        trackGameObjects track = Play.Race(1);
        Play.Press("Track", "pausetime");
        Play.Run(1);
        // A hit one second into a pause does not crash during the pause. It takes effect between
        // 1.2 and 1.4 s after resuming.
        Hit(track.vehicles[0], "hurdle");
        Play.Run(3);
        Assert.False(track.crashed);
        Play.Press("Track", "resumefunc");
        Play.Run(1.2f);
        Assert.False(track.crashed);
        Play.Run(0.2f);
        Assert.True(track.crashed && track.gameOver);
    }

    [Fact]
    public void RaceButtonsPauseSoundSteerAndLeave()
    {
        trackGameObjects track = Play.Race(1);
        // soundOff sets GameManager Sound true and pauses audio, and soundOn clears both.
        Play.Press("Track", "soundOff");
        Assert.True(GameManager.Instance.Sound && AudioListener.pause);
        Play.Press("Track", "soundOn");
        Assert.False(GameManager.Instance.Sound || AudioListener.pause);
        // The steering and Arrows buttons switch RCC_Settings between wheel and arrow steering.
        Play.Press("Track", "steering");
        Assert.True(RCC_Settings.instance.useSteeringWheelForSteering);
        Play.Press("Track", "Arrows");
        Assert.False(RCC_Settings.instance.useSteeringWheelForSteering);

        // Pausing leaves timeScale at 1 at first and sets it to 0 within 0.6 s. The Resume panel
        // shows and the time text freezes.
        Play.Press("Track", "pausetime");
        Assert.Equal(1f, Time.timeScale);
        Play.Run(0.6f);
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(0f, Play.Y("Resume"), 2);
        string shown = track.timetxt.text;
        Play.Run(5);
        Assert.Equal(shown, track.timetxt.text);
        // Resuming restores timeScale within 2.1 s, puts Resume away and brings back the pause
        // button.
        Play.Press("Track", "resumefunc");
        Play.Run(2.1f);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(20f, Play.Y("Resume"), 2);
        Assert.Equal(0.61f, Play.Y("pause"), 2);
        // A pause followed at once by a resume still ends with timeScale 1.
        Play.Press("Track", "pausetime");
        Play.Press("Track", "resumefunc");
        Play.Run(1);
        Assert.Equal(1f, Time.timeScale);

        // yesfunc quits the application, and nextfunc loads scene 1 within 0.2 s.
        Play.Press("Track", "yesfunc");
        Assert.True(Play.Called("Application.Quit"));
        Play.Press("Track", "nextfunc");
        Play.Run(0.2f);
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void PauseIsRefusedAfterACrashAndMenusLeaveTheRace()
    {
        trackGameObjects track = Play.Race(1);
        // Once crashed, the pause button is refused.
        track.crashed = true;
        Play.Press("Track", "pausetime");
        Assert.False(track.pause);
        // The menu button shows the loading screen and makes an interstitial call followed by a
        // banner call. Scene 0 is loaded only after one more frame.
        track.gameObject.SendMessage("menufunc");
        Assert.True(track.loading.activeSelf);
        Assert.Equal(new[] { "InterstitialAd.Show interstitial-unit", "BannerView.Show banner-unit" }, Host.Calls.Skip(Host.Calls.Count - 2));
        Host.Frame(Play.Frame);
        Assert.Equal(0, Application.loadedLevel);

        Play.Race(1);
        // Replay loads scene 2 and restores timeScale to 1 even when it was 0.
        Time.timeScale = 0;
        Play.Press("Track", "replayfunc");
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void RespawnLiftsTheCarToTheLastPointOncePerTwoSeconds()
    {
        trackGameObjects track = Play.Race(1);
        GameObject car = track.vehicles[0];
        GameManager.Instance.playerRespawnPos = new Vector3(5, 1, 7);
        GameManager.Instance.playerRespawnRot = new Vector3(10, 45, 5);
        car.GetComponent<Rigidbody>().velocity = new Vector3(3, 0, 0);
        // Respawning moves the car to the stored point lifted 3 on y, so (5, 1, 7) becomes (5, 4,
        // 7). It keeps only the yaw of the stored rotation and stops the car.
        Play.Press("Track", "changeBusPos");
        Assert.Equal(new Vector3(5, 4, 7), car.transform.localPosition);
        Assert.Equal(new Vector3(0, 45, 0), car.transform.eulerAngles);
        Assert.Equal(Vector3.zero, car.GetComponent<Rigidbody>().velocity);
        Assert.True(track.carMesh[0].enabled);
        car.transform.localPosition = Vector3.zero;
        // A second press right away is ignored. After two seconds a press moves the car again.
        Play.Press("Track", "changeBusPos");
        Assert.Equal(Vector3.zero, car.transform.localPosition);
        Play.Run(2);
        Assert.False(track.carMesh[0].enabled);
        Play.Press("Track", "changeBusPos");
        Assert.Equal(new Vector3(5, 4, 7), car.transform.localPosition);
    }

    [Fact]
    public void CheckpointsAreTakenInOrderAndTheWallPutsTheCarBackWhereItFadesIn()
    {
        trackGameObjects track = Play.Race(2);
        GameObject car = track.vehicles[0];
        Transform points = track.checkPoints.transform.parent;
        // The first checkpoint raises the counter to 1, hides itself, shows the next point, plays
        // the collect sound and sets both respawn positions to (100, 0, 0).
        Play.Enter(points.GetChild(0).gameObject, car);
        Assert.Equal(1, GameManager.Instance.checkPointCounter);
        Assert.False(points.GetChild(0).gameObject.activeSelf);
        Assert.True(points.GetChild(1).gameObject.activeSelf);
        Assert.True(Play.Find("collectSound").GetComponent<AudioSource>().isPlaying);
        Assert.Equal(new Vector3(100, 0, 0), GameManager.Instance.carRespawnPos);
        Assert.Equal(new Vector3(100, 0, 0), GameManager.Instance.playerRespawnPos);
        Play.Enter(points.GetChild(1).gameObject, car);
        Assert.False(GameManager.Instance.allCheckPoints);
        // allCheckPoints becomes true only after the third point.
        Play.Enter(points.GetChild(2).gameObject, car);
        Assert.True(GameManager.Instance.allCheckPoints);

        wallRespawn wall = Scenes.Add<wallRespawn>("wall");
        Play.Run(0.1f);
        // Hitting the wall puts the car at (300, 3, 0) and fades its body in.
        wall.SendMessage("OnCollisionEnter", new Collision(car.GetComponent<Collider>()));
        Assert.Equal(new Vector3(300, 3, 0), car.transform.localPosition);
        Material body = track.carMesh[0].GetComponent<Renderer>().materials[0];
        // During the fade, the material uses render queue 3000 with alpha blending, and its alpha
        // rises from 0. After about 1.65 s it is opaque again, and the queue goes back to -1,
        // which in Unity means the shader's own queue.
        Play.Run(0.05f);
        Assert.Equal(3000, body.renderQueue);
        Assert.True(body.IsKeywordEnabled("_ALPHABLEND_ON"));
        Assert.Equal(0f, body.color.a);
        Play.Run(0.6f);
        Assert.InRange(body.color.a, 0.1f, 0.9f);
        Play.Run(1);
        Assert.Equal(1f, body.color.a);
        Assert.Equal(-1, body.renderQueue);
        Assert.False(body.IsKeywordEnabled("_ALPHABLEND_ON"));

        // A new lap shows the first point again, and the counter starts over at 1.
        Lap(track);
        Assert.True(points.GetChild(0).gameObject.activeSelf);
        Play.Enter(points.GetChild(0).gameObject, car);
        Assert.Equal(1, GameManager.Instance.checkPointCounter);
    }

    [Fact]
    public void PlacesGoByFirstCrossingAndTheWrongWayIsShown()
    {
        trackGameObjects track = Play.Race(3);
        GameObject car = track.vehicles[0];
        GameObject[] rivals = track.enemyVehicles;

        handlePosition line = Scenes.Add<handlePosition>("positionLine");
        Play.Run(0.1f);
        // The player crosses the line after rival 1, so the position shows "2nd".
        Play.Enter(line.gameObject, rivals[1]);
        Play.Enter(line.gameObject, car);
        Assert.Equal("2nd", track.posTxt.text);

        PlayerCheckPoints point = Scenes.Add<PlayerCheckPoints>("point", null, true, "point");
        point.EnteredPlayers = new GameObject[3];
        Play.Run(0.1f);
        Assert.Empty(Host.Errors);
        // At a point the player enters before rival 0, the position becomes "1st", and only the
        // player is stored in EnteredPlayers.
        Play.Enter(point.gameObject, car);
        Play.Enter(point.gameObject, rivals[0]);
        Play.Run(0.1f);
        Assert.Equal("1st", track.posTxt.text);
        Assert.Equal(new[] { car, null, null }, point.EnteredPlayers);
        PlayerCheckPoints second = Scenes.Add<PlayerCheckPoints>("point2", null, true, "point");
        second.EnteredPlayers = new GameObject[3];
        // At a second point rival 0 enters first, and the position goes back to "2nd".
        Play.Enter(second.gameObject, rivals[0]);
        Play.Enter(second.gameObject, car);
        Play.Run(0.1f);
        Assert.Equal("2nd", track.posTxt.text);

        checkDirection direction = car.AddComponent<checkDirection>();
        direction.wrongWayText = Scenes.Make("wrongWay", null, false);
        // A point-tagged object entering the car sets the heading to check. Facing the race's yaw
        // shows no warning, and turning to 200 shows the wrong-way text.
        Play.Enter(car, Scenes.Make("dirPoint", null, true, "point"));
        Play.Run(0.1f);
        Assert.False(direction.wrongWayText.activeSelf);
        car.transform.eulerAngles = new Vector3(0, 200, 0);
        Play.Run(0.1f);
        Assert.True(direction.wrongWayText.activeSelf);
    }

    [Fact]
    public void IntroCamerasFollowEachOtherThenStartTheRace()
    {
        trackGameObjects track = Play.Race(1, 0.1f);
        GameObject[] cams = track.animObjects;
        // Cameras 0, 2 and 4 are given the third, second and first camNum in that order, each with
        // a target at x 10.
        moveToTarget.camNum[] order = { moveToTarget.camNum.third, moveToTarget.camNum.sec, moveToTarget.camNum.first };
        for (int i = 0; i < 3; i++)
        {
            moveToTarget cam = cams[2 * i].AddComponent<moveToTarget>();
            cam.activeCam = order[i];
            cam.target = Scenes.Make("camTarget" + i);
            cam.target.transform.localPosition = new Vector3(10, 0, 0);
        }
        track.vehicles[0].GetComponent<Rigidbody>().isKinematic = true;
        cams[0].SetActive(true);
        cams[1].SetActive(true);
        // At 1.6 s the intro runs at timeScale 0.1, and camera 0 is between x 7 and 8 on its way
        // to the target.
        Play.Run(1.6f);
        Assert.Equal(0.1f, Time.timeScale);
        Assert.InRange(cams[0].transform.localPosition.x, 7f, 8f);
        // By 3.7 s normal time is back, only cameras 2 and 3 are active and the cams[6] controller
        // reports pressing.
        Play.Run(2.1f);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(new[] { false, false, true, true, false, false }, cams.Take(6).Select(c => c.activeSelf));
        Assert.True(cams[6].GetComponent<RCC_UIController>().pressing);
        // Cameras 4 and 5 take over 3.6 s later. After another 3.6 s the intro ends, pressing is
        // released, the clock starts and the car is free to move.
        Play.Run(3.6f);
        Assert.True(cams[4].activeSelf && cams[5].activeSelf && !cams[2].activeSelf);
        Play.Run(3.6f);
        Assert.False(cams[4].activeSelf || cams[6].GetComponent<RCC_UIController>().pressing);
        Assert.True(track.starttime);
        Assert.False(track.vehicles[0].GetComponent<Rigidbody>().isKinematic);
    }
}
