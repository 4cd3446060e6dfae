/*
 * Stands in for Unity's Quaternion: only the identity rotation is used.
 */
namespace UnityEngine
{
    public struct Quaternion
    {
        public static Quaternion identity
        {
            get { return new Quaternion(); }
        }
    }
}
