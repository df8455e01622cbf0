/*
 * Runs the popup that crafts tactics, which turns a number of one tactic card class into another.
 * Show calls Initialize, which reads the card class from the class view and looks up the crafting
 * configuration and the managed player's inventory, then fills the labels, counters and craft
 * button. Pressing craft changes the inventory at once and starts the "MergeTrigger" animation.
 * The counters and button state are only refreshed when OnTacticMergeAnimationFinished reports the
 * end of the merge. Interactions stay disabled from the press until then, and analytics events are
 * sent when the popup is shown, when crafting starts and when it finishes.
 */
namespace LorriTra
{
    using LorriTra.DataModel;
    using LorriTra.UI;
    using UnityEngine;
    using UnityEngine.UI;

    public class TacticsCraftingAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
    {
        // View Components
        [SerializeField]
        [RestrictWithComponent(typeof(IValueView<MatchTacticCardClass>))]
        private Transform m_tacticCardClassCraftingView;

        /// <summary>
        /// Filled by Initialize from the crafting view. The crafting config and inventory fields
        /// are filled there too, and every later method relies on all three.
        /// </summary>
        private MatchTacticCardClass m_tacticCardClass;
        private TacticsCraftingDefinition m_tacticsCraftingConfig;
        private DataModelView.PlayerProfile.Inventory m_Inventory;
        [SerializeField]
        private Image m_targetIcon;
        [SerializeField]
        private Text m_targetName;
        [SerializeField]
        I18NTextArgIntView m_craftDescriptionSource;
        [SerializeField]
        I18NTextArgIntView m_craftDescriptionTarget;
        [SerializeField]
        [RestrictWithComponent(typeof(IValueView<int>))]
        private Transform m_sourceCounter;
        [SerializeField]
        [RestrictWithComponent(typeof(IValueView<int>))]
        private Transform m_targetCounter;
        [SerializeField]
        [RestrictWithComponent(typeof(IValueView<int>))]
        private Transform m_tacticCounter;
        [SerializeField]
        private Transform m_craftPanel;
        [SerializeField]

        // Animation components
        private GameObject m_tacticClone;
        [SerializeField]
        private Transform m_tacticTargetImage;
        // Animation states
        [SerializeField]
        private GameObject m_craftButtonAvailable;
        [SerializeField]
        private GameObject m_craftButtonUnavailable;

        /// <summary>
        /// Number of merge animations still pending. A press sets it to 1, and each finish callback
        /// lowers it by one.
        /// </summary>
        private int m_currentMergeAnimations = 0;
        /// <summary>
        /// Set only while a craft animation is pending, so finish callbacks that arrive at other
        /// times are ignored.
        /// </summary>
        private bool m_mergingIsRunning = false;

        /// <summary>
        /// Buttons that are made non-interactable while the merge animation plays.
        /// </summary>
        [SerializeField]
        private Button[] m_Interactables;

        public override void Show()
        {
            base.Show();
            Initialize();

            // Initialize can return early, so analytics is sent only when the config, inventory
            // and card class are all set.
            if (m_tacticsCraftingConfig != null && m_Inventory != null && m_tacticCardClass != null)
            {
                string tacticSourceName = m_Inventory.GetTacticClassTitle(m_tacticsCraftingConfig.sourceTacticId);
                string tacticTargetName = m_Inventory.GetTacticClassTitle(m_tacticsCraftingConfig.targetTacticId);
                AppAnalytics.TacticsCraftingPopupDisplayed(
                    AppAnalytics.TacticsCraftingSource.Tactics,
                    m_Inventory.GetNbCraftableTactics(m_tacticCardClass.matchTacticCardClassId),
                    m_tacticsCraftingConfig.sourceTacticId,
                    tacticSourceName,
                    m_tacticsCraftingConfig.targetTacticId,
                    tacticTargetName);
            }
        }

        public void Initialize()
        {
            // Hides the clone and clears "CompletedTrigger" first, so a popup reopened
            // mid-animation starts from its idle state.
            ResetForCraftingAnimation();
            m_tacticCardClass = m_tacticCardClassCraftingView.GetComponent<IValueView<MatchTacticCardClass>>().value;

            // Without a running game state the card class is stored, but the counters, labels and
            // button are left as they were.
            if (!Game.isAvailable || Game.currentGameState == null || Game.gameState == null)
                return;
            if(string.IsNullOrEmpty(m_tacticCardClass.matchTacticCardClassId))
            {
                Debug.LogWarning("Invalid TacticClassId");
                return;
            }

            DataModelView.PlayerProfile playerProfile = PlayerHelpers.GetManagedPlayerProfile();
            if (playerProfile == null)
                return;

            m_Inventory = playerProfile.inventory;
            if (m_Inventory == null)
                return;

            // The config is looked up statically by the source class id. With no entry, the
            // descriptions, target icon and counters are not filled.
            m_tacticsCraftingConfig = DataModelView.PlayerProfile.Inventory.GetTacticCraftingConfig(m_tacticCardClass.matchTacticCardClassId);
            if (m_tacticsCraftingConfig == null)
            {
                Debug.LogWarning("Unable to find Tactic Crafting configuration : " + m_tacticCardClass.matchTacticCardClassId);
                return;
            }

            m_craftDescriptionSource.value = m_tacticsCraftingConfig.inputNumber;
            m_craftDescriptionTarget.value = m_tacticsCraftingConfig.outputNumber;

            var tacticInfo = DataModelView.TacticClass.GetById(m_tacticsCraftingConfig.targetTacticId);
            UIHelpers.SetViewValue(m_targetIcon, tacticInfo.icon);
            UIHelpers.SetViewValue(m_targetName, tacticInfo.title);
            // The tactic counter shows the input cost, e.g. 3 for a recipe that consumes 3 cards.
            // The source and target counters, by contrast, show owned amounts.
            UIHelpers.SetViewValue<int>(m_tacticCounter, m_tacticsCraftingConfig.inputNumber);

            UpdateTacticsCount();
        }

        public void OnCraftingButtonPressed()
        {
            if (m_tacticsCraftingConfig == null)
            {
                Debug.LogWarning("Unable to find Tactic Crafting configuration");
                return;
            }

            int nbToCraft = m_tacticsCraftingConfig.inputNumber;
            // The output is added only if consuming the input succeeded. Consuming 3 when only 2
            // are owned returns false, nothing is collected and a warning is logged.
            bool ok = m_Inventory.ConsumeTactic(m_tacticCardClass.matchTacticCardClassId, nbToCraft);
            if (ok)
            {
                m_Inventory.CollectTactic(m_tacticsCraftingConfig.targetTacticId, m_tacticsCraftingConfig.outputNumber);

                // Interactions are locked before the animation starts. Only the finish handler
                // unlocks them again.
                ToggleInteractions(false);
                ResetForCraftingAnimation();
                // Exactly one merge animation is expected, so a single finish callback brings the
                // count to 0 and completes the craft.
                m_currentMergeAnimations = 1;
                m_tacticClone.SetActive(true);

                m_mergingIsRunning = true;
                GetComponent<Animator>().SetTrigger("MergeTrigger");

                string tacticSourceName = m_Inventory.GetTacticClassTitle(m_tacticsCraftingConfig.sourceTacticId);
                string tacticTargetName = m_Inventory.GetTacticClassTitle(m_tacticsCraftingConfig.targetTacticId);
                AppAnalytics.TacticsCraftingStarted(
                    AppAnalytics.TacticsCraftingSource.Tactics,
                    m_tacticsCraftingConfig.inputNumber,
                    m_tacticsCraftingConfig.sourceTacticId,
                    tacticSourceName,
                    m_tacticsCraftingConfig.targetTacticId,
                    tacticTargetName,
                    m_tacticsCraftingConfig.outputNumber);
            }
            else
                Debug.LogWarning("Unable to craft tactic");
        }

        private void ResetForCraftingAnimation()
        {
            ResetTacticsClones();
            m_currentMergeAnimations = 0;
            GetComponent<Animator>().ResetTrigger("CompletedTrigger");
        }

        /// <summary>
        /// Called when a tactiq mergin animaiton ends
        /// </summary>
        public void OnTacticMergeAnimationFinished()
        {
            // The count is decremented on every call. Completion happens only while a merge is
            // running and the count has reached 0 or below, e.g. 1 becomes 0 and the craft
            // completes.
            m_currentMergeAnimations--;
            if (m_mergingIsRunning && m_currentMergeAnimations <= 0)
            {
                m_mergingIsRunning = false;
                ResetTacticsClones();
                // The counters were not touched when the inventory changed, so the new amounts
                // first appear here, at the end of the animation.
                UpdateTacticsCount();
                GetComponent<Animator>().SetTrigger("CompletedTrigger");
                Audio.Play("ID_AUDIO_TACTICS_CRAFTING_ANIMATION_COMPLETE");
                ToggleInteractions(true);

                string tacticSourceName = m_Inventory.GetTacticClassTitle(m_tacticsCraftingConfig.sourceTacticId);
                string tacticTargetName = m_Inventory.GetTacticClassTitle(m_tacticsCraftingConfig.targetTacticId);
                AppAnalytics.TacticsCraftingFinished(
                    AppAnalytics.TacticsCraftingSource.Tactics,
                    m_tacticsCraftingConfig.inputNumber,
                    m_tacticsCraftingConfig.sourceTacticId,
                    tacticSourceName,
                    m_tacticsCraftingConfig.targetTacticId,
                    tacticTargetName,
                    m_tacticsCraftingConfig.outputNumber);
            }
        }

        private void ResetTacticsClones()
        {
            m_tacticClone.SetActive(false);
        }

        private void UpdateTacticsCount()
        {
            if (m_tacticsCraftingConfig == null)
            {
                Debug.LogWarning("Unable to find Tactic Crafting configuration");
                return;
            }

            // The source amount is read through the card class id rather than the config's
            // sourceTacticId.
            int nbSourceTactic = m_Inventory.GetManagedTacticNumber(m_tacticCardClass.matchTacticCardClassId);
            int nbTargetTactic = m_Inventory.GetManagedTacticNumber(m_tacticsCraftingConfig.targetTacticId);
            // Update counter
            UIHelpers.SetViewValue<int>(m_sourceCounter, nbSourceTactic);
            UIHelpers.SetViewValue<int>(m_targetCounter, nbTargetTactic);

            // The craft button is available only when the owned amount reaches the input cost. For
            // example, with 2 owned and inputNumber 3 the unavailable button is shown.
            if (nbSourceTactic < m_tacticsCraftingConfig.inputNumber)
            {
                m_craftButtonAvailable.SetActive(false);
                m_craftButtonUnavailable.SetActive(true);
            }
            else
            {
                m_craftButtonAvailable.SetActive(true);
                m_craftButtonUnavailable.SetActive(false);
            }
        }

        private void ToggleInteractions(bool enable)
        {
            // The Android back button component is optional. When present it is disabled along
            // with the buttons, so the popup cannot be left mid-animation.
            BackButtonAndroid backButton = GetComponent<BackButtonAndroid>();
            if (backButton != null)
            {
                backButton.enabled = enable;
            }

            if (m_Interactables != null)
            {
                for (int index = 0; index < m_Interactables.Length; index++)
                {
                    m_Interactables[index].interactable = enable;
                }
            }
        }
        
        /// <summary>
        /// Each of these three handlers only plays one crafting audio cue for its stage of the
        /// merge.
        /// </summary>
        public void OnTacticMergeAnimationBegins()
        {
            Audio.Play("ID_AUDIO_TACTICS_CRAFTING_ANIMATION_BG_APPEARS");
        }

        public void OnTacticMergeAnimationRunning()
        {
            Audio.Play("ID_AUDIO_TACTICS_CRAFTING_ANIMATION_PROCEED");
        }

        public void OnTacticMergeAnimationEnds()
        {
            Audio.Play("ID_AUDIO_TACTICS_CRAFTING_ANIMATION_BG_DISAPPEARS");
        }
    }
}
