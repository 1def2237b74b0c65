// A plain stand-in for the Unity engine, which these machines lack. It is not Unity: it holds only
// the members that the game's scripts call, a text renderer that writes what OnGUI draws to
// standard output, and a GameObject that sends a script's messages by name, as the engine does.
// The frame loop itself is example/Program.cs.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;

namespace UnityEngine {
    public class MonoBehaviour {
    }

    /// <summary>
    /// Holds components in the order they were added and sends them messages by method name,
    /// private methods too.
    /// </summary>
    public class GameObject {
        private readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

        /// <summary>Creates the component, then sends it Awake and OnEnable.</summary>
        public T AddComponent<T>() where T : MonoBehaviour, new() {
            T component = new T();
            components.Add(component);
            Send(component, "Awake");
            Send(component, "OnEnable");
            return component;
        }

        /// <summary>Calls the method on each component that has it, in the order they were added.</summary>
        public void SendMessage(string methodName) {
            foreach (MonoBehaviour component in components.ToArray()) {
                Send(component, methodName);
            }
        }

        private static void Send(MonoBehaviour component, string methodName) {
            MethodInfo method = component.GetType().GetMethod(methodName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            method?.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }

    public enum LogType {
        Log,
    }

    public static class Application {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        private static LogCallback logCallback;

        /// <summary>False, as in a built player; a test may set it.</summary>
        public static bool isEditor { get; set; }

        /// <summary>Set by Quit; the frame loop reads it after each frame and clears it when a game starts.</summary>
        public static bool quitRequested { get; set; }

        public static void Quit() {
            quitRequested = true;
        }

        /// <summary>There is one handler: each call replaces it, and null clears it.</summary>
        public static void RegisterLogCallback(LogCallback handler) {
            logCallback = handler;
        }

        internal static void Log(string message, LogType type) {
            logCallback?.Invoke(message, Environment.StackTrace, type);
        }
    }

    public static class Debug {
        public static void Log(object message) {
            Application.Log(message?.ToString(), LogType.Log);
        }
    }

    public struct Rect {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height) {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public static class Screen {
        public static int width => 1920;
        public static int height => 1080;
    }

    /// <summary>The renderer: each area and label drawn is written as a line of text.</summary>
    public static class GUILayout {
        public static void BeginArea(Rect area) {
            Console.WriteLine("[area x=" + area.x + " y=" + area.y + " width=" + area.width + " height=" + area.height + "]");
        }

        public static void Label(string text) {
            Console.WriteLine("  " + text);
        }

        public static void EndArea() {
            Console.WriteLine("[end area]");
        }
    }

    public static class Time {
        private static readonly DateTime start = Process.GetCurrentProcess().StartTime;

        /// <summary>Seconds since the start.</summary>
        public static float time => (float)(DateTime.Now - start).TotalSeconds;
    }

    public enum KeyCode {
        None,
        Escape,
    }

    public static class Input {
        private static KeyCode keyDown = KeyCode.None;

        public static bool GetKeyDown(KeyCode key) {
            return key != KeyCode.None && key == keyDown;
        }

        /// <summary>The frame loop names, before each frame, the key that went down in it, or None.</summary>
        public static void SetKeyDownThisFrame(KeyCode key) {
            keyDown = key;
        }
    }
}

// Imported by two of the scripts; nothing in them is used.
namespace UnityEngine.UI {
}

namespace UnityEngine.SceneManagement {
}
