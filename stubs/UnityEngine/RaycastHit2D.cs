/*
 * Stands in for Unity's RaycastHit2D: the collider that a ray met, if any.
 */
namespace UnityEngine
{
    public struct RaycastHit2D
    {
        public Collider2D collider { get; set; }
    }
}
