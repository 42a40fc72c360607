/*
 * Wraps PlayerPrefs as a string store keyed by the DatabaseKey enum's name, so a missing key reads
 * as an empty string.
 */
using UnityEngine;

namespace AlneZo
{
    public static class DatabaseScript
    {
        public static string GetData(PhoenixDatabaseKey.DatabaseKey key)
        {
            return PlayerPrefs.GetString(key.ToString(), string.Empty);
        }

        public static void SetData(PhoenixDatabaseKey.DatabaseKey key, string value, bool save)
        {
            SetDataWithoutKey(key.ToString(), value, save);
        }

        public static void SetDataWithoutKey(string key, string value, bool save)
        {
            PlayerPrefs.SetString(key, value);
            // With save false the value is not flushed here and waits for a later Save.
            if (save)
                PlayerPrefs.Save();
        }
    }
}
