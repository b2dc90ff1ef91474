/*
 * Drives the game from a console. It reads --prefs, --seed and --screen option pairs, loads the
 * prefs, registers the builders for levels 0 and 1 and loads level 0. It then turns each input
 * line into simulated touches, a key, keyboard text or a pause message, runs engine frames after
 * each, and prints what it inspects. Main, Start, Run and Frames all share the engine's static
 * state (object list, input, prefs, Application.isQuit), so Start must run before any command. A
 * command's effect is only seen after the frames it runs.
 */
using System;
using System.Linq;
using UnityEngine;

// The engine's part: loads the prefs, builds the farm, reads commands, runs frames and prints what
// the player would see and hear.
public static class Program
{
    public static int Main(string[] args)
    {
        string prefs = "playerprefs.txt";
        // Options come in name-value pairs. A trailing word with no value is ignored, and an
        // unknown name skips its value too.
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            if (args[i] == "--prefs") prefs = args[i + 1];
            if (args[i] == "--seed") UnityEngine.Random.InitState(int.Parse(args[i + 1]));
            if (args[i] == "--screen")
            {
                // The value must be two integers joined by 'x', so 640x960 gives width 640 and
                // height 960; anything else throws out of Main.
                string[] size = args[i + 1].Split('x');
                Screen.width = int.Parse(size[0]);
                Screen.height = int.Parse(size[1]);
            }
        }
        Start(prefs);
        string line;
        // Stops on end of input, on a 'quit' line, or once a script has called Application.Quit.
        while (!Application.isQuit && (line = Console.ReadLine()) != null)
        {
            if (line.Trim() == "quit") break;
            Run(line);
        }
        return 0;
    }

    public static void Start(string prefs)
    {
        PlayerPrefs.Load(prefs);
        Application.isQuit = false;
        Engine.RegisterLevel(0, Farm.Build);
        Engine.RegisterLevel(1, Walk.Build);
        Engine.LoadLevel(0);
    }

    public static void Frames(int count)
    {
        // Stops mid-count when a frame sets isQuit, so the rest of that command's frames are
        // dropped.
        for (int i = 0; i < count && !Application.isQuit; i++) Engine.Frame();
    }

    public static void Run(string line)
    {
        // Words are split on single spaces, so a doubled space makes an empty word, and an empty
        // line ends in the default branch. The expected forms are 'wait N', 'hold NAME N' and
        // 'drag NAME DX DY N'; a missing or non-numeric word is reported as not understood.
        string[] w = line.Trim().Split(' ');
        int count = 0;
        float x = 0f, y = 0f;
        try
        {
            if (w[0] == "wait") count = int.Parse(w[1]);
            if (w[0] == "hold") count = int.Parse(w[2]);
            if (w[0] == "drag") { x = float.Parse(w[2]); y = float.Parse(w[3]); count = int.Parse(w[4]); }
        }
        catch (Exception) { Console.WriteLine("not understood: " + line); return; }
        switch (w[0])
        {
            case "tap":
            case "hold":
            case "drag":
                // A touch is one frame of press, then count extra frames for hold or count move
                // frames for drag, then one frame of release. For example, 'drag Player 0.5 0 3'
                // runs five frames, and each of the middle three has a touch delta of (0.5, 0).
                GameObject o = w.Length > 1 ? Touchable(w[1]) : null;
                if (o == null) { Console.WriteLine("nothing to touch named " + (w.Length > 1 ? w[1] : "")); return; }
                // The press point is the object's world position, which the camera's ray treats as
                // the screen point.
                Input.Press(o.transform.position);
                Frames(1);
                if (w[0] == "hold") Frames(count);
                if (w[0] == "drag")
                    for (int i = 0; i < count; i++)
                    {
                        Input.MoveTouch(new Vector2(x, y));
                        Frames(1);
                    }
                Input.Release();
                Frames(1);
                break;
            case "key":
                // Any word after key is ignored: Escape is the only key sent.
                Input.PressKey(KeyCode.Escape);
                Frames(1);
                break;
            case "wait":
                Frames(count);
                break;
            case "type":
                TouchScreenKeyboard keyboard = TouchScreenKeyboard.current;
                if (keyboard == null || keyboard.done) { Console.WriteLine("no keyboard is open"); return; }
                // The text is everything after the first five characters of the trimmed line, so
                // 'type Bob' sets 'Bob'. One frame runs with the text in place before done is set,
                // and another frame lets scripts see done.
                keyboard.text = line.TrimStart().Length > 5 ? line.TrimStart().Substring(5) : "";
                Frames(1);
                keyboard.done = true;
                Frames(1);
                break;
            case "pause":
            case "resume":
                Engine.Pause(w[0] == "pause");
                Frames(1);
                break;
            case "look":
                // With a name, every object of that name is listed, inactive ones included;
                // without one, only active objects with at least one enabled renderer are listed.
                foreach (GameObject v in Engine.objects.Where(g => w.Length > 1 ? g.name == w[1] : g.activeSelf && Visible(g)))
                    Console.WriteLine(Describe(v));
                break;
            case "prefs":
                foreach (string p in PlayerPrefs.Lines()) Console.WriteLine(p);
                break;
            default:
                Console.WriteLine("not understood: " + line);
                break;
        }
    }

    static GameObject Touchable(string name)
    {
        // The first match in the object list wins. Of several objects sharing a name, such as the
        // coins, the earliest added one that is active and has an enabled collider is touched.
        return Engine.objects.Find(o => o.activeSelf && o.name == name && o.components.OfType<Collider>().Any(c => c.enabled));
    }

    static bool Visible(GameObject o)
    {
        return o.components.OfType<Renderer>().Any(r => r.enabled);
    }

    static string Describe(GameObject o)
    {
        Renderer r = o.GetComponent<Renderer>();
        TextMesh t = o.GetComponent<TextMesh>();
        Animation a = o.GetComponent<Animation>();
        Light l = o.GetComponent<Light>();
        AudioSource au = o.GetComponent<AudioSource>();
        Camera c = o.GetComponent<Camera>();
        string s = o.name + " at " + o.transform.position + (o.activeSelf ? "" : " inactive");
        if (t != null) s += " text \"" + t.text + "\"";
        if (r != null && r.material.mainTexture != null) s += " texture " + r.material.mainTexture.name;
        // Values print with up to two decimals, so an alpha of 0.05 shows as 0.05 and 1 shows as
        // 1.
        if (r != null) s += " alpha " + r.material.color.a.ToString("0.##") + (r.enabled ? "" : " hidden");
        if (c != null) s += " field of view " + c.fieldOfView.ToString("0.##");
        if (l != null) s += " light " + l.intensity.ToString("0.##");
        if (au != null) s += " sound " + (au.enabled ? "on" : "off") + " volume " + au.volume.ToString("0.##");
        if (a != null && a.isPlaying) s += " playing " + string.Join(",", a.Playing());
        return s;
    }
}
