/*
 * On each update, equips the default tactic on the inventory of a view-layer player profile. The
 * profile can be set from either the view-layer or the data-model player profile type. A
 * data-model profile is turned into a view-layer one by looking up its id in the current game
 * state's players.
 */
using UnityEngine;
using LorriTra.UI;
using DataModelViewPlayerProfile = LorriTra.DataModelView.PlayerProfile;

namespace LorriTra
{
    public class EquipDefaultTactic : ValueViewBase<LorriTra.DataModelView.PlayerProfile>, IValueView<LorriTra.DataModel.PlayerProfile>
    {
        public override object data
        {
            get
            {
                return base.data;
            }
            // Other types are ignored, and a missing game state or an unknown id leaves the
            // current value in place.
            set
            {
                if (value is LorriTra.DataModelView.PlayerProfile)
                {
                    this.value = (LorriTra.DataModelView.PlayerProfile)value;
                }
                else
                {
                    if (value is LorriTra.DataModel.PlayerProfile)
                    {
                        LorriTra.DataModelView.IGameState gameState = Game.gameState;

                        if (gameState == null)
                        {
                            return;
                        }

                        LorriTra.DataModelView.PlayerProfile player = gameState.players.GetById((DataModelViewPlayerProfile.Id)((LorriTra.DataModel.PlayerProfile)value).id);

                        if (player == null)
                        {
                            return;
                        }

                        this.value = player;
                    }
                }
            }
        }

        LorriTra.DataModel.PlayerProfile IValueView<LorriTra.DataModel.PlayerProfile>.value
        {
            get
            {
                // Returns the data-model profile wrapped by the current view-layer value.
                return value._source;
            }
            // Unlike the data setter, a failed id lookup here assigns null; a null argument or a
            // missing game state changes nothing.
            set
            {
                if (value != null)
                {
                    LorriTra.DataModelView.IGameState gameState = Game.gameState;
                    if (gameState == null)
                    {
                        return;
                    }
                    this.value = gameState.players.GetById((DataModelViewPlayerProfile.Id)value.id);
                }
            }
        }

        public override void DoPerformUpdate()
        {
            if (value == null)
            {
                return;
            }

            value.inventory.EquipDefaultTactic();
        }
    }
}
