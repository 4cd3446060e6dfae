/*
 * Stands in for Unity's Physics2D: point tests on the active colliders' boxes.
 */
namespace UnityEngine
{
    public static class Physics2D
    {
        public static Collider2D OverlapPoint(Vector2 point)
        {
            return Engine.Colliders().Find(c => c.bounds.Contains(point));
        }

        // The game casts along the camera's forward axis, which on the 2D plane is the point itself.
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            return new RaycastHit2D { collider = OverlapPoint(origin) };
        }
    }
}
