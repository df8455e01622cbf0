using LorriTra._I18N;
using UnityEngine;

namespace LorriTra
{
	public class I18N
	{
		public static II18N instance { get; private set; }
		public static bool isAvailable { get { return instance != null; } }
		
		/// <summary>
		/// Logs and returns null when no service is registered; setters just do nothing then.
		/// </summary>
		public static string Format (string key, params object[] values) {
			if(instance != null) {
				return instance.Format (key, values);
			}

			Debug.LogWarning ("Access to unavailable service: I18N");
			return default(string);
		}

		/// <summary>
		/// Format without the fix that reshapes Arabic text, for text that leaves the game's own
		/// views (push notifications, shared text, file names).
		/// </summary>
		public static string FormatWithoutFix (string key, params object[] values) {
			if(instance != null) {
				return instance.FormatWithoutFix (key, values);
			}

			Debug.LogWarning ("Access to unavailable service: I18N");
			return default(string);
		}

		public static string GetFormat (string key) {
			if(instance != null) {
				return instance.GetFormat (key);
			}

			Debug.LogWarning ("Access to unavailable service: I18N");
			return default(string);
		}

		/// <summary>
		/// With fix false the text comes as the dictionary holds it, without the Arabic reshaping,
		/// for text that is joined or formatted before it is shown.
		/// </summary>
		public static string GetFormat (string key, bool fix) {
			string text = GetFormat (key);
			return fix && text != null && IsArabic () ? ArabicSupport.ArabicFixer.Fix (text) : text;
		}

		public static void SetCurrentLanguage (string language) {
			if(instance != null) {
				instance.SetCurrentLanguage (language);
			}
		}

		/// <summary>
		/// Dropped without warning if no service is registered yet, so load calls made before
		/// registration are lost.
		/// </summary>
		public static void LoadDictionary (string language, I18NDictionary dictionary) {
			if(instance != null) {
				instance.LoadDictionary (language, dictionary);
			}
		}

		public static void UnloadDictionary (string language, I18NDictionary dictionary) {
			if(instance != null) {
				instance.UnloadDictionary(language, dictionary);
			}
		}

		public static void LoadDictionariesFromBundle (AssetBundle m_Bundle) {
			if(instance != null) {
				instance.LoadDictionariesFromBundle (m_Bundle);
			}
		}

		/// <summary>
		/// The dictionaries are taken from the bundle only when loadFromBundle is set.
		/// </summary>
		public static void LoadBundle (AssetBundle bundle, bool loadFromBundle) {
			if(instance != null) {
				instance.LoadBundle (bundle, loadFromBundle);
			}
		}

		public static bool IsArabic () {
			if(instance != null) {
				return instance.IsArabic ();
			}

			Debug.LogWarning ("Access to unavailable service: I18N");
			return false;
		}

		public static string GetCurrentLanguage () {
			if(instance != null) {
				return instance.GetCurrentLanguage ();
			}

			Debug.LogWarning ("Access to unavailable service: I18N");
			return default(string);
		}

		internal static void Register (II18N value) {
			instance = value;
		}

		/// <summary>
		/// Clears the slot whatever value is passed, even if a newer instance registered.
		/// </summary>
		internal static void Unregister (II18N value) {
			instance = null;
		}

	}
}
