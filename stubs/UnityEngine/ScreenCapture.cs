// Stand-in for the Unity engine's UnityEngine.ScreenCapture: screenshots of the game's screen, written as PNG files.
using System.IO;

namespace UnityEngine
{
    public static class ScreenCapture
    {
        /// <summary>
        /// Writes the screen as a PNG at once (a relative name goes under the persistent data folder). Nothing is
        /// drawn, so the screen is black.
        /// </summary>
        public static void CaptureScreenshot(string filename)
        {
            Texture2D screen = new Texture2D(Screen.width, Screen.height);
            Color[] black = new Color[Screen.width * Screen.height];
            for (int i = 0; i < black.Length; i++)
            {
                black[i] = Color.black;
            }
            screen.SetPixels(black);
            File.WriteAllBytes(Path.Combine(Application.persistentDataPath, filename), screen.EncodeToPNG());
        }
    }
}
