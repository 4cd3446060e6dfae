/*
 * Stands in for Unity's UI Button. The player's press is the call of the method its onClick names.
 */
namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
        public bool interactable { get; set; } = true;
    }
}
