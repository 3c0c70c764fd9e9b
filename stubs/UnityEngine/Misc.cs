// Stand-in for the engine's device and app services: Debug, Application, PlayerPrefs, Handheld, SystemInfo, Input, Screen, SceneManager.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class Debug
    {
        public static void LogWarning(object message) { Console.WriteLine("warning: " + message); }
        public static void LogError(object message) { Console.Error.WriteLine("error: " + message); }
        public static void LogException(Exception exception) { Console.Error.WriteLine("exception: " + exception); }
    }

    public static class Application
    {
        static string dataPath = Path.Combine(Path.GetTempPath(), "psych-data");

        // The data folder: set by the host (--data DIR) or a test; PlayerPrefs live here.
        public static string persistentDataPath { get { return dataPath; } set { dataPath = value; } }
        public static string productName { get { return "Psych"; } }

        /// <summary>
        /// Only prints the address; Unity hands it to the operating system to open, for example in
        /// the default browser.
        /// </summary>
        public static void OpenURL(string url) { Console.WriteLine("open url: " + url); }

        // Prints "quit" and destroys every object, as the player's shutdown does; the host stops when its App is gone.
        public static void Quit()
        {
            Console.WriteLine("quit");
            EngineLoop.DestroyRoots();
        }
    }

    // Kept in <persistentDataPath>/PlayerPrefs.json, read on first use (again when the folder changes) and
    // written on every change.
    public static class PlayerPrefs
    {
        sealed class Store
        {
            public Dictionary<string, int> Ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, float> Floats { get; set; } = new Dictionary<string, float>();
            public Dictionary<string, string> Strings { get; set; } = new Dictionary<string, string>();
        }

        static readonly object gate = new object();
        static Dictionary<string, object> values;
        static string loadedFrom;

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

        internal static void Forget() { lock (gate) values = null; }

        static Dictionary<string, object> Values()
        {
            if (values != null && loadedFrom == FilePath) return values;
            loadedFrom = FilePath;
            values = new Dictionary<string, object>();
            if (File.Exists(loadedFrom))
            {
                var store = JsonSerializer.Deserialize<Store>(File.ReadAllText(loadedFrom)) ?? new Store();
                foreach (var kv in store.Ints) values[kv.Key] = kv.Value;
                foreach (var kv in store.Floats) values[kv.Key] = kv.Value;
                foreach (var kv in store.Strings) values[kv.Key] = kv.Value;
            }
            return values;
        }

        static T Get<T>(string key, T defaultValue)
        {
            lock (gate) return Values().TryGetValue(key, out var v) && v is T t ? t : defaultValue;
        }

        static void Set(string key, object value)
        {
            lock (gate)
            {
                if (value == null) Values().Remove(key); else Values()[key] = value;
                Write();
            }
        }

        static void Write()
        {
            var store = new Store();
            foreach (var kv in Values())
            {
                if (kv.Value is int i) store.Ints[kv.Key] = i;
                else if (kv.Value is float f) store.Floats[kv.Key] = f;
                else store.Strings[kv.Key] = (string)kv.Value;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(loadedFrom));
            File.WriteAllText(loadedFrom, JsonSerializer.Serialize(store));
        }

        public static int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }
        public static float GetFloat(string key, float defaultValue = 0f) { return Get(key, defaultValue); }
        public static string GetString(string key, string defaultValue = "") { return Get(key, defaultValue); }
        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value ?? ""); }
        public static void Save() { lock (gate) Write(); }
    }

    public enum FullScreenMovieControlMode { Full, Minimal, CancelOnInput, Hidden }
    public enum FullScreenMovieScalingMode { None, AspectFit, AspectFill, Fill }

    public static class Handheld
    {
        public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode, FullScreenMovieScalingMode scalingMode)
        {
            Console.WriteLine("video: " + path);
            // The player pauses while the movie plays, as on a device; the stand-in movie takes no time.
            EngineLoop.Minimize(0f);
            return true;
        }

        /// <summary>
        /// Does nothing here, while Unity makes a handheld device vibrate.
        /// </summary>
        public static void Vibrate() { }
    }

    public static class SystemInfo
    {
        /// <summary>
        /// Always this fixed string, whatever system the program runs on; Unity reports the real
        /// operating system.
        /// </summary>
        public static string operatingSystem { get { return "Android OS (stand-in)"; } }
    }

    // No touches, no mouse.
    public static class Input
    {
        public static int touchCount { get { return 0; } }
        public static bool multiTouchEnabled { get; set; } = true;
        public static Vector3 mousePosition { get { return Vector3.zero; } }
        public static bool GetMouseButton(int button) { return false; }
        public static bool GetMouseButtonUp(int button) { return false; }
    }

    public enum ScreenOrientation { Unknown = 0, Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, Landscape = 3, LandscapeRight = 4, AutoRotation = 5 }

    public struct Resolution
    {
        public int width, height;
    }

    // A 1080 x 1920 phone; a landscape orientation turns it at once.
    public static class Screen
    {
        static ScreenOrientation orientationValue = ScreenOrientation.Portrait;

        static bool Landscape { get { return orientationValue == ScreenOrientation.LandscapeLeft || orientationValue == ScreenOrientation.LandscapeRight; } }

        public static int width { get { return Landscape ? 1920 : 1080; } }
        public static int height { get { return Landscape ? 1080 : 1920; } }
        public static ScreenOrientation orientation { get { return orientationValue; } set { orientationValue = value; } }
        public static Resolution currentResolution { get { return new Resolution { width = width, height = height }; } }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    // One active scene; loading only changes its name (the stand-in has no scene contents).
    public static class SceneManager
    {
        static string active = "Main";

        public static Scene GetActiveScene() { return new Scene { name = active }; }

        /// <summary>
        /// The new name shows at once and any non-empty name is accepted, unlike Unity, which
        /// finishes the load in the next frame and logs an error for a scene that is not in the
        /// build.
        /// </summary>
        public static void LoadScene(string sceneName) { if (!string.IsNullOrEmpty(sceneName)) active = sceneName; }

        internal static void Reset() { active = "Main"; }
    }
}
