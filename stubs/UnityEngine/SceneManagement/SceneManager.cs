/*
 * Stands in for Unity's SceneManager. There are no scene files: a scene that is asked for opens at
 * the end of the frame, when every object of the old one is gone, and sceneLoaded builds its objects.
 */
using System;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        static string active = "";
        static string asked;
        static AsyncOperation loading;

        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene()
        {
            return new Scene(active);
        }

        public static void LoadScene(string sceneName)
        {
            if (Known(sceneName))
            {
                asked = sceneName;
            }
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            if (!Known(sceneName))
            {
                return null;
            }
            loading = new AsyncOperation(sceneName);
            return loading;
        }

        static bool Known(string sceneName)
        {
            if (string.IsNullOrEmpty(sceneName))
            {
                Debug.LogError("Cannot load a scene with an empty name");
                return false;
            }
            return true;
        }

        internal static void EndFrame()
        {
            if (loading != null && loading.Advance())
            {
                asked = loading.sceneName;
                loading = null;
            }
            if (asked != null)
            {
                active = asked;
                asked = null;
                Engine.Clear();
                sceneLoaded?.Invoke(new Scene(active), LoadSceneMode.Single);
            }
        }

        internal static void Reset()
        {
            active = "";
            asked = null;
            loading = null;
            sceneLoaded = null;
        }
    }
}
