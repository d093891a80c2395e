// Stand-in for the Unity engine's platform services: time, screen, touch and mouse input, the
// application's scene requests, saved preferences, the console and the immediate-mode GUI. The
// host sets the screen and each frame's input, and reads what the scripts asked for or showed.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>Game time: the frame's time times timeScale, and its sum.</summary>
        public static float deltaTime, time;
        public static float timeScale = 1;
    }

    public static class Screen
    {
        public static int width = 1280, height = 800;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position, deltaPosition;
        public TouchPhase phase;
    }

    public enum KeyCode { Escape = 27 }

    /// <summary>This frame's input, set by the host; what lasts one frame is cleared after it.</summary>
    public static class Input
    {
        public static Touch[] touches = new Touch[0];
        public static Vector3 mousePosition;
        /// <summary>Mouse button 0: held, and went down this frame.</summary>
        public static bool mouseHeld, mouseDown;
        public static readonly List<KeyCode> keysDown = new List<KeyCode>();
        public static readonly List<string> buttonsHeld = new List<string>();

        public static int touchCount { get { return touches.Length; } }
        public static Touch GetTouch(int index) { return touches[index]; }
        public static bool GetMouseButton(int button) { return button == 0 && mouseHeld; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
        public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
        public static bool GetButton(string buttonName) { return buttonsHeld.Contains(buttonName); }

        internal static void Clear()
        {
            touches = new Touch[0];
            mouseDown = false;
            keysDown.Clear();
        }
    }

    public enum iPhoneTouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct iPhoneTouch
    {
        public Vector2 position;
        public iPhoneTouchPhase phase;
    }

    /// <summary>The older name of the touch input: the same touches as Input.touches.</summary>
    public static class iPhoneInput
    {
        public static iPhoneTouch[] touches
        {
            get
            {
                return Array.ConvertAll(Input.touches,
                    t => new iPhoneTouch { position = t.position, phase = (iPhoneTouchPhase)t.phase });
            }
        }
    }

    /// <summary>Scenes are not loaded here: each request is recorded for the host to read.</summary>
    public static class Application
    {
        public static bool isEditor;
        public static int loadedLevel;
        public static string levelRequested, urlOpened;
        public static bool quitRequested;

        public static void LoadLevel(string name) { levelRequested = name; }
        public static void LoadLevel(int index) { levelRequested = index.ToString(); }
        public static void OpenURL(string url) { urlOpened = url; }
        public static void Quit() { quitRequested = true; }

        internal static void Clear()
        {
            levelRequested = urlOpened = null;
            quitRequested = false;
        }
    }

    /// <summary>Kept in memory for the life of the process.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            int value;
            return ints.TryGetValue(key, out value) ? value : 0;
        }

        public static void SetInt(string key, int value) { ints[key] = value; }
        public static void DeleteAll() { ints.Clear(); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogError(object message) { Console.WriteLine(message); }
    }

    public class Font : Object { }

    public class GUISkin : Object
    {
        public Font font;
    }

    public class GUIStyle { }

    /// <summary>
    /// Draws nothing: each box, label and button shown this frame is listed in drawn, with its rect
    /// (y from the top of the screen) and text.
    /// </summary>
    public static class GUI
    {
        static GUISkin current = new GUISkin();
        public static readonly List<KeyValuePair<Rect, string>> drawn = new List<KeyValuePair<Rect, string>>();

        public static GUISkin skin
        {
            get { return current; }
            set { current = value ?? new GUISkin(); }
        }

        public static void Box(Rect position, string text) { Show(position, text); }
        public static void Box(Rect position, string text, GUIStyle style) { Show(position, text); }
        public static void Label(Rect position, string text) { Show(position, text); }

        public static bool Button(Rect position, string text) { return Show(position, text); }
        public static bool Button(Rect position, Texture image, string style) { return Show(position, image ? image.name : ""); }

        /// <summary>Lists the element; true when the mouse button went down inside it this frame.</summary>
        static bool Show(Rect position, string text)
        {
            drawn.Add(new KeyValuePair<Rect, string>(position, text));
            Vector2 mouse = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
            return Input.GetMouseButtonDown(0) && position.Contains(mouse);
        }
    }
}
