// Stand-in for the Unity engine's UnityEngine.Texture2D: a 2D image; nothing is drawn, so it holds no pixels.
namespace UnityEngine
{
    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        /// <summary>No pixels are kept: the encoded image is empty.</summary>
        public byte[] EncodeToJPG()
        {
            return new byte[0];
        }
    }
}
