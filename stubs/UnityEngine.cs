/*
 * Stand-in for the Unity engine, which is the host program and is not rebuilt here. It holds only
 * the members Setting.cs calls: types used as fields, a few math helpers, the screen and quality
 * settings that the host sets, console logging, a device id derived from this machine, and
 * PlayerPrefs kept in a plain JSON file in the working folder so that values survive a restart.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    public class Texture
    {
    }

    public struct Vector3
    {
    }

    public static class Mathf
    {
        public static int Max(int a, int b) { return Math.Max(a, b); }
        public static int Min(int a, int b) { return Math.Min(a, b); }
    }

    public static class Random
    {
        // As in the engine, the upper bound of the int form is excluded.
        public static int Range(int min, int max) { return System.Random.Shared.Next(min, max); }
    }

    public static class Screen
    {
        public static int width;
        public static int height;
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class QualitySettings
    {
        static int level;

        public static void SetQualityLevel(int index, bool applyExpensiveChanges) { level = index; }
        public static int GetQualityLevel() { return level; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier
        {
            get { return Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(Environment.MachineName + "/" + Environment.UserName))).ToLowerInvariant(); }
        }
    }

    public static class PlayerPrefs
    {
        static string path = "playerprefs.json";
        static Dictionary<string, string> values;

        // Where the values are kept; pointing it at another file loads that file's values.
        public static string FilePath
        {
            get { return path; }
            set { path = value; values = null; }
        }

        static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                    values = File.Exists(path) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path)) : new Dictionary<string, string>();
                return values;
            }
        }

        static void Save() { File.WriteAllText(path, JsonSerializer.Serialize(values)); }

        public static int GetInt(string key, int defaultValue)
        {
            string value;
            return Values.TryGetValue(key, out value) && int.TryParse(value, out int number) ? number : defaultValue;
        }

        public static void SetInt(string key, int value) { SetString(key, value.ToString()); }

        public static string GetString(string key, string defaultValue = "")
        {
            string value;
            return Values.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetString(string key, string value) { Values[key] = value; Save(); }

        public static void DeleteKey(string key) { if (Values.Remove(key)) Save(); }
    }
}
