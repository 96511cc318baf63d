// Stand-in for Unity's static services: Input, Time, Screen, Random, Debug, PlayerPrefs, Resources, Physics2D.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { Space, A, D, S, W }

    public static class Input
    {
        internal static bool down, held, up;
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>(), keysDown = new HashSet<KeyCode>();
        public static Vector3 mousePosition { get; internal set; }
        public static Vector3 acceleration { get; internal set; }
        public static bool GetMouseButtonDown(int button) => button == 0 && down;
        public static bool GetMouseButton(int button) => button == 0 && held;
        public static bool GetMouseButtonUp(int button) => button == 0 && up;
        public static bool GetKey(KeyCode key) => keys.Contains(key);
        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
    }

    public static class Time
    {
        public static float timeScale { get; set; } = 1;
        /// <summary>
        /// A fixed 1/60 of a second times timeScale in this stub. Unity measures the real duration
        /// of the last frame.
        /// </summary>
        public static float deltaTime => timeScale / 60f;
        public static float time { get; internal set; }
    }

    public static class Screen
    {
        public static int width => 1920;
        public static int height => 1080;
    }

    public static class Random
    {
        internal static System.Random source = new System.Random();
        public static int Range(int min, int max) => source.Next(min, max);
        public static float Range(float min, float max) => min + (float)source.NextDouble() * (max - min);
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Report(message?.ToString());
    }

    public static class PlayerPrefs
    {
        internal static readonly SortedDictionary<string, int> ints = new SortedDictionary<string, int>(StringComparer.Ordinal);
        public static void SetInt(string key, int value) => ints[key] = value;
        public static int GetInt(string key) => ints.TryGetValue(key, out var v) ? v : 0;
        public static void DeleteKey(string key) => ints.Remove(key);
        public static void DeleteAll() => ints.Clear();
    }

    public static class Resources
    {
        internal static readonly Dictionary<(Type, string), Object> loaded = new Dictionary<(Type, string), Object>();

        // A blank placeholder named by its path: the same one for the same path.
        public static T Load<T>(string path) where T : Object
        {
            // Never returns null here. Unity's Resources.Load returns null when nothing exists at
            // the path.
            if (!loaded.TryGetValue((typeof(T), path), out var o))
            {
                o = typeof(T) == typeof(GameObject) ? Engine.Prefab(path) : (Object)Activator.CreateInstance(typeof(T));
                o.name ??= path;
                loaded[(typeof(T), path)] = o;
            }
            return (T)o;
        }

        public static T[] LoadAll<T>(string path) where T : Object
        {
            // Always 38 placeholders named path_0 to path_37. Unity returns whatever assets are
            // under the path.
            var all = new T[38];
            for (int i = 0; i < all.Length; i++) all[i] = Load<T>(path + "_" + i);
            return all;
        }
    }

    public static class Physics2D
    {
        internal static readonly HashSet<(GameObject, GameObject)> ignored = new HashSet<(GameObject, GameObject)>();
        public static void IgnoreCollision(Collider2D a, Collider2D b)
        {
            ignored.Add((a.gameObject, b.gameObject));
            ignored.Add((b.gameObject, a.gameObject));
        }
    }
}
