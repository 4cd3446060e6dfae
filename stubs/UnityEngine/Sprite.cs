/*
 * Stands in for Unity's Sprite: an image, known here by its name.
 */
namespace UnityEngine
{
    public class Sprite : Object
    {
    }
}
