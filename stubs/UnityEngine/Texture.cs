// Stand-in for the Unity engine's UnityEngine.Texture: an image's size.
namespace UnityEngine
{
    public class Texture : Object
    {
        public virtual int width { get; set; }

        public virtual int height { get; set; }
    }
}
