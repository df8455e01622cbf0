/*
 * On Start, gives the sibling Text the current language's font from I18N, falling back to the
 * built-in Arial font. For Arabic it remaps horizontal alignment according to the inspector
 * choice. The font and style flag are cached in statics shared by every instance, so I18N is
 * queried only until a font is found. RefreshCurrentFont re-reads the font, but the change reaches
 * only components that start afterwards.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
	public class TextFontOverride : MonoBehaviour 
	{
		public enum OverrideTextAlignment
		{
			None,
			Center,
			Right,
			Left,
		}

		private static Font m_DefaultFont = null;
		private static Font m_CurrentFont;
		private static bool  m_CurrentFontStyleOverride; 

		[SerializeField]
		OverrideTextAlignment m_OverrideTextAlignment = OverrideTextAlignment.None;

		void Start() 
		{
			Text text = gameObject.GetComponent<Text>();

			if( text == null )
			{
				Debug.LogError( "TextFontOverride> Missing Text Component on " + gameObject.name );
				return;
			}

			// While no font is found, the cache stays null and each later Start asks I18N again.
			if( m_CurrentFont == null )
			{
				// WARN : cache
				m_CurrentFont = I18N.GetCurrentLanguageFont();
				m_CurrentFontStyleOverride = I18N.GetCurrentLanguageFontStyleOverride();
			}

			if( m_CurrentFont == null )
			{
				// assume arial default for now
				if( m_DefaultFont == null )
				{
					m_DefaultFont = Resources.GetBuiltinResource( typeof(Font), "Arial.ttf" ) as Font;
				}

				text.font = m_DefaultFont;

				Debug.LogError( "TextFontOverride> Unable to find font from I18N; loaded default font" );
			}
			else
			{
				text.font = m_CurrentFont;
				// When the language's style flag is set, any bold or italic style on the Text is
				// reset to Normal.
				if (m_CurrentFontStyleOverride)
					text.fontStyle = FontStyle.Normal;
			}

			if (I18N.IsArabic() && m_OverrideTextAlignment != OverrideTextAlignment.None)
			{
				text.alignment = FindAlignmentOverride(text.alignment, m_OverrideTextAlignment);
			}
		}

		#region Translation Awareness

		TextAnchor FindAlignmentOverride(TextAnchor currentAlignment, OverrideTextAlignment overrideAlignment)
		{

			// Center keeps the vertical row and centres the text. Left and Right keep the row and
			// pin that side, so UpperCenter with Right becomes UpperRight.
			if (overrideAlignment == OverrideTextAlignment.None) return currentAlignment;
			if (overrideAlignment == OverrideTextAlignment.Center)
			{
				switch (currentAlignment)
				{
					case TextAnchor.MiddleLeft: 
					case TextAnchor.MiddleCenter: 
					case TextAnchor.MiddleRight: 
						return TextAnchor.MiddleCenter;

					case TextAnchor.LowerLeft:	 
					case TextAnchor.LowerCenter:	
					case TextAnchor.LowerRight:	
						return TextAnchor.LowerCenter;

					case TextAnchor.UpperLeft:	
					case TextAnchor.UpperCenter:	
					case TextAnchor.UpperRight:	
						return TextAnchor.UpperCenter;
				}
			}

			switch (currentAlignment)
			{
				case TextAnchor.MiddleLeft: 
				case TextAnchor.MiddleCenter: 
				case TextAnchor.MiddleRight: 
					return overrideAlignment == OverrideTextAlignment.Right ? TextAnchor.MiddleRight : TextAnchor.MiddleLeft;

				case TextAnchor.LowerLeft:	 
				case TextAnchor.LowerCenter:	
				case TextAnchor.LowerRight:
					return overrideAlignment == OverrideTextAlignment.Right ? TextAnchor.LowerRight : TextAnchor.LowerLeft;

				case TextAnchor.UpperLeft:	
				case TextAnchor.UpperCenter:	
				case TextAnchor.UpperRight:
					return overrideAlignment == OverrideTextAlignment.Right ? TextAnchor.UpperRight : TextAnchor.UpperLeft;
			}

			return currentAlignment;
		}

		public static void RefreshCurrentFont()
		{
			// Only the font is refreshed; the style flag keeps its first cached value.
			m_CurrentFont = I18N.GetCurrentLanguageFont();
		}
		#endregion		
	}
}
