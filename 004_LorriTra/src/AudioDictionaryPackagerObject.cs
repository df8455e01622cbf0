/*
 * Keeps three settings edited in the inspector on a ScriptableObject asset and exposes each one
 * read-only: an uppercase flag, an ID pattern string that defaults to ".*", and a format string
 * that defaults to "{0}".
 */
using UnityEngine;

namespace LorriTra {
	[CreateAssetMenu(fileName = "AudioDictionaryPackager", menuName =  "Dorrobex/Audio Dictionary Packager", order = 10000)]
	public class AudioDictionaryPackagerObject: ScriptableObject
	{
		[SerializeField]
		private bool	m_Uppercase = false;

		[SerializeField]
		private string	m_IDRegexp = ".*";

		[SerializeField]
		private string	m_IDFormat = "{0}";

		public string	idRegexp
		{
			get
			{
				return (m_IDRegexp);
			}
		}

		public string	idFormat
		{
			get
			{
				return (m_IDFormat);
			}
		}

		public bool		uppercase
		{
			get
			{
				return (this.m_Uppercase);
			}
		}

	}
}
