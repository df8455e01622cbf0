// Stand-in for the Unity engine's UnityEngine.Input and Touch: no keyboard, mouse or touch input reaches the player.
namespace UnityEngine
{
    public class Input
    {
        public static bool multiTouchEnabled { get; set; } = true;

        public static int touchCount
        {
            get { return 0; }
        }

        public static Vector3 mousePosition
        {
            get { return Vector3.zero; }
        }

        public static Touch GetTouch(int index)
        {
            throw new System.ArgumentException("Index out of bounds.");
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return false;
        }

        public static bool GetMouseButton(int button)
        {
            return false;
        }
    }

    public struct Touch
    {
        public TouchPhase phase { get; set; }
    }
}
