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
    public class NewCareerFTUE_PostCreationAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
    {
        private enum BoxState
        {
            FirstMessage,
            SecondMessage,
            ThirdMessage,
            FourthMessage

        }
        int m_CurrentState;

        [SerializeField]
        Text m_BoxTitle;
        [SerializeField]
        Text m_BoxBody;
        [SerializeField]
        Text m_LegacyTitle;
        [SerializeField]
        Text m_LegacySC;
        [SerializeField]
        Text m_LegacyHC;
        [SerializeField]
        Text m_Bonus;

        [SerializeField]
        List<string> m_ListI18NBody = new List<string>();

        [SerializeField]
        List<string> m_ListI18NTitle = new List<string>();

        [SerializeField]
        List<string> m_ListAnimationTriggers = new List<string>();

        [SerializeField]
        string m_TriggerToSetWithPlatform = "CloudPlatformDependant";
        [SerializeField]
        string m_TriggerIOS = "CloudIOS";
        [SerializeField]
        string m_TriggerAndroid = "CloudAndroid";

        public void OnClickLaterCloud()
        {
            NextState();
        }

        public void OnClickSaveCloud()
        {
            GoogleCloudManager.Instance.RequestManualSaveToCloud();
            NextState();
        }

        void SetBoxText(int state)
        {

            if (state >= m_ListI18NBody.Count || state >= m_ListI18NTitle.Count)
                return;

            switch (state)
            {
                case (int)BoxState.FirstMessage:
                    m_BoxTitle.text = I18N.GetFormat(m_ListI18NTitle[state]);
                    m_BoxBody.text = I18N.GetFormat(m_ListI18NBody[state]);

                    if (Game.currentGameState.CareerStartOver)
                    {
                        m_BoxTitle.text = I18N.GetFormat("ID_NEWCAREERFTUE_START_OVER_TITLE_1");
                        m_BoxBody.text = I18N.GetFormat("ID_NEWCAREERFTUE_START_OVER_DESC_1");
                    }
                    break;
                case (int)BoxState.SecondMessage:
                    m_BoxTitle.text = I18N.GetFormat(m_ListI18NTitle[state]);

                    PlayerProfile retiredPlayer = GetLastPlayerRetired();
                    int scBonus = GameConfiguration.endOfCareerParameters.GetScBonusForCareer(Game.currentGameState.currentCareer);
                    if (retiredPlayer != null)
                    {
                        m_BoxBody.text = I18N.Format(m_ListI18NBody[state], retiredPlayer.personal.firstName, retiredPlayer.personal.lastName, scBonus);
                    }

                    break;

                case (int)BoxState.ThirdMessage:
                    //Nothing to do here
                    break;

                case (int)BoxState.FourthMessage:

                    m_BoxTitle.text = I18N.GetFormat(m_ListI18NTitle[state]);
                    m_BoxBody.text = I18N.Format(m_ListI18NBody[state],
                        Game.currentGameState.playerProfileDB.player.personal.firstName,
                        Game.currentGameState.playerProfileDB.player.personal.lastName);

                    if (Game.currentGameState.CareerStartOver)
                    {
                        m_BoxTitle.text = I18N.GetFormat("ID_NEWCAREERFTUE_START_OVER_TITLE_2");
                        m_BoxBody.text = I18N.GetFormat("ID_NEWCAREERFTUE_START_OVER_DESC_2");
                    }

                    break;
            }
        }

        internal void Initialize()
        {
            if (m_ListAnimationTriggers.Contains(m_TriggerToSetWithPlatform))
            {
#if UNITY_IPHONE
                this.m_ListAnimationTriggers[this.m_ListAnimationTriggers.IndexOf(m_TriggerToSetWithPlatform)] = m_TriggerIOS;
#elif UNITY_ANDROID
                this.m_ListAnimationTriggers[this.m_ListAnimationTriggers.IndexOf(m_TriggerToSetWithPlatform)] = m_TriggerAndroid;

#else
                this.m_ListAnimationTriggers[this.m_ListAnimationTriggers.IndexOf(m_TriggerToSetWithPlatform)] = m_TriggerAndroid;
                
#endif
            }

            PersistentData.Instance.FTUENewCareerInProgress = false;
            m_CurrentState = (int)BoxState.FirstMessage;
            SetBoxText(m_CurrentState);
            InitLegacyText();
            GetComponent<Animator>().SetTrigger(m_ListAnimationTriggers[(int)BoxState.FirstMessage]);
        }

        private void InitLegacyText()
        {
            PlayerProfile retiredPlayer = GetLastPlayerRetired();

            if (retiredPlayer != null)
            {
                m_LegacyTitle.text = I18N.Format("ID_NEWCAREERFTUE_LEGACY_TITLE", retiredPlayer.personal.firstName.ToUpper(), retiredPlayer.personal.lastName.ToUpper());
                float hcPercent = GameConfiguration.endOfCareerParameters.GetByIdSimpleValue("ID_HC_TRANSFERT_PERCENT") / 100f;
                int hcValue = (int)Math.Round(hcPercent * retiredPlayer.currency.hardCurrency);
                float scPercent = GameConfiguration.endOfCareerParameters.GetByIdSimpleValue("ID_SC_TRANSFERT_PERCENT") / 100f;
                int scValue = (int)Math.Round(scPercent * retiredPlayer.currency.softCurrency);

                m_LegacySC.text = scValue.ToString();
                m_LegacyHC.text = hcValue.ToString();
            }

            int bonusValue = GameConfiguration.endOfCareerParameters.GetScBonusForCareer(Game.currentGameState.currentCareer);


            m_Bonus.text = I18N.Format("ID_NEWCAREERFTUE_BONUS_VALUE", bonusValue);
        }

        public void NextState()
        {
            m_CurrentState++;

            if (m_CurrentState == (int)BoxState.SecondMessage && Game.currentGameState.CareerStartOver)
            {
                m_CurrentState = (int)BoxState.FourthMessage;
            }

            if (m_CurrentState < m_ListAnimationTriggers.Count)
            {
                GetComponent<Animator>().SetTrigger(m_ListAnimationTriggers[m_CurrentState]);
            }

            if (m_CurrentState < System.Enum.GetNames(typeof(BoxState)).Length)
            {
                SetBoxText(m_CurrentState);
            }
            else
            {
                if (Game.currentGameState.CareerStartOver)
                {
                    AppAnalytics.CareerStartedOver();
                }

                PersistentData.Instance.TweetOldPlayerWelcomeToDisplay = Game.currentGameState.currentCareer > 1; //tweet only if there was at least one previous career
                Game.currentGameState.currentNTUEStep = DataModel.GameState.NTUECheckPoint.NoNTUE;
                LeaderBoardManager.Instance.UpdateCachedTopSeedpoints();
                Game.SaveGameState();
                Router.DispatchTo(new _Router.Request("/home"), true);
            }

        }

        public PlayerProfile GetLastPlayerRetired()
        {

            for (int i = Game.currentGameState.careerHistory.Count - 1; i >= 0; i--)
            {
                //17 means that in the Retired.csv th player has been retired.
                if (Game.currentGameState.careerHistory[i].lastSeason >= 17)
                {
                    return Game.currentGameState.careerHistory[i].oldPlayer;
                }
            }

            return null;

        }
    }
}
