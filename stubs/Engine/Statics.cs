// Stand-in for the Unity engine, written for this project (not the real engine): Time, Input,
// Application, Screen, SystemInfo, Random, Debug and Resources. No device is attached: the host
// sets keys, time comes from the frame steps, and Resources holds only what the host adds.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
    public static class Time
    {
        public static float time => (float)Runtime.time;
        public static float deltaTime => Runtime.deltaTime;
        public static int frameCount => Runtime.frame;
    }

    // Unity's numeric values for the members included; any other value may be cast, e.g.
    // (KeyCode)10, the remote's centre key.
    public enum KeyCode
    {
        None = 0,
        Backspace = 8,
        Tab = 9,
        Return = 13,
        Escape = 27,
        Space = 32,
        UpArrow = 273,
        DownArrow = 274,
        RightArrow = 275,
        LeftArrow = 276,
        Menu = 319,
        Joystick1Button0 = 350
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> heldLastFrame = new HashSet<KeyCode>();

        // Host API: press (true) or release (false) a key.
        public static void SetKey(KeyCode key, bool down)
        {
            if (down)
            {
                held.Add(key);
            }
            else
            {
                held.Remove(key);
            }
        }

        public static bool GetKey(KeyCode key) => held.Contains(key);

        // Held now and not held at the end of the previous frame step.
        public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !heldLastFrame.Contains(key);

        public static bool GetKeyUp(KeyCode key) => !held.Contains(key) && heldLastFrame.Contains(key);

        internal static void EndFrame()
        {
            heldLastFrame.Clear();
            heldLastFrame.UnionWith(held);
        }

        internal static void Clear()
        {
            held.Clear();
            heldLastFrame.Clear();
        }
    }

    public enum RuntimePlatform
    {
        WindowsEditor = 7,
        Android = 11,
        LinuxPlayer = 13
    }

    public static class Application
    {
        internal const RuntimePlatform DefaultPlatform = RuntimePlatform.LinuxPlayer;

        // Settable, so that a host can act as another platform (e.g. Android).
        public static RuntimePlatform platform { get; set; } = DefaultPlatform;

        public static int targetFrameRate { get; set; } = -1;

        // Only asks: the host loop reads EngineHost.QuitRequested.
        public static void Quit() => EngineHost.QuitRequested = true;
    }

    public static class Screen
    {
        public static int width => 1920;
        public static int height => 1080;
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class SystemInfo
    {
        static string id;

        // Stable for this machine: a SHA-1 of /etc/machine-id (or of the machine name).
        public static string deviceUniqueIdentifier
        {
            get
            {
                if (id == null)
                {
                    string seed = File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : "";
                    if (seed.Length == 0)
                    {
                        seed = Environment.MachineName;
                    }
                    id = Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(seed))).ToLowerInvariant();
                }
                return id;
            }
        }
    }

    public static class Random
    {
        static readonly System.Random rng = new System.Random();

        // max excluded.
        public static int Range(int min, int max)
        {
            if (min == max)
            {
                return min;
            }
            return min < max ? rng.Next(min, max) : rng.Next(max + 1, min + 1);
        }

        // Both ends included.
        public static float Range(float min, float max) => min + (max - min) * value;

        public static float value => rng.Next(0, 16777217) / 16777216f;
    }

    public static class Debug
    {
        static readonly List<string> lines = new List<string>();

        public static void Log(object message) => Write(Text(message));

        public static void LogWarning(object message) => Write("[Warning] " + Text(message));

        public static void LogError(object message) => Write("[Error] " + Text(message));

        // Message and stack, without the reflection frames of the engine's call.
        public static void LogException(Exception exception)
        {
            List<string> frames = new List<string>();
            foreach (string line in (exception.StackTrace ?? "").Split('\n'))
            {
                if (!line.Contains(" System.Reflection.") && !line.Contains(" System.RuntimeMethodHandle."))
                {
                    frames.Add(line.TrimEnd('\r'));
                }
            }
            Write("[Error] " + exception.GetType().FullName + ": " + exception.Message + Environment.NewLine + string.Join(Environment.NewLine, frames));
        }

        static string Text(object message) => message == null ? "Null" : message.ToString();

        // Thread-safe: the socket code logs from thread-pool threads.
        static void Write(string line)
        {
            lock (lines)
            {
                lines.Add(line);
                Console.WriteLine(line);
            }
        }

        internal static IReadOnlyList<string> Snapshot()
        {
            lock (lines)
            {
                return lines.ToArray();
            }
        }

        internal static void Clear()
        {
            lock (lines)
            {
                lines.Clear();
            }
        }
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

        // Host API: what Load finds under that path. A GameObject given here becomes a prefab
        // (see EngineHost.MakePrefab).
        public static void Add(string path, Object asset)
        {
            assets[path] = asset;
            GameObject g = asset as GameObject ?? (asset as Component)?.gameObject;
            if ((object)g != null)
            {
                EngineHost.MakePrefab(g);
            }
        }

        public static T Load<T>(string path) where T : Object
        {
            if (!assets.TryGetValue(path, out Object asset))
            {
                return null;
            }
            if (asset is T t)
            {
                return t;
            }
            return asset is GameObject g && typeof(Component).IsAssignableFrom(typeof(T)) ? g.GetComponent<T>() : null;
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            return assets.TryGetValue(path, out Object asset) && systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
        }

        internal static void Clear() => assets.Clear();
    }
}
