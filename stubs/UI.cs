// Stand-in for the Unity engine's UI text (UnityEngine.UI.Text) and scene loading
// (UnityEngine.SceneManagement.SceneManager). Nothing is drawn: setting a text logs it, so the
// console shows what the screen would.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        private string shown = "";

        public string text
        {
            get
            {
                return shown;
            }
            set
            {
                shown = value;
                Debug.Log("Text " + gameObject.name + ": " + value);
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// Destroys every object not kept with DontDestroyOnLoad, then builds the named scene.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            Engine.LoadScene(sceneName);
        }
    }
}
