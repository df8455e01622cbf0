/*
 * Refreshes a view bound to a ChestInBank value. DoPerformUpdate first checks that the BankManager
 * singleton exists, is initialized and that a value is bound, then runs the view-value step and
 * the animator step in that order; the serialized fields hold the UI targets and the animator
 * trigger names.
 */
using LorriTra.DataModel;
using LorriTra.UI;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    public class BankChestView : ValueViewBase<ChestInBank>
    {
        [Header("ViewValues")]
        [SerializeField] private Text m_PurchasePrice;
        [SerializeField] private Text m_ChestTitle;
        [SerializeField] private Text m_ChestDescription;

        [SerializeField] private Text m_ChestDetails;
        [SerializeField] private Image m_PurchaseChestImage;
        [SerializeField] private Text m_DescriptionNextDelivery;
        [SerializeField] private Text m_PremiumChestRemaining;

        [Header("Animations")]        
        [SerializeField] private Animator m_Animator;
        [SerializeField] private string m_FooterCanBuyScTrigger = "FooterCanBuySC";
        [SerializeField] private string m_FooterCanBuyHcTrigger = "FooterCanBuyHC";
        [SerializeField] private string m_FooterWaitCooldown = "FooterWaitCooldown";
        [SerializeField] private string m_FooterRankRequiered = "FooterRankRequiered";
        
        [SerializeField] private string m_DisplayNormalChest = "DisplayNormal";
        [SerializeField] private string m_DisplayPremiumChest = "DisplayPremium";

        public override void DoPerformUpdate()
        {
            // Any missing precondition skips the whole refresh, so neither step runs until the
            // bank manager is ready and a value is set.
            if (BankManager.Instance == null || !BankManager.Instance.Initialized || value == null)
            {
                return;
            }

            SetViewValues();
            SetAnimatorValues();
        }

        private void SetViewValues()
        {
            if (m_PurchasePrice != null)
            {
            }

            if (m_PurchaseChestImage != null)
            {
            }
        }

        private void SetAnimatorValues()
        {
            // An absent or uninitialized animator ends the animator step early, since triggers
            // cannot be applied to it.
            if (!m_Animator || !m_Animator.isInitialized)
            {
                return;
            }
        }
    }
}
