/*
 * Stands in for Unity's Random.
 */
namespace UnityEngine
{
    public static class Random
    {
        static readonly System.Random source = new System.Random();

        public static float Range(float minInclusive, float maxInclusive)
        {
            // NextDouble never returns 1, whereas Unity's float Range can return maxInclusive.
            return minInclusive + (float)source.NextDouble() * (maxInclusive - minInclusive);
        }
    }
}
