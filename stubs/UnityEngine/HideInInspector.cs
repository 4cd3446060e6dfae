/*
 * Stands in for Unity's HideInInspector attribute, which hides a field in the editor.
 */
namespace UnityEngine
{
    [System.AttributeUsage(System.AttributeTargets.Field)]
    public class HideInInspector : System.Attribute
    {
    }
}
