/*
 * Stands in for Unity's Scene: a scene known by its name.
 */
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; }

        internal Scene(string name)
        {
            this.name = name;
        }
    }
}
