// Stand-in for UnityEngine.PlayerPrefs: a JSON file (PlayerPrefs.json) under Application.persistentDataPath, written on
// every change and read again whenever that path changes.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static string file;
        static Dictionary<string, object> prefs;

        static Dictionary<string, object> P
        {
            get
            {
                var f = Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");
                if (f == file) return prefs;
                file = f;
                prefs = new Dictionary<string, object>();
                if (File.Exists(f))
                    foreach (var kv in JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(f)))
                        prefs[kv.Key] = kv.Value.ValueKind == JsonValueKind.Number ? kv.Value.GetInt32() : kv.Value.GetString();
                return prefs;
            }
        }

        static void Set(string key, object value) { P[key] = value; Write(); }
        /// <summary>
        /// Written on every change, whereas Unity keeps changes in memory until PlayerPrefs.Save or
        /// quit.
        /// </summary>
        static void Write() => File.WriteAllText(file, JsonSerializer.Serialize(prefs));

        public static void SetInt(string key, int value) => Set(key, value);
        public static int GetInt(string key, int defaultValue) => P.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static void SetString(string key, string value) => Set(key, value);
        public static string GetString(string key) => P.TryGetValue(key, out var v) && v is string s ? s : "";
        public static bool HasKey(string key) => P.ContainsKey(key);
        public static void DeleteKey(string key) { if (P.Remove(key)) Write(); }
    }
}
