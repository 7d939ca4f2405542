// Stand-in for Unity's UI (UnityEngine.UI: Text, Image), its event system (UnityEngine.EventSystems)
// and the namespaces that the scripts name in a using but take nothing from.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; } = string.Empty;
        public Color color { get; set; } = Color.white;
    }

    public class Image : Behaviour
    {
        public float fillAmount { get; set; } = 1f;
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : Behaviour
    {
        public GameObject currentSelectedGameObject { get; private set; }

        public void SetSelectedGameObject(GameObject selected) => currentSelectedGameObject = selected;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager { }
}

namespace UnityEngine.Assertions
{
    public static class Assert { }
}
