// Stand-in for the Unity engine's UnityEngine.Texture2D: a 2D image held as pixels, read from and written to PNG files.
using System;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    /// <summary>Pixels are kept row by row from the bottom row up, as the engine does.</summary>
    public class Texture2D : Texture
    {
        static readonly byte[] s_PngSignature = { 137, 80, 78, 71, 13, 10, 26, 10 };
        static uint[] s_CrcTable;

        Color32[] m_Pixels;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            m_Pixels = new Color32[width * height];
        }

        /// <summary>No JPG encoder here: the encoded image is empty.</summary>
        public byte[] EncodeToJPG()
        {
            // Unity returns real JPG data here; this stub gives callers an empty array instead.
            return new byte[0];
        }

        /// <summary>The block of pixels from (x, y), bottom row first.</summary>
        public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
        {
            Color[] colors = new Color[blockWidth * blockHeight];
            for (int row = 0; row < blockHeight; row++)
            {
                for (int column = 0; column < blockWidth; column++)
                {
                    // Nothing checks bounds: a block past the right edge reads from the next row,
                    // where Unity reports an error.
                    colors[row * blockWidth + column] = m_Pixels[(y + row) * width + x + column];
                }
            }
            return colors;
        }

        /// <summary>Sets every pixel; colors holds width * height of them, bottom row first.</summary>
        public void SetPixels(Color[] colors)
        {
            if (colors.Length != m_Pixels.Length)
            {
                throw new ArgumentException("SetPixels needs " + m_Pixels.Length + " colors, got " + colors.Length);
            }
            for (int i = 0; i < colors.Length; i++)
            {
                m_Pixels[i] = colors[i];
            }
        }

        /// <summary>Nothing is drawn, so there is no graphics copy to upload the pixels to.</summary>
        public void Apply()
        {
        }

        /// <summary>An 8-bit RGBA PNG of the pixels.</summary>
        public byte[] EncodeToPNG()
        {
            MemoryStream raw = new MemoryStream();
            using (ZLibStream zlib = new ZLibStream(raw, CompressionLevel.Optimal, true))
            {
                byte[] line = new byte[1 + width * 4];
                for (int row = height - 1; row >= 0; row--)
                {
                    for (int column = 0; column < width; column++)
                    {
                        Color32 c = m_Pixels[row * width + column];
                        line[1 + column * 4] = c.r;
                        line[2 + column * 4] = c.g;
                        line[3 + column * 4] = c.b;
                        line[4 + column * 4] = c.a;
                    }
                    zlib.Write(line, 0, line.Length);
                }
            }
            MemoryStream png = new MemoryStream();
            png.Write(s_PngSignature, 0, s_PngSignature.Length);
            byte[] header = new byte[13];
            WriteBigEndian(header, 0, (uint)width);
            WriteBigEndian(header, 4, (uint)height);
            header[8] = 8;
            header[9] = 6;
            WriteChunk(png, "IHDR", header);
            WriteChunk(png, "IDAT", raw.ToArray());
            WriteChunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        /// <summary>
        /// Reads a PNG (8-bit RGB or RGBA, not interlaced) into the texture, which takes its size. False, leaving the
        /// texture as it was, for other data.
        /// </summary>
        public bool LoadImage(byte[] data)
        {
            if (data == null || data.Length < 8 || !new ReadOnlySpan<byte>(data, 0, 8).SequenceEqual(s_PngSignature))
            {
                // Unity also reads JPG and other PNG kinds, and for data it cannot read it swaps
                // in a small placeholder image; this stub leaves the texture unchanged.
                return false;
            }
            int pngWidth = 0, pngHeight = 0, channels = 0;
            MemoryStream compressed = new MemoryStream();
            for (int offset = 8; offset + 8 <= data.Length; )
            {
                int length = (int)ReadBigEndian(data, offset);
                string type = System.Text.Encoding.ASCII.GetString(data, offset + 4, 4);
                if (type == "IHDR")
                {
                    pngWidth = (int)ReadBigEndian(data, offset + 8);
                    pngHeight = (int)ReadBigEndian(data, offset + 12);
                    byte colorType = data[offset + 17];
                    channels = colorType == 6 ? 4 : colorType == 2 ? 3 : 0;
                    if (data[offset + 16] != 8 || channels == 0 || data[offset + 20] != 0)
                    {
                        return false;
                    }
                }
                else if (type == "IDAT")
                {
                    compressed.Write(data, offset + 8, length);
                }
                offset += 12 + length;
            }
            if (channels == 0)
            {
                return false;
            }

            compressed.Position = 0;
            MemoryStream inflated = new MemoryStream();
            using (ZLibStream zlib = new ZLibStream(compressed, CompressionMode.Decompress))
            {
                zlib.CopyTo(inflated);
            }
            byte[] bytes = inflated.ToArray();
            int stride = pngWidth * channels;
            byte[] previous = new byte[stride];
            byte[] current = new byte[stride];
            Color32[] pixels = new Color32[pngWidth * pngHeight];
            for (int row = 0; row < pngHeight; row++)
            {
                int start = row * (stride + 1);
                byte filter = bytes[start];
                for (int i = 0; i < stride; i++)
                {
                    int left = i >= channels ? current[i - channels] : 0;
                    int up = previous[i];
                    int upLeft = i >= channels ? previous[i - channels] : 0;
                    int predictor = filter == 1 ? left : filter == 2 ? up : filter == 3 ? (left + up) / 2 : filter == 4 ? Paeth(left, up, upLeft) : 0;
                    current[i] = (byte)(bytes[start + 1 + i] + predictor);
                }
                int target = (pngHeight - 1 - row) * pngWidth;
                for (int column = 0; column < pngWidth; column++)
                {
                    int i = column * channels;
                    pixels[target + column] = new Color32(current[i], current[i + 1], current[i + 2], channels == 4 ? current[i + 3] : (byte)255);
                }
                byte[] swap = previous;
                previous = current;
                current = swap;
            }

            width = pngWidth;
            height = pngHeight;
            m_Pixels = pixels;
            return true;
        }

        static int Paeth(int left, int up, int upLeft)
        {
            int p = left + up - upLeft;
            int pa = Math.Abs(p - left), pb = Math.Abs(p - up), pc = Math.Abs(p - upLeft);
            return pa <= pb && pa <= pc ? left : pb <= pc ? up : upLeft;
        }

        static void WriteChunk(Stream stream, string type, byte[] content)
        {
            byte[] chunk = new byte[12 + content.Length];
            WriteBigEndian(chunk, 0, (uint)content.Length);
            System.Text.Encoding.ASCII.GetBytes(type, 0, 4, chunk, 4);
            Buffer.BlockCopy(content, 0, chunk, 8, content.Length);
            WriteBigEndian(chunk, 8 + content.Length, Crc(chunk, 4, 4 + content.Length));
            stream.Write(chunk, 0, chunk.Length);
        }

        static uint Crc(byte[] bytes, int offset, int count)
        {
            if (s_CrcTable == null)
            {
                s_CrcTable = new uint[256];
                for (uint n = 0; n < 256; n++)
                {
                    uint c = n;
                    for (int k = 0; k < 8; k++)
                    {
                        c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                    }
                    s_CrcTable[n] = c;
                }
            }
            uint crc = 0xFFFFFFFFu;
            for (int i = offset; i < offset + count; i++)
            {
                crc = s_CrcTable[(crc ^ bytes[i]) & 0xFF] ^ (crc >> 8);
            }
            return crc ^ 0xFFFFFFFFu;
        }

        static void WriteBigEndian(byte[] bytes, int offset, uint value)
        {
            bytes[offset] = (byte)(value >> 24);
            bytes[offset + 1] = (byte)(value >> 16);
            bytes[offset + 2] = (byte)(value >> 8);
            bytes[offset + 3] = (byte)value;
        }

        static uint ReadBigEndian(byte[] bytes, int offset)
        {
            return (uint)(bytes[offset] << 24 | bytes[offset + 1] << 16 | bytes[offset + 2] << 8 | bytes[offset + 3]);
        }
    }
}
