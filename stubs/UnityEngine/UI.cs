// Stand-in for Unity's UI (UnityEngine.UI Text, Image, Button) and the empty namespace that
// UnityEngine.SceneManagement's using lines need; they hold the values the scripts set.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
        public Color color;
    }

    public class Image : Behaviour
    {
        public Color color = Color.white;
        public Sprite sprite;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }
}

namespace UnityEngine.SceneManagement
{
}
