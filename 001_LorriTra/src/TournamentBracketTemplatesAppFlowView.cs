/*
 * Adds no members of its own; the class gets all its behaviour from its base view and the
 * interface it declares.
 */
namespace LorriTra
{
  using LorriTra.UI;
  using UnityEngine;

  public class TournamentBracketTemplatesAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
  {

  }
}
