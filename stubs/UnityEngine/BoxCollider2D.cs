/*
 * Stands in for Unity's BoxCollider2D: a box of the given size around its object.
 */
namespace UnityEngine
{
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = new Vector2(1, 1);

        public override Bounds bounds
        {
            get { return new Bounds(transform.position, size); }
        }
    }
}
