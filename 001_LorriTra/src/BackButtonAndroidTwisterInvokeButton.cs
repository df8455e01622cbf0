/*
 * Escape-key button for the twister screen. It registers itself as the static instance in Start,
 * without running the base Start, so other back handlers can query it. Its Update skips the base
 * Facebook and main-flow checks and needs only a game state, a managed player profile and the
 * cooldown.
 */
using UnityEngine;

namespace LorriTra
{
    public class BackButtonAndroidTwisterInvokeButton : BackButtonAndroidInvokeButton
    {
        private static BackButtonAndroidTwisterInvokeButton m_Instance = null;

        protected override void Start()
        {
            m_Instance = this;
        }

        protected override void Update()
        {
            if (Game.currentGameState == null ||PlayerHelpers.GetManagedPlayerProfile() == null)
                return;

            if (!BackButtonTimeoutDone())
                return;

            if (gameObject.activeSelf)
            {
                if (Input.GetKeyUp(KeyCode.Escape))
                {
                    PersistentData.Instance.PushBackButton();
                    if (m_ButtonToInvoke != null)
                    {
                        m_Backing = true;
                        m_ButtonToInvoke.onClick.Invoke();
                    }
                }
            }
        }

        /// <summary>
        /// True only while the registered instance's button GameObject is itself active.
        /// </summary>
        public static bool TwisterBackButtonEnable()
        {
            if (m_Instance != null && m_Instance.m_ButtonToInvoke != null)
                return m_Instance.m_ButtonToInvoke.gameObject.activeSelf;

            return false;
        }

    }
}
