/*
 * Configures one round's bracket header. It looks up the tournament's first in-game event layout
 * and lets the events manager choose between the plain and the event background image. It then
 * applies the layout's text and outline colour overrides to the round name and passes the round's
 * position and counts to it. If any of the three serialized references is unassigned, it only logs
 * an error.
 */
using UnityEngine;
using UnityEngine.UI;
using LorriTra;
using LorriTra.DataModel;

public class TournamentBracketHeader : MonoBehaviour
{
  [SerializeField] RoundNameView roundName;
  [SerializeField] Image backgroundImage;
  [SerializeField] Image backgroundImageEvent;

  public void SetDatas(string groupNameID, int index, int lengthGroup, int lengthRound, string idTournament)
  {
    if (backgroundImage != null && backgroundImageEvent != null && roundName != null)
    {
      InGameEventLayoutConfiguration tournamentConf = InGameEventsManager.Instance.GetFirstLayoutConfigurationForThisTournament(idTournament);
      // Without a layout configuration the asset name is empty, and that empty name is still
      // passed to ActivateImageForTournamentEvent.
      string tournamentBracketHeaderAsset = tournamentConf == null ? string.Empty : tournamentConf.tournamentBracketHeaderAsset;
      bool shouldActiveEvent = tournamentBracketHeaderAsset != string.Empty;
      InGameEventsManager.Instance.ActivateImageForTournamentEvent(backgroundImage, backgroundImageEvent, tournamentBracketHeaderAsset, true);
      if (tournamentConf != null)
      {
        // An empty colour string leaves that override flag as it was from earlier calls. Only a
        // missing configuration clears both flags.
        if (tournamentConf.specialTextColor != string.Empty)
        {
          roundName.m_ShouldUseColorOverride = true;
          roundName.m_GroupeNameColorOverride = Util.GetColorFromStringHexa(tournamentConf.specialTextColor);
        }
        if (tournamentConf.specialTextOutlineColor != string.Empty)
        {
          roundName.m_ShouldUseColorOverrideOutline = true;
          roundName.m_GroupeNameColorOutlineOverride = Util.GetColorFromStringHexa(tournamentConf.specialTextOutlineColor);
        }
      }
      else
      {
        roundName.m_ShouldUseColorOverride = false;
        roundName.m_ShouldUseColorOverrideOutline = false;
      }
      // Index is the round's position, while lengthRound and lengthGroup give the totals the round
      // name is built against.
      roundName.roundPosition = index;
      roundName.roundCount = lengthRound;
      roundName.groupCount = lengthGroup;
      roundName.groupNameId = groupNameID;
    }
    else
    {
      Debug.LogError("Need drag n drop " + gameObject.name);
    }
  }
}
