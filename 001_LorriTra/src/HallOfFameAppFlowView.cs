/*
 * Fills the hall of fame screen from the saved career history. The main player's achievement
 * display gets the number of past careers, and each past career becomes a PlayerProfileInfos shown
 * in its own list slot. Clicking a career stores it in PersistentData and routes to the player
 * profile screen.
 */
using System.Collections.Generic;
using LorriTra.DataModel;
using LorriTra.UI;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    /// <summary>
    /// Handles the additional fields for the this popup
    /// </summary>
    public class HallOfFameAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
    {
        //*\\ '''Variables definition''' //*\\
            //*\\ -- public -- //*\\

            //*\\ -- serialized -- //*\\
                [SerializeField]
                private UILimitedListNoData m_OldPlayersContainer;

                [SerializeField]
                private ScrollRect m_Scroll;

                [SerializeField]
                private LeaderBoardDisplayManager m_DisplayAchievementsPointsMainPlayer = null;

            //*\\ -- hidden -- //*\\

            //*\\ -- private -- //*\\

        //*\\ '''Unity part''' //*\\

        //*\\ '''Public Methods''' //*\\
        internal void Initialize()
        {
            // Without a game state or profile DB nothing is filled and the seen flag stays unset.
            if (Game.currentGameState == null || Game.currentGameState.playerProfileDB == null)
            {
                return;
            }

            Game.currentGameState.hallOfFameSeen = true;

            if (m_DisplayAchievementsPointsMainPlayer != null)
            {
                // Receives only the count of past careers.
                m_DisplayAchievementsPointsMainPlayer.SetPlayerInformations(Game.currentGameState.careerHistory.Count);
            }
            else
            {
                Debug.LogError("Missing link m_DisplayAchievementsPointsMainPlayer");
            }

            List<GameState.CareerHistory> careerList = Game.currentGameState.careerHistory;
            for (int i = 0; i < careerList.Count; i++)
            {
                GameState.CareerHistory careerHistory = careerList[i];
                // No tournament is passed; the index i ties this profile to its list slot and its
                // history entry.
                PlayerProfileInfos playerProfileOld = new PlayerProfileInfos(careerHistory.calendarTournaments, careerHistory.oldPlayer,
                                                     careerHistory.mostFacedOpponents, (Tournament)null, careerHistory.matchFactsCareer, 
                                                     careerHistory.lastSeason, careerHistory.lastWeek, careerHistory.endTennisLevel, careerHistory.rankHistory, i);

                m_OldPlayersContainer.GetInstanceAtDataIndex(i).GetComponent<OldPlayersView>().SetOldPlayer(playerProfileOld, careerHistory.restartDateTicks, careerHistory.bestTennisLevel, careerHistory.bestRank, i);
            }

            // After filling, the container is resized; if it is shorter than the viewport, it is
            // stretched to the viewport height so the list fills the visible area.
            m_OldPlayersContainer.Resize(true);

            if (m_OldPlayersContainer.GetComponent<RectTransform>().rect.size.y < m_Scroll.viewport.rect.size.y)
            {
                m_OldPlayersContainer.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, m_Scroll.viewport.rect.size.y);
            }

            // In a ScrollRect, 1 is the top, so the list opens on the first career.
            m_Scroll.verticalNormalizedPosition = 1f;
        }

        public void OnClickOnCareer(PlayerProfileInfos playerInfoClicked)
        {
            // The clicked profile is stored in PersistentData before the route is dispatched.
            PersistentData.Instance.playerInfosToDisplay = playerInfoClicked;

            Router.DispatchTo(new _Router.Request("/home/playerprofile"), true);
        }
    }
}
