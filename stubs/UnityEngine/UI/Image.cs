/*
 * Stands in for Unity's UI Image: a picture on the screen.
 */
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite { get; set; }
    }
}
