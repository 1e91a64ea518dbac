// Stand-in for Unity's UI package and the scene-management namespace: only what the game's scripts
// read and set. Nothing is drawn; the driver reads the texts and states back.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        public Sprite overrideSprite;
    }

    // Pressing a button is calling the public method that the scene wires to it.
    public class Button : Behaviour
    {
        public bool interactable = true;
        public Image image;
    }

    public class InputField : Behaviour
    {
        public string text = "";
    }
}

namespace UnityEngine.SceneManagement
{
    // The level pages import this namespace and use none of its members.
    public static class SceneManager
    {
    }
}
