/*
 * One selectable category entry in the tournament simulation tool. The flow view fills it through
 * Initiate with a category id, logo and label. A click hands that id back to the flow's
 * ChooseCategory, and SetThisAsChosen shows or hides the chosen marker. Initiate has to run before
 * any click, since m_ThisFlow starts null.
 */
using UnityEngine;
using UnityEngine.UI;
using LorriTra;

namespace LorriTra
{
  public class ToolTournamentCategoryChoose : MonoBehaviour
  {

    [SerializeField] Image thisLogo = null;
    [SerializeField] Image chosenImage = null;
    [SerializeField] Text thisText = null;

    private TournamentSimulationTooAppFlowView m_ThisFlow = null;
    private string m_IDCategoryDefinition = string.Empty;

    public string GetCategory()
    {
      return m_IDCategoryDefinition;
    }

    public void Initiate(TournamentSimulationTooAppFlowView flow, string IDCategoryDefinition, Sprite sprite, string text)
    {
      m_ThisFlow = flow;
      m_IDCategoryDefinition = IDCategoryDefinition;
      thisLogo.sprite = sprite;
      thisText.text = text;
    }

    /// <summary>
    /// Screen Scope.
    /// </summary>
    public void OnClickThisItem()
    {
      m_ThisFlow.ChooseCategory(m_IDCategoryDefinition);
    }

    public void SetThisAsChosen(bool isChosen)
    {
      chosenImage.enabled = isChosen;
    }
  }
}
