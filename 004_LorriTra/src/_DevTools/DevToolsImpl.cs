/*
 * Resolves a settings type by assembly-qualified name once, in the static constructor, and caches
 * the getter of its settings property. GetSetting reads that property from m_SettingsObject and
 * returns the first instance field, public or not, whose type is assignable to TSetting. It
 * returns the default when there is no settings object or no matching field.
 */
using System;
using System.Reflection;
using UnityEngine;

namespace LorriTra._DevTools
{
	public class DevToolsImpl : IDevTools
	{
		public readonly static Type DevToolsSettingsType;
		public readonly static MethodInfo DevToolsSettingsGetter;

		public const string DevToolsSettingsQualifiedName = "LorriTra.DevToolsSettingsObject,Assembly-CSharp";
		
		static DevToolsImpl() {
			DevToolsSettingsType = Type.GetType(DevToolsSettingsQualifiedName);

			if(DevToolsSettingsType != null) {
				PropertyInfo propertyGetterInfo = DevToolsSettingsType.GetProperty("settings", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);

				if(propertyGetterInfo != null) {
					DevToolsSettingsGetter = propertyGetterInfo.GetGetMethod();
				}
			}
		}

		UnityEngine.Object m_SettingsObject;
		object settings {
			get {
				if (m_SettingsObject != null) {
					return DevToolsSettingsGetter.Invoke (m_SettingsObject, new object[]{ });
				}

				return m_SettingsObject;
			}
		}

		public TSetting GetSetting<TSetting>() {
			if (settings == null) {
				return default(TSetting);
			}

			Type settingsType = settings.GetType();
			FieldInfo[] fields = settingsType.GetFields (BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);

			for (int i = 0; i < fields.Length; i++) {
				// When several fields fit, whichever GetFields lists first wins; an interface or
				// base type passed as TSetting matches any field that implements or derives from
				// it.
				if (typeof(TSetting).IsAssignableFrom(fields[i].FieldType)) {
					return (TSetting)fields[i].GetValue(settings);
				}
			}

			return default(TSetting);
		}
	}
}
