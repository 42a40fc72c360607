// Stand-in for Unity's PlayerPrefs, the phone's store: the file PlayerPrefs.json in the working folder.
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static string path;
        static Dictionary<string, string> prefs;

        static Dictionary<string, string> Prefs
        {
            get
            {
                string file = Path.GetFullPath("PlayerPrefs.json");
                if (path != file)
                {
                    path = file;
                    prefs = File.Exists(path) ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(path)) : new Dictionary<string, string>();
                }
                return prefs;
            }
        }

        public static string GetString(string key, string defaultValue)
        {
            string value;
            return Prefs.TryGetValue(key, out value) ? value : defaultValue;
        }

        /// <summary>
        /// Values stay in memory until Save is called; Unity also writes PlayerPrefs on quit, but
        /// this stub never saves on its own.
        /// </summary>
        public static void SetString(string key, string value)
        {
            Prefs[key] = value;
        }

        public static void Save()
        {
            File.WriteAllText(path, JsonConvert.SerializeObject(Prefs, Formatting.Indented));
        }
    }
}
