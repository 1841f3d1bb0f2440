// Stand-in for the rest of the Unity engine that the scripts call: time, saved preferences,
// screen, input, application, logging, camera, audio, physics components and assets. No
// rendering, sound or physics simulation: values are held for the scripts and for Unity's part.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime;
        public static float unscaledDeltaTime;
        public static float timeScale = 1;
    }

    /// <summary>Saved preferences, in memory; a missing key reads 0, 0f or "".</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static T Get<T>(string key, T fallback) => values.TryGetValue(key, out object v) && v is T t ? t : fallback;
        public static int GetInt(string key, int defaultValue = 0) => Get(key, defaultValue);
        public static float GetFloat(string key, float defaultValue = 0f) => Get(key, defaultValue);
        public static string GetString(string key, string defaultValue = "") => Get(key, defaultValue);
        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static void SetString(string key, string value) => values[key] = value;
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void DeleteAll() => values.Clear();
    }

    public static class Screen
    {
        public static int width = 720, height = 1280;
    }

    public enum KeyCode { None, A, C, D, M, T, W }

    /// <summary>Keys and the mouse, set by Unity's part; a press counts as down for one frame.</summary>
    public static class Input
    {
        static readonly HashSet<string> held = new HashSet<string>(), pressed = new HashSet<string>();
        static readonly HashSet<int> buttonsDown = new HashSet<int>(), buttonsUp = new HashSet<int>();
        public static Vector3 mousePosition;

        public static bool GetKey(string name) => held.Contains(name);
        public static bool GetKeyDown(string name) => pressed.Contains(name);
        public static bool GetKeyDown(KeyCode key) => pressed.Contains(key.ToString().ToLowerInvariant());
        public static bool GetMouseButtonDown(int button) => buttonsDown.Contains(button);
        public static bool GetMouseButtonUp(int button) => buttonsUp.Contains(button);

        /// <summary>Unity's part: a key goes down (and stays held until Release).</summary>
        public static void Press(string name) { held.Add(name); pressed.Add(name); }
        public static void Release(string name) => held.Remove(name);
        public static void Click(int button, bool down) => (down ? buttonsDown : buttonsUp).Add(button);
        internal static void EndFrame() { pressed.Clear(); buttonsDown.Clear(); buttonsUp.Clear(); }
        internal static void Clear() { EndFrame(); held.Clear(); }
    }

    public enum SystemLanguage { Chinese, English, Japanese, Unknown }

    public static class Application
    {
        public static SystemLanguage systemLanguage = SystemLanguage.English;
        public static int targetFrameRate;
        public static string loadedLevelName = "";
        /// <summary>What OpenURL and Quit were asked, for Unity's part to read.</summary>
        public static readonly List<string> openedURLs = new List<string>();
        public static bool quitRequested;

        public static void LoadLevel(string name) { loadedLevelName = name; Host.LoadLevel(); }
        public static void OpenURL(string url) => openedURLs.Add(url);
        public static void Quit() => quitRequested = true;
        internal static void Clear() { loadedLevelName = ""; openedURLs.Clear(); quitRequested = false; }
    }

    public static class Debug
    {
        public static void Log(object message) { }
        public static void LogError(object message) { }
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public Transform transform;
    }

    public static class Physics
    {
        /// <summary>No physics scene is simulated here, so a ray hits nothing.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            hit = default;
            return false;
        }
    }

    /// <summary>An orthographic camera: a screen point maps to the world around the camera's position.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        public static Camera main
        {
            get
            {
                GameObject o = Host.objects.Find(g => g.tag == "MainCamera" && g.activeInHierarchy);
                return o == null ? null : o.GetComponent<Camera>();
            }
        }
        float UnitsPerPixel => 2 * orthographicSize / Screen.height;
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3(c.x + (p.x - Screen.width / 2f) * UnitsPerPixel, c.y + (p.y - Screen.height / 2f) * UnitsPerPixel, c.z + p.z);
        }
        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3((p.x - c.x) / UnitsPerPixel + Screen.width / 2f, (p.y - c.y) / UnitsPerPixel + Screen.height / 2f, p.z - c.z);
        }
        public Ray ScreenPointToRay(Vector3 p) => new Ray(ScreenToWorldPoint(p), transform.forward);
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool mute, loop, isPlaying;
        public float volume = 1, pitch = 1, minDistance = 1, maxDistance = 500;
        /// <summary>As in Unity, a source that is off or on an inactive object does not play.</summary>
        public void Play() => isPlaying = enabled && gameObject.activeInHierarchy;
        public void Stop() => isPlaying = false;
    }

    public static class AudioListener
    {
        public static bool pause;
        public static float volume = 1;
    }

    public class Rigidbody : Component
    {
        public bool useGravity = true;
        public float drag;
        /// <summary>Forces are summed, not simulated.</summary>
        public Vector3 force;
        public void AddForce(float x, float y, float z) => force += new Vector3(x, y, z);
    }

    public class Collider : Behaviour { }
    public class BoxCollider : Collider { public Vector3 size = Vector3.one; }

    public class Collision
    {
        public GameObject gameObject;
    }

    public class ParticleSystem : Behaviour { }

    public class TextAsset : Object
    {
        public string text { get; }
        public TextAsset(string text) { this.text = text; }
    }

    public class Texture : Object
    {
        public int width, height;
    }
    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture, rect = rect };
    }

    public class Font : Object { }

    /// <summary>A download: there is no network here, so it ends at once with an error.</summary>
    public class WWW
    {
        public WWW(string url) { this.url = url; }
        public string url { get; }
        public bool isDone => true;
        public string error => "no network";
        public Texture2D texture => null;
    }
}
