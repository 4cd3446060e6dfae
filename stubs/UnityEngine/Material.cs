/*
 * Stands in for Unity's Material: only the texture offset is used.
 */
namespace UnityEngine
{
    public class Material : Object
    {
        public Vector2 mainTextureOffset { get; set; }
    }
}
