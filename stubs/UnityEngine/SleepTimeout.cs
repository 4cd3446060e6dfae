/*
 * Stands in for Unity's SleepTimeout.
 */
namespace UnityEngine
{
    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }
}
