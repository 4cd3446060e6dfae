/*
 * Stands in for Unity's Transform: where an object is and which object holds it.
 */
namespace UnityEngine
{
    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; }
        public Transform parent { get; set; }

        public Vector3 forward
        {
            get { return new Vector3(0, 0, 1); }
        }

        public void Translate(Vector3 translation)
        {
            position = position + translation;
        }
    }
}
