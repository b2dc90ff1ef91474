using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Plays the game as the example does: a new prefs file, the farm built as the example builds it,
// commands typed as a player would; collects what the stand-in prints.
public static class Play
{
    /// <summary>
    /// Shared by every test, together with PlayerPrefs and the engine, which is why the tests run
    /// one after another and never in parallel.
    /// </summary>
    public static readonly List<string> said = new List<string>();

    public static string NewGame()
    {
        // GetTempFileName creates the file; deleting it leaves a path with no prefs file behind
        // it, so the game starts with nothing saved.
        string prefs = Path.GetTempFileName();
        File.Delete(prefs);
        Start(prefs);
        return prefs;
    }

    // A game on a prefs file that holds these lines ("int KEY VALUE").
    public static string StartWith(params string[] lines)
    {
        string prefs = Path.GetTempFileName();
        File.WriteAllLines(prefs, lines);
        Start(prefs);
        return prefs;
    }

    public static void Start(string prefs)
    {
        // Output is cleared and the random seed is fixed so that each game starts with no earlier
        // lines and the same random draws. Tests that need another screen height set it after this
        // call.
        said.Clear();
        Engine.Print = said.Add;
        UnityEngine.Random.InitState(7);
        Screen.height = 1280;
        Program.Start(prefs);
    }

    public static void Do(params string[] commands)
    {
        foreach (string command in commands) Program.Run(command);
    }

    // Moves the time saved on leaving back, as if the player had been away so long.
    public static void AwayFor(System.TimeSpan away)
    {
        // Each part of the moved-back time is stored on its own. For example, being away 2 min 10
        // s at 12:00:05 stores 11:57:55.
        System.DateTime before = System.DateTime.Now - away;
        PlayerPrefs.SetInt("AfterSec", before.Second);
        PlayerPrefs.SetInt("AfterMin", before.Minute);
        PlayerPrefs.SetInt("AfterHour", before.Hour);
        PlayerPrefs.SetInt("AfterDay", before.Day);
        PlayerPrefs.SetInt("AfterMonth", before.Month);
        PlayerPrefs.SetInt("AfterYear", before.Year);
        PlayerPrefs.Save();
    }

    public static GameObject Get(string name) { return GameObject.Find(name); }

    public static string Text(string name) { return Get(name).GetComponent<TextMesh>().text; }

    public static bool Shown(string name) { return Get(name).GetComponent<Renderer>().enabled; }

    public static string Texture(string name) { return Get(name).GetComponent<Renderer>().material.mainTexture.name; }
}

public static class Watch
{
    // The clips that the object plays over the next frames, each named once, in the order they began.
    public static List<string> Clips(string name, int frames)
    {
        List<string> clips = new List<string>();
        for (int i = 0; i < frames; i++)
        {
            Play.Do("wait 1");
            // Clips are read once per frame, so a clip that starts and stops between two reads is
            // never listed.
            foreach (string clip in Play.Get(name).GetComponent<Animation>().Playing())
                if (!clips.Contains(clip)) clips.Add(clip);
        }
        return clips;
    }
}
