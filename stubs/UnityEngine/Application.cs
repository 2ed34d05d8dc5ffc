// Stands in for Unity's API: PlayerPrefs, Time, Input, KeyCode, Application and SystemLanguage.
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        /// <summary>
        /// Kept only in memory for the run, unlike Unity, which stores PlayerPrefs on the device.
        /// </summary>
        internal static readonly SortedDictionary<string, object> saved = new SortedDictionary<string, object>();

        // A missing key, or one saved as another type, reads 0.
        public static int GetInt(string key)
        {
            object value;
            return saved.TryGetValue(key, out value) && value is int ? (int)value : 0;
        }

        public static void SetInt(string key, int value)
        {
            saved[key] = value;
        }

        public static float GetFloat(string key)
        {
            object value;
            return saved.TryGetValue(key, out value) && value is float ? (float)value : 0;
        }

        public static void SetFloat(string key, float value)
        {
            saved[key] = value;
        }
    }

    public static class Time
    {
        public static float timeScale { get; set; } = 1;
    }

    public enum KeyCode
    {
        Space,
        Escape
    }

    public static class Input
    {
        // True only in the frame in which a key went down.
        public static bool anyKeyDown
        {
            get { return Engine.keysDown.Count > 0; }
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return Engine.keysDown.Contains(key);
        }
    }

    public enum SystemLanguage
    {
        English,
        Turkish
    }

    public static class Application
    {
        public static SystemLanguage systemLanguage
        {
            get
            {
                // Any language but Turkish reads English, unlike Unity, which reports the device's
                // language from many.
                return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "tr"
                    ? SystemLanguage.Turkish
                    : SystemLanguage.English;
            }
        }

        public static void Quit()
        {
            Engine.quit = true;
        }

        public static void LoadLevel(string name)
        {
            Engine.Place(name, Engine.Build(name), false);
        }
    }
}
