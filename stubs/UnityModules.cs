// A plain stand-in for Unity's scene manager, UI text and Input System.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string sceneToLoad;

        public static void LoadScene(string sceneName) => sceneToLoad = sceneName;
    }
}

namespace UnityEngine.UI
{
    public class Text
    {
        public string text;
    }
}

namespace UnityEngine.InputSystem
{
    public class InputAction
    {
        public object value; // set by the device, here the host
        private bool enabled;

        public void Enable() => enabled = true;

        public void Disable() => enabled = false;

        public T ReadValue<T>() => enabled && value is T read ? read : default;
    }
}
