// Stand-in for the Unity engine's UnityEngine.GUI and GUIContent: the immediate-mode GUI, which is never drawn nor clicked here.
namespace UnityEngine
{
    public class GUI
    {
        public static bool Button(Rect position, GUIContent content)
        {
            return false;
        }
    }

    public class GUIContent
    {
        public GUIContent(string text)
        {
            this.text = text;
        }

        public string text { get; set; }
    }
}
