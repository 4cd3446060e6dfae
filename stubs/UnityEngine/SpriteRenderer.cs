/*
 * Stands in for Unity's SpriteRenderer: a renderer that shows one sprite.
 */
namespace UnityEngine
{
    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
    }
}
