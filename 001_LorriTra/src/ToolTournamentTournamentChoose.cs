/*
 * One selectable tournament entry in the tournament simulation tool. Unlike the category and
 * surface entries, it keeps the whole TournamentDefinition rather than an id. A click passes that
 * object to the flow's ChooseTournament, and SetThisAsChosen toggles the chosen marker. Initiate
 * must precede any click, since m_ThisFlow starts null.
 */
using UnityEngine;
using UnityEngine.UI;
using LorriTra;
using LorriTra.DataModel;

namespace LorriTra
{
  public class ToolTournamentTournamentChoose : MonoBehaviour
  {
    [SerializeField] Image thisLogo = null;
    [SerializeField] Text thisText = null;
    [SerializeField] Image chosenImage = null;

    private TournamentSimulationTooAppFlowView m_ThisFlow = null;
    private TournamentDefinition m_TournamentDefinition = null;

    public TournamentDefinition GetTournament()
    {
      return m_TournamentDefinition;
    }

    public void Initiate(TournamentSimulationTooAppFlowView flow, TournamentDefinition tournamentDefinition, Sprite sprite, string text)
    {
      m_ThisFlow = flow;
      m_TournamentDefinition = tournamentDefinition;
      thisLogo.sprite = sprite;
      thisText.text = text;
    }

    /// <summary>
    /// Screen Scope.
    /// </summary>
    public void OnClickThisItem()
    {
      m_ThisFlow.ChooseTournament(m_TournamentDefinition);
    }
    public void SetThisAsChosen(bool isChosen)
    {
      chosenImage.enabled = isChosen;
    }
  }
}
