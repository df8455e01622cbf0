/*
 * Builds a rating feedback email. Recipients, subject and both bodies come from the base share
 * button and are run through I18N. The subject gets the full app version and then "-R" plus the
 * rating, so rating 4 ends it with "-R4". Both bodies then go through PlayerHelpers.FormatBody.
 */
using System;
using System.ComponentModel;

namespace LorriTra
{
	public class RatingEmailButton : EmailShareButton
	{

		[Description("Subject:\r\n" +
					"0: Version\r\n" +
					"\r\n" +
					"Body: \r\n" +
					"0: Device\r\n" +
					"1: OS\r\n" +
					"2: Version\r\n" +
					"3: Rank\r\n" +
					"4: XPLevel\r\n" +
					"5: Tennis Level\r\n" +
					"6: Season number\r\n" +
					"7: Week number\r\n" +
					"8: SC\r\n" +
					"9: HC")]
		public int rating;

		protected override string[] GetTos()
		{
			string[] to = base.GetTos();

			// The copy keeps the raw addresses so any entry that I18N turns into null or empty
			// falls back to its original value.
			string[] result = new string[to.Length];
			Array.Copy(to, result, to.Length);

			for (int i = 0; i < result.Length; i++)
			{
				result[i] = I18N.GetFormat(result[i]);
				result[i] = string.IsNullOrEmpty(result[i])? to[i] : result[i];
			}

			return result;
		}
		
		protected override string GetSubject()
		{
			string format = base.GetSubject();

			string subject = I18N.Format(format, new object[]
			{
				AppProperties.version.fullVersion,
			});
			
			subject += "-R" + rating.ToString();
			
			return subject;
		}

		protected override string GetBody()
		{
			string format = base.GetBody();

			string body = I18N.GetFormat(format);
			string formatedBody = FormatBody(body);

			return formatedBody;
		}

		protected override string GetHtmlBody()
		{
			string format = base.GetHtmlBody();

			string body = I18N.GetFormat(format);
			string formatedBody = FormatBody(body);

			return formatedBody;
		}
		
		private string FormatBody(string format)
		{
			string body = PlayerHelpers.FormatBody(format);
			return body;
		}
	}

}
