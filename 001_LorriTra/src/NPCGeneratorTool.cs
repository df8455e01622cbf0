/*
 * Debug screen that fills each PortraitCreation under a container with a freshly generated NPC. It
 * then replaces that NPC's body parts and displayed name with new draws for a chosen country code.
 * Each portrait's text shows the name, age, country, translated potential rank template and a
 * coloured marker for that template.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using LorriTra.DataModel;

namespace LorriTra
{
	/// <summary>
	/// Debug tool showing a batch of randomly generated NPCs.
	/// </summary>
	public class NPCGeneratorTool : MonoBehaviour
	{
		[SerializeField]
		private GameObject m_Flow;

		[SerializeField]
		private GameObject m_PortraitContener;

		[SerializeField]
		private Text[] m_TextInfoPlayer;

		private string m_countryCode = "JPN";

		public void ShowFlow()
		{
			m_Flow.SetActive(true);
		}

		public void QuitFlow()
		{
			m_Flow.SetActive(false);
		}

		/// <summary>
		/// Sets the country used for the generation, only three letter codes are accepted.
		/// </summary>
		/// <param name="countryCode">Country code.</param>
		public void SetCountryCode(string countryCode)
		{
			if (countryCode.Length == 3)
			{
				m_countryCode = countryCode;
			}
		}

		/// <summary>
		/// Generates one NPC for each portrait of the container.
		/// </summary>
		public void Generate()
		{
			PortraitCreation[] portraits = m_PortraitContener.GetComponentsInChildren<PortraitCreation>();
			int index = 0;
			foreach (PortraitCreation portrait in portraits)
			{
				// The id is a random float between 0 and 1000 turned into text, so ids can repeat
				// across generated NPCs.
				PlayerProfile profile = NPCGenerator.GenerateNewPlayer(Random.Range(0f, 1000f).ToString());
				NPCConfigurationObject npcConfiguration = GameConfiguration.npcConfiguration;
				// The generated profile's own country is ignored for looks and name: new draws use
				// m_countryCode, and the name is only displayed, never written into the profile.
				int ethnicGroup = npcConfiguration.profileEthnicGroupsPerCountryObject.GetRandomEthnicGroup(m_countryCode);
				List<PlayerBodyPart> bodyParts = GameConfiguration.playerPortraitObject.GetRandomBodyParts(ethnicGroup);
				string firstName = npcConfiguration.profileNameObject.GetRandomFirstName(m_countryCode, ethnicGroup);
				string lastName = npcConfiguration.profileNameObject.GetRandomLastName(m_countryCode, ethnicGroup);
				string fullName = firstName + " " + lastName;

				// Clearing first drops the body parts GenerateNewPlayer added, so only the
				// country-based set is shown.
				profile.personal.bodyPartsIds.Clear();
				foreach (PlayerBodyPart bodyPart in bodyParts)
				{
					profile.personal.bodyPartsIds.Add(bodyPart.playerPortraitId);
				}

				portrait.LoadSavedSprites(profile.personal.bodyPartsIds, false, false);

				// Texts are matched to portraits by position, so m_TextInfoPlayer needs at least
				// as many entries as there are portraits.
				m_TextInfoPlayer[index].text = string.Format("{0}\n{1} years old\n", fullName, profile.personal.age);
				m_TextInfoPlayer[index].text += string.Format("{0}\nPotentiel Rank Template : {1}\n", m_countryCode, I18N.GetFormat(profile.potentialRankTemplate, false));

				// Each known template gets its own marker colour; any other value, including null,
				// falls to the black default.
				switch (profile.potentialRankTemplate)
				{
					case "ID_NUMBER_1":
						m_TextInfoPlayer[index].text += "<color=#0000FFFF> ▮TOP </color>";
						break;
					case "ID_TOP_3":
						m_TextInfoPlayer[index].text += "<color=#00FF00FF> ▮TOP </color>";
						break;
					case "ID_TOP_50":
						m_TextInfoPlayer[index].text += "<color=#FF9900FF> ▮TOP </color>";
						break;
					case "ID_TOP_100":
						m_TextInfoPlayer[index].text += "<color=#FF3300FF> ▮TOP </color>";
						break;
					case "ID_TOP_500":
						m_TextInfoPlayer[index].text += "<color=#FF0000FF> ▮TOP </color>";
						break;
					case "ID_TOP_1000":
						m_TextInfoPlayer[index].text += "<color=#660000FF> ▮TOP </color>";
						break;
					default:
						m_TextInfoPlayer[index].text += "<color=#000000FF> ▮TOP </color>";
						break;
				}

				index++;
			}
		}
	}
}
