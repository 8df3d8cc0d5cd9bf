// The engine's part that the scene files would hold: one builder a scene, making the objects,
// names, tags and references that the scripts find or hold, as blank placeholders (nothing is drawn).
using UnityEngine;
using UnityEngine.PostProcessing;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>Registers a builder for every scene that the scripts load.</summary>
    public static void Register()
    {
        // Indices 0 to 2 each get their own builder, and 3, 4 and 5 all share Race, so every race
        // scene is built with the same objects. A second Register for the same index replaces the
        // first.
        Host.Register(0, MainMenu);
        Host.Register(1, EnvironmentAndVehicle);
        Host.Register(2, LevelChoice);
        for (int scene = 3; scene <= 5; scene++) Host.Register(scene, Race);
    }

    /// <summary>
    /// The GameObject constructor adds the object to the host's object list, so GameObject.Find can
    /// see it at once. The active state is set last, after the parent and tag.
    /// </summary>
    public static GameObject Make(string name, GameObject parent = null, bool active = true, string tag = "Untagged")
    {
        GameObject g = new GameObject(name);
        if (parent != null) g.transform.parent = parent.transform;
        g.tag = tag;
        g.SetActive(active);
        return g;
    }

    /// <summary>
    /// Inside Host.Build, the new component's Awake and OnEnable wait until the builder returns.
    /// Outside Build, an active object wakes the component at once, and an inactive one only when
    /// it is activated.
    /// </summary>
    public static T Add<T>(string name, GameObject parent = null, bool active = true, string tag = "Untagged") where T : Component, new()
    {
        return Make(name, parent, active, tag).AddComponent<T>();
    }

    /// <summary>
    /// Names are numbered from 1, so Many("lock", 3) gives lock1, lock2 and lock3. Unlike Make,
    /// these objects start inactive by default.
    /// </summary>
    static GameObject[] Many(string name, int count, GameObject parent = null, bool active = false)
    {
        GameObject[] list = new GameObject[count];
        for (int i = 0; i < count; i++) list[i] = Make(name + (i + 1), parent, active);
        return list;
    }

    /// <summary>
    /// Every panel starts at local (0, 20, 0). Callers that move a panel or reparent it must do so
    /// after this returns.
    /// </summary>
    static GameObject Panel(string name)
    {
        GameObject g = Make(name);
        g.transform.localPosition = new Vector3(0, 20, 0);
        return g;
    }

    static void MainMenu()
    {
        Add<MainMenuEffects>("MainMenu");
        // The disabled ScaleBtnEffect still gets Awake when the build ends, but it gets no
        // OnEnable, Start or Update until it is enabled.
        Make("Play").AddComponent<ScaleBtnEffect>().enabled = false;
        Make("logo");
        Make("RateUs");
        // Find works here because the three objects were just made active, so each name resolves
        // to the object created above it.
        foreach (string name in new[] { "Play", "logo", "RateUs" }) GameObject.Find(name).transform.localScale = Vector3.zero;
        // MainBox is moved from the panel default of 20 down to 15. The race scene's MainBox keeps
        // 20.
        Panel("MainBox").transform.localPosition = new Vector3(0, 15, 0);
        GameObject music = Make("bgSound");
        music.AddComponent<AudioSource>();
        music.AddComponent<BgSoundController>();
        TsAdsManager ads = Add<TsAdsManager>("AdsManager");
        // These ad settings are filled in before the manager's Awake, because Build holds Awake
        // back until the whole builder has run.
        ads.PSBannerID = "banner-unit";
        ads.PSInterstitialID = "interstitial-unit";
        ads.PSUnityID = "unity-ads-game";
        ads.GooglePackage = "com.example.racing";
        ads.BannerPosition = AMPosition.Top;
        ads.GameAccount = AccountName.PublisherOne;
        ads.GameGenre = GameType.Game3D;
    }

    static void EnvironmentAndVehicle()
    {
        enviroSelection enviro = Add<enviroSelection>("EnviroSelection");
        // The locks are made active, and then the first one is hidden, so environment 1 shows no
        // lock while environments 2 and 3 do.
        enviro.enviromentLocks = Many("lock", 3, null, true);
        enviro.enviromentLocks[0].SetActive(false);
        // Many's default of inactive means the success and warning messages and the highlighters
        // all start hidden.
        enviro.successMsgs = Many("success", 3);
        enviro.warningMsgs = Many("warning", 2);
        enviro.highLighter = Many("highLighter", 3);
        busSelection bus = Add<busSelection>("BusSelection");
        bus.locks = Many("busLock", 3, null, true);
        bus.okBtn = Make("okBtn");
        Make("busCam").transform.localPosition = new Vector3(0, 0, -146);
        Add<tk2dButton>("leftBtn");
        Add<tk2dButton>("rightBtn");
    }

    static void LevelChoice()
    {
        LevelsEffects levels = Add<LevelsEffects>("Levels");
        levels.loadingMenu = Make("loading", null, false);
        levels.bar = Make("bar");
        levels.enviros = Many("enviro", 3);
        // Each environment gets its own difficulty1 to difficulty3 children, so those names
        // repeat. GameObject.Find returns only an active one, the earliest made.
        foreach (GameObject enviro in levels.enviros) Many("difficulty", 3, enviro);
        levels.arrows = Many("arrow", 3);
        levels.difficulity = new GameObject[3];
        Make("okBtn");
        Make("backBtn");
    }

    static void Race()
    {
        GameObject hud = Make("HUD");
        trackGameObjects track = Add<trackGameObjects>("Track");
        // Nine levelObjects1 to levelObjects9 are made, all inactive.
        track.levelB = Many("levelObjects", 9);
        track.Controlls = new[] { Make("Controls") };
        track.Controlls[0].AddComponent<Canvas>();
        track.fadeImg = Make("fadeImage", hud, false);
        track.fadeImg.AddComponent<Image>();
        GameObject timer = Panel("Timer");
        // The timer panel is made at the root and then put under the HUD. It keeps its local (0,
        // 20, 0) offset.
        timer.transform.parent = hud.transform;
        track.timetxt = Add<tk2dTextMesh>("timeText", timer);
        track.lapTxt = Add<tk2dTextMesh>("lapText", hud);
        track.posTxt = Add<tk2dTextMesh>("posText", hud);
        Panel("pause").transform.parent = hud.transform;
        track.nosBar = Add<Image>("nosBar", hud);
        track.failedTexts = Many("failedText", 2, hud);
        track.loading = Make("loading", hud, false);
        // All six panels share the Panel offset and end up as children of the HUD, after the timer
        // and pause panels.
        foreach (string name in new[] { "GameOver", "Crashed", "Resume", "MainBox", "LevelComplete", "Congrats" }) Panel(name).transform.parent = hud.transform;
        foreach (string name in new[] { "soundOnBtn", "soundOffBtn", "steerBtn", "arrowBtn" }) Make(name, hud);

        GameObject camera = Make("RCCCamera");
        camera.AddComponent<RCC_Camera>();
        track.motionBlurEffect = camera.AddComponent<PostProcessingBehaviour>();
        track.rccCam = camera;

        // Only the player car carries the "Player" tag.
        GameObject car = Make("PlayerCar", null, true, "Player");
        car.AddComponent<Rigidbody>();
        car.AddComponent<BoxCollider>();
        car.AddComponent<RCC_CarControllerV3>();
        car.AddComponent<hurdleDectecter>();
        // The body child holds a disabled setMaterialTransparent. Its MeshRenderer is added to the
        // same child object.
        setMaterialTransparent body = Add<setMaterialTransparent>("body", car);
        body.gameObject.AddComponent<MeshRenderer>();
        body.enabled = false;
        track.carMesh = new[] { body };
        track.vehicles = new GameObject[7];
        // Slot 0 is the live player car. Slots 1 to 6 below are inactive objects that carry only a
        // Rigidbody.
        track.vehicles[0] = car;
        for (int i = 1; i < 7; i++)
        {
            track.vehicles[i] = Make("vehicle" + i, null, false);
            track.vehicles[i].AddComponent<Rigidbody>();
        }
        track.enemyVehicles = new GameObject[2];
        for (int i = 0; i < 2; i++)
        {
            GameObject rival = Make("Rival" + (i + 1), null, false, "enemy");
            rival.AddComponent<Rigidbody>();
            rival.AddComponent<BoxCollider>();
            RCC_CarControllerV3 controller = rival.AddComponent<RCC_CarControllerV3>();
            // Each rival is inactive, is tagged "enemy", and has its car controller set for AI
            // rather than direct control. Its RCC_AICarController starts disabled.
            controller.canControl = false;
            controller.AIController = true;
            rival.AddComponent<RCC_AICarController>().enabled = false;
            track.enemyVehicles[i] = rival;
        }
        track.animObjects = Many("introCamera", 7);
        // Index 6 is the seventh intro camera, introCamera7, and it alone gets the
        // RCC_UIController.
        track.animObjects[6].AddComponent<RCC_UIController>();

        GameObject start = Make("myCarPos");
        // myCarPos is a root object, so position sets its local position directly: (10, 0, 5),
        // turned 90 degrees about y.
        start.transform.position = new Vector3(10, 0, 5);
        start.transform.eulerAngles = new Vector3(0, 90, 0);
        collisionDetector parking = Add<collisionDetector>("PakingPoint");
        parking.track = track.gameObject;
        parking.rcccam = camera;
        parking.PumpAnim = Make("PumpAnim", null, false);

        GameObject points = Make("CheckPoints");
        for (int i = 0; i < 3; i++)
        {
            // Only checkPoint1 starts active. The parent sits at the origin with no rotation or
            // scale, so the world x values are 100, 200 and 300.
            GameObject point = Make("checkPoint" + (i + 1), points, i == 0);
            point.transform.position = new Vector3(100 * (i + 1), 0, 0);
            point.AddComponent<countPoints>();
            point.AddComponent<respawnPlayer>();
        }
        // GetChild(0) is checkPoint1, because children are kept in the order they were parented.
        track.checkPoints = points.transform.GetChild(0).gameObject;
        Add<AudioSource>("collectSound");
        track.Rain = Make("Rain", null, false);
        // The start flag is shown and the end flag starts hidden. Rain and the fireworks also
        // start hidden.
        track.startEndFlag = new[] { Make("startFlag"), Make("endFlag", null, false) };
        track.fireWorks = Make("fireWorks", null, false);
        string[] gates = { "finishLine", "reseter", "midline", "postFinish" };
        // Each gate gets the finishType numbered by its index, 0 to 3, so the order of this array
        // must follow that enum's order.
        for (int i = 0; i < 4; i++) Add<G8_FinishLine>(gates[i]).colType = (G8_FinishLine.finishType)i;
    }
}
