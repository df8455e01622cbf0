// Stand-in for the Unity engine's UnityEngine.ColorUtility: colour to HTML hex text.
namespace UnityEngine
{
    public class ColorUtility
    {
        public static string ToHtmlStringRGBA(Color color)
        {
            Color32 c = color;
            return c.r.ToString("X2") + c.g.ToString("X2") + c.b.ToString("X2") + c.a.ToString("X2");
        }
    }
}
