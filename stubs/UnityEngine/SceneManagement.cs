// Stand-in for UnityEngine.SceneManagement: scenes are builders registered with EngineLoop.RegisterScene.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal Scene(string name) { this.name = name; }
        public string name { get; }
    }

    public static class SceneManager
    {
        /// <summary>Done a frame later once allowSceneActivation is true: all roots but DontDestroyOnLoad ones destroyed, then the scene built.</summary>
        public static AsyncOperation LoadSceneAsync(string sceneName) => EngineLoop.LoadSceneAsync(sceneName);
        /// <summary>"Start" until another scene is loaded.</summary>
        public static Scene GetActiveScene() => new Scene(EngineLoop.activeScene);
    }
}
