// Drives the example's scenes for the tests: a fresh start, frames, button presses and what physics
// would deliver.
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
    public const float Frame = 1 / 45f;

    /// <summary>A fresh process: nothing saved, the main menu loaded and its first frame run.</summary>
    public static void Start(int scene = 0)
    {
        Host.Reset();
        typeof(GameManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        typeof(BgSoundController).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        TsAdsManager.FirstTimeFlag = false;
        UnityEngine.Advertisements.Advertisement.adLoaded = false;
        Scenes.Register();
        Host.Load(0);
        Host.Frame(Frame);
        if (scene > 0) Load(scene);
    }

    public static void Load(int scene)
    {
        Host.Load(scene);
        Host.Frame(Frame);
    }

    /// <summary>The race scene of a saved level, run past the 5 s before the start.</summary>
    public static trackGameObjects Race(int level, float seconds = 5.1f)
    {
        Start();
        PlayerPrefs.SetInt("levelCondiotions", level);
        Load(System.Math.Min(5, 3 + (level - 1) / 3));
        Run(seconds);
        return Object.FindObjectOfType<trackGameObjects>();
    }

    public static void Run(float seconds) { Host.Run(seconds, Frame); }

    public static void Press(string button, string handler, object value = null)
    {
        GameObject.Find(button).SendMessage(handler, value);
        Host.Frame(Frame);
    }

    public static GameObject Find(string name) { return GameObject.Find(name); }
    public static float Y(string name) { return GameObject.Find(name).transform.localPosition.y; }

    /// <summary>A trigger entered, as physics would report it.</summary>
    public static void Enter(GameObject trigger, GameObject other)
    {
        trigger.SendMessage("OnTriggerEnter", other.GetComponent<Collider>() ?? other.AddComponent<BoxCollider>());
    }

    public static bool Called(string call) { return Host.Calls.Contains(call); }
}
