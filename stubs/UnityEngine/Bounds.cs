/*
 * Stands in for Unity's Bounds: a box given by its centre and size.
 */
namespace UnityEngine
{
    public struct Bounds
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; }

        public Bounds(Vector3 center, Vector3 size)
        {
            this.center = center;
            this.size = size;
        }

        // On the x and y plane, as the 2D physics sees it.
        internal bool Contains(Vector2 p)
        {
            return p.x >= center.x - size.x / 2 && p.x <= center.x + size.x / 2 &&
                   p.y >= center.y - size.y / 2 && p.y <= center.y + size.y / 2;
        }

        internal bool Intersects(Bounds b)
        {
            return System.Math.Abs(center.x - b.center.x) < (size.x + b.size.x) / 2 &&
                   System.Math.Abs(center.y - b.center.y) < (size.y + b.size.y) / 2;
        }
    }
}
