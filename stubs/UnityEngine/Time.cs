/*
 * Stands in for Unity's Time: the game time and the length of the frame that Engine plays.
 */
namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static int frameCount { get; internal set; }
    }
}
