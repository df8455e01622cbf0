using System.IO;
using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// Takes screenshots into the persistent data folder and crops them for sharing.
	/// </summary>
	public static class ScreenshotHelpers
	{
		/// <summary>
		/// Starts a capture of the screen and returns the path where the file will be written; the
		/// file appears once the frame is rendered.
		/// </summary>
		public static string TakeScreenShoot(string fileName)
		{
			string path = Path.Combine(Application.persistentDataPath, fileName);
			if (File.Exists(path))
			{
				File.Delete(path);
			}
			ScreenCapture.CaptureScreenshot(path);
			return path;
		}

		/// <summary>
		/// Crops a capture to the interview cover: a centered area of the given pixel size just
		/// below the screen header. The result is written as JPG for a Facebook upload and as PNG
		/// otherwise; returns its path.
		/// </summary>
		public static string ResizeScreenshotForInterview(string screenShotPath, string finalFileName, Vector2 finalSize, float headerHeight, bool forFacebook)
		{
			Texture2D capture = new Texture2D(2, 2);
			capture.LoadImage(File.ReadAllBytes(screenShotPath));

			int width = Mathf.Clamp(Mathf.RoundToInt(finalSize.x), 1, capture.width);
			int height = Mathf.Clamp(Mathf.RoundToInt(finalSize.y), 1, capture.height);
			int x = (capture.width - width) / 2;
			// Texture rows start at the bottom, so the area below the header starts that far from
			// the top.
			int y = Mathf.Max(0, capture.height - Mathf.RoundToInt(headerHeight) - height);

			Texture2D cover = new Texture2D(width, height);
			cover.SetPixels(capture.GetPixels(x, y, width, height));
			cover.Apply();

			string path = Path.Combine(Application.persistentDataPath, finalFileName);
			File.WriteAllBytes(path, forFacebook ? cover.EncodeToJPG() : cover.EncodeToPNG());
			return path;
		}
	}
}
