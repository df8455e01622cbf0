namespace LorriTra
{
	/// <summary>
	/// Email button with customizations support
	/// </summary>
	public class CustomSupportEmailButton : EmailShareButton
	{
		/// <summary>
		/// Gets to's
		/// </summary>
		/// <returns>The tos.</returns>
		override protected string[] GetTos()
		{
			//load the I18N key from the support form
			string[] keysTo = base.GetTos();

			//format the strings into new string array
			string[] to = new string[keysTo.Length];
			// The copy keeps the original keys in keysTo, so they remain available as a fallback.
			System.Array.Copy(keysTo, to, keysTo.Length);

			for (int i = 0; i < to.Length; i++)
			{
				to[i] = I18N.GetFormat(to[i]);
				// When a key has no translation, the raw key is used as the address instead of an
				// empty string.
				to[i] = string.IsNullOrEmpty(to[i])?keysTo[i]: to[i];
			}

			return to;
		}

		/// <summary>
		/// Gets the subject.
		/// </summary>
		/// <returns>The subject.</returns>
		override protected string GetSubject()
		{
			//load the I18N key from the support form
			string subjectKey = base.GetSubject();
			//format with game version
			string subject = I18N.Format(subjectKey, AppProperties.version.fullVersion);

			return subject;
		}
		/// <summary>
		/// Gets the body.
		/// </summary>
		/// <returns>The body.</returns>
		override protected string GetBody()
		{
			//load the I18N key from the support form
			string formBodyKey = base.GetBody();
			//format then add infos for support
			string bodyFormat = I18N.GetFormat(formBodyKey);
			// The HTML body goes through the same support-info formatting as the plain body.
			string formattedBody = FormatBody(bodyFormat);

			return formattedBody;
		}

		/// <summary>
		/// Gets the html body.
		/// </summary>
		/// <returns>The html body.</returns>
		override protected string GetHtmlBody()
		{
			//load the I18N key from the support form
			string htmlFormBodyKey = base.GetHtmlBody();
			//format then add infos for support
			string bodyFormat = I18N.GetFormat(htmlFormBodyKey);
			string formattedBody = FormatBody(bodyFormat);

			return formattedBody;
		}

		/// <summary>
		/// Formats the body and adds usefull infos
		/// </summary>
		/// <returns>The body.</returns>
		/// <param name="format">The body from the form.</param>
		private string FormatBody(string format)
		{
			// The player-specific support details are added by PlayerHelpers.
			string formattedBody = PlayerHelpers.FormatBody(format);

			return formattedBody;
		}
	}
}
