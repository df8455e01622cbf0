using UnityEngine;
using LorriTra.Event;
using LorriTra.UI;
using LorriTra.Futuretro;

namespace LorriTra
{
    /// <summary>
    /// Level-up popup that takes all its behaviour from GenericPopupAppFlow.
    /// </summary>
    public class XPLevelUpAppFlow : GenericPopupAppFlow
    {


    }
}
