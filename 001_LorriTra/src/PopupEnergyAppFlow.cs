/*
 * After the base dispatch, asks the view to set the player profile, but only when the game state
 * holds a player and a view instance exists.
 */
namespace LorriTra
{
    public class PopupEnergyAppFlow : SimplePrefabAppFlow<bool, PopupEnergyAppFlowView>
    {
		#region AppFlow

        internal override void Dispatch(LorriTra._Router.Request request)
        {
            base.Dispatch(request);

            if (Game.currentGameState && Game.currentGameState.playerProfileDB && Game.currentGameState.playerProfileDB.player)
            {
                if (m_Instance)
                {
                    m_Instance.SetPlayerProfile();
                }
            }
        }
		#endregion
    }
}
