// Stand-in for Unity's UI components (UnityEngine.UI): they keep the sprite and text the scripts set.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite { get; set; }
    }

    public class Text : Behaviour
    {
        public string text { get; set; }
    }

    // Which method a click calls is wired in the scene: the Player's `call` does it.
    public class Button : Behaviour
    {
        public Image image => GetComponent<Image>();
    }
}
