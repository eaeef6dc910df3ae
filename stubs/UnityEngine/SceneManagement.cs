// Stand-in for the Unity engine, not Unity itself: scene loading by name or build index, carried
// out by Engine at the end of the frame.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public Scene(string name, int buildIndex)
        {
            this.name = name;
            this.buildIndex = buildIndex;
        }

        public string name { get; }

        public int buildIndex { get; }
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() => Engine.Active;

        public static void LoadScene(string sceneName) => Engine.Load(Engine.IndexOf(sceneName), sceneName);

        public static void LoadScene(int sceneBuildIndex) => Engine.Load(sceneBuildIndex, sceneBuildIndex);

        /// <summary>Progress rises over a few frames up to 0.9, then the scene switches.</summary>
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            var operation = new AsyncOperation { scene = sceneBuildIndex };
            if (Engine.Has(sceneBuildIndex, sceneBuildIndex)) Engine.Loading = operation;
            else operation.isDone = true;
            return operation;
        }
    }
}
