// Stand-in for the game engine (not the engine itself): Time, read from EngineHost's frame clock
// (a fixed step a frame; nothing sleeps).
namespace UnityEngine
{
    public static class Time
    {
        public static float time { get { return (float)EngineHost.s_Time; } }
        public static float deltaTime { get { return EngineHost.FrameTime; } }
        public static float realtimeSinceStartup { get { return (float)EngineHost.s_Time; } }
        public static float timeSinceLevelLoad { get { return (float)(EngineHost.s_Time - EngineHost.s_LevelLoadTime); } }
        public static int frameCount { get { return EngineHost.s_FrameCount; } }
    }
}
