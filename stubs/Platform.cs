/*
 * Stand-in for the Unity engine's platform side: time, application, screen, keys, log, saved
 * preferences (a plain text file in persistentDataPath), scenes, vectors and the enums the scripts
 * name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using StandIn;

namespace UnityEngine
{
    public static class Time
    {
        // 1/Application.targetFrameRate when that is above 0, else 1/60, fixed when a frame begins.
        public static float deltaTime { get { return Engine.Delta; } }

        // The engine's default physics step, 50 a second.
        public static float fixedDeltaTime { get { return 0.02f; } }

        public static float time { get { return (float)Engine.Now; } }
    }

    public static class Application
    {
        static string dataPath;

        public static int targetFrameRate = -1;
        /// <summary>
        /// Starts as Android here whatever the host, and stays writable. In Unity this is a
        /// read-only property that reports the platform actually running.
        /// </summary>
        public static RuntimePlatform platform = RuntimePlatform.Android;

        public static string persistentDataPath
        {
            get
            {
                return dataPath ??= Environment.GetEnvironmentVariable("GAME_DATA") is string set && set != ""
                    ? set
                    : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".stage-game-data");
            }
        }

        /// <summary>
        /// Only prints the address; Unity opens it in the system's browser.
        /// </summary>
        public static void OpenURL(string url) { Engine.Print($"url {url}"); }

        // A blank 1x1 PNG stands in for the screen's picture.
        public static void CaptureScreenshot(string filename)
        {
            Directory.CreateDirectory(persistentDataPath);
            File.WriteAllBytes(Path.Combine(persistentDataPath, filename), Convert.FromBase64String(
                "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAAAAAA6fptVAAAACklEQVR4nGP4DwABAQEAsTj2FAAAAABJRU5ErkJggg=="));
            Engine.Print($"screenshot {filename}");
        }

        internal static void Reset(string path)
        {
            dataPath = path;
            targetFrameRate = -1;
            platform = RuntimePlatform.Android;
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed, writable fields of 1080 by 2400 here. In Unity, width and height are read-only
        /// properties that give the current screen's size.
        /// </summary>
        public static int width = 1080;
        public static int height = 2400;
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> released = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) { return held.Contains(key); }

        // True in the one frame after the release.
        public static bool GetKeyUp(KeyCode key) { return released.Contains(key); }

        internal static void Set(KeyCode key, bool down)
        {
            if (down) held.Add(key);
            else if (held.Remove(key)) released.Add(key);
        }

        internal static void EndFrame() { released.Clear(); }

        internal static void Reset() { held.Clear(); released.Clear(); }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.Print($"log {message}"); }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, int> values;
        static readonly List<string> changed = new List<string>();

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

        static Dictionary<string, int> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, int>();
                if (File.Exists(FilePath))
                    foreach (string line in File.ReadAllLines(FilePath))
                    {
                        int eq = line.LastIndexOf('=');
                        if (eq > 0 && int.TryParse(line.Substring(eq + 1), out int value)) values[line.Substring(0, eq)] = value;
                    }
                return values;
            }
        }

        /// <summary>
        /// Values stay in memory until Save or DeleteAll writes the file, and a reset throws
        /// unsaved ones away. Unity also writes preferences when the application quits.
        /// </summary>
        public static void SetInt(string key, int value)
        {
            if (Values.TryGetValue(key, out int old) && old == value) return;
            Values[key] = value;
            if (!changed.Contains(key)) changed.Add(key);
        }

        public static int GetInt(string key, int defaultValue)
        {
            return Values.TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void Save()
        {
            Write();
            if (changed.Count > 0) Engine.Print("prefs " + string.Join(" ", changed.Select(k => $"{k}={Values[k]}")));
            changed.Clear();
        }

        public static void DeleteAll()
        {
            Values.Clear();
            changed.Clear();
            Write();
            Engine.Print("prefs deleted");
        }

        static void Write()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllLines(FilePath, Values.OrderBy(p => p.Key, StringComparer.Ordinal).Select(p => $"{p.Key}={p.Value}"));
        }

        internal static void Reset()
        {
            values = null;
            changed.Clear();
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

        public void Normalize()
        {
            float m = magnitude;
            this = m > 1e-5f ? this / m : zero;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static Vector3 operator *(float d, Vector3 a) { return a * d; }
        public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }

        public override string ToString()
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x; this.y = y; this.width = width; this.height = height;
        }
    }

    public static class Mathf
    {
        public const float Rad2Deg = 57.29578f;

        public static float Clamp(float value, float min, float max) { return value < min ? min : value > max ? max : value; }
    }

    public enum KeyCode { A, D, UpArrow, DownArrow }

    public enum ForceMode { Force, Acceleration }

    [Flags]
    public enum RigidbodyConstraints { None = 0, FreezeRotation = 112 }

    [Flags]
    public enum HideFlags { None = 0, DontSave = 52 }

    public enum RuntimePlatform { Android, IPhonePlayer, LinuxPlayer }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; }
        public int buildIndex { get; }

        internal Scene(string name, int buildIndex) { this.name = name; this.buildIndex = buildIndex; }
    }

    public static class SceneManager
    {
        /// <summary>The host's part: one scene of the build list, made by its builder.</summary>
        public static void Register(int buildIndex, string sceneName, Action builder) { Engine.Register(buildIndex, sceneName, builder); }

        // The load runs at the end of the frame.
        public static void LoadScene(string sceneName) { Engine.RequestLoad(sceneName); }
        public static void LoadScene(int sceneBuildIndex) { Engine.RequestLoad(sceneBuildIndex); }
        public static Scene GetActiveScene() { return Engine.Active; }
    }
}
