/*
 * Asset holding the rank-per-category rows for the tournament tool, tagged for CSV import and
 * exposed through a getter.
 */
using UnityEngine;
using LorriTra.DataModel;


namespace LorriTra
{
  public class ToolsConfigObject : ScriptableObject
  {
    [SerializeField, CSVImporter("RankPerCategoryToolTournament")] private RankPerCategoryToolTournament[] m_Definitions = new RankPerCategoryToolTournament[0];
    public RankPerCategoryToolTournament[] definitions { get { return m_Definitions; } }
  }
}
