/*
 * Stands in for Unity's Camera. Camera.main is the one on the object tagged "MainCamera"; its
 * screen is the world's x and y plane, one pixel to one unit.
 */
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                GameObject go = Engine.objects.Find(o => o.tag == "MainCamera" && o.activeInHierarchy && o.GetComponent<Camera>() != null);
                return go == null ? null : go.GetComponent<Camera>();
            }
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return new Vector3(position.x, position.y, transform.position.z + position.z);
        }
    }
}
