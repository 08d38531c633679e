// Part of the stand-in for the Unity engine: its UI label and scene loading.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.next = sceneName;
    }
}
