/*
 * Stands in for Unity's UnityEngine.Sprites namespace, which MisssionEat imports and does not use.
 */
namespace UnityEngine.Sprites
{
    public static class DataUtility
    {
    }
}
