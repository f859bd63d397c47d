// Stand-in for UnityEngine's runtime services and plain components: Time, Debug, Application, Screen, PlayerPrefs, coroutines, layers, cameras, colliders, animation (engine not available outside Unity).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static int frameCount { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogWarning(object message) => Console.Error.WriteLine("[Warning] " + message);
        public static void LogError(object message) => Console.Error.WriteLine("[Error] " + message);
        public static void LogException(Exception e) => Console.Error.WriteLine("[Exception] " + e);
    }

    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16 }
    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        // The stand-in runs as the editor would; a test may set a device platform (and set it back).
        public static RuntimePlatform platform { get; set; } = OperatingSystem.IsMacOS() ? RuntimePlatform.OSXEditor : RuntimePlatform.WindowsEditor;
        public static NetworkReachability internetReachability => EngineHost.Reachability;
        public static int targetFrameRate { get; set; } = -1;
        public static string persistentDataPath => EngineHost.SettingsPath;
        /// <summary>
        /// This only raises a flag for the host to read, while Unity's Quit closes the running
        /// player and is ignored in the editor.
        /// </summary>
        public static void Quit() => EngineHost.QuitRequested = true;
    }

    public static class Screen
    {
        /// <summary>
        /// This is a fixed 1080 unless something sets it, while Unity's Screen.height is read-only
        /// and reports the current screen or window height in pixels.
        /// </summary>
        public static int height { get; set; } = 1080;
    }

    // Kept in <SettingsPath>/PlayerPrefs.json: ints as JSON integers, floats as JSON numbers with a point, strings as strings.
    public static class PlayerPrefs
    {
        static Dictionary<string, object> prefs;
        static string loadedFrom;
        static string FilePath => Path.Combine(EngineHost.SettingsPath, "PlayerPrefs.json");

        static Dictionary<string, object> Prefs
        {
            get
            {
                if (prefs != null && loadedFrom == FilePath) return prefs;
                loadedFrom = FilePath;
                prefs = new Dictionary<string, object>();
                if (File.Exists(FilePath))
                    foreach (JsonProperty p in JsonDocument.Parse(File.ReadAllText(FilePath)).RootElement.EnumerateObject())
                        prefs[p.Name] = p.Value.ValueKind == JsonValueKind.String ? p.Value.GetString()
                            : p.Value.GetRawText().IndexOfAny(new[] { '.', 'e', 'E' }) < 0 ? p.Value.GetInt32() : (object)p.Value.GetSingle();
                return prefs;
            }
        }
        internal static void Forget() { prefs = null; }

        /// <summary>
        /// Each set writes the whole file at once, while Unity keeps changes in memory and writes
        /// them on Save or when the application quits.
        /// </summary>
        static void Set(string key, object value) { Prefs[key] = value; Save(); }
        static T Get<T>(string key, T defaultValue) => Prefs.TryGetValue(key, out object v) && v is T t ? t : defaultValue;

        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetFloat(string key, float value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value ?? "");
        public static int GetInt(string key, int defaultValue = 0) => Get(key, defaultValue);
        public static float GetFloat(string key, float defaultValue = 0f) => Get(key, defaultValue);
        public static string GetString(string key, string defaultValue = "") => Get(key, defaultValue);
        public static bool HasKey(string key) => Prefs.ContainsKey(key);
        public static void DeleteKey(string key) { if (Prefs.Remove(key)) Save(); }
        public static void Save()
        {
            Directory.CreateDirectory(EngineHost.SettingsPath);
            using var s = File.Create(FilePath);
            using var w = new Utf8JsonWriter(s, new JsonWriterOptions { Indented = true });
            w.WriteStartObject();
            foreach (var p in Prefs)
            {
                w.WritePropertyName(p.Key);
                if (p.Value is int i) w.WriteNumberValue(i);
                else if (p.Value is float f)
                {
                    string r = f.ToString("R", System.Globalization.CultureInfo.InvariantCulture);
                    w.WriteRawValue(r.IndexOfAny(new[] { '.', 'E' }) < 0 ? r + ".0" : r);
                }
                else w.WriteStringValue((string)p.Value);
            }
            w.WriteEndObject();
        }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    // A running coroutine: a stack of IEnumerators (nested ones pushed on top), stepped by the frame pump.
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal readonly Stack<System.Collections.IEnumerator> stack = new Stack<System.Collections.IEnumerator>();
        internal float waitUntil;
        internal Coroutine waitFor;
        internal bool done;
        internal int lastFrame;
    }

    public struct LayerMask
    {
        static readonly List<string> names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "" };
        // Built-in layers keep Unity's numbers; the project's own layer names get the next free numbers from 8.
        public static int NameToLayer(string layerName)
        {
            int i = names.IndexOf(layerName);
            if (i >= 0 || string.IsNullOrEmpty(layerName)) return string.IsNullOrEmpty(layerName) ? -1 : i;
            // An unknown name becomes a new layer at the next free number: the first project name
            // gets 8, and numbers go up to 31. Unity instead returns -1 for any name not defined
            // in the project's layer settings.
            if (names.Count >= 32) return -1;
            names.Add(layerName);
            return names.Count - 1;
        }
    }

    public static class Physics
    {
        static readonly HashSet<(int, int)> ignored = new HashSet<(int, int)>();
        public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true)
        {
            // Only the pair is recorded here, smaller layer first, so (9,8) and (8,9) share one
            // key. Unity also makes its physics engine skip contacts between the two layers.
            var key = (Math.Min(layer1, layer2), Math.Max(layer1, layer2));
            if (ignore) ignored.Add(key); else ignored.Remove(key);
        }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 1f;
        public float fieldOfView { get; set; } = 60f;
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }
    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
    }
    public class CapsuleCollider : Collider
    {
        public Vector3 center { get; set; }
        public float height { get; set; } = 2f;
        public float radius { get; set; } = 0.5f;
    }
    public class CharacterController : Collider
    {
    }
    public class Collider2D : Behaviour
    {
        public Vector2 offset { get; set; }
    }
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = new Vector2(1, 1);
        public Vector2 center { get => offset; set => offset = value; }
    }

    // No animation data outside Unity: playing just records what plays.
    public class Animation : Behaviour
    {
        public bool isPlaying { get; private set; }
        public bool Play() { isPlaying = true; return true; }
        public void Stop() => isPlaying = false;
    }
    public class Animator : Behaviour
    {
        public string currentState { get; private set; } = "";
        public bool applyRootMotion { get; set; }
        public void Play(string stateName) => currentState = stateName;
    }
    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play(bool withChildren = true) { isPlaying = true; if (withChildren) Children().ForEach(p => p.Play(false)); }
        public void Stop(bool withChildren = true) { isPlaying = false; if (withChildren) Children().ForEach(p => p.Stop(false)); }
        List<ParticleSystem> Children() => GetComponentsInChildren<ParticleSystem>(true).Where(p => p != this).ToList();
    }

    public class Texture : Object { }

    public class TextAsset : Object
    {
        public byte[] bytes { get; internal set; } = new byte[0];
        public string text => System.Text.Encoding.UTF8.GetString(bytes);
        public override string ToString() => text;
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject => (T)CreateInstance(typeof(T));
        public static ScriptableObject CreateInstance(Type type)
        {
            var so = (ScriptableObject)Activator.CreateInstance(type, true);
            so.name = type.Name;
            EngineHost.Call(so, "Awake");
            EngineHost.Call(so, "OnEnable");
            return so;
        }
    }
}
