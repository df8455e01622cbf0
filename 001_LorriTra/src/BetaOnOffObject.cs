using UnityEngine;
using LorriTra;
using LorriTra.DataModel;

/// <summary>
/// Holder for beta on off configuration
/// </summary>
public class BetaOnOffObject : ScriptableObject
{
	[CSVImporter("BetaOnOff")]
	[SerializeField]
	private BetaOnOff[] m_Definitions = new BetaOnOff[0];
	public BetaOnOff[] definitions { get { return m_Definitions; } }

	/// <summary>
	/// Possible platforms when choosing in the CSV
	/// </summary>
	public enum platform
	{
		ANDROID,
		IOS
	}

	/// <summary>
	/// Gets the platform beta on off configuration
	/// </summary>
	/// <param name="platform">Platform.</param>
	public int GetPlatformBetaOnOff(platform platform)
	{
		// The first row whose os matches the enum name exactly, e.g. "ANDROID", wins.
		for (int i = 0; i < m_Definitions.Length; ++i)
		{
			if (m_Definitions[i].os == platform.ToString())
			{
				return m_Definitions[i].betaOnOff;
			}
		}
		// No matching platform row gives 0.
		return 0;
	}
}
