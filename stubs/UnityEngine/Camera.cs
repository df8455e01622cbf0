// Stand-in for the Unity engine's UnityEngine.Camera: the view; Camera.main is the first active camera tagged MainCamera.
namespace UnityEngine
{
    public sealed class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                foreach (Object o in PlayerObjects.FindObjects(typeof(Camera), false))
                {
                    Camera c = (Camera)o;
                    if (c.enabled && c.tag == "MainCamera")
                    {
                        return c;
                    }
                }
                return null;
            }
        }

        public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);
    }
}
