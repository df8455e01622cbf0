/*
 * Opens native compose screens for email, social posts, MMS and SMS by calling static methods on
 * an Android Java class. Each method that takes a Texture2D encodes it to JPEG, writes it to a
 * fixed file name and passes that path to Java; with no image the path is null. Because the file
 * name is fixed per method, each call overwrites the previous image.
 */
using System.IO;
using UnityEngine;

namespace LorriTra
{
    public static class ShareAPI
	{
		static readonly AndroidJavaClass NativeAPIClass = new AndroidJavaClass ("com.dorrobex.Share");

		public static void ComposeEmail(string[] to, string[] cc, string[] bcc, string subject, string body, string htmlBody, Texture2D image)
		{
            string imagePath = null;
            if (image)
			{
				imagePath = Path.Combine(Application.temporaryCachePath, "ComposeEmail_tmp_image.jpg");
				var bytes = image.EncodeToJPG();
				File.WriteAllBytes(imagePath, bytes);
			}
			// The explicit object array holds the seven arguments in the order the Java method
			// receives them, with the three recipient lists as string arrays.
			NativeAPIClass.CallStatic("ComposeEmail", new object[]{to, cc, bcc, subject, body, htmlBody, imagePath});
		}

		public static void ComposeFacebookShare(string message, Texture2D image)
		{
			string imagePath = null;
			if (image)
			{
				// Unlike the other methods, this image goes to persistentDataPath rather than
				// temporaryCachePath.
				imagePath = Path.Combine(Application.persistentDataPath, "ComposeFacebookShare_tmp_image.jpg");
				var bytes = image.EncodeToJPG();
				File.WriteAllBytes(imagePath, bytes);
			}

			NativeAPIClass.CallStatic("ComposeFacebookShare", message, imagePath);
		}
		
		public static void ComposeMMS(string recipientPhoneNumber, string subject, string message, Texture2D image)
		{
			string imagePath = null;
			if (image)
			{
				imagePath = Path.Combine(Application.temporaryCachePath, "ComposeMMS_tmp_image.jpg");
				var bytes = image.EncodeToJPG();
				File.WriteAllBytes(imagePath, bytes);
			}

			NativeAPIClass.CallStatic("ComposeMMS", recipientPhoneNumber, subject, message, imagePath);
		}
		
		/// <summary>
		/// Takes no image, so nothing is written to disk.
		/// </summary>
		public static void ComposeSMS(string recipientPhoneNumber, string message)
		{
			NativeAPIClass.CallStatic("ComposeSMS", recipientPhoneNumber, message);
		}
		
		public static void ComposeTwitterShare(string message, Texture2D image)
		{
			string imagePath = null;
			if (image)
			{
				imagePath = Path.Combine(Application.temporaryCachePath, "ComposeTwitterShare_tmp_image.jpg");
				var bytes = image.EncodeToJPG();
				File.WriteAllBytes(imagePath, bytes);
			}

			NativeAPIClass.CallStatic("ComposeTwitterShare", message, imagePath);
		}
	}
}
