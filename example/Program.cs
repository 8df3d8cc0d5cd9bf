// Plays the game from the main menu through a race, doing the engine's part: it builds the scenes,
// runs frames of a fixed length and sends what a player's taps and the physics would.
// Usage: dotnet run --project example [-- environment difficulty]   (1 to 3 each; 1 1 if none)
using System;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Program
{
    const float FrameLength = 1 / 45f;

    public static int Main(string[] args)
    {
        int environment = args.Length > 0 ? int.Parse(args[0]) : 1;
        int difficulty = args.Length > 1 ? int.Parse(args[1]) : 1;
        Scenes.Register();
        Host.Load(0);
        Host.Run(3, FrameLength);
        Press("MainMenu", "playGame");

        Press("EnviroSelection", "selectEnviroment", environment);
        Press("EnviroSelection", "nextScene");
        if (Application.loadedLevel != 2)
        {
            GameObject warning = Object.FindObjectOfType<enviroSelection>().warningMsgs.FirstOrDefault(w => w.activeSelf);
            Console.WriteLine("Environment " + environment + " is locked: " + (warning == null ? "no warning" : warning.name) + " shown.");
            return 0;
        }
        Press("Levels", "selectdifficulity", difficulty);
        Press("Levels", "btnLevel");
        Console.WriteLine("Race scene " + Application.loadedLevel + ", level " + PlayerPrefs.GetInt(trackGameObjects.currentLevel));

        trackGameObjects track = Object.FindObjectOfType<trackGameObjects>();
        Play(5.5f);
        GameObject car = track.vehicles[0];
        Transform points = GameObject.Find("CheckPoints").transform;
        string[] gates = { "reseter", "midline", "postFinish", "finishLine" };
        while (track.lap <= track.totalLaps && !track.gameOver)
        {
            for (int i = 0; i < gates.Length; i++)
            {
                Play(12);
                // The car passes checkpoint i on its way to gate i.
                if (i < points.childCount) points.GetChild(i).gameObject.SendMessage("OnTriggerEnter", car.GetComponent<Collider>());
                Console.WriteLine("Time " + track.timetxt.text + ", laps " + track.lapTxt.text + ", checkpoints " + GameManager.Instance.checkPointCounter);
                GameObject.Find(gates[i]).SendMessage("OnTriggerEnter", car.GetComponent<Collider>());
            }
            foreach (GameObject rival in track.enemyVehicles.Where(r => r.activeSelf && r.GetComponent<RCC_AICarController>() != null))
            {
                Play(1);
                rival.GetComponent<RCC_AICarController>().lap++;
                GameObject.Find("finishLine").SendMessage("OnTriggerEnter", rival.GetComponent<Collider>());
            }
        }
        Play(7);

        string panel = new[] { "LevelComplete", "Congrats", "Crashed", "GameOver" }.FirstOrDefault(p => GameObject.Find(p).transform.localPosition.y < 0.01f);
        Console.WriteLine("Panel in: " + (panel ?? "none"));
        Console.WriteLine("Saved Level: " + PlayerPrefs.GetInt("Level") + ", desert " + PlayerPrefs.GetInt("desert") + ", snow " + PlayerPrefs.GetInt("snow"));
        Console.WriteLine("Ad calls: " + string.Join("; ", Host.Calls));
        return 0;
    }

    /// <summary>A button press: its handler, as the button sends it, then a frame.</summary>
    static void Press(string button, string handler, object value = null)
    {
        Host.Frame(FrameLength);
        Console.WriteLine("> " + button + " " + handler + (value == null ? "" : " " + value));
        GameObject.Find(button).SendMessage(handler, value);
        Host.Frame(FrameLength);
    }

    static void Play(float seconds) { Host.Run(seconds, FrameLength); }
}
