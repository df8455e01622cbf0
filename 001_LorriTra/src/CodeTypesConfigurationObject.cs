/*
 * Keeps CSV-imported code type configurations in a ScriptableObject asset and finds one by id,
 * either from a string or from a CodeContentType value whose enum name is matched against each
 * entry's id.
 */
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra {
  public class CodeTypesConfigurationObject : ScriptableObject {

    [CSVImporterAttribute("codeTypesConfiguration")]
    [SerializeField]
    CodeTypesConfiguration[] m_Definitions = new CodeTypesConfiguration[0];

    public CodeTypesConfiguration[] definitions {
      get { return m_Definitions; }
    }

    /// <summary>
    /// Linear scan that returns the first entry whose id equals the string; if none match, it logs
    /// an error and returns null.
    /// </summary>
    public CodeTypesConfiguration GetDefinition(string type) {
      foreach(CodeTypesConfiguration def in m_Definitions) {
        if(def.id == type) { return def; }
      }
      Debug.LogError("CodeTypeConfigurationObject: could not match the CodeContentType in the configuration " + type);
      return null;
    }

    public CodeTypesConfiguration GetDefinition(CodeContentType type) {
      // ERROR and DISCOUNT_STAFF return null at once, so no lookup happens and no error is logged
      // for them.
      if(type == CodeContentType.ERROR) {return null;} 
      if(type == CodeContentType.DISCOUNT_STAFF) {return null;} 
      return GetDefinition(type.ToString());
    }
      

  }
}
