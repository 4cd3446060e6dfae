/*
 * Stands in for Unity's Canvas, the root of a screen's UI.
 */
namespace UnityEngine
{
    public class Canvas : Behaviour
    {
    }
}
