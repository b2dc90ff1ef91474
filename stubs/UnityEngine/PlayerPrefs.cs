// Stand-in for Unity's PlayerPrefs and Application. Unity is not rebuilt here: the prefs are kept
// in a plain text file at the path the host loads them from (no path: memory only), and links,
// quitting and level loads go to the host.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        static readonly Dictionary<string, string> strings = new Dictionary<string, string>();
        static string path;
        static bool changed;

        // One line a key: "int KEY VALUE" or "string KEY VALUE".
        public static void Load(string file)
        {
            path = file;
            ints.Clear();
            strings.Clear();
            if (file == null || !File.Exists(file)) return;
            foreach (string line in File.ReadAllLines(file))
            {
                string[] parts = line.Split(' ', 3);
                if (parts.Length < 3) continue;
                if (parts[0] == "int") ints[parts[1]] = int.Parse(parts[2]);
                if (parts[0] == "string") strings[parts[1]] = parts[2];
            }
        }

        public static int GetInt(string key) { int value; return ints.TryGetValue(key, out value) ? value : 0; }
        public static void SetInt(string key, int value)
        {
            changed |= GetInt(key) != value || !ints.ContainsKey(key);
            ints[key] = value;
        }
        public static string GetString(string key) { string value; return strings.TryGetValue(key, out value) ? value : ""; }
        public static void SetString(string key, string value)
        {
            changed |= GetString(key) != value || !strings.ContainsKey(key);
            strings[key] = value;
        }

        public static void Save()
        {
            if (path != null && changed) File.WriteAllLines(path, Lines());
            changed = false;
        }

        public static List<string> Lines()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, int> pair in ints) lines.Add("int " + pair.Key + " " + pair.Value);
            foreach (KeyValuePair<string, string> pair in strings) lines.Add("string " + pair.Key + " " + pair.Value);
            lines.Sort(System.StringComparer.Ordinal);
            return lines;
        }
    }

    public static class Application
    {
        public static bool isQuit;

        public static int loadedLevel { get { return Engine.loadedLevel; } }

        public static void OpenURL(string url) { Engine.Print("link opened: " + url); }

        public static void Quit()
        {
            isQuit = true;
            Engine.Print("quit");
        }

        public static void LoadLevel(int index) { Engine.pendingLevel = index; }
    }
}
