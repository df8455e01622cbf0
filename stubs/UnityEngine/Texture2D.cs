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

        /// <summary>Takes the size from a PNG's header; other data is not an image here and gives false.</summary>
        public bool LoadImage(byte[] data)
        {
            byte[] signature = { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A };
            if (data == null || data.Length < 24)
            {
                return false;
            }
            for (int i = 0; i < signature.Length; i++)
            {
                if (data[i] != signature[i])
                {
                    return false;
                }
            }
            width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
            height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
            return true;
        }

        /// <summary>No pixels are kept: the block comes back blank.</summary>
        public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
        {
            return new Color[blockWidth * blockHeight];
        }

        public void SetPixels(Color[] colors)
        {
        }

        public void Apply()
        {
        }

        /// <summary>No pixels are kept: the encoded image is empty.</summary>
        public byte[] EncodeToJPG()
        {
            return new byte[0];
        }

        /// <summary>No pixels are kept: the encoded image is empty.</summary>
        public byte[] EncodeToPNG()
        {
            return new byte[0];
        }
    }
}
