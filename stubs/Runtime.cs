// Stand-in for the engine's static services (UnityEngine: Time, Application, PlayerPrefs, Input,
// Screen, QualitySettings, AudioListener, Handheld, Debug) and its attributes. Quit, OpenURL and
// Vibrate reach no device: each is recorded by the host and printed.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get { return (float)Host.now; } }
        public static float timeScale = 1;
        public static int frameCount { get; internal set; }
    }

    public static class Application
    {
        public static int targetFrameRate = -1;
        public static int loadedLevel { get; internal set; }
        public static void LoadLevel(int index) { Host.pendingLoad = index; }

        public static AsyncOperation LoadLevelAsync(int index)
        {
            Host.pendingLoad = index;
            return new AsyncOperation();
        }

        public static void Quit() { Host.Record("Application.Quit"); }
        public static void OpenURL(string url) { Host.Record("Application.OpenURL " + url); }
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> prefs = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            int value;
            return prefs.TryGetValue(key, out value) ? value : 0;
        }

        public static void SetInt(string key, int value) { prefs[key] = value; }
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        public static bool GetKey(KeyCode key) { return Host.held.Contains(key); }
    }

    public enum ScreenOrientation { Portrait, LandscapeLeft }

    public static class Screen
    {
        public static ScreenOrientation orientation;
    }

    public static class QualitySettings
    {
        public static int vSyncCount = 1;
    }

    public static class AudioListener
    {
        public static bool pause;
        public static float volume = 1;
    }

    public static class Handheld
    {
        public static void Vibrate() { Host.Record("Handheld.Vibrate"); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }

        public static void LogError(object message)
        {
            // Besides printing, each error is kept in Host.Errors, unlike Unity's console, and the
            // tests check that list is empty at the end.
            Host.Errors.Add(message.ToString());
            Console.WriteLine("Error: " + message);
        }

        public static void LogException(Exception e) { LogError(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace); }
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    public class SpaceAttribute : Attribute
    {
        public SpaceAttribute(float height) { }
    }

    public class HideInInspector : Attribute { }
}
