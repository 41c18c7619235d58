// Stand-in for Unity's engine (UnityEngine): PlayerPrefs, kept in memory, read from a file when the
// engine starts and written to it by Save(). The file's path is a setting, so that tests use their own.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        public static string sFilePath = "PlayerPrefs.txt";

        private static Dictionary<string, object> aPrefs = new Dictionary<string, object>();

        /// <summary>
        /// Reads the file, one "type key value" line a key; a missing file is an empty store.
        /// </summary>
        public static void Load()
        {
            aPrefs = new Dictionary<string, object>();
            if (!File.Exists(sFilePath))
            {
                return;
            }
            foreach (string sLine in File.ReadAllLines(sFilePath))
            {
                string[] aParts = sLine.Split('\t', 3);
                if (aParts[0] == "int")
                {
                    aPrefs[aParts[1]] = int.Parse(aParts[2], CultureInfo.InvariantCulture);
                }
                else if (aParts[0] == "float")
                {
                    aPrefs[aParts[1]] = float.Parse(aParts[2], CultureInfo.InvariantCulture);
                }
                else if (aParts[0] == "string")
                {
                    aPrefs[aParts[1]] = JsonSerializer.Deserialize<string>(aParts[2]);
                }
            }
        }

        public static void Save()
        {
            List<string> aLines = new List<string>();
            foreach (KeyValuePair<string, object> oPref in aPrefs)
            {
                if (oPref.Value is int iValue)
                {
                    aLines.Add("int\t" + oPref.Key + "\t" + iValue.ToString(CultureInfo.InvariantCulture));
                }
                else if (oPref.Value is float fValue)
                {
                    aLines.Add("float\t" + oPref.Key + "\t" + fValue.ToString("R", CultureInfo.InvariantCulture));
                }
                else
                {
                    // A string is written as a JSON string, so that line breaks in it keep to one line.
                    aLines.Add("string\t" + oPref.Key + "\t" + JsonSerializer.Serialize((string)oPref.Value));
                }
            }
            File.WriteAllLines(sFilePath, aLines);
        }

        public static void SetInt(string key, int value)
        {
            aPrefs[key] = value;
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return aPrefs.TryGetValue(key, out object oValue) && oValue is int iValue ? iValue : defaultValue;
        }

        public static void SetFloat(string key, float value)
        {
            aPrefs[key] = value;
        }

        public static float GetFloat(string key, float defaultValue = 0f)
        {
            return aPrefs.TryGetValue(key, out object oValue) && oValue is float fValue ? fValue : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            aPrefs[key] = value;
        }

        public static string GetString(string key)
        {
            return GetString(key, string.Empty);
        }

        public static string GetString(string key, string defaultValue)
        {
            return aPrefs.TryGetValue(key, out object oValue) && oValue is string sValue ? sValue : defaultValue;
        }
    }
}
