// Stand-in for Unity's static services: Time, Debug, Application, Screen, Input, SystemInfo, JsonUtility, attributes.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        internal static double t, rt;
        public static float deltaTime { get; internal set; }
        /// <summary>Sum of the frames' real deltas (the given delta when stepped); keeps counting while paused.</summary>
        public static float realtimeSinceStartup => (float)rt;
    }

    public interface ILogger
    {
        bool logEnabled { get; set; }
    }

    public static class Debug
    {
        sealed class Logger : ILogger { public bool logEnabled { get; set; } = true; }

        public static ILogger unityLogger { get; } = new Logger();
        public static void Log(object message) { if (unityLogger.logEnabled) Console.WriteLine(message); }
        public static void LogError(object message) { if (unityLogger.logEnabled) Console.Error.WriteLine(message); }
        public static void LogErrorFormat(string format, params object[] args) => LogError(string.Format(format, args));
    }

    public enum RuntimePlatform { Android = 11 }

    public static class Application
    {
        /// <summary>UNITY_PERSISTENT_DATA_PATH, else ~/.local/share/MG004 (created).</summary>
        public static string persistentDataPath
        {
            get
            {
                var p = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
                if (string.IsNullOrEmpty(p)) p = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "MG004");
                Directory.CreateDirectory(p);
                return p;
            }
        }

        /// <summary>UNITY_STREAMING_ASSETS_PATH, else StreamingAssets beside the program.</summary>
        public static string streamingAssetsPath
        {
            get
            {
                var p = Environment.GetEnvironmentVariable("UNITY_STREAMING_ASSETS_PATH");
                return string.IsNullOrEmpty(p) ? Path.Combine(AppContext.BaseDirectory, "StreamingAssets") : p;
            }
        }

        /// <summary>
        /// The platform is always Android here, whatever the machine; Unity reports the one it runs
        /// on.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.Android;
        public static void Quit() => EngineLoop.QuitRequested = true;
        /// <summary>
        /// Nothing is opened: the URL is only logged, unlike Unity, which hands it to the system.
        /// </summary>
        public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
    }

    public enum ScreenOrientation { Portrait = 1, LandscapeLeft = 3, AutoRotation = 5 }

    public static class Screen
    {
        static ScreenOrientation m_Orientation = ScreenOrientation.Portrait;
        public static int width { get; internal set; } = 1080;
        public static int height { get; internal set; } = 1920;
        public static int sleepTimeout { get; set; }
        public static bool autorotateToPortrait { get; set; } = true;
        public static bool autorotateToPortraitUpsideDown { get; set; } = true;
        public static bool autorotateToLandscapeLeft { get; set; } = true;
        public static bool autorotateToLandscapeRight { get; set; } = true;

        /// <summary>Portrait/landscape swap width and height as the device turns; AutoRotation keeps the current one.</summary>
        public static ScreenOrientation orientation
        {
            get => m_Orientation;
            set
            {
                m_Orientation = value;
                bool landscape = value == ScreenOrientation.LandscapeLeft;
                if (value != ScreenOrientation.AutoRotation && landscape == width < height) (width, height) = (height, width);
            }
        }
    }

    public static class Input
    {
        public static bool multiTouchEnabled { get; set; } = true;
    }

    public static class SystemInfo
    {
        public static string deviceModel => "StandIn Phone";
        public static string operatingSystem => "Android OS 10 / API-29";
        /// <summary>Stable per machine (32 hex digits).</summary>
        public static string deviceUniqueIdentifier => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(Environment.MachineName))).ToLowerInvariant();
    }

    public static class JsonUtility
    {
        /// <summary>
        /// System.Text.Json here also writes and reads public properties and skips private fields
        /// marked SerializeField, whereas Unity's JsonUtility works on fields only.
        /// </summary>
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };
        public static string ToJson(object obj) => obj == null ? "" : JsonSerializer.Serialize(obj, obj.GetType(), options);
        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, options);
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class RangeAttribute : Attribute
    {
        /// <summary>
        /// The bounds are dropped; Unity's RangeAttribute keeps them in its min and max fields.
        /// </summary>
        public RangeAttribute(float min, float max) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }
}
