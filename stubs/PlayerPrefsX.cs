// Stand-in for the PlayerPrefsX array-prefs helper script: bools and arrays kept on top of
// PlayerPrefs, written from the game's calls. A missing key gives an empty array, or `length`
// copies of the default where one is given.
using System.Linq;
using UnityEngine;

public static class PlayerPrefsX
{
    public static bool GetBool(string name) { return PlayerPrefs.GetInt(name) == 1; }
    public static bool GetBool(string name, bool defaultValue) { return PlayerPrefs.HasKey(name) ? GetBool(name) : defaultValue; }
    public static void SetBool(string name, bool value) { PlayerPrefs.SetInt(name, value ? 1 : 0); }

    static string[] Parts(string key)
    {
        if (!PlayerPrefs.HasKey(key)) return null;
        string raw = PlayerPrefs.GetString(key);
        return raw.Length == 0 ? new string[0] : raw.Split('\n');
    }

    public static int[] GetIntArray(string key) { return GetIntArray(key, 0, 0); }
    public static int[] GetIntArray(string key, int defaultValue, int defaultSize)
    {
        string[] parts = Parts(key);
        return parts == null ? Enumerable.Repeat(defaultValue, defaultSize).ToArray() : parts.Select(int.Parse).ToArray();
    }
    public static void SetIntArray(string key, int[] intArray) { PlayerPrefs.SetString(key, string.Join("\n", intArray)); }

    public static bool[] GetBoolArray(string key) { return GetBoolArray(key, false, 0); }
    public static bool[] GetBoolArray(string key, bool defaultValue, int defaultSize)
    {
        string[] parts = Parts(key);
        return parts == null ? Enumerable.Repeat(defaultValue, defaultSize).ToArray() : parts.Select(p => p == "1").ToArray();
    }

    public static string[] GetStringArray(string key)
    {
        return Parts(key) ?? new string[0];
    }
}
