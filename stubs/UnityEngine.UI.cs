// Stand-in for Unity's UI and scene management, not Unity itself: only the members that the game's
// scripts and the example call. Scenes are not files here: LoadScene builds the scene that was
// registered in code under that name (Engine.AddScene), at the end of the frame.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class InputField : Component
    {
        public string text = "";
    }

    public class Image : Component
    {
        public Color color = new Color(1, 1, 1, 1);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.NextScene = sceneName;
    }
}
