// Stand-in for Unity's services that the game calls: Debug, Application, PlayerPrefs (kept in a
// file), Resources.LoadAll (reads plain data files), Sprite (a named blank placeholder), and the
// AudioSource, AudioListener, Animator and Rigidbody2D components, which only keep their state.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) { Console.Error.WriteLine(message); }
        public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
    }

    public static class Application
    {
        /// <summary>The folder for saves: GAME_DATA_PATH when set, else one under the user's data folder.</summary>
        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("GAME_DATA_PATH");
                if (string.IsNullOrEmpty(path))
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "pcbuilder");
                Directory.CreateDirectory(path);
                return path;
            }
        }

        /// <summary>
        /// This stub only prints the address, unlike Unity, which opens it.
        /// </summary>
        public static void OpenURL(string url) { Console.WriteLine("open " + url); }
        public static void Quit() { Host.QuitRequested = true; }
    }

    public static class PlayerPrefs
    {
        static string loadedFrom;
        static Dictionary<string, string> prefs = new Dictionary<string, string>();

        static Dictionary<string, string> Prefs
        {
            get
            {
                string file = Path.Combine(Application.persistentDataPath, "prefs.txt");
                if (file != loadedFrom)
                {
                    loadedFrom = file;
                    prefs = new Dictionary<string, string>();
                    if (File.Exists(file))
                        foreach (string line in File.ReadAllLines(file))
                        {
                            int tab = line.IndexOf('\t');
                            prefs[Uri.UnescapeDataString(line.Substring(0, tab))] = Uri.UnescapeDataString(line.Substring(tab + 1));
                        }
                }
                return prefs;
            }
        }

        static void Set(string key, string value)
        {
            Prefs[key] = value;
            File.WriteAllLines(loadedFrom, prefs.Select(p => Uri.EscapeDataString(p.Key) + "\t" + Uri.EscapeDataString(p.Value)));
        }

        static string Get(string key) { return Prefs.TryGetValue(key, out string v) ? v : null; }

        public static int GetInt(string key, int defaultValue = 0) { string v = Get(key); return v == null ? defaultValue : int.Parse(v, CultureInfo.InvariantCulture); }
        public static float GetFloat(string key, float defaultValue = 0) { string v = Get(key); return v == null ? defaultValue : float.Parse(v, CultureInfo.InvariantCulture); }
        public static string GetString(string key, string defaultValue = "") { return Get(key) ?? defaultValue ?? ""; }
        public static void SetInt(string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }
        public static void SetFloat(string key, float value) { Set(key, value.ToString("R", CultureInfo.InvariantCulture)); }
        public static void SetString(string key, string value) { Set(key, value); }
        public static bool HasKey(string key) { return Get(key) != null; }

        public static void DeleteAll()
        {
            Prefs.Clear();
            File.Delete(loadedFrom);
        }
    }

    public class Sprite : Object
    {
    }

    public static class Resources
    {
        /// <summary>
        /// Reads every data file under Resources/path beside the program: a line "class: Name" names
        /// the class to make, and each other "field: value" line fills the public field of that name.
        /// A Sprite field holds a blank sprite named after the file and the field.
        /// </summary>
        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            if (!Directory.Exists(folder)) return new Object[0];
            var loaded = new List<Object>();
            foreach (string file in Directory.GetFiles(folder).OrderBy(f => f, StringComparer.Ordinal))
            {
                var fields = File.ReadAllLines(file).Where(l => l.Contains(':'))
                    .ToDictionary(l => l.Substring(0, l.IndexOf(':')).Trim(), l => l.Substring(l.IndexOf(':') + 1).Trim());
                Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(fields["class"])).First(t => t != null);
                var item = (Object)Activator.CreateInstance(type);
                string asset = Path.GetFileNameWithoutExtension(file);
                item.name = asset;
                foreach (FieldInfo f in type.GetFields())
                {
                    if (f.FieldType == typeof(Sprite)) f.SetValue(item, new Sprite { name = f.Name == "sprite" ? asset : asset + "_" + f.Name });
                    else if (fields.TryGetValue(f.Name, out string value))
                        f.SetValue(item, Convert.ChangeType(value, f.FieldType, CultureInfo.InvariantCulture));
                }
                if (systemTypeInstance.IsInstanceOfType(item)) loaded.Add(item);
            }
            return loaded.ToArray();
        }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        /// <summary>
        /// This stub only sets isPlaying, which never turns false again here, unlike Unity, where
        /// it clears when the clip ends.
        /// </summary>
        public void Play() { isPlaying = true; }
    }

    public class AudioListener : Behaviour
    {
        public static bool pause;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        public string playing;
        /// <summary>
        /// The layer argument is ignored here, unlike Unity.
        /// </summary>
        public void Play(string stateName, int layer) { playing = stateName; }
        public void SetBool(string name, bool value) { parameters[name] = value; }
        public void SetFloat(string name, float value) { parameters[name] = value; }
        public bool GetBool(string name) { return parameters.TryGetValue(name, out object v) && (bool)v; }
    }

    public class Rigidbody2D : Component
    {
        /// <summary>
        /// This stub starts kinematic, unlike Unity, where a new Rigidbody2D is dynamic.
        /// </summary>
        public bool isKinematic = true;
    }
}
