// Stand-in for the game engine (not the engine itself): Application (platform, data folders,
// LoadLevel from EngineHost's scene table), Screen and Input (no device: nothing is pressed).
using System;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        WindowsEditor = 7, IPhonePlayer = 8, Android = 11
    }

    public static class Application
    {
        // A desktop: of the values the program tells apart, WindowsEditor is the desktop one (the
        // program gives it the Android shop and the iOS login layout).
        public static RuntimePlatform platform { get { return RuntimePlatform.WindowsEditor; } }

        public static bool isPlaying { get { return true; } }

        public static int targetFrameRate { get; set; } = -1;

        // The folder in GAME_DATA_DIR if set, else one under the system temp folder.
        public static string persistentDataPath
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
                if (string.IsNullOrEmpty(dir)) dir = Path.Combine(Path.GetTempPath(), "game-data");
                Directory.CreateDirectory(dir);
                return dir;
            }
        }

        public static string streamingAssetsPath { get { return Path.Combine(persistentDataPath, "StreamingAssets"); } }

        public static string dataPath { get { return Path.Combine(persistentDataPath, "Data"); } }

        public static string loadedLevelName { get { return EngineHost.s_LoadedLevel; } }

        public static void LoadLevel(string name) { EngineHost.LoadScene(name); }

        public static void Quit() { }

        // No camera or microphone is present: the request finishes at once, unanswered.
        public static AsyncOperation RequestUserAuthorization(UserAuthorization mode) { return new AsyncOperation(); }

        public static bool HasUserAuthorization(UserAuthorization mode) { return false; }

        // Nothing is rendered: no screenshot is written.
        public static void CaptureScreenshot(string filename) { }
    }

    public enum UserAuthorization { WebCam = 1, Microphone = 2 }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get { return true; } }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        public static int width { get { return 1280; } }
        public static int height { get { return 720; } }
        public static int sleepTimeout { get; set; }
    }

    public static class Input
    {
        public static Vector3 mousePosition { get { return Vector3.zero; } }
        public static bool GetMouseButton(int button) { return false; }
        public static bool GetMouseButtonDown(int button) { return false; }
        public static bool GetMouseButtonUp(int button) { return false; }
        public static bool GetKeyDown(KeyCode key) { return false; }
        public static bool GetKeyUp(KeyCode key) { return false; }
    }
}
