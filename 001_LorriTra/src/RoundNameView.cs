/*
 * Builds the label of a tournament round header from four inputs. Each property setter stores its
 * value and calls Scheduler.Schedule(this) instead of touching the Text, and PerformUpdate later
 * composes the string. Positions up to groupCount name a group: a group prefix followed by the
 * coloured group name. Later positions become a round ID that is localized, and the sibling
 * Outline, if present, gets its outline colour.
 */
using UnityEngine;
using UnityEngine.UI;
using LorriTra._Scheduler;

namespace LorriTra
{
	[RequireComponent(typeof(Text))]
	public class RoundNameView : MonoBehaviour, IUpdatable
	{
		[SerializeField]
		[Tooltip("0: round position (1-n), 1: Round count")]
		private string m_FormatRoundID = "ID_TOURNAMENT_ROUNDNAME_{1}_{0}";
		[SerializeField]
		private string m_FormatGroupID = "ID_TOURNAMENT_GROUP";
		[SerializeField]
		private Color m_GroupNameColor; 
		public Color m_GroupeNameColorOverride = Color.red;
		public bool m_ShouldUseColorOverrideOutline = false;
		public bool m_ShouldUseColorOverride = false;
		public Color m_GroupeNameColorOutlineOverride = Color.black;
		[SerializeField]
		private Color m_GroupNameColorOutline; 

		string m_GroupNameId = string.Empty;

		int m_RoundPosition;
		int m_RoundCount;
		int m_GroupCount;

		public string groupNameId { get { return m_GroupNameId; } set { m_GroupNameId = value; Scheduler.Schedule (this); } }
		public int roundPosition { get { return m_RoundPosition; } set { m_RoundPosition = value; Scheduler.Schedule (this); } }
		public int roundCount 	{ get { return m_RoundCount; } 		set { m_RoundCount = value; Scheduler.Schedule (this); } }
		public int groupCount 	{ get { return m_GroupCount; } 		set { m_GroupCount = value; Scheduler.Schedule (this); } }

		Text m_Text;
		public Text text { get { return m_Text ?? (m_Text = GetComponent<Text> ()); } }

		public void PerformUpdate ()
		{
			if (text == null)
				return;

			string label = string.Empty;

			// round name
			if(m_RoundPosition <= m_GroupCount)
				label = I18N.GetFormat(m_FormatGroupID) + " <color=#" + ColorUtility.ToHtmlStringRGBA (m_ShouldUseColorOverride ? m_GroupeNameColorOverride : m_GroupNameColor) + ">" + I18N.GetFormat(m_GroupNameId) + "</color>";
			else
			{
				// Positions are renumbered past the groups. With groupCount 2, roundPosition 3 and
				// roundCount 4, the default format gives ID_TOURNAMENT_ROUNDNAME_4_1.
				string idFormat = string.Format(m_FormatRoundID, m_RoundPosition - m_GroupCount, m_RoundCount);
				label = I18N.GetFormat(idFormat);

				if (m_ShouldUseColorOverride)
					label = "<color=#" + ColorUtility.ToHtmlStringRGBA (m_GroupeNameColorOverride) + ">" + label + "</color>";
			}

			// shadow
			if (text.GetComponent<Outline> () != null) {
				if (m_ShouldUseColorOverrideOutline) {
					text.GetComponent<Outline> ().effectColor = m_GroupeNameColorOutlineOverride;
				} else {
					text.GetComponent<Outline> ().effectColor = m_GroupNameColorOutline;
				}
			}

			text.text = label;
		}
	}
}
