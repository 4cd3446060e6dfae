/*
 * Stands in for Unity's AsyncOperation of a background scene load. Its progress climbs each frame
 * to 0.9 and waits there until allowSceneActivation lets the scene open.
 */
namespace UnityEngine
{
    public class AsyncOperation
    {
        internal readonly string sceneName;

        public float progress { get; private set; }
        public bool allowSceneActivation { get; set; } = true;

        internal AsyncOperation(string sceneName)
        {
            this.sceneName = sceneName;
        }

        // True when the scene is to open at the end of this frame.
        internal bool Advance()
        {
            if (progress == 0.9f && allowSceneActivation)
            {
                progress = 1f;
                return true;
            }
            progress = System.Math.Min(0.9f, progress + 0.25f);
            return false;
        }
    }
}
