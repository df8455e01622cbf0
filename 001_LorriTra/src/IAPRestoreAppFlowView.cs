/*
 * Shows one pending purchase at a time as a restore popup. Initialize hides all three item views
 * and takes the next restored purchase or, failing that, the next external purchase. It sets the
 * matching header and description texts, then shows the view that fits the effect type. Exit
 * removes the shown entry from its queue and routes home, so each opening presents the following
 * entry. Having no entry, an unsupported type or a failed view exits at once.
 */
using UnityEngine;
using UnityEngine.UI;
using LorriTra.DataModel;

namespace LorriTra
{
    /// <summary>
    /// Handles the additional fields for the this popup
    /// </summary>
    public class IAPRestoreAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
    {        
        //*\\ '''Variables definition''' //*\\
            //*\\ -- public -- //*\\
            //*\\ -- protected -- //*\\
            
            //*\\ -- serialized -- //*\\
                [SerializeField]
                private SpecialOfferLayout m_SpecialOffer = null;

                [SerializeField]
                private BankSimpleItem m_BankItem = null;

                [SerializeField]
                private BankExtraItem m_BankExtraItem = null;

                [SerializeField]
                private Text m_HeaderTitleText = null;

                [SerializeField]
                private Text m_DescriptionText = null;

            //*\\ -- hidden -- //*\\

            //*\\ -- private -- //*\\
                private bool m_ExternalPurchase = false;

        //*\\ '''Public Methods''' //*\\
        public void Initialize()
        {
            // All three views start hidden; only the one matching the effect type is turned back
            // on.
            m_SpecialOffer.gameObject.SetActive(false);
            m_BankItem.gameObject.SetActive(false);
            m_BankExtraItem.gameObject.SetActive(false);

            var nextRestoredPurchaseDefinition = BankManager.Instance.GetNextRestoredPurchase();

            if (nextRestoredPurchaseDefinition != null)
            {
                m_HeaderTitleText.text = I18N.GetFormat("ID_BANK_IAP_RESTORE_TITLE");
                m_DescriptionText.text = I18N.GetFormat("ID_BANK_IAP_RESTORE_CONTENT");
                // Records which queue the entry came from so that Exit pops the same queue.
                m_ExternalPurchase = false;

                LogManager.DebugLog("IAPRestoreAppFlowView> Initialize RESTORE PRODUCT " + nextRestoredPurchaseDefinition.productId, "Bank", true);
            }
            else
            {
                nextRestoredPurchaseDefinition = BankManager.Instance.GetNextExternalPurchase();

                if (nextRestoredPurchaseDefinition != null)
                {
                    m_HeaderTitleText.text = I18N.GetFormat("ID_BANK_EXTERNAL_PURCHASE_TITLE");
                    m_DescriptionText.text = I18N.GetFormat("ID_BANK_EXTERNAL_PURCHASE_GOOGLE_PLAY");
                    m_ExternalPurchase = true;

                    // Restoration analytics are sent only while a store restoration is in
                    // progress, using its stored source and platform.
                    if (PersistentData.Instance.StorePurchaseRestorationStarted)
                    {
                        AppAnalytics.storePurchaseRestorationPopupDisplayed(PersistentData.Instance.StorePurchaseRestorationTriggerSource, PersistentData.Instance.StorePurchaseRestorationPlatform, nextRestoredPurchaseDefinition.productId);
                    }

                    LogManager.DebugLog("IAPRestoreAppFlowView> Initialize EXTERNAL PRODUCT " + nextRestoredPurchaseDefinition.productId, "Bank", true);
                }
                else
                {
                    Exit();
                    return;
                }
            }            

            bool success = false;
            // HC uses the bank item, SPECIAL_OFFER_EFFECT the special offer layout, and
            // SPECIAL_COACH, UNLIMITED_CHESTS and SPORT_AGENT the extra item; any other type
            // leaves success false.
            if (nextRestoredPurchaseDefinition.effectType == EffectTypes.HC)
            {
                success = UpdateHCPackView(nextRestoredPurchaseDefinition);
            }
            else if (nextRestoredPurchaseDefinition.effectType == EffectTypes.SPECIAL_OFFER_EFFECT)
            {
                success = UpdateSpecialOfferView(nextRestoredPurchaseDefinition);
            }
            else if (nextRestoredPurchaseDefinition.effectType == EffectTypes.SPECIAL_COACH || nextRestoredPurchaseDefinition.effectType == EffectTypes.UNLIMITED_CHESTS || nextRestoredPurchaseDefinition.effectType == EffectTypes.SPORT_AGENT)
            {
                success = UpdateExtraItemView(nextRestoredPurchaseDefinition);
            }

            // An unsupported or failed view still goes through Exit, which pops the entry from its
            // queue.
            if(!success)
            {
                Exit();
                return;
            }
        }

        private bool UpdateExtraItemView(BankPurchasesDefinition bankPurchase)
        {
            m_BankExtraItem.InitializeForIAPRestore(bankPurchase);

            m_BankExtraItem.gameObject.SetActive(true);

            return true;
        }

        private bool UpdateHCPackView(BankPurchasesDefinition bankPurchase)
        {
            m_BankItem.InitializeForIAPRestore(bankPurchase);

            m_BankItem.gameObject.SetActive(true);

            return true;
        }

        private bool UpdateSpecialOfferView(BankPurchasesDefinition bankPurchase)
        {
            // Fails when no special offer is defined for the product id or when the layout
            // reference is missing; the view stays hidden in both cases.
            var specialOfferDefinition = SpecialOfferManager.Instance.GetSpecialOffer(bankPurchase.productId);
            if (specialOfferDefinition == null)
            {
                return false;
            }

            if(m_SpecialOffer == null)
            {
                return false;
            }

            m_SpecialOffer.SetSpecialOfferForIAPRestore(bankPurchase);

            m_SpecialOffer.gameObject.SetActive(true);

            return true;
        }

        //*\\ '''Public Callbacks''' //*\\

        //*\\ '''Protected/Private Methods''' //*\\
        public void Exit()
        {
            // Pops from the queue chosen by m_ExternalPurchase before dismissing and routing home.
            if(m_ExternalPurchase)
            {
                BankManager.Instance.PopNextExternalPurchase();
            }
            else
            {
                BankManager.Instance.PopNextRestoredPurchase();
            }

            this.DismissView();
            Router.DispatchTo(new _Router.Request("/home"), true);
        }
    }
}
