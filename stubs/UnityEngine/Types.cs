// Stand-in for the Unity engine: the values, input, time, levels, saved values, sound and
// drawing calls that the scripts use. Sound and drawing are only recorded.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public float magnitude => (float)System.Math.Sqrt(x * x + y * y + z * z);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    }

    public struct Quaternion { }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime { get; internal set; }
    }

    public enum KeyCode { Escape, LeftArrow, RightArrow, Mouse0 }

    public enum TouchPhase { Began, Moved, Ended }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position, deltaPosition;
    }

    public static class Input
    {
        internal static HashSet<KeyCode> held = new HashSet<KeyCode>(), last = new HashSet<KeyCode>();
        public static Touch[] touches { get; internal set; } = new Touch[0];
        public static int touchCount => touches.Length;
        public static Touch GetTouch(int index) => touches[index];
        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !last.Contains(key);
        public static bool GetKeyUp(KeyCode key) => !held.Contains(key) && last.Contains(key);
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        public static string loadedLevelName { get; internal set; }
        public static bool quitCalled { get; internal set; }

        // No scene files: the host builds the loaded scene's objects after the load.
        public static void LoadLevel(int index)
        {
            loadedLevel = index;
            loadedLevelName = EngineHost.Scenes[index];
            // The scene's objects go at once in this stub, so callers see an empty scene right
            // after the call; Unity finishes the load on the next frame.
            EngineHost.Clear();
        }

        /// <summary>
        /// A name not in Scenes gives index -1 and fails on the array read, while Unity logs that
        /// the scene cannot be loaded.
        /// </summary>
        public static void LoadLevel(string name) => LoadLevel(System.Array.IndexOf(EngineHost.Scenes, name));
        public static void OpenURL(string url) => System.Console.WriteLine("open " + url);
        public static void Quit() => quitCalled = true;
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();
        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var v) ? v : defaultValue;
        public static void SetInt(string key, int value) => values[key] = value;
    }

    public static class Debug
    {
        public static void Log(object message) => System.Console.WriteLine(message);
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();
        public static int Range(int minInclusive, int maxExclusive) => source.Next(minInclusive, maxExclusive);
    }

    public static class Mathf
    {
        public static float Sign(float f) => f >= 0f ? 1f : -1f;
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip lastPlayed { get; private set; }
        public void PlayOneShot(AudioClip clip, float volumeScale) => lastPlayed = clip;
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public class Sprite : Object { }

    public class Texture : Object { }

    public enum TextureFormat { ARGB32, RGB24 }

    // There is no screen: ReadPixels only checks, as the engine does, that the read starts on the screen and fits the texture.
    public class Texture2D : Texture
    {
        readonly int width, height;
        public Texture2D(int width, int height, TextureFormat format, bool mipChain) { this.width = width; this.height = height; }
        public void ReadPixels(Rect source, int destX, int destY)
        {
            if (source.x < 0 || source.y < 0 || destX + source.width > width || destY + source.height > height)
                Debug.Log("Trying to read pixel out of bounds");
        }
        public void Apply() { }
    }

    public static class GUI
    {
        /// <summary>What was drawn in this frame's OnGUI.</summary>
        public static readonly List<(Rect position, Texture image)> drawn = new List<(Rect, Texture)>();
        public static void DrawTexture(Rect position, Texture image) => drawn.Add((position, image));
    }

    public class Rigidbody2D : Component
    {
        public bool isKinematic;
    }

    public class BoxCollider2D : Behaviour { }

    public class Animator : Behaviour { }

    /// <summary>A contact, delivered by the host with SendMessage("OnCollisionEnter2D", ...).</summary>
    public class Collision2D
    {
        public GameObject gameObject;
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
    }

    public class Text : Behaviour
    {
        public string text;
    }
}

// Gui.cs imports this namespace and calls nothing in it.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager { }
}
