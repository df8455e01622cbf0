/*
 * Holds the discount campaign definitions filled through the CSVImporter attribute from the
 * "DiscountsHC" sheet, which DiscountBankManager reads and searches.
 */
using LorriTra.DataModel;
using UnityEngine;


namespace LorriTra {
public class DiscountHCObject : ScriptableObject {

    // -------------------------------------------------------
    // Members
    // -------------------------------------------------------
    [CSVImporterAttribute( "DiscountsHC")]
    [SerializeField]
    private DiscountHC [] m_Definitions = new DiscountHC[0];
 
    // -------------------------------------------------------
    // Accessors
    // -------------------------------------------------------
    public DiscountHC[] definitions {
        get {
            return m_Definitions;
        }
        set {
            m_Definitions = value;
        }
    }

    /// <summary>
    /// Scans in order and returns the first definition with the given unique ID; a missing ID is
    /// logged as an error and yields null.
    /// </summary>
    public DiscountHC GetDiscount(string idDiscount) {
        foreach (DiscountHC discountCampaign in this.definitions) {
            if (discountCampaign.discountUniqueID == idDiscount) {
                return discountCampaign;
            }
        }
        Debug.LogError("Cant find " + idDiscount);
        return null;
    }
}

}
