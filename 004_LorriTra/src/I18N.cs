/*
 * Static facade that forwards every localization call to one II18N service registered from inside
 * the assembly. With no service registered, the query methods log a warning and return null or
 * false. SetLanguage, SetCurrentLanguage and the dictionary and bundle loaders return silently, so
 * anything they set before registration is dropped rather than kept for later. Register replaces
 * any previous service and Unregister clears it.
 */
using LorriTra._I18N;
using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
	public class I18N
	{
		/// <summary>
		/// Null whenever no service is registered; only Register and Unregister change it.
		/// </summary>
		public static II18N instance { get; private set; }
		public static bool isAvailable { get { return instance != null; } }
		
		/// <summary>
		/// The values are handed on as one params array, so Format(key) sends an empty array; with
		/// no service the result is null, not the key.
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

		/// <summary>
		/// Takes no values, unlike Format; with no service it returns null.
		/// </summary>
		public static string GetFormat (string key) {
			if(instance != null) {
				return instance.GetFormat (key);
			}

			Debug.LogWarning ("Access to unavailable service: I18N");
			return default(string);
		}

		/// <summary>
		/// GetFormat, with the Arabic text fix only when fix is set.
		/// </summary>
		public static string GetFormat (string key, bool fix) {
			if(instance != null) {
				return instance.GetFormat (key, fix);
			}

			Debug.LogWarning ("Access to unavailable service: I18N");
			return default(string);
		}

		public static TranslateSystemObject GetCurrentLanguageObject () {
			if(instance != null) {
				return instance.GetCurrentLanguageObject ();
			}

			Debug.LogWarning ("Access to unavailable service: I18N");
			return null;
		}

		public static string GetIDDeviceLanguage () {
			if(instance != null) {
				return instance.GetIDDeviceLanguage ();
			}

			Debug.LogWarning ("Access to unavailable service: I18N");
			return default(string);
		}

		/// <summary>
		/// isDeviceLanguage: the player picked the device's language, so the game keeps following
		/// the device.
		/// </summary>
		public static void SetLanguage (TranslateSystemObject language, AssetBundle bundle, bool loadFromBundle, bool isDeviceLanguage) {
			// Without a service nothing is applied and no warning is logged, unlike the query
			// methods.
			if(instance != null) {
				instance.SetLanguage (language, bundle, loadFromBundle, isDeviceLanguage);
			}
		}

		public static Font GetCurrentLanguageFont () {
			if(instance != null) {
				return instance.GetCurrentLanguageFont ();
			}

			Debug.LogWarning ("Access to unavailable service: I18N");
			return null;
		}

		/// <summary>
		/// Returns false, as if there were no override, when no service is registered.
		/// </summary>
		public static bool GetCurrentLanguageFontStyleOverride () {
			if(instance != null) {
				return instance.GetCurrentLanguageFontStyleOverride ();
			}

			Debug.LogWarning ("Access to unavailable service: I18N");
			return false;
		}

		public static void SetCurrentLanguage (string language) {
			if(instance != null) {
				instance.SetCurrentLanguage (language);
			}
		}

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

		/// <summary>
		/// Overwrites any registered service without checking for one.
		/// </summary>
		internal static void Register (II18N value) {
			instance = value;
		}

		/// <summary>
		/// Ignores its argument and always clears the slot, so unregistering a service that is no
		/// longer current still removes the one that is.
		/// </summary>
		internal static void Unregister (II18N value) {
			instance = null;
		}

	}
}
