// Stand-in of the Unity engine (no Unity here): time, log, application, screen, input, player prefs,
// system info and random numbers.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    /// <summary>Simulated time: each frame lasts 1 / Application.targetFrameRate seconds (30 frames when unset).</summary>
    public static class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; private set; }
        internal static void Reset() { time = deltaTime = unscaledTime = unscaledDeltaTime = 0f; timeScale = 1f; frameCount = 0; }
        internal static void Advance()
        {
            int fps = Application.targetFrameRate > 0 ? Application.targetFrameRate : 30;
            unscaledDeltaTime = 1f / fps;
            deltaTime = unscaledDeltaTime * timeScale;
            unscaledTime += unscaledDeltaTime;
            time += deltaTime;
            frameCount++;
        }
    }

    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }

    /// <summary>Each message is one line on standard output with its level, and raises Application.logMessageReceived.</summary>
    public static class Debug
    {
        public static void Log(object message) { Write(LogType.Log, message); }
        /// <summary>
        /// The context object is ignored here; Unity uses it only to select that object when the
        /// console entry is clicked.
        /// </summary>
        public static void Log(object message, Object context) { Write(LogType.Log, message); }
        public static void LogFormat(string format, params object[] args) { Write(LogType.Log, string.Format(format, args)); }
        public static void LogWarning(object message) { Write(LogType.Warning, message); }
        public static void LogWarning(object message, Object context) { Write(LogType.Warning, message); }
        public static void LogWarningFormat(string format, params object[] args) { Write(LogType.Warning, string.Format(format, args)); }
        public static void LogError(object message) { Write(LogType.Error, message); }
        public static void LogError(object message, Object context) { Write(LogType.Error, message); }
        public static void LogException(Exception exception) { Write(LogType.Exception, exception.GetType().Name + ": " + exception.Message, exception.StackTrace); }
        public static void LogException(Exception exception, Object context) { LogException(exception); }
        public static void Assert(bool condition) { if (!condition) Write(LogType.Assert, "Assertion failed"); }
        public static void Assert(bool condition, object message) { if (!condition) Write(LogType.Assert, message); }
        /// <summary>
        /// Empty: nothing is drawn, whereas Unity draws the line in the Scene view.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }

        static readonly object s_Lock = new object();
        static void Write(LogType type, object message, string stack = null)
        {
            string text = message == null ? "Null" : message.ToString();
            if (stack == null) stack = type == LogType.Log || type == LogType.Warning ? string.Empty : Environment.StackTrace;
            lock (s_Lock) Console.Out.WriteLine("[" + type + "] " + text);
            Application.RaiseLog(text, stack, type);
        }
    }

    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17 }
    public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public delegate void LowMemoryCallback();
        public delegate void AdvertisingIdentifierCallback(string advertisingId, bool trackingEnabled, string errorMsg);

        static string s_DataPath = Path.GetFullPath("Assets");
        public static string dataPath { get { return s_DataPath; } }
        public static string streamingAssetsPath { get { return s_DataPath + "/StreamingAssets"; } }
        /// <summary>
        /// This is a PersistentDataPath folder beside Assets, where Unity gives a per-user folder
        /// chosen by the platform.
        /// </summary>
        public static string persistentDataPath { get { return Path.GetFullPath(s_DataPath + "/../PersistentDataPath"); } }
        /// <summary>
        /// Fixed values follow: always LinuxPlayer, never mobile, always playing and reachable by
        /// local network, whatever Unity would report on the running machine.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
        public static bool isMobilePlatform { get { return false; } }
        public static bool isPlaying { get { return true; } }
        public static int targetFrameRate { get; set; } = -1;
        public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }
        public static event LogCallback logMessageReceived;
        /// <summary>Set when Quit is called; the host stops its loop.</summary>
        public static bool quitRequested { get; private set; }
        /// <summary>
        /// This only sets quitRequested, while Unity shuts the player down itself.
        /// </summary>
        public static void Quit() { quitRequested = true; }
        /// <summary>
        /// This only logs the URL, while Unity opens it in the browser.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }

        internal static void Reset(string dataPath)
        {
            s_DataPath = Path.GetFullPath(dataPath).TrimEnd('/');
            targetFrameRate = -1;
            quitRequested = false;
            logMessageReceived = null;
        }
        internal static void RaiseLog(string condition, string stack, LogType type)
        {
            logMessageReceived?.Invoke(condition, stack, type);
        }
    }

    public static class SleepTimeout { public const int NeverSleep = -1; }

    public static class Screen
    {
        public static int width { get; private set; } = 1920;
        public static int height { get; private set; } = 1080;
        public static int sleepTimeout { get; set; }
        public static bool fullScreen { get; set; } = true;
        /// <summary>
        /// This only records the numbers; no window or display mode changes as it does in Unity.
        /// </summary>
        public static void SetResolution(int w, int h, bool fullscreen) { width = w; height = h; fullScreen = fullscreen; }
    }

    /// <summary>A finger on the screen.</summary>
    public struct Touch { }

    /// <summary>No device here: the touches are what the host or a test sets.</summary>
    public static class Input
    {
        static readonly List<Touch> s_Touches = new List<Touch>();
        public static int touchCount { get { return s_Touches.Count; } }
        /// <summary>Sets the fingers on the screen until they are set again.</summary>
        public static void SetTouches(params Touch[] touches) { s_Touches.Clear(); s_Touches.AddRange(touches); }
        internal static void Reset() { s_Touches.Clear(); }
    }

    /// <summary>Preferences in memory for the run.</summary>
    public static class PlayerPrefs
    {
        /// <summary>
        /// These are kept in memory only, and nothing is saved to disk as Unity does; Engine.Reset
        /// clears them through DeleteAll.
        /// </summary>
        static readonly Dictionary<string, object> s_Prefs = new Dictionary<string, object>();
        public static void SetInt(string key, int value) { s_Prefs[key] = value; }
        public static void SetString(string key, string value) { s_Prefs[key] = value; }
        public static int GetInt(string key, int defaultValue = 0) { object v; return s_Prefs.TryGetValue(key, out v) && v is int i ? i : defaultValue; }
        public static string GetString(string key, string defaultValue = "") { object v; return s_Prefs.TryGetValue(key, out v) && v is string s ? s : defaultValue; }
        public static bool HasKey(string key) { return s_Prefs.ContainsKey(key); }
        public static void DeleteAll() { s_Prefs.Clear(); }
    }

    public static class SystemInfo
    {
        /// <summary>
        /// This returns the machine's name, not Unity's hardware-derived unique id.
        /// </summary>
        public static string deviceUniqueIdentifier { get { return Environment.MachineName; } }
    }

    public static class Random
    {
        static System.Random s_Random = new System.Random();
        public static float value { get { return (float)s_Random.NextDouble(); } }
        /// <summary>An int in [min, max), or min when max is not above it.</summary>
        public static int Range(int min, int max) { return max <= min ? min : s_Random.Next(min, max); }
        public static float Range(float min, float max) { return min + (max - min) * value; }
        public static Vector3 insideUnitSphere
        {
            get
            {
                Vector3 v;
                do v = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f)); while (v.sqrMagnitude > 1f);
                return v;
            }
        }
    }
}
