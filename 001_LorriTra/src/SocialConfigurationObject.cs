/*
 * Asset holding social configuration rows imported from the socialConfiguration CSV, exposed
 * through a getter.
 */
using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra {
  public class SocialConfigurationObject : ScriptableObject {
    [CSVImporter("socialConfiguration")]
    [SerializeField]
    SocialConfigurationDefinition[] m_Definitions = new SocialConfigurationDefinition[0];
    public SocialConfigurationDefinition[] definitions { get { return m_Definitions; } }
  }
}
