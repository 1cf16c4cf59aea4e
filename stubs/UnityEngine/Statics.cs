// Stand-in for the Unity engine, not the engine itself: input, time, screen, application,
// saved preferences, resources, random numbers, logging and ray casts.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public enum KeyCode { None, Escape }

    public enum RuntimePlatform { WindowsPlayer, Android }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    // The touches and the key of the current frame only.
    public static class Input
    {
        internal static KeyCode key;

        public static Touch[] touches { get; internal set; } = new Touch[0];
        public static int touchCount { get { return touches.Length; } }

        public static Touch GetTouch(int index) { return touches[index]; }

        public static bool GetKeyDown(KeyCode k) { return k != KeyCode.None && k == key; }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }

    public static class Screen
    {
        /// <summary>
        /// Always 800 by 480 in this stub, unlike Unity, where width and height are those of the
        /// actual screen or window.
        /// </summary>
        public static int width { get { return 800; } }
        public static int height { get { return 480; } }
    }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.Android;
        public static string loadedLevelName { get; internal set; }

        // The level loads at the end of the frame.
        public static void LoadLevel(string name) { Engine.levelToLoad = name; }

        /// <summary>
        /// Only sets a flag here, while Unity's Quit ends the running player.
        /// </summary>
        public static void Quit() { Engine.quit = true; }

        /// <summary>
        /// Prints the address instead of opening it in the system's browser as Unity does.
        /// </summary>
        public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }
    }

    // Values in memory, read at first use from a plain text file (one key=value a line) and written by Save.
    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;

        static string FilePath { get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt"; } }

        static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, string>();
                    if (File.Exists(FilePath))
                    {
                        foreach (string line in File.ReadAllLines(FilePath))
                        {
                            int eq = line.IndexOf('=');
                            if (eq > 0)
                            {
                                values[line.Substring(0, eq)] = line.Substring(eq + 1);
                            }
                        }
                    }
                }
                return values;
            }
        }

        public static bool HasKey(string key) { return Values.ContainsKey(key); }

        public static void SetString(string key, string value) { Values[key] = value; }
        public static void SetInt(string key, int value) { Values[key] = value.ToString(CultureInfo.InvariantCulture); }
        public static void SetFloat(string key, float value) { Values[key] = value.ToString("R", CultureInfo.InvariantCulture); }

        public static string GetString(string key) { return Values.TryGetValue(key, out string v) ? v : ""; }
        public static int GetInt(string key) { return HasKey(key) ? int.Parse(Values[key], CultureInfo.InvariantCulture) : 0; }
        public static float GetFloat(string key) { return HasKey(key) ? float.Parse(Values[key], CultureInfo.InvariantCulture) : 0; }

        public static void DeleteAll() { values = new Dictionary<string, string>(); }

        public static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> kv in Values)
            {
                lines.Add(kv.Key + "=" + kv.Value);
            }
            File.WriteAllLines(FilePath, lines);
        }
    }

    public static class Resources
    {
        // A blank prefab named path where Resources/<path>.prefab is in the program's folder; it is not in the scene.
        public static Object Load(string path)
        {
            if (!File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".prefab")))
            {
                return null;
            }
            GameObject prefab = new GameObject(path);
            Engine.objects.Remove(prefab);
            return prefab;
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        // The maximum is excluded.
        public static int Range(int min, int max) { return random.Next(min, max); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.Error.WriteLine(message); }
    }

    public static class Physics
    {
        // The nearest box of an active object that the ray meets.
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            hit = new RaycastHit();
            float nearest = float.MaxValue;
            foreach (BoxCollider box in Engine.Colliders())
            {
                float near = 0, far = float.MaxValue;
                float[] o = { ray.origin.x, ray.origin.y, ray.origin.z };
                float[] d = { ray.direction.x, ray.direction.y, ray.direction.z };
                float[] min = { box.Min.x, box.Min.y, box.Min.z };
                float[] max = { box.Max.x, box.Max.y, box.Max.z };
                for (int i = 0; i < 3 && near <= far; i++)
                {
                    if (d[i] == 0)
                    {
                        if (o[i] < min[i] || o[i] > max[i])
                        {
                            far = -1;
                        }
                        continue;
                    }
                    float t1 = (min[i] - o[i]) / d[i], t2 = (max[i] - o[i]) / d[i];
                    near = Math.Max(near, Math.Min(t1, t2));
                    far = Math.Min(far, Math.Max(t1, t2));
                }
                // A ray that starts inside a box gets near 0 and counts as a hit here, unlike
                // Unity, where a collider that holds the ray's origin is not hit.
                if (near <= far && near < nearest)
                {
                    nearest = near;
                    hit.transform = box.transform;
                }
            }
            return hit.transform != null;
        }
    }
}
