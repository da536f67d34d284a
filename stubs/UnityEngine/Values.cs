// Stand-in for the Unity engine (not Unity): its value types, PlayerPrefs, Debug, Random, Resources,
// WaitForSeconds, Mathf and Input.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public struct Vector3
    {
        public float x, y, z;
        public static Vector3 zero => new Vector3(0, 0, 0);

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Rect
    {
        public float width, height;
    }

    public struct Color
    {
        public float r, g, b, a;
        public static Color white => new Color { r = 1, g = 1, b = 1, a = 1 };
    }

    /// <summary>A blank placeholder: the repo has no art.</summary>
    public class Sprite : Object
    {
    }

    /// <summary>Keeps its values in a "key=value" file whose place the host sets.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, string> values = new Dictionary<string, string>();
        static string file;

        /// <summary>For the host: reads the values saved in path, and saves there from now on.</summary>
        public static void UseFile(string path)
        {
            file = path;
            values.Clear();
            if (!File.Exists(path)) return;
            foreach (string line in File.ReadAllLines(path))
                if (line.Contains('=')) values[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            int value;
            // Any stored string that parses as an int counts here. Unity's PlayerPrefs keeps
            // types, and GetInt on a string key gives the default.
            return values.ContainsKey(key) && int.TryParse(values[key], out value) ? value : defaultValue;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return values.ContainsKey(key) ? values[key] : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            SetString(key, value.ToString());
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
            // The whole file is rewritten on every set. Unity writes PlayerPrefs to disk only on
            // Save or quit.
            if (file != null) File.WriteAllLines(file, values.Select(pair => pair.Key + "=" + pair.Value));
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }

        public static int RandomRange(int min, int max)
        {
            return Range(min, max);
        }
    }

    /// <summary>Art loads as a blank Sprite named after its path; prefabs are what the host added.</summary>
    public static class Resources
    {
        static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

        /// <summary>For the host: what the scene provides at path.</summary>
        public static void Add(string path, Object asset)
        {
            assets[path] = asset;
        }

        public static Object Load(string path)
        {
            // An unknown path gives a blank Sprite here, unlike Unity, which returns null.
            if (!assets.ContainsKey(path)) assets[path] = new Sprite { name = path };
            return assets[path];
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            // The type is ignored here, while Unity loads only an asset of that type.
            return Load(path);
        }

        public static T Load<T>(string path) where T : Object
        {
            return Load(path) as T;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Mathf
    {
        public static float Abs(float f) => Math.Abs(f);
        public static int CeilToInt(float f) => (int)Math.Ceiling(f);
    }

    /// <summary>Answers what the host fed it for the current frame.</summary>
    public static class Input
    {
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        internal static Touch[] touches = new Touch[0];
        public static int touchCount => touches.Length;

        public static bool GetKeyDown(KeyCode key)
        {
            return keysDown.Contains(key);
        }

        public static Touch GetTouch(int index)
        {
            return touches[index];
        }
    }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public enum TouchPhase
    {
        Began, Moved, Stationary, Ended, Canceled
    }

    public enum KeyCode
    {
        Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9
    }
}
