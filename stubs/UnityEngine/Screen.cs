/*
 * Stands in for Unity's Screen: only the sleep time-out is used.
 */
namespace UnityEngine
{
    public static class Screen
    {
        public static int sleepTimeout { get; set; }
    }
}
