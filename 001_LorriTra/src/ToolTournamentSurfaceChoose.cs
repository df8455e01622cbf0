/*
 * One selectable surface entry in the tournament simulation tool. The flow view fills it through
 * Initiate with a surface id, logo and label. A click passes that id back to the flow's
 * ChooseSurface, and SetThisAsChosen toggles the chosen marker. Initiate has to come before any
 * click, because m_ThisFlow starts null.
 */
using UnityEngine;
using UnityEngine.UI;
using LorriTra;

namespace LorriTra
{
  public class ToolTournamentSurfaceChoose : MonoBehaviour
  {

    [SerializeField] Image thisLogo = null;
    [SerializeField] Text thisText = null;
    [SerializeField] Image chosenImage = null;

    private TournamentSimulationTooAppFlowView m_ThisFlow = null;
    private string m_IDSurfaceDefinition = string.Empty;

    public string GetSurface()
    {
      return m_IDSurfaceDefinition;
    }

    public void Initiate(TournamentSimulationTooAppFlowView flow, string IDSurfaceDefinition, Sprite sprite, string text)
    {
      m_ThisFlow = flow;
      m_IDSurfaceDefinition = IDSurfaceDefinition;
      thisLogo.sprite = sprite;
      thisText.text = text;
    }

    /// <summary>
    /// Screen Scope.
    /// </summary>
    public void OnClickThisItem()
    {
      m_ThisFlow.ChooseSurface(m_IDSurfaceDefinition);
    }
    public void SetThisAsChosen(bool isChosen)
    {
      chosenImage.enabled = isChosen;
    }
  }
}
