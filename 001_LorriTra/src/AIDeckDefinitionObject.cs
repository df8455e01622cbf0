/*
 * Holds AI deck definitions in an array tagged for CSV import under "tacticDeck", readable through
 * the definitions property.
 */
using UnityEngine;

namespace LorriTra
{
  using DataModel;

  public class AIDeckDefinitionObject : ScriptableObject
  {
    public AIDeck[] definitions { get { return m_Definitions; } }

    [CSVImporter("tacticDeck")]
    [SerializeField]
    AIDeck[] m_Definitions = new AIDeck[0];
  }
}
