/*
 * Specializes PostRouteValueView for TacticCanBuyHandSlot, adding no members.
 */
using UnityEngine;
using LorriTra.UI;

namespace LorriTra
{
    public class TacticCanBuyHandSlotPostRouteValue : PostRouteValueView<LorriTra.DataModelView.PlayerProfile.Inventory.TacticCanBuyHandSlot>
    {
    }
}
