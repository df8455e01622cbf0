/*
 * Stores the tacticsByRank CSV import as a serialized TacticsByRank array and exposes it through
 * definitions.
 */
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra {
  public class TacticsByRankObject : ScriptableObject {

    [CSVImporterAttribute("tacticsByRank")]
    [SerializeField]
    TacticsByRank[] m_Definitions = new TacticsByRank[0];

    public TacticsByRank[] definitions {
      get { return m_Definitions; }
    }
  }
}
