/*
 * Steps through up to three new-career message boxes before profile creation. Initialize shows the
 * first box and saves the NTUE-began checkpoint; each NextState advances one state and shows its
 * text. The new career is created on leaving the first box: in SetBoxText for the second box when
 * a retired player exists, otherwise in NextState, which then skips the second box. After the last
 * box it sets the new-career flags and routes to profile creation. The two ranking buttons store
 * the chosen ranking mode and report it to analytics.
 */
using System;
using System.Collections.Generic;
using LorriTra;
using LorriTra.UI;
using LorriTra.DataModel;
using Router = LorriTra.Router;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    public class NewCareerFTUE_PreCreationAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
    {
        private enum BoxState
        {
            FirstMessage,
            SecondMessage,
            ThirdMessage,
        }
        int m_CurrentState;

        [SerializeField]
        Text m_BoxTitle;
        [SerializeField]
        Text m_BoxBody;

        [SerializeField]
        List<string> m_ListI18NBody = new List<string>();

        [SerializeField]
        List<string> m_ListI18NTitle = new List<string>();

        void SetBoxText(int state)
        {
            // An index past either I18N list returns before the animation trigger and the switch,
            // so neither the text nor the career creation in the second case happens.
            if (state >= m_ListI18NBody.Count || state >= m_ListI18NTitle.Count)
                return;

            GetComponent<Animator>().SetTrigger("ChangeText");

            switch (state)
            {
                case (int)BoxState.FirstMessage:
                    m_BoxTitle.text = I18N.GetFormat(m_ListI18NTitle[state]);
                    m_BoxBody.text = I18N.GetFormat(m_ListI18NBody[state]);
                    break;
                case (int)BoxState.SecondMessage:
                    if (HasARetiredPlayer())
                    {
                        m_BoxTitle.text = I18N.GetFormat(m_ListI18NTitle[state]);

                        // At 32 or older the current player is the one retiring and gets named; a
                        // younger player means HasARetiredPlayer was true through the history, so
                        // GetLastPlayerRetired below is not null.
                        if (Game.currentGameState.playerProfileDB.player.personal.age >= 32)
                        {
                            m_BoxBody.text = I18N.Format(m_ListI18NBody[state],
                                Game.currentGameState.playerProfileDB.player.personal.firstName,
                                Game.currentGameState.playerProfileDB.player.personal.lastName);
                        }
                        else
                        {
                            PlayerProfile.PersonalInformation personal = GetLastPlayerRetired().personal;
                            m_BoxBody.text = I18N.Format(m_ListI18NBody[state],
                                personal.firstName,
                                personal.lastName);
                        }
                    }
                    // The new career is created here only on the path that shows the second box;
                    // NextState handles the path that skips it.
                    Game.CreateNewCareer();

                    break;
                case (int)BoxState.ThirdMessage:
                    m_BoxTitle.text = I18N.GetFormat(m_ListI18NTitle[state]);
                    m_BoxBody.text = I18N.GetFormat(m_ListI18NBody[state]);
                    break;

            }
        }

        internal void Initialize()
        {
            // Resets to the first box, so calling Initialize again restarts the sequence.
            m_CurrentState = (int)BoxState.FirstMessage;
            SetBoxText(m_CurrentState);

            Game.currentGameState.currentNTUEStep = GameState.NTUECheckPoint.NTUEBegan;
            Game.SaveGameState();
        }

        public void NextState()
        {
            m_CurrentState++;

            // With no retired player there is no second box to show, so the career is created here
            // and the state jumps straight to ThirdMessage.
            if (m_CurrentState == (int)BoxState.SecondMessage && !HasARetiredPlayer())
            {
                Game.CreateNewCareer();
                m_CurrentState++;
            }

            // Three states exist, so the fourth NextState call, or the third when the second box
            // is skipped, reaches the else branch and leaves the sequence.
            if (m_CurrentState < System.Enum.GetNames(typeof(BoxState)).Length)
            {
                SetBoxText(m_CurrentState);
            }
            else
            {
                PersistentData.Instance.EditPlayerFromPlayerProfile = false;
                PersistentData.Instance.FTUENewCareerInProgress = true;

                Router.DispatchTo(new _Router.Request("/home/ftue/createProfile/create"), true);
            }

        }

        /// <summary>
        /// Both ranking handlers fire the same ShowNTUE trigger and screen event and differ only in
        /// the stored mode and the label sent to analytics.
        /// </summary>
        public void OnClickOriginalRanking()
        {
            GetComponent<Animator>().SetTrigger("ShowNTUE");
            PersistentData.Instance.m_NewCareerRankingMode = Ranking.NewCareerRankingMode.OriginalRanking;

            AppAnalytics.SendShowScreenEvent(AppAnalytics.ScreenName.rankingModeSelectionScreen);
            AppAnalytics.RankingModeChosen("Original");
        }

        public void OnClickCurrentRanking()
        {
            GetComponent<Animator>().SetTrigger("ShowNTUE");
            PersistentData.Instance.m_NewCareerRankingMode = Ranking.NewCareerRankingMode.CurrentRanking;

            AppAnalytics.SendShowScreenEvent(AppAnalytics.ScreenName.rankingModeSelectionScreen);
            AppAnalytics.RankingModeChosen("Current");
        }

        /// <summary>
        /// True if the current player is 32 or older, or if the career history holds a retired
        /// entry.
        /// </summary>
        public bool HasARetiredPlayer()
        {
            if (Game.currentGameState.playerProfileDB.player.personal.age >= 32)
            {
                return true;
            }

            if (GetLastPlayerRetired() != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Walks the career history from the newest entry back and returns the old player of the
        /// first entry that passes the season test. It returns null when the game or its state is
        /// unavailable, when there is no history, or when no entry passes.
        /// </summary>
        public PlayerProfile GetLastPlayerRetired()
        {
            if (!Game.isAvailable || Game.currentGameState == null)
            {
                return null;
            }

            if (Game.currentGameState.careerHistory == null)
            {
                return null;
            }

            for (int i = Game.currentGameState.careerHistory.Count - 1; i >= 0; i--)
            {
                //17 means that in the Retired.csv player has been retired.
                if (Game.currentGameState.careerHistory[i].lastSeason >= 17)
                {
                    return Game.currentGameState.careerHistory[i].oldPlayer;
                }
            }

            return null;
        }
    }
}
