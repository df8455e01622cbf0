/*
 * Defines the display states of a pickable tactic and of a tactic slot drop zone.
 */
using UnityEngine;

namespace LorriTra
{
    public enum TacticPickableState
    {
        Hide,
        Empty,
        AvailableClickable,
        AvailableNotClickable,
        AvailableChosen,
        HideChosen,
    }

    public enum TacticSlotDropZoneStateState
    {
        Hidden,
        Valid,
        Forbidden,
    }
}
