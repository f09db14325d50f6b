// Stand-in for Unity's static services: Time, Input, PlayerPrefs (in memory for the run), Screen and
// AudioListener.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        /// <summary>The frame's length times timeScale.</summary>
        public static float deltaTime { get; internal set; }
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>(), released = new HashSet<KeyCode>();
        static HashSet<KeyCode> down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();

        internal static void NextFrame()
        {
            down = new HashSet<KeyCode>(pressed);
            up = new HashSet<KeyCode>(released);
            pressed.Clear();
            released.Clear();
        }

        internal static void Clear()
        {
            pressed.Clear();
            released.Clear();
            down.Clear();
            up.Clear();
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return down.Contains(key);
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return up.Contains(key);
        }

        /// <summary>No joystick or keyboard axis here.</summary>
        public static float GetAxis(string axisName)
        {
            // Unity throws an ArgumentException for an axis name not set up in its input settings;
            // this returns 0 for any name.
            return 0;
        }
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        static T Get<T>(string key, T defaultValue)
        {
            object value;
            return values.TryGetValue(key, out value) && value is T ? (T)value : defaultValue;
        }

        public static bool HasKey(string key) { return values.ContainsKey(key); }
        public static int GetInt(string key) { return Get(key, 0); }
        public static float GetFloat(string key) { return Get(key, 0f); }
        public static string GetString(string key) { return Get(key, ""); }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetFloat(string key, float value) { values[key] = value; }
        public static void SetString(string key, string value) { values[key] = value; }

        /// <summary>Kept in memory for the run, so there is nothing to write.</summary>
        public static void Save()
        {
        }
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }
}
