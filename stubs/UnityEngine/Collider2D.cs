/*
 * Stands in for Unity's Collider2D: the base of the 2D colliders that Engine tests for contact.
 */
namespace UnityEngine
{
    public abstract class Collider2D : Behaviour
    {
        public abstract Bounds bounds { get; }
    }
}
