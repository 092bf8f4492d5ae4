// Stand-in for UnityEngine.Application, Time, Screen, SystemInfo and RuntimePlatform.
using System;
using System.IO;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13
    }

    public static class Application
    {
        public static string persistentDataPath
        {
            get
            {
                // Unlike Unity, the folder comes from an environment variable or else the system
                // temp directory, and it is created on each read.
                string dir = Environment.GetEnvironmentVariable("BELBEREN_DATA");
                if (string.IsNullOrEmpty(dir)) dir = Path.Combine(Path.GetTempPath(), "belberen-data");
                Directory.CreateDirectory(dir);
                return dir;
            }
        }
        public static string temporaryCachePath
        {
            get { string dir = Path.Combine(persistentDataPath, "cache"); Directory.CreateDirectory(dir); return dir; }
        }
        /// <summary>
        /// Fixed at Android, unlike Unity, which reports the real platform.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
        public static bool isEditor { get { return false; } }
        public static bool isPlaying { get { return true; } }
        /// <summary>
        /// Only stored; unlike Unity, frames are not paced by it.
        /// </summary>
        public static int targetFrameRate { get; set; } = -1;

        public static void OpenURL(string url)
        {
            Engine.OpenedURLs.Add(url);
            Debug.Log("OpenURL: " + url);
        }
        public static void Quit() { Engine.QuitRequested = true; }

        public static string loadedLevelName { get { return SceneManager.activeScene; } }
        public static AsyncOperation LoadLevelAsync(string name) { return Engine.RequestLoad(name, false, true); }
        public static AsyncOperation LoadLevelAdditiveAsync(string name) { return Engine.RequestLoad(name, true, true); }
    }

    public static class Time
    {
        static float scale = 1f;
        public static float deltaTime { get; private set; } = Engine.FrameTime;
        public static float fixedDeltaTime { get; set; } = Engine.FrameTime;
        public static float time { get; private set; }
        public static float realtimeSinceStartup { get; private set; }
        public static float timeSinceLevelLoad { get; private set; }
        public static int frameCount { get; private set; }
        public static float timeScale
        {
            get { return scale; }
            set
            {
                if (value < 0f || value > 100f) { Debug.LogError("Time.timeScale is out of range. The value must be between 0 and 100."); return; }
                scale = value; deltaTime = Engine.FrameTime * value;
            }
        }

        internal static void BeginFrame()
        {
            frameCount++;
            deltaTime = Engine.FrameTime * scale;
            time += deltaTime;
            timeSinceLevelLoad += deltaTime;
            // Counts simulated 1/60 s frames, not wall-clock time as in Unity.
            realtimeSinceStartup += Engine.FrameTime;
        }
        internal static void LevelLoaded() { timeSinceLevelLoad = 0f; }
        internal static void Reset()
        {
            scale = 1f; deltaTime = Engine.FrameTime; fixedDeltaTime = Engine.FrameTime;
            time = 0f; realtimeSinceStartup = 0f; timeSinceLevelLoad = 0f; frameCount = 0;
        }
    }

    public static class Screen
    {
        public static int width { get { return 1280; } }
        public static int height { get { return 720; } }
    }

    public static class SystemInfo
    {
        public static string operatingSystem { get { return "Android OS 6.0.1 / API-23"; } }
        public static string deviceModel { get { return "Stand-in Device"; } }
        public static string deviceName { get { return "stand-in"; } }
        public static string deviceUniqueIdentifier { get { return "00000000000000000000000000000000"; } }
    }
}
