// Stand-in for the Unity engine's Time: not the engine, only what the show's scripts and a host read.
namespace UnityEngine
{
    /// <summary>
    /// The current frame's delta and the game time; FrameLoop advances both.
    /// </summary>
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static double timeAsDouble { get; internal set; }
    }
}
