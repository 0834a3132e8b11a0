// Stand-in for the game engine (not the engine itself): Application (platform, data folders,
// LoadLevel from EngineHost's scene table), Screen and Input (the host's tap on an object: the
// press on the next frame, the release on the frame after; no keyboard).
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

        public static string loadedLevelName { get { return EngineHost.s_LoadedLevel; } }

        public static void LoadLevel(string name) { EngineHost.LoadScene(name); }

        public static void Quit() { }

        // A camera is present and allowed (WebCamTexture); no microphone. The request finishes at once.
        public static AsyncOperation RequestUserAuthorization(UserAuthorization mode) { return new AsyncOperation(); }

        public static bool HasUserAuthorization(UserAuthorization mode) { return mode == UserAuthorization.WebCam; }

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
        static GameObject s_Tapped;
        static int s_TapFrame = -2;

        // The host's tap on an object: pressed on the next frame, released on the frame after.
        public static void Tap(GameObject target)
        {
            s_Tapped = target;
            s_TapFrame = EngineHost.s_FrameCount;
        }

        // The object under the finger while the tap lasts (Physics.Raycast hits it), else null.
        internal static GameObject Touched
        {
            get { return EngineHost.s_FrameCount - s_TapFrame <= 1 && s_Tapped != null && !s_Tapped.m_Destroyed ? s_Tapped : null; }
        }

        public static Vector3 mousePosition
        {
            get { return Touched != null && Camera.main != null ? Camera.main.WorldToScreenPoint(Touched.transform.position) : Vector3.zero; }
        }

        public static bool GetMouseButton(int button) { return GetMouseButtonDown(button); }
        public static bool GetMouseButtonDown(int button) { return button == 0 && Touched != null && EngineHost.s_FrameCount == s_TapFrame; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && Touched != null && EngineHost.s_FrameCount == s_TapFrame + 1; }
        public static bool GetKeyDown(KeyCode key) { return key == KeyCode.Escape && EngineHost.s_FrameCount == s_BackFrame; }
        public static bool GetKeyUp(KeyCode key) { return key == KeyCode.Escape && EngineHost.s_FrameCount == s_BackFrame + 1; }

        static int s_BackFrame = -2;

        // The host's press of the phone's back key (Escape): down on the next frame, up on the one after.
        public static void Back()
        {
            s_BackFrame = EngineHost.s_FrameCount;
        }
    }
}
