/*
 * Stands in for Unity's Handheld: the phone does not shake here, the vibrations are counted.
 */
namespace UnityEngine
{
    public static class Handheld
    {
        public static int vibrateCount { get; internal set; }

        public static void Vibrate()
        {
            vibrateCount++;
        }
    }
}
