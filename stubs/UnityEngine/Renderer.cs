/*
 * Stands in for Unity's Renderer: the box an object is drawn in and its material.
 */
namespace UnityEngine
{
    public class Renderer : Component
    {
        Material shown;

        public Bounds bounds { get; set; }

        public Material material
        {
            get { return shown ?? (shown = new Material()); }
            set { shown = value; }
        }
    }
}
