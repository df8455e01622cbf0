using UnityEngine;
using LorriTra.UI;

namespace LorriTra
{
    /// <summary>
    /// Level-up popup that takes all its behaviour from GenericPopupAppFlow.
    /// </summary>
    public class XPLevelUpAppFlow : GenericPopupAppFlow
    {


    }
}
