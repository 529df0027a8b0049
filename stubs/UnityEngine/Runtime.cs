// Stand-in for the Unity engine (not Unity's code): time, screen, input, saved preferences, sound,
// physics contacts, terrain and the immediate-mode GUI, as far as the game's scripts use them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        /// <summary>
        /// Every frame is a fixed 1/60 s here, while Unity measures the real time between frames.
        /// </summary>
        public static float unscaledDeltaTime { get { return 1f / 60f; } }
        public static float deltaTime { get { return unscaledDeltaTime * timeScale; } }
    }

    public static class Screen
    {
        /// <summary>
        /// Screen size is fixed at 1920×1080 here, while Unity reports the actual display.
        /// </summary>
        public static int width { get { return 1920; } }
        public static int height { get { return 1080; } }
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Application
    {
        internal static bool quitting;

        public static void OpenURL(string url) { Console.WriteLine("> open " + url); }

        public static void Quit()
        {
            Console.WriteLine("> quit");
            quitting = true;
        }

        public static void LoadLevel(int index) { SceneManagement.SceneManager.LoadScene(index); }
    }

    public static class Input
    {
        internal static readonly HashSet<string> held = new HashSet<string>();
        /// <summary>
        /// Any string counts as a key name here, while Unity throws for a name it doesn't know.
        /// </summary>
        public static bool GetKey(string name) { return held.Contains(name); }
    }

    /// <summary>Kept in PlayerPrefs.txt in the working folder, one key=value a line.</summary>
    public static class PlayerPrefs
    {
        const string file = "PlayerPrefs.txt";
        static Dictionary<string, string> values;

        static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                    values = File.Exists(file)
                        ? File.ReadAllLines(file).Select(l => l.Split('=', 2)).Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1])
                        : new Dictionary<string, string>();
                return values;
            }
        }

        static void Set(string key, string value)
        {
            Values[key] = value;
            File.WriteAllLines(file, Values.Select(p => p.Key + "=" + p.Value));
        }

        public static int GetInt(string key)
        {
            int value;
            Values.TryGetValue(key, out string text);
            return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        public static float GetFloat(string key)
        {
            float value;
            Values.TryGetValue(key, out string text);
            return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        public static void SetInt(string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }
        public static void SetFloat(string key, float value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }

        public static void DeleteAll()
        {
            Values.Clear();
            File.WriteAllText(file, "");
        }
    }

    public static class AudioListener
    {
        public static float volume = 1;
        public static bool pause;
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool loop, playOnAwake;
        public float volume = 1;

        public void Play() { Console.WriteLine("> sound " + clip?.name); }
    }

    public class Collider : Component { }

    public class Collision
    {
        public GameObject gameObject { get; }
        public Collision(GameObject other) { gameObject = other; }
    }

    public class Terrain : Component
    {
        public float basemapDistance = 1000;
    }

    public enum TextAnchor { UpperLeft }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public TextAnchor alignment;
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
    }

    public static class GUI
    {
        internal static readonly List<string> labels = new List<string>();
        /// <summary>
        /// Only the text is kept, for the player's show command; position and style are ignored,
        /// and nothing is drawn.
        /// </summary>
        public static void Label(Rect position, string text, GUIStyle style) { labels.Add(text); }
    }
}
