// Stand-in for Unity's scene manager: a load takes effect at the end of the frame.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.PendingScene = sceneName;
        public static Scene GetActiveScene() => new Scene { name = Engine.SceneName };
    }
}
