/*
 * Stands in for Unity's UI Slider: its value as the player or the game set it.
 */
namespace UnityEngine.UI
{
    public class Slider : Behaviour
    {
        public float value { get; set; }
    }
}
