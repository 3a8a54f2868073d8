// Stand-in for the Unity engine's services (Time, Input, PlayerPrefs, Physics, Screen,
// QualitySettings, Application, SceneManager, Debug): plain values the host sets and reads.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime;
        public static float time;
        public static float timeScale = 1;
        public static float fixedDeltaTime = 0.02f;
    }

    /// <summary>
    /// The members take the numbers 0 upward in this order, not Unity's values, where Escape is 27
    /// and A is 97, so casts to int differ.
    /// </summary>
    public enum KeyCode { None, Escape, A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z }

    public static class Input
    {
        internal static readonly Dictionary<string, float> Axes = new Dictionary<string, float>();
        internal static readonly HashSet<string> Held = new HashSet<string>();
        static readonly HashSet<string> Held_Before = new HashSet<string>();

        static bool Down(string control) { return Held.Contains(control) && !Held_Before.Contains(control); }

        internal static void End_Frame()
        {
            Held_Before.Clear();
            Held_Before.UnionWith(Held);
        }

        internal static void Clear()
        {
            Axes.Clear();
            Held.Clear();
            Held_Before.Clear();
        }

        internal static string Key_Name(KeyCode key) { return key.ToString().ToLowerInvariant(); }

        /// <summary>
        /// An axis the host has not set reads 0 here, whereas Unity throws an ArgumentException for
        /// an axis missing from the Input Manager.
        /// </summary>
        public static float GetAxis(string axisName) { return Axes.TryGetValue(axisName, out float value) ? value : 0; }
        public static bool GetButton(string buttonName) { return Held.Contains("button " + buttonName); }
        public static bool GetKey(KeyCode key) { return Held.Contains(Key_Name(key)); }
        public static bool GetKeyDown(KeyCode key) { return Down(Key_Name(key)); }
        public static bool GetKeyDown(string name) { return Down(name); }
        public static bool GetMouseButton(int button) { return Held.Contains("mouse " + button); }
        public static bool GetMouseButtonDown(int button) { return Down("mouse " + button); }
        public static bool GetMouseButtonUp(int button) { return !Held.Contains("mouse " + button) && Held_Before.Contains("mouse " + button); }
    }

    /// <summary>Saved values, in memory and, once the host names a file, in that plain text file.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, string> Values = new Dictionary<string, string>();
        static string File_Path;

        internal static void Use_File(string path)
        {
            File_Path = path;
            Values.Clear();
            if (path == null || !File.Exists(path)) return;
            foreach (string line in File.ReadAllLines(path))
            {
                int tab = line.IndexOf('\t');
                if (tab > 0) Values[line.Substring(0, tab)] = line.Substring(tab + 1);
            }
        }

        static void Set(string key, string value)
        {
            Values[key] = value;
            // Every change is written to the file at once, whereas Unity keeps changes in memory
            // until Save is called or the application quits.
            Save();
        }

        static string Get(string key) { return Values.TryGetValue(key, out string value) ? value : null; }

        public static void SetInt(string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }
        public static void SetFloat(string key, float value) { Set(key, value.ToString("R", CultureInfo.InvariantCulture)); }
        public static int GetInt(string key, int defaultValue = 0)
        {
            return int.TryParse(Get(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out int value) ? value : defaultValue;
        }
        public static float GetFloat(string key, float defaultValue = 0)
        {
            return float.TryParse(Get(key), NumberStyles.Float, CultureInfo.InvariantCulture, out float value) ? value : defaultValue;
        }
        public static bool HasKey(string key) { return Values.ContainsKey(key); }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        public static void Save()
        {
            if (File_Path == null) return;
            var lines = new List<string>();
            foreach (var pair in Values) lines.Add(pair.Key + "\t" + pair.Value);
            File.WriteAllLines(File_Path, lines);
        }
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public float distance;
        public Collider collider;
        public Transform transform { get { return collider == null ? null : collider.transform; } }
    }

    public static class LayerMask
    {
        /// <summary>
        /// Only Default is known; Unity also gives numbers for its other built-in layers, such as 5
        /// for UI, where this returns -1.
        /// </summary>
        public static int NameToLayer(string layerName) { return layerName == "Default" ? 0 : -1; }
    }

    public static class Physics
    {
        /// <summary>The nearest enabled collider of an active object along the ray, skipping
        /// colliders the ray starts inside.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            direction = direction.normalized;
            float nearest = maxDistance;
            foreach (GameObject go in Scene.Objects)
            {
                if (!go.In_Scene || !go.activeInHierarchy) continue;
                foreach (Component component in go.Components)
                {
                    if (!(component is Collider collider) || !collider.enabled) continue;
                    collider.Bounds(out Vector3 min, out Vector3 max);
                    float? distance = Entry(origin, direction, min, max);
                    if (distance.HasValue && distance.Value <= nearest)
                    {
                        nearest = distance.Value;
                        hitInfo = new RaycastHit { collider = collider, distance = nearest, point = origin + direction * nearest };
                    }
                }
            }
            return hitInfo.collider != null;
        }

        /// <summary>Where a ray enters a box, or null when it misses or starts inside.</summary>
        static float? Entry(Vector3 origin, Vector3 direction, Vector3 min, Vector3 max)
        {
            float near = float.NegativeInfinity, far = float.PositiveInfinity;
            float[] o = { origin.x, origin.y, origin.z }, d = { direction.x, direction.y, direction.z };
            float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1e-8f)
                {
                    if (o[i] < lo[i] || o[i] > hi[i]) return null;
                    continue;
                }
                float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            if (near > far || near <= 0) return null;
            return near;
        }

        /// <summary>
        /// Does nothing here; in Unity the physics engine stops resolving collisions between the
        /// two colliders.
        /// </summary>
        public static void IgnoreCollision(Collider collider1, Collider collider2, bool ignore = true) { }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed sizes, whereas Unity reports the current window size in pixels.
        /// </summary>
        public static int width = 1920;
        public static int height = 1080;
    }

    public static class QualitySettings
    {
        static int Level;
        public static int GetQualityLevel() { return Level; }
        public static void SetQualityLevel(int index) { Level = index; }
    }

    public static class Application
    {
        /// <summary>What OpenURL was handed last; the stand-in opens nothing.</summary>
        public static string Opened_URL;
        public static bool Quit_Called;
        public static void OpenURL(string url) { Opened_URL = url; }
        public static void Quit() { Quit_Called = true; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        static string Active = "";
        /// <summary>There are no scenes here: loading records the name.</summary>
        public static void LoadScene(string sceneName) { Active = sceneName; }
        public static Scene GetActiveScene() { return new Scene { name = Active }; }
        internal static void Clear() { Active = ""; }
    }
}
