/*
 * Sends periodic keep-alive analytics events while the player is new: every 5 seconds during the
 * FTUE and every 60 seconds afterwards, until total play time reaches 1800 seconds. Timers run
 * through Unity's InvokeRepeating. The FTUE timer hands over to the beginning timer once the FTUE
 * is complete. Initialize starts the right timer once, and ForceInitializeFTUE restarts on the
 * FTUE timer.
 */
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra
{
    [ScriptOrder(-50)]
    public class KeepAliveAnalytics : MonoBehaviour
    {
        private static KeepAliveAnalytics m_Instance;

        [SerializeField]
        private static int m_keepAliveIntervalFtue = 5;
        [SerializeField]
        private static int m_keepAliveIntervalBeginning = 60;
        [SerializeField]
        private static int m_keepAliveMaxValue = 1800;

        private bool m_Initialized;
        public bool m_IsFtueJustStarted;

        public string m_CurrentPreFtueScreen = "FTUE_Popup1";
        public AppAnalytics.StepName m_CurrentFtueStepName = AppAnalytics.StepName.noftue;

        /// <summary>
        /// Finds a scene instance on first use; when none exists, it constructs one directly and
        /// logs an error.
        /// </summary>
        public static KeepAliveAnalytics Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = FindObjectOfType(typeof(KeepAliveAnalytics)) as KeepAliveAnalytics;

                    if (m_Instance == null)
                    {
                        m_Instance = new KeepAliveAnalytics();
                        Debug.LogError("KeepAliveAnalytics> Error KeepAliveAnalytics creating an instance (called too soon)");
                    }
                }

                return m_Instance;
            }
        }

        /// <summary>
        /// Runs only once. m_Initialized is set even when play time has expired and no timer
        /// starts, so later calls do nothing. Either timer fires its first call immediately (delay
        /// 0).
        /// </summary>
        public void Initialize()
        {
            if (!m_Initialized)
            {
                if (!IsExpired())
                {
                    if (IsFTUE())
                    {
                        InvokeRepeating("SendKeepAliveFtueRequest", 0, m_keepAliveIntervalFtue);                        
                    }
                    else if (IsGameBeginning())
                    {
                        InvokeRepeating("SendKeepAliveBeginningRequest", 0, m_keepAliveIntervalBeginning);
                    }
                }

                m_Initialized = true;
            }
        }

        /// <summary>
        /// Cancels both timers first so they never run together. Then marks the FTUE as just
        /// started, so pre-tutorial keep-alives can be sent before a game state exists.
        /// </summary>
        public void ForceInitializeFTUE()
        {
            CancelInvoke("SendKeepAliveBeginningRequest");
            CancelInvoke("SendKeepAliveFtueRequest");

            InvokeRepeating("SendKeepAliveFtueRequest", 0, m_keepAliveIntervalFtue);
            m_IsFtueJustStarted = true;
            m_Initialized = true;
        }

        private bool IsExpired()
        {
            // With the 1800-second limit, 1799 seconds played is not expired, but 1800 is.
            return PlayerHelpers.GetTotalTimePlayedInSeconds() >= m_keepAliveMaxValue;
        }

        private bool IsFTUE()
        {
            // The FTUE counts as ongoing until both the FTUECompleted and the MatchCompleted steps are
            // performed.
            return !PlayerHelpers.WasFtuePerformed(AppStatistics.FTUE.FTUEType.FTUECompleted, true)
                || !PlayerHelpers.WasFtuePerformed(AppStatistics.FTUE.FTUEType.MatchCompleted, true);
        }

        private bool IsGameBeginning()
        {
            return Game.gameState != null && !IsExpired() && !IsFTUE();
        }

        private void SendKeepAliveFtueRequest()
        {
            SendKeepAliveRequest(m_CurrentFtueStepName);

            // Once the game beginning is reached, switch from the FTUE keep alive to the beginning keep alive
            if (IsGameBeginning())
            {
                CancelInvoke("SendKeepAliveFtueRequest");
                // The first beginning event comes 5 seconds after this FTUE event, then every 60
                // seconds, so the switch keeps the FTUE cadence for one more call.
                InvokeRepeating("SendKeepAliveBeginningRequest", m_keepAliveIntervalFtue, m_keepAliveIntervalBeginning);
                m_IsFtueJustStarted = false;
            }
        }

        private void SendKeepAliveBeginningRequest()
        {
            SendKeepAliveRequest();
        }

        private void SendKeepAliveRequest(AppAnalytics.StepName stepName = AppAnalytics.StepName.noftue)
        {
            // Expiry is checked before sending, so the call that finds the limit reached stops
            // both timers and sends nothing.
            if (IsExpired())
            {
                CancelInvoke("SendKeepAliveFtueRequest");
                CancelInvoke("SendKeepAliveBeginningRequest");
            }
            else if (Game.gameState != null)
            {
                AppAnalytics.KeepAlive(AppAnalytics.GetScreenNameValue(Game.gameState.screenName), PlayerHelpers.GetTotalTimePlayedInSeconds(), stepName);
            }
            //need the keep alive on the FTUE pre-tutorial
            else if (Game.gameState == null && m_IsFtueJustStarted == true)
            {
                // Before a game state exists, the screen name comes from m_CurrentPreFtueScreen
                // and the time is seconds since app start, rounded to a whole number.
                AppAnalytics.KeepAlive(m_CurrentPreFtueScreen, (int)System.Math.Round(Time.realtimeSinceStartup), stepName);
            }            
        }
    }
}
