/*
 * Stands in for Unity's Header attribute, a title in the editor.
 */
namespace UnityEngine
{
    [System.AttributeUsage(System.AttributeTargets.Field)]
    public class HeaderAttribute : System.Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }
}
