// Stand-in for Unity's application, time, screen, input, preferences, resources and log: the
// members that the scripts call, plus the public static state that the player (example/) sets.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    /// <summary>
    /// Only six keys, with values counted from 0, unlike Unity's KeyCode, whose members carry their
    /// own fixed numbers.
    /// </summary>
    public enum KeyCode { A, S, W, Z, Space, Escape }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

    public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

    public static class Debug
    {
        /// <summary>Where the log goes; the player points it at its output.</summary>
        public static Action<string> output = Console.WriteLine;

        public static void Log(object message) => output(message == null ? "Null" : message.ToString());
    }

    public static class Application
    {
        public static string loadedLevelName = "";
        public static int loadedLevel;
        /// <summary>The scene, by name or build index, to load at the end of the frame.</summary>
        public static object requested;

        public static void LoadLevel(string name) => requested = name;
        public static void LoadLevel(int index) => requested = index;
        /// <summary>
        /// OpenURL and Quit only log a line here, unlike Unity, which opens the address or ends the
        /// player.
        /// </summary>
        public static void OpenURL(string url) => Debug.output("open URL " + url);
        public static void Quit() => Debug.output("quit");
    }

    public static class Time
    {
        /// <summary>Unscaled seconds a frame.</summary>
        public static float frameTime = 1f / 30f;
        public static float timeScale = 1f;
        public static float time;
        public static float deltaTime => frameTime * timeScale;
    }

    public static class Screen
    {
        public static int width = 1280;
        public static int height = 720;
    }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        public static HashSet<KeyCode> held = new HashSet<KeyCode>();
        public static HashSet<KeyCode> down = new HashSet<KeyCode>();
        public static HashSet<KeyCode> up = new HashSet<KeyCode>();
        public static Touch[] touches = new Touch[0];

        public static int touchCount => touches.Length;
        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKey(string name) => held.Contains(Key(name));
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool GetKeyUp(string name) => up.Contains(Key(name));
        public static KeyCode Key(string name) => (KeyCode)Enum.Parse(typeof(KeyCode), name, true);
    }

    public static class PlayerPrefs
    {
        public static SortedDictionary<string, int> ints = new SortedDictionary<string, int>();

        public static void SetInt(string key, int value) => ints[key] = value;
        public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;
        /// <summary>
        /// Save does nothing here and prefs live only in memory for the run, unlike Unity, which
        /// writes them to disk.
        /// </summary>
        public static void Save() { }
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class Font : Object
    {
    }

    public static class Resources
    {
        public static string folder = Path.Combine(AppContext.BaseDirectory, "Resources");

        /// <summary>Finds path under the Resources folder, ignoring case; the file's ending gives the type.</summary>
        public static Object Load(string path)
        {
            foreach (string file in Directory.EnumerateFiles(folder, "*", SearchOption.AllDirectories))
            {
                string relative = Path.ChangeExtension(Path.GetRelativePath(folder, file), null).Replace('\\', '/');
                if (!string.Equals(relative, path, StringComparison.OrdinalIgnoreCase)) continue;
                Object asset;
                switch (Path.GetExtension(file).ToLowerInvariant())
                {
                    case ".png": asset = new Texture2D(); break;
                    case ".ttf": asset = new Font(); break;
                    case ".guiskin": asset = new GUISkin(); break;
                    default: asset = new Object(); break;
                }
                // Returns a blank asset named after path; unlike Unity, the file's content is
                // never read.
                asset.name = path;
                return asset;
            }
            return null;
        }
    }
}
