// Stand-in for the Unity engine's SceneManager: not the engine; it loads nothing and keeps the scene asked for.
namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// Keeps the scene last asked for, by build index or name, where the host and tests read it.
    /// </summary>
    public static class SceneManager
    {
        public static object sceneAskedFor { get; set; }

        public static void LoadScene(int sceneBuildIndex)
        {
            sceneAskedFor = sceneBuildIndex;
        }

        public static void LoadScene(string sceneName)
        {
            sceneAskedFor = sceneName;
        }
    }
}
