// Stand-in for Unity's static services (Time, PlayerPrefs, Application, Input, KeyCode, Resources,
// AudioListener): prefs are ints kept in memory for the run, and nothing here sets FullGame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>The last frame's step times timeScale.</summary>
        public static float deltaTime { get; internal set; }

        public static float timeScale = 1;
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key) => values.TryGetValue(key, out var value) ? value : 0;

        public static void SetInt(string key, int value) => values[key] = value;

        public static void DeleteAll() => values.Clear();
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }

        /// <summary>Loads the scene at the end of the frame.</summary>
        public static void LoadLevel(string name) => Engine.pendingLevel = name;

        public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Engine.pressed.Contains(key);
    }

    public enum KeyCode
    {
        Escape = 27
    }

    public static class Resources
    {
        public static Object Load(string path) => Engine.resources.TryGetValue(path, out var asset) ? asset : null;
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }
}
