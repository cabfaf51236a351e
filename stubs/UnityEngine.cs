// Stand-in for the Unity engine: the UnityEngine members the game's code uses, doing the work a
// job needs (object tree, components and their messages, frame loop, time, coroutines and Invoke,
// PlayerPrefs kept in a file, Resources read from the Resources folder). Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Only two of Unity's log types exist here, and Exception is numbered 1, while in Unity it is
    /// 4 beside Assert, Warning and Log.
    /// </summary>
    public enum LogType { Error, Exception }

    [AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public class ExecuteInEditMode : Attribute { }
    [AttributeUsage(AttributeTargets.Method)] public class ContextMenu : Attribute { public ContextMenu(string name) { } }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public readonly Type type;
        public RequireComponent(Type type) { this.type = type; }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 zero { get { return new Vector2(0, 0); } }
        public override string ToString() { return "(" + x + ", " + y + ")"; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 one { get { return new Vector3(1, 1, 1); } }
        public static Vector3 up { get { return new Vector3(0, 1, 0); } }
        public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
        public static Vector3 right { get { return new Vector3(1, 0, 0); } }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static Vector3 operator *(float d, Vector3 a) { return a * d; }
        internal static Vector3 Scale(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
        internal static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return a + (b - a) * t; }
        public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        internal static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

        /// <summary>Rotation by z, then x, then y degrees, as Unity composes Euler angles.</summary>
        public static Quaternion Euler(Vector3 euler)
        {
            Quaternion Axis(float deg, float ax, float ay, float az)
            {
                double h = deg * Math.PI / 360.0;
                float s = (float)Math.Sin(h);
                return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(h));
            }
            return Axis(euler.y, 0, 1, 0) * Axis(euler.x, 1, 0, 0) * Axis(euler.z, 0, 0, 1);
        }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
                a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            var p = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
            return new Vector3(p.x, p.y, p.z);
        }

        internal Quaternion Inverse() { return new Quaternion(-x, -y, -z, w); }

        /// <summary>Euler angles in degrees (0..360), the inverse of Euler for these rotations.</summary>
        internal Vector3 eulerAngles
        {
            get
            {
                double sinX = 2 * (w * x - y * z);
                double ax = Math.Abs(sinX) >= 1 ? Math.PI / 2 * Math.Sign(sinX) : Math.Asin(sinX);
                double ay = Math.Atan2(2 * (w * y + x * z), 1 - 2 * (x * x + y * y));
                double az = Math.Atan2(2 * (w * z + x * y), 1 - 2 * (x * x + z * z));
                Func<double, float> deg = r => (float)((r * 180 / Math.PI + 360) % 360);
                return new Vector3(deg(ax), deg(ay), deg(az));
            }
        }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b) { this.r = r; this.g = g; this.b = b; a = 1; }
        public override string ToString() { return "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")"; }
    }

    public static class Mathf
    {
        public const float Deg2Rad = (float)(Math.PI / 180.0);
        public static float Abs(float f) { return Math.Abs(f); }
    }

    public static class Time
    {
        static readonly Stopwatch clock = Stopwatch.StartNew();
        internal static float now { get { return (float)clock.Elapsed.TotalSeconds; } }
        /// <summary>Seconds since the program started, read at the start of the frame.</summary>
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }

    public static class Debug
    {
        internal static void Log(string message, string stackTrace, LogType type)
        {
            Console.Error.WriteLine("[" + type + "] " + message + (string.IsNullOrEmpty(stackTrace) ? "" : "\n" + stackTrace));
            Application.logCallback?.Invoke(message, stackTrace, type);
        }
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        internal static LogCallback logCallback;
        static string dataFolder = Path.GetFullPath("data");

        /// <summary>This client's own data folder, set by the host player when the program starts.</summary>
        public static string persistentDataPath
        {
            get { Directory.CreateDirectory(dataFolder); return dataFolder; }
            internal set { dataFolder = Path.GetFullPath(value); }
        }
        public static string dataPath { get { return AppContext.BaseDirectory; } }
        /// <summary>
        /// Always "1.0.0" in this stub, while Unity gives the version set for the project.
        /// </summary>
        public static string version { get { return "1.0.0"; } }
        /// <summary>
        /// Always true in this stub, while Unity gives false in edit mode.
        /// </summary>
        public static bool isPlaying { get { return true; } }
        public static void RegisterLogCallback(LogCallback handler) { logCallback = handler; }
        /// <summary>
        /// Only prints the link in this stub, while Unity opens it in the system's browser.
        /// </summary>
        public static void OpenURL(string url) { Console.WriteLine("open url: " + url); }
    }

    public static class Input
    {
        /// <summary>Where the host player last pointed, in screen pixels.</summary>
        public static Vector3 mousePosition { get; internal set; }
    }

    /// <summary>PlayerPrefs kept as key=value lines in a file of the data folder.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;
        static string folder;

        static Dictionary<string, string> Values
        {
            get
            {
                string path = File();
                if (values == null || folder != path)
                {
                    folder = path;
                    values = new Dictionary<string, string>();
                    if (System.IO.File.Exists(path))
                        foreach (var line in System.IO.File.ReadAllLines(path))
                        {
                            int eq = line.IndexOf('=');
                            if (eq > 0) values[Uri.UnescapeDataString(line.Substring(0, eq))] = Uri.UnescapeDataString(line.Substring(eq + 1));
                        }
                }
                return values;
            }
        }

        static string File() { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); }

        static void Save()
        {
            System.IO.File.WriteAllLines(File(), Values.Select(kv => Uri.EscapeDataString(kv.Key) + "=" + Uri.EscapeDataString(kv.Value)));
        }

        public static string GetString(string key, string defaultValue)
        {
            string v;
            return Values.TryGetValue(key, out v) ? v : defaultValue;
        }
        /// <summary>
        /// Writes the file on every set, while Unity keeps changes in memory until Save or quit.
        /// </summary>
        public static void SetString(string key, string value) { Values[key] = value ?? ""; Save(); }
        public static int GetInt(string key, int defaultValue)
        {
            int v;
            // Reads whatever text is stored under the key, so a number saved with SetString comes
            // back here, while Unity keeps string and int keys apart and gives the default.
            return int.TryParse(GetString(key, null), out v) ? v : defaultValue;
        }
        public static void SetInt(string key, int value) { SetString(key, value.ToString()); }
        public static void DeleteKey(string key) { if (Values.Remove(key)) Save(); }
    }

    public class Object
    {
        [SerializeField] string objectName = "";
        internal bool destroyed;

        public string name
        {
            get { return this is Component c && c.gameObject != null ? c.gameObject.name : objectName; }
            set { if (this is Component c && c.gameObject != null) c.gameObject.name = value; else objectName = value; }
        }

        public override string ToString() { return name + " (" + GetType().Name + ")"; }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return ReferenceEquals(this, other) || other == null && destroyed; }
        public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }

        /// <summary>Destroys a GameObject with its children, or a component, at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            if (IsNull(obj)) return;
            EngineLoop.destroyQueue.Add(obj);
        }

        /// <summary>
        /// Does nothing in this stub, while Unity keeps the object alive through scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return EngineLoop.SceneObjects().SelectMany(go => go.components).OfType<T>()
                .Where(c => !(c is Component comp) || comp.gameObject.activeInHierarchy).ToArray();
        }

        /// <summary>Copies a GameObject tree (or a component's GameObject tree) with its components'
        /// serialized fields; references inside the tree point at the copies.</summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            if (original is GameObject go) return GameObject.Clone(go) as T;
            if (original is Component c) return GameObject.Clone(c.gameObject).GetComponent(c.GetType()) as T;
            // Only GameObjects and components can be copied here, while Unity also instantiates
            // other objects such as materials.
            throw new ArgumentException("cannot instantiate " + original);
        }

        internal virtual void DestroyNow() { destroyed = true; }
    }

    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public class Texture2D : Texture
    {
        internal byte[] data;
        public Texture2D(int width, int height) { this.width = width; this.height = height; }

        /// <summary>Takes PNG bytes and reads the picture's size from their header.</summary>
        public bool LoadImage(byte[] data)
        {
            if (data == null || data.Length < 24 || data[1] != 'P' || data[2] != 'N' || data[3] != 'G') return false;
            this.data = data;
            width = data[16] << 24 | data[17] << 16 | data[18] << 8 | data[19];
            height = data[20] << 24 | data[21] << 16 | data[22] << 8 | data[23];
            return true;
        }
    }

    public class AudioClip : Object
    {
        public float length { get; internal set; }
    }

    public class Material : Object
    {
        public int renderQueue { get; set; }
    }

    public class Camera : Component
    {
        /// <summary>The UI camera shows the UI root's local space with its origin at the centre of a
        /// 1280x720 screen.</summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            return new Vector3(position.x + 640, position.y + 360, position.z);
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine
    {
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal float resumeAt;
        internal MonoBehaviour owner;
    }

    public class AsyncOperation { }

    public static class Resources
    {
        /// <summary>Folder of the layout and text files, beside the program.</summary>
        internal static string root = Path.Combine(AppContext.BaseDirectory, "Resources");
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        /// <summary>A layout (path.layout) is loaded as a GameObject template, a text (path.txt) as a
        /// TextAsset; anything else is absent, as a missing sound clip is.</summary>
        public static Object Load(string path)
        {
            Object found;
            if (loaded.TryGetValue(path, out found)) return found;
            string file = Path.Combine(root, path);
            if (File.Exists(file + ".layout")) found = Layout.Parse(path, File.ReadAllLines(file + ".layout"));
            else if (File.Exists(file + ".txt")) found = new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(file + ".txt") };
            if (found != null) loaded[path] = found;
            return found;
        }

        /// <summary>Art that isn't here loads as a blank placeholder of the asked type.</summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            Object found = Load(path);
            if (found == null && typeof(Object).IsAssignableFrom(systemTypeInstance) && !typeof(Component).IsAssignableFrom(systemTypeInstance))
            {
                found = (Object)Activator.CreateInstance(systemTypeInstance);
                found.name = Path.GetFileName(path);
            }
            return systemTypeInstance.IsInstanceOfType(found) ? found : null;
        }

        /// <summary>
        /// Does nothing in this stub: loaded assets stay cached in the dictionary, while Unity
        /// frees assets that nothing references.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
    }
}
