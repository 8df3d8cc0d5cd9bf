/*
 * Drives the mission scripts of a driving game inside a simulated scene host and checks their
 * effects. Each test builds a race with Play.Race or Play.Start, adds the component under test
 * with Scenes.Add or Scenes.Make, feeds it trigger entries, messages and elapsed time through
 * Play.Enter, SendMessage and Play.Run, then reads shared state. That state is the
 * GameManager.Instance counters and flags, the track object's fields, or the win flag on the
 * collisionDetector. Timings are chosen to bracket a delay, with one check just before it ends and
 * one just after.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MissionTests
{
    /// <summary>
    /// Reads gameWin from the first collisionDetector found in the scene, so it needs a race to
    /// have been built first.
    /// </summary>
    static bool Won() { return Object.FindObjectOfType<collisionDetector>().gameWin; }

    /// <summary>
    /// Sets playAnimation and then runs 0.1 s, so the trigger has started before any vehicle enters
    /// it. False is used for an instant win and true for the timed sequence.
    /// </summary>
    static missionComplete Mission(bool playAnimation)
    {
        missionComplete mission = Scenes.Add<missionComplete>("mission");
        mission.playAnimation = playAnimation;
        Play.Run(0.1f);
        return mission;
    }

    [Fact]
    public void MissionTriggerCompletesAtOnceOrAfterTheFirstLevelsFades()
    {
        // On level 2 without animation, the first entry by the player vehicle wins at once.
        trackGameObjects track = Play.Race(2);
        Play.Enter(Mission(false).gameObject, track.vehicles[0]);
        Assert.True(Won());

        // On level 1 with animation, the entry stops the race clock and shows the fade image. Two
        // vibrations are expected between 7.1 and 7.6 s after entry, and the win comes only
        // between 7.6 and 9.1 s.
        track = Play.Race(1);
        Play.Enter(Mission(true).gameObject, track.vehicles[0]);
        Assert.False(track.starttime);
        Assert.True(track.fadeImg.activeSelf);
        Play.Run(7.1f);
        Assert.False(Play.Called("Handheld.Vibrate"));
        Play.Run(0.5f);
        Assert.Equal(2, Host.Calls.Count(c => c == "Handheld.Vibrate"));
        Assert.False(Won());
        Play.Run(1.5f);
        Assert.True(Won());
    }

    /// <summary>
    /// Each row gives a level, the number of visits played and whether the last one wins. Level 7
    /// is played for six visits without a win, while levels 8 and 10 win on the fourth and second
    /// visit.
    /// </summary>
    [Theory]
    [InlineData(7, 6, false)]
    [InlineData(8, 4, true)]
    [InlineData(10, 2, true)]
    public void MissionVisitsCountUntilTheLevelsLastOne(int level, int visits, bool wins)
    {
        trackGameObjects track = Play.Race(level);
        missionComplete mission = Mission(true);
        // Each visit enters the trigger twice. The first entry must already stop the clock, and
        // after both entries parkCounter has risen by exactly one.
        for (int visit = 1; visit <= visits; visit++)
        {
            Play.Enter(mission.gameObject, track.vehicles[0]);
            Assert.False(track.starttime);
            Play.Enter(mission.gameObject, track.vehicles[0]);
            Assert.Equal(visit, GameManager.Instance.parkCounter);
            // After 9.5 s the clock runs again for every visit except the last, where starttime
            // stays false.
            Play.Run(9.5f);
            Assert.Equal(visit < visits, track.starttime);
        }
        Assert.Equal(wins, Won());
    }

    /// <summary>
    /// Level 9 shows buildingFire for about 4 s and level 10 shows firstAccident for about 8 s.
    /// parkingX is where the PakingPoint is expected to end up on x.
    /// </summary>
    [Theory]
    [InlineData(9, 4, "buildingFire", 1392.27f)]
    [InlineData(10, 8, "firstAccident", 1652.98f)]
    public void DeliveryStopsTheVehicleAndPlaysItsCutscene(int level, float cutscene, string scene, float parkingX)
    {
        trackGameObjects track = Play.Race(level);
        deliveryPoint point = Scenes.Add<deliveryPoint>("DeliveryPoint");
        point.rcccam = track.rccCam;
        point.buildingFire = Scenes.Make("buildingFire", null, false);
        point.firstAccident = Scenes.Make("firstAccident", null, false);
        GameObject car = track.vehicles[0];
        // Gives the car speed so the test can see the delivery zero it.
        car.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 9);
        Play.Run(0.1f);
        // The trigger is entered by a child of the car named "Colliders(Clone)", not by the car
        // itself.
        Play.Enter(point.gameObject, Scenes.Make("Colliders(Clone)", car));
        // The entry freezes the car, sinks the delivery point to local y -50 and moves the parking
        // point along x, all in the same call.
        Assert.True(car.GetComponent<Rigidbody>().isKinematic);
        Assert.Equal(Vector3.zero, car.GetComponent<Rigidbody>().velocity);
        Assert.Equal(-50f, point.transform.localPosition.y);
        Assert.Equal(parkingX, Play.Find("PakingPoint").transform.localPosition.x, 2);
        // After 2.1 s the cutscene for the level is active and the car camera is off.
        Play.Run(2.1f);
        GameObject shown = level == 9 ? point.buildingFire : point.firstAccident;
        Assert.True(shown.activeSelf, scene);
        Assert.False(track.rccCam.activeSelf);
        // Forced to false so that a later true can only come from the end of the cutscene.
        track.starttime = false;
        // At 2.1 + cutscene - 0.3 s neither the camera nor the clock is back. One second later
        // both are restored and the first controls canvas is enabled.
        Play.Run(cutscene - 0.3f);
        Assert.False(track.rccCam.activeSelf || track.starttime);
        Play.Run(1);
        Assert.True(track.rccCam.activeSelf && track.starttime);
        Assert.True(track.Controlls[0].GetComponent<Canvas>().enabled);
    }

    [Fact]
    public void CratesAreCarriedOneAtATimeAndTheFourthDeliveredCompletes()
    {
        trackGameObjects track = Play.Race(5);
        GameObject crane = Scenes.Add<boxPicker>("crane").gameObject;
        GameObject drop = Scenes.Add<dropBoxes>("dropZone").gameObject;
        // On level 5 the crane acts on vehicles[6], whose rigidbody is frozen while a crate is
        // held.
        Rigidbody lift = track.vehicles[6].GetComponent<Rigidbody>();
        Play.Run(0.1f);
        for (int i = 1; i <= 4; i++)
        {
            GameObject crate = Scenes.Make("crate" + i, null, true, "box");
            // Picking up a crate freezes the lift, and it is released again within 1.3 s.
            Play.Enter(crane, crate);
            Assert.True(lift.isKinematic);
            Play.Run(1.3f);
            Assert.False(lift.isKinematic);
            // A second box entering the crane before the held crate is dropped leaves the lift
            // free, so only one crate is taken at a time.
            Play.Enter(crane, Scenes.Make("other" + i, null, true, "box"));
            Assert.False(lift.isKinematic);
            // Dropping clears the crate's tag. Only the fourth drop sets the win, within 0.3 s.
            Play.Enter(drop, crate);
            Assert.Equal("Untagged", crate.tag);
            Play.Run(0.3f);
            Assert.Equal(i == 4, Won());
        }
    }

    /// <summary>
    /// Builds a fire with a child "flames" particle system of lifetime 3 and a reduceFire component
    /// on the parent.
    /// </summary>
    static GameObject Fire(string name, GameObject[] fires)
    {
        GameObject fire = Scenes.Make(name);
        Scenes.Add<ParticleSystem>("flames", fire).startLifetime = 3;
        fire.AddComponent<reduceFire>();
        return fire;
    }

    /// <summary>
    /// Each row maps a level to the index of the first levelFires slot expected to light after a
    /// fire goes out. Levels 6 and up play two rounds, and round r shows slot next + r, for example
    /// slots 2 and 3 on level 6.
    /// </summary>
    [Theory]
    [InlineData(4, 0)]
    [InlineData(5, 1)]
    [InlineData(6, 2)]
    [InlineData(7, 4)]
    [InlineData(8, 6)]
    public void The357thWaterHitPutsTheFireOutAndShowsTheLevelsNextFire(int level, int next)
    {
        trackGameObjects track = Play.Race(level);
        fireTruckData truck = Scenes.Add<fireTruckData>("fireTruck");
        // Eight hidden slots, enough for the highest index used, 6 + 1 on level 8.
        truck.levelFires = Enumerable.Range(0, 8).Select(i => Scenes.Make("levelFire" + i, null, false)).ToArray();
        Scenes.Make("fireTruckCheckPoint");
        Play.Run(0.1f);
        // changeCamPos toggles cameraCounter between 2 and 0.
        truck.changeCamPos();
        Assert.Equal(2, GameManager.Instance.cameraCounter);
        truck.changeCamPos();
        Assert.Equal(0, GameManager.Instance.cameraCounter);
        for (int round = 0; round < (level >= 6 ? 2 : 1); round++)
        {
            GameObject fire = Fire("fire" + round, truck.levelFires);
            ParticleSystem flames = fire.GetComponentsInChildren<ParticleSystem>()[0];
            Play.Run(0.1f);
            // 356 hits from the player vehicle leave the flames burning, and the 357th puts them
            // out.
            for (int i = 0; i < 356; i++) fire.SendMessage("OnParticleCollision", track.vehicles[0]);
            Play.Run(0.1f);
            Assert.True(flames.emission.enabled);
            fire.SendMessage("OnParticleCollision", track.vehicles[0]);
            Play.Run(0.1f);
            Assert.False(flames.emission.enabled);
            // Two seconds later checkPointCounter equals the rounds finished, the next slot is lit
            // and waterControlls is off.
            Play.Run(2);
            Assert.Equal(round + 1, GameManager.Instance.checkPointCounter);
            Assert.True(truck.levelFires[next + round].activeSelf);
            Assert.False(GameManager.Instance.waterControlls);
            // Unity's bool conversion on a destroyed object is false, so these two checks show the
            // fire still exists after 2.2 s and is gone after 3.2 s.
            Assert.True(fire);
            Play.Run(1);
            Assert.False(fire);
        }
    }

    [Fact]
    public void StopEndsAFireEarly()
    {
        Play.Start();
        GameObject fire = Fire("fire", null);
        Play.Run(0.1f);
        // Here the hits come from the fire itself with no race built, and the flames keep burning
        // after all 357.
        for (int i = 0; i < 357; i++) fire.SendMessage("OnParticleCollision", fire);
        Play.Run(0.1f);
        Assert.True(fire.GetComponentsInChildren<ParticleSystem>()[0].emission.enabled);
        // Stop puts the flames out within 0.05 s.
        fire.GetComponent<reduceFire>().Stop();
        Play.Run(0.05f);
        Assert.False(fire.GetComponentsInChildren<ParticleSystem>()[0].emission.enabled);
    }

    [Fact]
    public void TruckPointFillsOnlyWhenAlignedAndRefillPointShowsAFullTank()
    {
        trackGameObjects track = Play.Race(4);
        GameObject car = track.vehicles[0];
        checkDistance point = Scenes.Add<checkDistance>("truckPoint");
        point.bar = Scenes.Make("bar", null, false);
        point.filling = Scenes.Add<tk2dClippedSprite>("filling").gameObject;
        point.player = car;
        // Places the point one unit beside the car, so distance is not what keeps it from filling.
        point.transform.position = car.transform.position + new Vector3(1, 0, 0);
        // After 6 s unaligned, the bar is shown and the clip height reads 0.5, but waterControlls
        // stays off.
        Play.Run(6);
        Assert.True(point.bar.activeSelf);
        Assert.Equal(0.5f, point.filling.GetComponent<tk2dClippedSprite>().ClipRect.height, 1);
        Assert.False(GameManager.Instance.waterControlls);
        // Yaws of 355 and 5 are 10 degrees apart across zero, though their plain difference is
        // 350. The test expects this pair to count as aligned.
        car.transform.eulerAngles = new Vector3(0, 355, 0);
        point.transform.eulerAngles = new Vector3(0, 5, 0);
        // Four aligned seconds complete the fill: water controls on, entering blocked, camera
        // counter 2, car frozen and bar hidden.
        Play.Run(4);
        Assert.True(GameManager.Instance.waterControlls && GameManager.Instance.stopEnter);
        Assert.Equal(2, GameManager.Instance.cameraCounter);
        Assert.True(car.GetComponent<Rigidbody>().isKinematic);
        Assert.False(point.bar.activeSelf);

        waterFilling refill = Scenes.Add<waterFilling>("refill");
        refill.player = car;
        refill.transform.position = car.transform.position;
        GameObject full = Scenes.Make("waterFullTxt");
        Play.Run(0.1f);
        // With the car at the refill point, the full text is scaled to 2. After decreaseWater is
        // set to 0.5 it is scaled to zero.
        Assert.Equal(new Vector3(2, 2, 2), full.transform.localScale);
        GameManager.Instance.decreaseWater = 0.5f;
        Play.Run(0.1f);
        Assert.Equal(Vector3.zero, full.transform.localScale);
    }

    /// <summary>
    /// Reads the private instance field "once" through reflection. A component without that field
    /// makes GetValue throw.
    /// </summary>
    static bool Drilled(Component drill) { return (bool)drill.GetType().GetField("once", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(drill); }

    [Fact]
    public void RocksCountOnceAndTheSixthParkedRockCompletesTheLevel()
    {
        trackGameObjects track = Play.Race(7);
        GameObject pit = Scenes.Add<rocksWinScript>("pit").gameObject;
        GameObject rock = Scenes.Add<Rigidbody>("rock", null, true, "rock").gameObject;
        Play.Run(0.1f);
        // The same rock entering the pit twice counts once.
        Play.Enter(pit, rock);
        Play.Enter(pit, rock);
        Assert.Equal(1, GameManager.Instance.countRocks);

        GameObject truck = Scenes.Add<transformRock>("rockTruck").gameObject;
        rock.tag = "rock";
        Play.Run(0.1f);
        // Loading a rock into the truck freezes and hides it. Six seconds later there is still no
        // win while parkCounter is below 6.
        Play.Enter(truck, rock);
        Assert.True(rock.GetComponent<Rigidbody>().isKinematic);
        Assert.False(rock.activeSelf);
        Play.Run(6);
        Assert.False(Won());
        // With parkCounter at 6, the next loaded rock sets the win between 5.4 and 5.6 s after
        // entry.
        GameManager.Instance.parkCounter = 6;
        rock = Scenes.Add<Rigidbody>("rock6", null, true, "rock").gameObject;
        Play.Enter(truck, rock);
        Play.Run(5.4f);
        Assert.False(Won());
        Play.Run(0.2f);
        Assert.True(Won());

        rockDrill drill = Scenes.Add<rockDrill>("boulder");
        exavatorDrill dig = Scenes.Add<exavatorDrill>("mound");
        Play.Run(0.1f);
        // The excavator jaw's single stay contact sets its flag within two seconds. The drill's
        // one-second contact followed by an exit does not set its flag.
        drill.SendMessage("OnCollisionStay", new Collision(Scenes.Add<BoxCollider>("drill", null, true, "driller")));
        dig.SendMessage("OnCollisionStay", new Collision(Scenes.Add<BoxCollider>("jaw", null, true, "exJaw")));
        Play.Run(1);
        drill.SendMessage("OnCollisionExit", new Collision(Scenes.Add<BoxCollider>("drill", null, true, "driller")));
        Play.Run(1);
        Assert.True(Drilled(dig));
        Assert.False(Drilled(drill));
        // A renewed drill contact held for 0.6 s sets the drill's flag.
        drill.SendMessage("OnCollisionStay", new Collision(Scenes.Add<BoxCollider>("drill", null, true, "driller")));
        Play.Run(0.6f);
        Assert.True(Drilled(drill));
    }

    [Fact]
    public void RoadRollerRaisesCementAndEveryThirdTriggerShowsTheNextThree()
    {
        Play.Race(1);
        GameObject roller = Scenes.Make("RoadRoller");
        GameObject colliders = Scenes.Make("Colliders", roller);
        GameObject road = Scenes.Make("road");
        // Nine patches under one road, with only the first three active.
        for (int i = 0; i < 9; i++) Scenes.Make("patch" + i, road, i < 3).AddComponent<makeCementTexture>();
        Play.Run(0.1f);
        // Patch 0 is entered twice by the roller's Colliders child, and patch 1 by a loose object
        // named Colliders. After these, cementScale is 1.0 and sandScale 1.4.
        Play.Enter(road.transform.GetChild(0).gameObject, colliders);
        Play.Enter(road.transform.GetChild(0).gameObject, colliders);
        Play.Enter(road.transform.GetChild(1).gameObject, Scenes.Make("Colliders"));
        Assert.Equal(1.0f, GameManager.Instance.cementScale, 3);
        Assert.Equal(1.4f, GameManager.Instance.sandScale, 3);
        Play.Enter(road.transform.GetChild(1).gameObject, colliders);
        // Overwrites both scales so the third hit can be seen to leave them alone.
        GameManager.Instance.cementScale = 3;
        GameManager.Instance.sandScale = 0;
        Assert.False(road.transform.GetChild(3).gameObject.activeSelf);
        // The third counted hit shows patch 3 at once, patch 4 about one second later and patch 5
        // a second after that, while patch 6 stays hidden.
        Play.Enter(road.transform.GetChild(2).gameObject, colliders);
        Assert.Equal(3f, GameManager.Instance.cementScale);
        Assert.Equal(0f, GameManager.Instance.sandScale);
        Assert.True(road.transform.GetChild(3).gameObject.activeSelf);
        Assert.False(road.transform.GetChild(4).gameObject.activeSelf);
        Play.Run(1.05f);
        Assert.True(road.transform.GetChild(4).gameObject.activeSelf);
        Assert.False(road.transform.GetChild(5).gameObject.activeSelf);
        Play.Run(1);
        Assert.True(road.transform.GetChild(5).gameObject.activeSelf);
        Assert.False(road.transform.GetChild(6).gameObject.activeSelf);
        // Loading scene 3 resets countColliders to 0.
        Play.Load(3);
        Assert.Equal(0, GameManager.Instance.countColliders);
    }

    [Fact]
    public void MissionTextTypesItsLineAndANewPressStartsOver()
    {
        Play.Start();
        tk2dTextMesh typing = Scenes.Add<tk2dTextMesh>("AutoTyping");
        BookReadingScript book = Scenes.Add<BookReadingScript>("book");
        Play.Run(0.1f);
        // Button 1 starts typing its line, and within 1.2 s the text begins with "Ste".
        book.btnBook(1);
        Play.Run(1.2f);
        Assert.StartsWith("Ste", typing.text);
        // A new press clears the text at once. It stays empty for at least 0.9 s, and the full
        // line is there 3 s later.
        book.btnBook(2);
        Assert.Equal("", typing.text);
        Play.Run(0.9f);
        Assert.Equal("", typing.text);
        Play.Run(3);
        Assert.Equal("Drive News Van to a Car Accident Incident", typing.text);
    }

    [Fact]
    public void SpeedometerAndCountdownClockShowTheirNumbers()
    {
        trackGameObjects track = Play.Race(1);
        RCC_CarControllerV3 car = track.vehicles[0].GetComponent<RCC_CarControllerV3>();
        // 59.9 of 119.8 gives a dial fill of 0.5 and the text "59", so the digits drop the
        // fraction.
        car.speed = 59.9f;
        car.maxspeed = 119.8f;
        handleMeter dial = Scenes.Add<handleMeter>("dial");
        Image fill = dial.gameObject.AddComponent<Image>();
        handleMeter digits = Scenes.Add<handleMeter>("digits");
        digits.meterSelection = handleMeter.selection.text;
        Text number = digits.gameObject.AddComponent<Text>();
        TimeHandler clock = Scenes.Add<TimeHandler>("clock");
        tk2dTextMesh face = clock.gameObject.AddComponent<tk2dTextMesh>();
        // One minute and one second reads "1:00" after 0.05 s and "0:59" a second later.
        clock.f_Munites = 1;
        clock.f_Seconds = 1;
        Play.Run(0.05f);
        Assert.Equal(0.5f, fill.fillAmount, 3);
        Assert.Equal("59", number.text);
        Assert.Equal("1:00", face.text);
        Play.Run(1.02f);
        Assert.Equal("0:59", face.text);
        // With one second left, the clock stops at "0:00" and does not go below it.
        clock.f_Seconds = 1;
        Play.Run(3);
        Assert.Equal("0:00", face.text);
    }

    [Fact]
    public void SceneryTriggersBringTrainsCarsAndSlides()
    {
        Play.Race(3);
        showTrain crossing = Scenes.Add<showTrain>("crossing");
        crossing.Trains = Enumerable.Range(0, 3).Select(i => Scenes.Make("train" + i, null, false)).ToArray();
        crossing.DTrain = Scenes.Make("DTrain", null, false);
        GameObject dummy = Scenes.Make("dummyTrain", null, true, "dumTrain");
        // A dumTrain-tagged object entering the crossing is hidden, Trains[1] is shown and DTrain
        // stays hidden.
        Play.Enter(crossing.gameObject, dummy);
        Assert.False(dummy.activeSelf);
        Assert.True(crossing.Trains[1].activeSelf);
        Assert.False(crossing.DTrain.activeSelf);

        repositionVehicle yard = Scenes.Add<repositionVehicle>("yard");
        yard.FirstCarname = "truck1";
        yard.SecondCarName = "truck2";
        yard.Pos = new Vector3(4, 0, 2);
        yard.rot = new Vector3(0, 30, 0);
        Rigidbody first = Scenes.Add<Rigidbody>("truck1"), second = Scenes.Add<Rigidbody>("truck2");
        second.isKinematic = true;
        Scenes.Add<MeshRenderer>("arrowPoint51").enabled = false;
        Scenes.Make("button5");
        GameObject wolf = Scenes.Make("STANDARD_WOLF3");
        GameObject gate = Scenes.Add<colliderController>("gate").gameObject;
        // Entering the yard with an object named Colliders moves truck1 to Pos, freezes it, frees
        // truck2, sets stopRePos and shows arrowPoint51.
        Play.Enter(yard.gameObject, Scenes.Make("Colliders"));
        Play.Enter(gate, Play.Find("Colliders"));
        Assert.Equal(new Vector3(4, 0, 2), first.transform.localPosition);
        Assert.True(first.isKinematic && !second.isKinematic && GameManager.Instance.stopRePos);
        Assert.True(Play.Find("arrowPoint51").GetComponent<MeshRenderer>().enabled);
        first.transform.localPosition = Vector3.zero;
        // While stopRePos is set, a second entry does not move truck1 again.
        Play.Enter(yard.gameObject, Play.Find("Colliders"));
        Assert.Equal(Vector3.zero, first.transform.localPosition);
        Play.Run(1.1f);
        // Within 1.1 s button5 reaches x 4. After a further 3.5 s the wolf reaches x -484.8.
        Assert.Equal(4f, Play.Find("button5").transform.localPosition.x, 2);
        Play.Run(3.5f);
        Assert.Equal(-484.8f, wolf.transform.localPosition.x, 1);

        GameObject roller = Scenes.Make("roller");
        Rigidbody body = roller.AddComponent<Rigidbody>();
        Scenes.Add<rotRollerTyres>("tyre", roller);
        Play.Run(0.5f);
        // A still roller leaves the tyre unturned. Moving at 2 units per second for 0.2 s is
        // expected to leave it at 280 degrees on z.
        Assert.Equal(0f, Play.Find("tyre").transform.localEulerAngles.z);
        body.velocity = new Vector3(2, 0, 0);
        Play.Run(0.2f);
        Assert.Equal(280f, Play.Find("tyre").transform.localEulerAngles.z, 0);
        // Loading scene 3 clears stopRePos.
        Play.Load(3);
        Assert.False(GameManager.Instance.stopRePos);
    }
}
