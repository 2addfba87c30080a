// Stand-in for Unity's scene management (not Unity's code). A load happens at the end of the frame:
// every object not kept by DontDestroyOnLoad is destroyed and the scene becomes active, empty; the
// host builds its objects. The build order is set by the host.
using System;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
        public int buildIndex;
    }

    public static class SceneManager
    {
        public static string[] buildScenes = new string[0];
        internal static string active;
        internal static string pending;

        public static Scene GetActiveScene() => new Scene { name = active, buildIndex = Array.IndexOf(buildScenes, active) };

        public static void LoadScene(string sceneName) => pending = sceneName;

        public static void LoadScene(int sceneBuildIndex) => pending = buildScenes[sceneBuildIndex];
    }
}
