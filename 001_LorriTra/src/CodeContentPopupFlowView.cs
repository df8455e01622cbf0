/*
 * Shows one redeemed-code reward at a time in a popup, taking entries from a queue of string
 * dictionaries, and applies the reward when the player confirms. Initialize parses the front entry
 * into a CodeContent and removes it from the queue. ApplyCode then picks a setup method by reward
 * type, which fills one UI group, fires animator triggers and stores a claim delegate that OnClick
 * runs once before saving and dismissing. Failed setups or claims insert an ERROR entry at the
 * front of the queue so it is shown next, and a pending level-up changes the dismiss animation.
 * SendRouteToNewPopup then clears per-popup state and routes to the level-up screen, back to this
 * popup while entries remain, or to settings.
 */
namespace LorriTra {
  using UnityEngine;
  using UnityEngine.UI;
  using DataModelView;
  using LorriTra.DataModel;
  using LorriTra.UI;
  using _Training;
  using System;
  using System.Collections.Generic;

  /// <summary>
  /// Extends BaseAnimatorAppFlowView. Its inherited animator and m_AnimatorTriggerProperty_Dismiss
  /// are what the setup and dismiss steps drive.
  /// </summary>
  public class CodeContentPopupFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView {
    /// <summary>
    /// One parsed queue entry. The defaults of -1 and the empty string mark fields the entry did
    /// not supply. The error contents built during conversion carry a null configuration, which is
    /// workable only because SetUpError reads no configuration.
    /// </summary>
    public class CodeContent {
      public CodeContentType reward_type;
      /// <summary>
      /// Read as hours by the reduction popups: up to 1 it is shown with the one-hour text, and on
      /// claim it is multiplied by 3600.
      /// </summary>
      public float reward_duration = -1f;
      /// <summary>
      /// Main payload string. Credits and levels hold a number parsed at claim time, hire staff and
      /// tactics may hold '|'-separated rank thresholds, and errors hold an ErrorsTypeCode name.
      /// </summary>
      public string reward_value = string.Empty;
      /// <summary>
      /// For DISCOUNT_STAFF and DISCOUNT_TRAINING_CATEGORY this is a category name, used both to
      /// look up the configuration and to parse the category enum on claim. For hire staff and
      /// tactics it may be a '|'-separated list parallel to reward_value.
      /// </summary>
      public string reward_item_id = string.Empty;
      /// <summary>
      /// Stays -1 when the entry has no reward_amount or it is empty, and becomes 0 when it is
      /// present but not an integer, because int.TryParse writes 0 on failure. Of the rewards here,
      /// only tactics read it.
      /// </summary>
      public int reward_amount = -1;
      public DataModel.CodeTypesConfiguration configuration;
      public string reward_code = string.Empty;
      /// <summary>
      /// True whenever the entry contains a leveling_up key, whatever its value.
      /// SendRouteToNewPopup queues such an entry to chain level-ups.
      /// </summary>
      public bool leveling_up;

      public CodeContent(CodeContentType reward_type, DataModel.CodeTypesConfiguration config, string reward_value, string reward_code, float reward_duration = -1f, string reward_item_id = "", int reward_amount = -1, bool leveling_up = false) {
        this.reward_type = reward_type;
        this.reward_duration = reward_duration;
        this.reward_value = reward_value;
        this.reward_item_id = reward_item_id;
        this.reward_amount = reward_amount;
        this.configuration = config;
        this.reward_code = reward_code;
        this.leveling_up = leveling_up;
      }
    }

    /// <summary>
    /// Claim action bound during setup. A false result means the reward was not applied, and
    /// OnClick then queues an error entry.
    /// </summary>
    private delegate bool OnClickEffect();

    /// <summary>
    /// Queue of raw entries. The front entry is consumed by each Initialize, and error or level-up
    /// entries are inserted at index 0 so they are shown next. Keys read here are reward_type,
    /// reward_value, reward_amount, reward_duration, reward_item_id, reward_code and leveling_up.
    /// </summary>
    public List<Dictionary<string, string>> m_CodeContentData;
    /// <summary>
    /// Entry currently on screen, set by ConvertLastContentTypeData, read by every claim method and
    /// DismissView, and nulled by ResetState.
    /// </summary>
    private CodeContent m_CurrentCodeContent;
    /// <summary>
    /// These four hold the configuration record found during setup for the claim to apply. If no id
    /// matched they stay null and the claim fails: training and tactics check for null, while staff
    /// and chest throw inside their try blocks and return false.
    /// </summary>
    private DataModel.TrainingClass m_training;
    private DataModel.MatchTacticCardClass m_tactic;
    private DataModel.ChestClass m_chest;
    private DataModel.StaffClass m_staff;
    /// <summary>
    /// Guards OnClick so a reward is applied at most once per popup. ResetState clears it.
    /// </summary>
    private bool m_Clicked;
    /// <summary>
    /// Makes DismissView act once per popup. Initialize clears it; ResetState does not.
    /// </summary>
    private bool m_Dismissed;
    private OnClickEffect onClickEffect;
    private CodeContentObject m_ContentObject;
    /// <summary>
    /// Set when the player can level up after an XP or level reward. It selects the leveling-up
    /// dismiss animation and is consumed and cleared by SendRouteToNewPopup.
    /// </summary>
    private bool requestLevelUp;
    private TournamentMatch m_TournamentMatch;
    private LorriTra.DataModel.Tournament currentTournament;
    private int round;
    /// <summary>
    /// Animator trigger names. Each setup fires one group trigger plus the claim button trigger for
    /// rewards or the OK button trigger for errors.
    /// </summary>
    private string m_ShowOKButton = "ShowOkButton";
    private string m_ShowClaimButton = "ShowClaimButton";
    private string m_ShowValues = "ShowValues";
    private string m_ShowLevel = "ShowLevel";
    private string m_ShowEnergyDrink = "ShowEnergyDrink";
    private string m_ShowEnergyUnlimited = "ShowEnergyUnlimited";
    private string m_ShowReductions = "ShowReductions";
    private string m_ShowTrainingLevel = "ShowTrainingLevel";
    private string m_ShowHireStaff = "ShowHireStaff";
    private string m_ShowTactics = "ShowTactics";
    private string m_ShowChest = "ShowChest";
    private string m_ShowError = "ShowError";

    #region Animation properties
    [HeaderAttribute("Animation")]
    [SerializeField]
    private string m_DelayedDismissTrigger = "Dismiss";
    [SerializeField]
    private string m_InstantDismissTrigger = "InstantDismiss";
    [SerializeField]
    private string m_RewardDismissTrigger = "DismissReward";
    [SerializeField]
    private string m_DismissLevelingUp = "DismissLevelingUp";
    #endregion
    #region Generic properties
    [HeaderAttribute("Generic")]
    [SerializeField]
    private Transform m_GUIBody;
    [SerializeField]
    private Text m_Title;
    [SerializeField]
    private Text m_ClaimButtonText;
    #endregion
    #region Values properties
    [HeaderAttribute("Values")]
    [SerializeField]
    private Text m_ValuesMessage;
    [SerializeField]
    private Image m_ValuesImage;
    #endregion
    #region Level Up properties
    [HeaderAttribute("Level")]
    [SerializeField]
    private Text m_LevelValue;
    [SerializeField]
    private Image m_LevelImage;
    #endregion
    #region EnergyDrink properties
    [HeaderAttribute("Energy drink")]
    [SerializeField]
    private Text m_EnergyDrinkValue;
    [SerializeField]
    private Image m_EnergyDrinkImage;
    #endregion
    #region EnergyUnlimited properties
    [HeaderAttribute("Energy Unlimited")]
    [SerializeField]
    private Text m_EnergyUnlimitedValue;
    [SerializeField]
    private Image m_EnergyUnlimitedImage;
    #endregion
    #region Reductions properties
    [HeaderAttribute("Reductions")]
    [SerializeField]
    private Text m_ReductionsMessage;
    [SerializeField]
    private Text m_ReductionsDuration;
    [SerializeField]
    private Image m_ReductionsImage;
    #endregion
    #region Training properties
    [HeaderAttribute("Training")]
    [SerializeField]
    private Text m_TrainingMessage;
    [SerializeField]
    private Image m_TrainingImage;
    #endregion
    #region HireStaff properties
    [HeaderAttribute("Hire Staff")]
    [SerializeField]
    private Image m_HireStaffImage;
    [SerializeField]
    private Image m_HireStaffCountryFlag;
    [SerializeField]
    private Text m_HireStaffName;
    [SerializeField]
    private Text m_HireStaffTitle;
    [SerializeField]
    private I18NTextIntView m_HireStaffValueLevel;
    [SerializeField]
    private Meter m_HireStaffMeter;
    [SerializeField]
    private Image m_HireStaffUniqueBonusImage;
    [SerializeField]
    private Text m_HireStaffUniqueBonusText;
    [SerializeField]
    private I18NTextFloatView m_HireStaffValueSalary;
    [SerializeField]
    private I18NTextIntView m_HireStaffDuration;
    /// <summary>
    /// Concatenated with the staff category name to form the I18N key for the hire-staff title.
    /// </summary>
    [SerializeField]
    private string m_StaffCategoryPrefix = "ID_STAFF_";
    #endregion
    #region Tactics properties
    [HeaderAttribute("Tactics")]
    [SerializeField]
    private Image m_TacticsImage;
    [SerializeField]
    private Text m_TacticsValue;
    [SerializeField]
    private Text m_TacticsName;
    [SerializeField]
    private Image m_TacticsFrame;
    #endregion
    #region Chest properties
    [HeaderAttribute("Chest")]
    [SerializeField]
    private Image m_ChestImage;
    /// <summary>
    /// Fallback sprite id passed to Util.GetSpriteOrDefault when a chest's own icon cannot be used.
    /// </summary>
    [SerializeField]
    private string m_DefaultSpriteChestIconId = "ID_CHEST_ICON_TOPSEED_1";
    #endregion
    #region Error properties
    [HeaderAttribute("Error")]
    [SerializeField]
    private Text m_ErrorMessage;
    #endregion

    /// <summary>
    /// Handles only the front queue entry. Each early exit dismisses instead of showing the popup.
    /// </summary>
    public void Initialize() {
      m_Dismissed = false;

      // An empty queue dismisses at once. With no current content, DismissView then picks the
      // instant trigger.
      if (m_CodeContentData.Count == 0) {
        DismissView();
        return;
      }
      // Must be set before conversion, because ConvertLastContentTypeData reads
      // m_ContentObject.codeTypesConfiguration.
      m_ContentObject = GameConfiguration.codeContentObject;

      if (m_ContentObject == null) {
        Debug.LogError("CodeContentPopupFlowView: the configuration for ContentObject is null");
        DismissView();
        return;
      }

      // Besides parsing, this removes a non-null front entry from the queue, so anything inserted
      // later lands ahead of the remaining entries.
      ConvertLastContentTypeData(m_CodeContentData[0]);

      if (m_CurrentCodeContent == null) {
        Debug.LogError("CodeContentPopupFlowView: the deserialization did not go through, CurrentCodeContent is null");
        DismissView();
        return;
      }
      ApplyCode(m_CurrentCodeContent);
    }

    /// <summary>
    /// Dispatches on the reward type. Types that share a UI group share a setup method, which picks
    /// its own claim delegate. None dismisses with nothing shown, and ERROR or any unlisted value
    /// shows the error group.
    /// </summary>
    public void ApplyCode(CodeContent content) {
      switch (content.reward_type) {
        case CodeContentType.CREDIT_SC:
        case CodeContentType.CREDIT_HC:
        case CodeContentType.CREDIT_XP:
        case CodeContentType.CREDIT_ENERGY:
          SetUpValue(content);
          break;
        case CodeContentType.SET_XP_LEVEL:
          SetUpLevel(content);
          break;
        case CodeContentType.CREDIT_ENERGY_RELOAD:
          SetUpEnergyDrink(content);
          break;
        case CodeContentType.CREDIT_UNLIMITED_ENERGY:
          SetUpUnlimitedEnergy(content);
          break;
        case CodeContentType.DISCOUNT_STAFF:
        case CodeContentType.DISCOUNT_STAFF_ALL:
        case CodeContentType.DISCOUNT_TRAINING_CATEGORY:
        case CodeContentType.DISCOUNT_TRAINING_ALL:
          SetUpReductions(content);
          break;
        case CodeContentType.FREE_STAFF:
          SetUpHireStaff(content);
          break;
        case CodeContentType.SET_TRAINING_LEVEL:
          SetUpTrainingLevel(content);
          break;
        case CodeContentType.CREDIT_TACTICS:
          SetUpTactics(content);
          break;
        case CodeContentType.CREDIT_CHEST:
          SetUpChest(content);
          break;
        case CodeContentType.None:
          DismissView();
          break;
        case CodeContentType.ERROR:
        default:
          SetUpError(content);
          break;
      }
    }

    #region SetUpPopup

    /// <summary>
    /// Setups values.
    /// </summary>
    /// <param name="content">Content.</param>
    private void SetUpValue(CodeContent content) {
      // All four credit types share the values UI and differ only in the claim action. The type is
      // already restricted by ApplyCode, so one of these cases always matches.
      switch (content.reward_type) {
        case CodeContentType.CREDIT_SC:
          onClickEffect = OnClickSC;
          break;
        case CodeContentType.CREDIT_HC:
          onClickEffect = OnClickHC;
          break;
        case CodeContentType.CREDIT_ENERGY:
          onClickEffect = OnClickEnergy;
          break;
        case CodeContentType.CREDIT_XP:
          onClickEffect = OnClickXP;
          break;
      }

      m_Title.text = I18N.GetFormat(content.configuration.titleID);
      m_ValuesImage.sprite = Sprites.GetSprite(content.configuration.imageID);
      m_ClaimButtonText.text = I18N.GetFormat(content.configuration.buttonTextID);
      // The localized message is used as a format string with reward_value at {0}. For example, a
      // reward_value of "500" is inserted unchanged; it is only parsed as an integer on claim.
      m_ValuesMessage.text = string.Format(I18N.GetFormat(content.configuration.messageTextID), content.reward_value);

      animator.SetTrigger(m_ShowValues);
      animator.SetTrigger(m_ShowClaimButton);
    }

    /// <summary>
    /// Setups level up.
    /// </summary>
    /// <param name="content">Content.</param>
    private void SetUpLevel(CodeContent content) {
      // A leveling_up entry is queued after a level-up screen. It shows nothing and only checks
      // whether another level-up is possible, so several level-ups chain one after another before
      // the rest of the queue.
      if (content.leveling_up) {
        if (Economics.CanLevelUp(Game.currentGameState.playerProfileDB.player)) {
          requestLevelUp = true;
        }
        DismissView();
      }
      else {
        m_Title.text = I18N.GetFormat(content.configuration.titleID);
        m_LevelImage.sprite = Sprites.GetSprite(content.configuration.imageID);
        m_LevelValue.text = content.reward_value;
        onClickEffect = OnClickLevel;
        animator.SetTrigger(m_ShowLevel);
        animator.SetTrigger(m_ShowClaimButton);
        m_ClaimButtonText.text = I18N.GetFormat(content.configuration.buttonTextID);
      }

      // Runs on both branches, after every level entry.
      LeaderBoardManager.Instance.UpdateCachedScoreAndAllLeaderBoards();
    }

    /// <summary>
    /// Setups the energy drink.
    /// </summary>
    /// <param name="content">Content.</param>
    private void SetUpEnergyDrink(CodeContent content) {
      m_Title.text = I18N.GetFormat(content.configuration.titleID);
      m_EnergyDrinkImage.sprite = Sprites.GetSprite(content.configuration.imageID);
      m_EnergyDrinkValue.text = string.Format(I18N.GetFormat(content.configuration.messageTextID), content.reward_value);
      onClickEffect = OnClickEnergyDrink;
      animator.SetTrigger(m_ShowEnergyDrink);
      animator.SetTrigger(m_ShowClaimButton);
      m_ClaimButtonText.text = I18N.GetFormat(content.configuration.buttonTextID);
    }

    private void SetUpUnlimitedEnergy(CodeContent content) {
      m_Title.text = I18N.GetFormat(content.configuration.titleID);
      m_EnergyUnlimitedImage.sprite = Sprites.GetSprite(content.configuration.imageID);
      m_EnergyUnlimitedValue.text = string.Format(I18N.GetFormat(content.configuration.messageTextID), content.reward_value);
      onClickEffect = OnClickEnergyUnlimited;
      animator.SetTrigger(m_ShowEnergyUnlimited);
      animator.SetTrigger(m_ShowClaimButton);
      m_ClaimButtonText.text = I18N.GetFormat(content.configuration.buttonTextID);
    }

    /// <summary>
    /// Setups the reductions.
    /// </summary>
    /// <param name="content">Content.</param>
    private void SetUpReductions(CodeContent content) {
      switch (content.reward_type) {
        case CodeContentType.DISCOUNT_STAFF:
          onClickEffect = OnClickReductionsStaff;
          break;
        case CodeContentType.DISCOUNT_TRAINING_CATEGORY:
          onClickEffect = OnClickReductionsTraining;
          break;
        case CodeContentType.DISCOUNT_STAFF_ALL:
          onClickEffect = OnClickReductionsAllStaff;
          break;
        case CodeContentType.DISCOUNT_TRAINING_ALL:
          onClickEffect = OnClickReductionsAllTrainings;
          break;
      }
      m_Title.text = I18N.GetFormat(content.configuration.titleID);
      m_ReductionsMessage.text = string.Format(I18N.GetFormat(content.configuration.messageTextID), content.reward_value);
      m_ReductionsImage.sprite = Sprites.GetSprite(content.configuration.imageID);

      // Durations above 1 use the general duration text and anything else uses the one-hour text.
      // For example, 24 and 1.5 take the first branch, while 1 and the absent default of -1 take
      // the second.
      if (content.reward_duration > 1f) {
        m_ReductionsDuration.text = string.Format(I18N.GetFormat(content.configuration.durationTextID), content.reward_duration);
      }
      else {
        m_ReductionsDuration.text = string.Format(I18N.GetFormat(content.configuration.oneHourTextID), content.reward_duration);
      }
      m_ClaimButtonText.text = I18N.GetFormat(content.configuration.buttonTextID);
      animator.SetTrigger(m_ShowReductions);
      animator.SetTrigger(m_ShowClaimButton);
    }

    /// <summary>
    /// Setups the training level.
    /// </summary>
    /// <param name="content">Content.</param>
    private void SetUpTrainingLevel(CodeContent content) {
      // The training class id is reward_item_id plus "_" plus the integer level. For example, item
      // "A" with value "3" gives "A_3".
      string cardItemId = content.reward_item_id;
      int index = 0;
      if (int.TryParse(content.reward_value, out index)) {
        cardItemId += "_" + index;
        // If no training class matches, the title and texts are left unset and m_training stays
        // null. The popup still shows, but OnClickTraining then returns false and an error entry
        // is queued.
        foreach (DataModel.TrainingClass t in GameConfiguration.trainingClasses) {
          if (cardItemId == t.trainingClassId) {
            m_Title.text = string.Format(I18N.GetFormat(content.configuration.titleID), I18N.GetFormat(t.trainingTypeId));
            m_TrainingImage.sprite = Sprites.GetSprite(t.trainingIconId);
            m_TrainingMessage.text = string.Format(I18N.GetFormat(content.configuration.messageTextID), t.level);
            m_training = t;
            break;
          }
        }
        onClickEffect = OnClickTraining;
        animator.SetTrigger(m_ShowTrainingLevel);
        animator.SetTrigger(m_ShowClaimButton);
        m_ClaimButtonText.text = I18N.GetFormat(content.configuration.buttonTextID);
      }
      else {
        // A non-integer reward_value queues an EXCEPTION_HAPPENED error entry at the front and
        // dismisses, so the error popup comes next.
        m_CodeContentData.Insert(0, new Dictionary<string, string>(){ { "reward_type", CodeContentType.ERROR.ToString() }, { "reward_value", ErrorsTypeCode.EXCEPTION_HAPPENED.ToString() } });
        DismissView();
      }
    }

    /// <summary>
    /// Setups the hire staff.
    /// </summary>
    /// <param name="content">Content.</param>
    private void SetUpHireStaff(CodeContent content) {
      string staffClassId = string.Empty;
      bool haveError = false;
      // reward_value holds rank thresholds and reward_item_id holds staff ids at the same
      // positions. Thresholds are tested left to right and the first one the player's rank meets
      // wins.
      string[] reward_value_split = content.reward_value.Split('|');
      try {
        for (int i = 0; i < reward_value_split.Length; i++) {
          // Example: value "10|5|0", items "A|B|C" and rank 7. The rank fails 10, meets 5, and so
          // picks B. A non-numeric threshold, or fewer item ids than thresholds, throws and is
          // caught below.
          if (Game.currentGameState.playerProfileDB.player.gameplay.rank >= Convert.ToInt32(reward_value_split[i])) {
            staffClassId = content.reward_item_id.Split('|')[i];
            break;
          }
        }
      }
      catch (Exception e) {
        Debug.LogException(e);
        Debug.LogError("CodeContentPopupFlowView: An error occured while parsing the Hire Staff data");
        haveError = true;
      }
      // The error entry is queued when no threshold is met or parsing failed.
      if (staffClassId == string.Empty || haveError) {
        m_CodeContentData.Insert(0, new Dictionary<string, string>(){ { "reward_type", CodeContentType.ERROR.ToString() }, { "reward_value", ErrorsTypeCode.EXCEPTION_HAPPENED.ToString() } });
        DismissView();
        return;
      }
      // An id absent from staffClasses leaves m_staff null. The claim then throws inside
      // OnClickStaff and returns false.
      foreach (DataModel.StaffClass s in GameConfiguration.staffClasses) {
        if (staffClassId == s.staffClassId) {
          m_staff = s;
          m_Title.text = string.Format(I18N.GetFormat(content.configuration.titleID), I18N.GetFormat(m_StaffCategoryPrefix + s.category.ToString()));
          m_HireStaffImage.sprite = Sprites.GetSprite(s.portraitId);
          m_HireStaffName.text = string.Format("{0} {1}", I18N.GetFormat(s.firstName), I18N.GetFormat(s.lastName));
          m_HireStaffTitle.text = I18N.GetFormat(s.specialityID);
          m_HireStaffCountryFlag.sprite = Sprites.GetSprite(s.countryCode);
          m_HireStaffValueLevel.value = s.level;
          m_HireStaffMeter.value = s.level;
          m_HireStaffMeter.PerformUpdate();
          m_HireStaffUniqueBonusImage.sprite = Sprites.GetSprite(s.uniqueBonusIconID);
          m_HireStaffUniqueBonusText.text = string.Format(I18N.GetFormat(s.uniqueBonusDescriptionID), s.uniqueBonusValue);
          m_HireStaffValueSalary.value = s.salaryPercent;
          m_HireStaffDuration.value = s.contractWeekDuration;
          break;
        }
      }
      onClickEffect = OnClickStaff;
      animator.SetTrigger(m_ShowHireStaff);
      animator.SetTrigger(m_ShowClaimButton);
      m_ClaimButtonText.text = I18N.GetFormat(content.configuration.buttonTextID);
    }

    /// <summary>
    /// Setups the tactics.
    /// </summary>
    /// <param name="content">Content.</param>
    private void SetUpTactics(CodeContent content) {
      int rank = 1;
      string item_to_give = string.Empty;
      bool haveError = false;
      try {
        // The tiered threshold form is used only when both strings contain '|'. It is the same
        // first-met-wins scan as in SetUpHireStaff.
        if (content.reward_item_id.Contains("|") && content.reward_value != string.Empty && content.reward_value.Contains("|")) {
          string[] reward_value_split = content.reward_value.Split('|');
          for (int i = 0; i < reward_value_split.Length; i++) {
            if (Game.currentGameState.playerProfileDB.player.gameplay.rank >= Convert.ToInt32(reward_value_split[i])) {
              item_to_give = content.reward_item_id.Split('|')[i];
              break;
            }
          }
        }
        else {
          // Otherwise reward_item_id is a tactic family. Its rankByLevel list is scanned and the
          // first index the player's rank meets gives level index+1, or 1 when the family or every
          // threshold is missed.
          foreach (TacticsByRank tr in GameConfiguration.codeContentObject.tacticsByRankObject.definitions) {
            if (content.reward_item_id == tr.tacticFamilyID) {
              for (int i = 0; i < tr.rankByLevel.Count; i++) {
                if (Game.currentGameState.playerProfileDB.player.gameplay.rank >= tr.rankByLevel[i]) {
                  rank = i + 1;
                  break;
                }
              }
              break;
            }
          }
          // Example: rankByLevel [20,10,0] with rank 12 gives level 2, and the id becomes the
          // family id plus "_" and the numeral from Util.ConvertToRoman. A numeral of "I" or an
          // empty one adds no suffix, so level 1 is the bare family id.
          string cardNumber = Util.ConvertToRoman(rank);
          item_to_give = content.reward_item_id;
          item_to_give += cardNumber == string.Empty || cardNumber == "I" ? string.Empty : "_" + cardNumber;
        }
      }
      catch (Exception e) {
        Debug.LogError("CodeContentPopuFlowView: An error occured while parsing the tactic reward: " + e.Message);
        haveError = true;
      }
      // An empty id or a parse failure queues an error entry and dismisses instead of showing the
      // tactic.
      if (item_to_give == string.Empty || haveError) {
        m_CodeContentData.Insert(0, new Dictionary<string, string>(){ { "reward_type", CodeContentType.ERROR.ToString() }, { "reward_value", ErrorsTypeCode.EXCEPTION_HAPPENED.ToString() } });
        DismissView();
      }
      else {
        foreach (DataModel.MatchTacticCardClass tac in GameConfiguration.matchTacticCardClasses) {
          if (item_to_give == tac.matchTacticCardClassId) {
            m_TacticsImage.sprite = Sprites.GetSprite(tac.iconId);
            // The frame image is optional in the prefab, so it is only updated when assigned.
            if (m_TacticsFrame != null) {
              m_TacticsFrame.sprite = Sprites.GetSprite(tac.frameLevelSpriteId);
            }
            m_TacticsName.text = I18N.GetFormat(tac.titleId);
            // The message shows reward_amount, the same count that OnClickTactics credits, not
            // reward_value.
            m_TacticsValue.text = string.Format(I18N.GetFormat(content.configuration.messageTextID), content.reward_amount);
            m_tactic = tac;
            break;
          }
        }
        m_Title.text = I18N.GetFormat(content.configuration.titleID);
        onClickEffect = OnClickTactics;
        animator.SetTrigger(m_ShowTactics);
        animator.SetTrigger(m_ShowClaimButton);
        m_ClaimButtonText.text = I18N.GetFormat(content.configuration.buttonTextID);
      }
    }

    /// <summary>
    /// Setups the chest.
    /// </summary>
    /// <param name="content">Content.</param>
    private void SetUpChest(CodeContent content) {
      // The chest id is resolved from the item id and the player's rank by the economics
      // configuration.
      string chestId = GameConfiguration.economicsConfigurationObject.GetChestIDAfterRank(content.reward_item_id, Game.currentGameState.playerProfileDB.player.gameplay.rank);
      // There is no break, so the last matching chest wins. With no match, m_chest stays null, the
      // image keeps its previous sprite, and OnClickChest later throws and returns false.
      foreach (DataModel.ChestClass c in GameConfiguration.economicsConfigurationObject.chestClasses) {
        if (chestId == c.chestClassId) {
          m_chest = c;
          m_ChestImage.sprite = Util.GetSpriteOrDefault(c.iconId, m_DefaultSpriteChestIconId);
        }
      }

      m_Title.text = I18N.GetFormat(content.configuration.titleID);
      onClickEffect = OnClickChest;
      animator.SetTrigger(m_ShowChest);
      animator.SetTrigger(m_ShowClaimButton);
      m_ClaimButtonText.text = I18N.GetFormat(content.configuration.buttonTextID);
    }

    /// <summary>
    /// Setups the error.
    /// </summary>
    /// <param name="content">Content.</param>
    private void SetUpError(CodeContent content) {
      m_Title.text = string.Empty;

      // An empty reward_value skips parsing and shows the fixed generic text.
      if (content.reward_value != string.Empty) {
        // Message to dispatch
        try {
          // Enum.Parse accepts a member name or a numeric string. A number with no named case
          // falls to the generic message, and an unknown name throws into the catch below.
          switch ((ErrorsTypeCode) Enum.Parse(typeof(ErrorsTypeCode), content.reward_value)) {
            case ErrorsTypeCode.ALREADY_USED:
              m_ErrorMessage.text = I18N.GetFormat("ID_CODECONTENT_ERROR_MESSAGE_USED");
            break;
            case ErrorsTypeCode.CONNECTION_LOST:
              m_ErrorMessage.text = I18N.GetFormat("ID_CODECONTENT_ERROR_MESSAGE_CONNEXION");
            break;
            case ErrorsTypeCode.EXCEPTION_HAPPENED:
              // Error entries queued by this class carry no reward_item_id, so the text then has
              // nothing between "Error" and "occured".
              m_ErrorMessage.text = "An Error " + content.reward_item_id + " occured while reclaiming your code, please contact the support if you haven't received your reward";
            break;
            case ErrorsTypeCode.EXPIRED_CODE:
              m_ErrorMessage.text = I18N.GetFormat("ID_CODECONTENT_ERROR_MESSAGE_EXPIRED");
            break;
            case ErrorsTypeCode.INVALID_CODE:
              m_ErrorMessage.text = I18N.GetFormat("ID_CODECONTENT_ERROR_MESSAGE_INVALID");
            break;
            case ErrorsTypeCode.NO_CONNECTION:
              m_ErrorMessage.text = I18N.GetFormat("ID_CODECONTENT_ERROR_MESSAGE_NO_CONNEXION");
            break;
            case ErrorsTypeCode.INVALID_USER_ID:
              m_ErrorMessage.text = I18N.GetFormat("ID_CODECONTENT_ERROR_MESSAGE_INVALID_ID");
              break;
            default:
              m_ErrorMessage.text = I18N.GetFormat("ID_CODECONTENT_ERROR_GENERIC");
              break;
          }
        }
        catch (Exception e) {
          Debug.LogError(e);
          // The caught exception's text is embedded directly in the shown message.
          m_ErrorMessage.text = "An Error " + e + " occured while reclaiming your code, please contact the support if you haven't received your reward";
        }
      }
      else {
        m_ErrorMessage.text = "An Error occured while reclaiming your code, please contact the support if you haven't received your reward";
      }

      // Errors show the OK button rather than the claim button.
      onClickEffect = OnClickError;
      animator.SetTrigger(m_ShowError);
      animator.SetTrigger(m_ShowOKButton);
    }

    #endregion
    /// <summary>
    /// Returns true so that confirming an error only saves and dismisses, without queuing another
    /// error.
    /// </summary>
    private bool OnClickError() {
      return true;
    }

    #region OnClick buttons listener
    /// <summary>
    /// Claim methods share one pattern: parse the stored payload, apply it, and return true. Any
    /// exception, such as a non-numeric reward_value in Convert.ToInt32, is logged, and the method
    /// returns false so that OnClick queues an error entry.
    /// </summary>
    private bool OnClickSC() {
      try {
        PlayerHelpers.GetManagedPlayerProfile().inventory.CreditSC(Convert.ToInt32(m_CurrentCodeContent.reward_value));
        return true;
      }
      catch (Exception e) {
        Debug.LogError(m_CurrentCodeContent.reward_value + " : " + e);
        return false;
      }
    }

    private bool OnClickHC() {
      try {
        PlayerHelpers.GetManagedPlayerProfile().inventory.CreditHC(Convert.ToInt32(m_CurrentCodeContent.reward_value));
        return true;
      }
      catch (Exception e) {
        Debug.LogError(m_CurrentCodeContent.reward_value + " : " + e);
        return false;
      }
    }

    private bool OnClickEnergy() {
      try {
        PlayerHelpers.GetManagedPlayerProfile().inventory.CreditFlatEnergy(Convert.ToInt32(m_CurrentCodeContent.reward_value));
        return true;
      }
      catch (Exception e) {
        Debug.LogError(m_CurrentCodeContent.reward_value + " : " + e);
        return false;
      }
    }

    private bool OnClickXP() {
      try {
        PlayerHelpers.GetManagedPlayerProfile().inventory.CreditXP(Convert.ToInt32(m_CurrentCodeContent.reward_value));
        // After crediting XP, a possible level-up is only flagged here. The level-up itself
        // happens in SendRouteToNewPopup.
        if (Economics.CanLevelUp(Game.currentGameState.playerProfileDB.player)) {
          requestLevelUp = true;
        }
        return true;
      }
      catch (Exception e) {
        Debug.LogError(m_CurrentCodeContent.reward_value + " : " + e);
        return false;
      }
    }

    private bool OnClickEnergyDrink() {
      try {
        PlayerHelpers.GetManagedPlayerProfile().inventory.buyEnergyDrink(Convert.ToInt32(m_CurrentCodeContent.reward_value));
        return true;
      }
      catch (Exception e) {
        Debug.LogError(m_CurrentCodeContent.reward_value + " : " + e);
        return false;
      }
    }

    private bool OnClickEnergyUnlimited() {
      try {
        PlayerHelpers.GetManagedPlayerProfile().inventory.CreditUnlimitedEnergyMatch(Convert.ToInt32(m_CurrentCodeContent.reward_value));
        return true;
      }
      catch (Exception e) {
        Debug.LogError(m_CurrentCodeContent.reward_value + " : " + e);
        return false;
      }
    }

    private bool OnClickLevel() {
      try {
        var playerProfile = Game.currentGameState.playerProfileDB.player;
        int currentLevel = playerProfile.currency.experienceLevel;
        int reward = Convert.ToInt32(m_CurrentCodeContent.reward_value);
        // A target at or below the current level credits nothing but still counts as success.
        if (currentLevel < reward) {
          // Passes the level below the target and the current experience. For example, reward "10"
          // at level 7 passes 9 and credits the returned XP, then flags a level-up.
          int requiredExp = GameConfiguration.economicsConfigurationObject.CalculateExperienceRequiredToLevelUp(reward - 1, playerProfile.currency.experience);
          PlayerHelpers.GetManagedPlayerProfile().inventory.CreditXP(requiredExp);
          requestLevelUp = true;
        }
        return true;
      }
      catch (Exception e) {
        Debug.LogError(m_CurrentCodeContent.reward_value + " : " + e);
        return false;
      }
    }

    private bool OnClickReductionsStaff() {
      try {
        // reward_item_id must be a StaffCategory name, otherwise Enum.Parse throws and the claim
        // fails.
        var category = (StaffCategory)Enum.Parse(typeof(StaffCategory), m_CurrentCodeContent.reward_item_id);
        // The duration in hours becomes seconds: 1.5 hours gives 5400. reward_value is passed as
        // an integer, and the true flag with the category restricts the gift to that staff
        // category.
        CommunityGiftManager.Instance.CommunityGiftHasBeenUsed(m_CurrentCodeContent.configuration.reductionCommunityGiftID, (Convert.ToInt32(m_CurrentCodeContent.reward_duration * 3600f)), Convert.ToInt32(m_CurrentCodeContent.reward_value), true, category);
        return true;
      }
      catch (Exception e) {
        Debug.LogError(m_CurrentCodeContent.reward_value + " : " + e);
        return false;
      }
    }

    private bool OnClickReductionsTraining() {
      try {
        var category = (TrainingCategory)Enum.Parse(typeof(TrainingCategory), m_CurrentCodeContent.reward_item_id);
        // reward_item_id must name a TrainingCategory. The StaffCategory.NONE argument only fills
        // a position that the staff flag false leaves unused.
        CommunityGiftManager.Instance.CommunityGiftHasBeenUsed(m_CurrentCodeContent.configuration.reductionCommunityGiftID, Convert.ToInt32(m_CurrentCodeContent.reward_duration * 3600f), Convert.ToInt32(m_CurrentCodeContent.reward_value), false, StaffCategory.NONE, true, category);
        return true;
      }
      catch (Exception e) {
        Debug.LogError(m_CurrentCodeContent.reward_value + " : " + e);
        return false;
      }
    }

    private bool OnClickReductionsAllStaff() {
      try {
        // Without the flag and category arguments, the gift is not tied to any category. The same
        // call is used for all trainings below.
        CommunityGiftManager.Instance.CommunityGiftHasBeenUsed(m_CurrentCodeContent.configuration.reductionCommunityGiftID, (Convert.ToInt32(m_CurrentCodeContent.reward_duration * 3600f)), Convert.ToInt32(m_CurrentCodeContent.reward_value));
        return true;
      }
      catch (Exception e) {
        Debug.LogError(m_CurrentCodeContent.reward_value + " : " + e);
        return false;
      }
    }

    private bool OnClickReductionsAllTrainings() {
      try {
        CommunityGiftManager.Instance.CommunityGiftHasBeenUsed(m_CurrentCodeContent.configuration.reductionCommunityGiftID, Convert.ToInt32(m_CurrentCodeContent.reward_duration * 3600f), Convert.ToInt32(m_CurrentCodeContent.reward_value));
        return true;
      }
      catch (Exception e) {
        Debug.LogError(m_CurrentCodeContent.reward_value + " : " + e);
        return false;
      }
    }

    /// <summary>
    /// Looks up the staff class again through the view model, then checks whether the player
    /// already owns an instance of it.
    /// </summary>
    private bool OnClickStaff() {
      try {
        var inventory = PlayerHelpers.GetManagedPlayerProfile().inventory;
        var staff = DataModelView.StaffClass.GetById(m_staff.staffClassId);
        var staffInventory = inventory.GetOwnedStaff();

        // An instance still being hired is finished at once, and a hired one gets its contract
        // extended. An instance in any other status is skipped, so the scan continues.
        for (int i = 0; i < staffInventory.Count; i++) {
          var instance = staffInventory[i];
          if (staff.staffClassId == instance.staffClass.staffClassId) {
            if (instance.status == DataModel.StaffInstance.Status.HiringInProcess) {
              inventory.SpeedUpHireStaff(instance, true);
              return true;
            }
            else if (instance.status == DataModel.StaffInstance.Status.Hired) {
              inventory.ExtendStaffContract(instance, true);
              return true;
            }
          }
        }

        // With no usable owned instance, the staff is hired and the new instance's hiring is sped
        // up at once.
        inventory.HireStaff(staff);
        inventory.SpeedUpHireStaff(inventory.GetStaffInstanceFromStaffClassID(staff.staffClassId), true);
        return true;
      }
      catch (Exception e) {
        Debug.LogError(m_CurrentCodeContent.reward_value + " : " + e);
        return false;
      }
    }

    private bool OnClickTraining() {
      try {
        var playerProfile = PlayerHelpers.GetManagedPlayerProfile();
        var inventory = playerProfile.inventory;
        if (m_training == null) {
          Debug.LogError("Problem training");
          return false;
        }
        DataModelView.TrainingClass instanceClass;
        DataModelView.TrainingInstance instanceInstance;
        CanStartTrainingResult canStartResult;
        bool haveAllNeededCards;

        // Recomputes the player's current class and instance for the training type before each
        // step.
        TrainingHelper.CalculateTrainingClassAndInstance(playerProfile, m_training.trainingTypeId, out instanceClass, out instanceInstance, out canStartResult, out haveAllNeededCards);
        var oldInstanceLevel = instanceClass.level;
        // Starts and instantly completes trainings until the owned level reaches the rewarded
        // level. For example, going from 2 to 4 takes two passes.
        while (m_training.level > instanceClass.level) {
          inventory.StartTraining(instanceClass);
          inventory.SpeedUpTraining(inventory.GetBestLevelTrainingInstance(m_training.trainingTypeId), true);

          TrainingHelper.CalculateTrainingClassAndInstance(playerProfile, m_training.trainingTypeId, out instanceClass, out instanceInstance, out canStartResult, out haveAllNeededCards);
          // Stops if a pass raised nothing, so a training that cannot start does not loop forever.
          // The claim still returns true.
          if (oldInstanceLevel == instanceClass.level) {
            break;
          }
          oldInstanceLevel = instanceClass.level;
        }
        return true;
      }
      catch (Exception e) {
        Debug.LogError(m_CurrentCodeContent.reward_value + " : " + e);
        return false;
      }
    }

    private bool OnClickTactics() {
      try {
        if (m_tactic == null) {
          Debug.LogError("Cant find " + m_CurrentCodeContent.reward_item_id + " " + m_CurrentCodeContent.reward_value);
          return false;
        }
        // Credits reward_amount copies of the resolved tactic card, converting it from its int
        // value.
        PlayerHelpers.GetManagedPlayerProfile().inventory.CollectTactic(m_tactic.matchTacticCardClassId, Convert.ToInt32(m_CurrentCodeContent.reward_amount));
        return true;
      }
      catch (Exception e) {
        Debug.LogError(m_CurrentCodeContent.reward_value + " : " + e);
        return false;
      }
    }

    private bool OnClickChest() {
      try {
        // Credits the chest first and then opens the chest-opening popup.
        BankManager.Instance.CreditChest(m_chest.chestClassId);
        BankManager.Instance.OpenChestShowPopup();
        return true;
      }
      catch (Exception e) {
        Debug.LogError(m_CurrentCodeContent.reward_value + " : " + e);
        return false;
      }
    }

    #endregion

    /// <summary>
    /// Applies the claim at most once. The game is saved whether the claim succeeded or failed,
    /// then the popup is dismissed.
    /// </summary>
    public void OnClick() {
      if (!m_Clicked) {
        m_Clicked = true;

        if (onClickEffect != null) {
          try {
            // The error entry is inserted before DismissView, so SendRouteToNewPopup finds a
            // non-empty queue and routes back to show it.
            if (!onClickEffect()) {
              m_CodeContentData.Insert(0, new Dictionary<string, string>(){{"reward_type", CodeContentType.ERROR.ToString()}, { "reward_value", ErrorsTypeCode.EXCEPTION_HAPPENED.ToString() } });
            }
          }
          catch (Exception e) {
            Debug.LogError("CodeContentPopupFlowView: could not receive the reward + " + e);
          }
          Game.SaveGameState();
          DismissView();
        }
        else {
          Debug.LogError("CodeContentPopupFlowView: the delegate onClickEffect is null and the code effect cannot be applied");
          DismissView();
        }
      }
    }

    public override void DismissView() {
      if (!m_Dismissed) {
        // A pending level-up takes priority. Missing, error, free-staff and None contents use the
        // instant trigger, and all other rewards use the delayed one.
        if (requestLevelUp) {
          m_AnimatorTriggerProperty_Dismiss = m_DismissLevelingUp;
        }
        else if (m_CurrentCodeContent == null || m_CurrentCodeContent.reward_type == CodeContentType.ERROR || m_CurrentCodeContent.reward_type == CodeContentType.FREE_STAFF || m_CurrentCodeContent.reward_type == CodeContentType.None) {
          m_AnimatorTriggerProperty_Dismiss = m_InstantDismissTrigger;
        }
        else {
          m_AnimatorTriggerProperty_Dismiss = m_DelayedDismissTrigger;
        }
        base.DismissView();
        // Fired after base.DismissView on every dismissal, in addition to the chosen dismiss
        // trigger.
        animator.SetTrigger(m_RewardDismissTrigger);
        m_Dismissed = true;
      }
    }

    /// <summary>
    /// Decides where to go once this popup is done, after reporting the finished code to analytics
    /// with Settings as the source.
    /// </summary>
    public void SendRouteToNewPopup() {
      if (m_CurrentCodeContent != null) {
        AppAnalytics.contentCodeFinished(m_CurrentCodeContent.reward_code, AppAnalytics.contentCodeSource.Settings.ToString(), AppAnalytics.GetContentCodeTypeValue(m_CurrentCodeContent.reward_type));
      }

      if (requestLevelUp) {
        requestLevelUp = false;
        // Queues a leveling_up SET_XP_LEVEL entry at the front. When the popup route is reached
        // again, SetUpLevel checks for a further level-up before the remaining entries are shown.
        m_CodeContentData.Insert(0, new Dictionary<string, string>(){ { "reward_type", CodeContentType.SET_XP_LEVEL.ToString() }, { "reward_value", "0" }, { "leveling_up", string.Empty } });
        // The level-up is applied here, and its earnings are handed to the level-up screen.
        DataModel.PlayerProfile.PlayerEarning levelUp = Economics.LevelUp(Game.currentGameState.playerProfileDB.player);
        // The popup request is passed to the level-up route as requestOverride, together with the
        // tournament fields stored on this view.
        var requestOverride = new _Router.Request("/home/codeContentPopup").SetPost("FTUE", false).SetPost("match", m_TournamentMatch).SetPost("tournament", currentTournament).SetPost("round", round);
        var leveling = new _Router.Request("/home/levelup").SetPost("match", m_TournamentMatch).SetPost("playerEarnings", levelUp).SetPost("playerProfile", Game.currentGameState.playerProfileDB.player).SetPost("requestOverride", requestOverride).SetPost("tournament", currentTournament);

        // State is cleared before forwarding. requestLevelUp was already cleared above.
        ResetState();

        Router.ForwardTo(leveling);
      }
      else if (m_CodeContentData.Count > 0) {
        ResetState();
        Router.DispatchTo(new _Router.Request("/home/codeContentPopup"), true);
      }
      else {
        ResetState();
        // With the queue drained, the persisted code data is cleared before returning to settings.
        PersistentData.Instance.codeContentData = null;
        Router.DispatchTo(new _Router.Request("/home/settings"), true);
      }
    }

    /// <summary>
    /// Resets the dismiss triggers and per-popup fields so the next entry starts clean. m_Dismissed
    /// is reset by Initialize instead.
    /// </summary>
    private void ResetState() {
      animator.ResetTrigger(m_InstantDismissTrigger);
      animator.ResetTrigger(m_DelayedDismissTrigger);
      animator.ResetTrigger(m_RewardDismissTrigger);
      animator.ResetTrigger(m_DismissLevelingUp);

      m_CurrentCodeContent = null;
      m_Clicked = false;
      m_ContentObject = null;
      m_training = null;
      m_tactic = null;
      m_chest = null;
      m_staff = null;
    }

    /// <summary>
    /// Converts the deserialized code content into a CodeContent object.
    /// Passing the reward type which is going to set up the popup message with the parameters already set
    /// and a delegate passed to the onClick event, which is going to set the effects, depending on the type
    /// </summary>
    /// <param name="data">Data.</param>
    private void ConvertLastContentTypeData(Dictionary<string, string> data) {
      // Turns a raw entry into m_CurrentCodeContent. Parse failures in the type or duration turn
      // the entry into an ERROR with an empty value, which SetUpError shows with its fixed generic
      // text.
      if (data != null) {
        string code = string.Empty;
        if (data.ContainsKey("reward_code")) {
          code = data["reward_code"];
        }

        //Checks if the reward value exists
        string value = string.Empty;
        if (data.ContainsKey("reward_value")) {
          value = data["reward_value"];
          //Kept for backward compatibility
          if (value == string.Empty && data.ContainsKey("reward_amount")) {
            Debug.LogWarning("WARNING : please use reward_value and not reward_amount");
            value = data["reward_amount"];
          }
        }

        /***CONVERT CONTENTTYPE***/
        CodeContentType contentType;
        try {
          // The reward type must be a CodeContentType name or number.
          contentType = (CodeContentType)Enum.Parse(typeof(CodeContentType), data["reward_type"]);
        }
        catch (ArgumentException) {
          Debug.LogError(string.Format("CodeContentPopupFlow: the argument {0} passed cannot be converted to the ContentType enum", data["reward_type"]));
          // Setting up default ERROR value
          contentType = CodeContentType.ERROR;
          value = string.Empty;
        }

        /***CONVERT DURATION***/
        float duration = -1f;
        // An empty duration string is treated as absent and keeps -1. Any other unparsable text
        // turns the entry into an error.
        if (data.ContainsKey("reward_duration") && data["reward_duration"] != string.Empty) {
          try {
            duration = float.Parse(data["reward_duration"]);
          }
          catch (Exception e) {
            Debug.LogException(e);
            Debug.LogError(string.Format("CodeContentPopupFlow: Duration {0} could not be converted, if there is no date, you should pass an empty string", data["reward_duration"]));
            // Setting up default ERROR value
            contentType = CodeContentType.ERROR;
            value = string.Empty;
          }
        }

        string item = string.Empty;
        if (data.ContainsKey("reward_item_id")) {
          item = data["reward_item_id"];
        }

        //CONVERT Amount
        int amount = -1;
        // A present but non-integer reward_amount leaves amount at 0 and reloads m_ContentObject
        // from GameConfiguration if it or its configuration is missing.
        if (data.ContainsKey("reward_amount") && data["reward_amount"] != string.Empty && !int.TryParse(data["reward_amount"], out amount)) {
          if (m_ContentObject == null || m_ContentObject.codeTypesConfiguration == null) {
            Debug.LogError(m_ContentObject + " null ?");
            m_ContentObject = GameConfiguration.codeContentObject;
          }
        }

        // Without type configurations, no reward can be shown. The entry is replaced by an error
        // content with no configuration and removed from the queue.
        if (m_ContentObject == null || m_ContentObject.codeTypesConfiguration == null) {
          Debug.LogError("CodeContentPopupFlowView: An error occured when setting the codeContentObject, the configuration might not exist");
          m_CurrentCodeContent = new CodeContent(CodeContentType.ERROR, null, ErrorsTypeCode.EXCEPTION_HAPPENED.ToString(), string.Empty);
          m_CodeContentData.RemoveAt(0);
          return;
        }

        DataModel.CodeTypesConfiguration conf = null;
        //In the case reward type is discount training category or discount staff, we need to get the configuration via an index id (staff category or training category)
        if (contentType == CodeContentType.DISCOUNT_TRAINING_CATEGORY || contentType == CodeContentType.DISCOUNT_STAFF) {
          // Here the definition is looked up by the category name held in reward_item_id.
          conf = m_ContentObject.codeTypesConfiguration.GetDefinition(item);
        }
        else {
          conf = m_ContentObject.codeTypesConfiguration.GetDefinition(contentType);
        }

        bool levelingUp = false;
        // Only the key's presence matters. SendRouteToNewPopup adds it with an empty value.
        if (data.ContainsKey("leveling_up")) {
          levelingUp = true;
        }

        CodeContent cC = new CodeContent(contentType, conf, value, code, duration, item, amount, levelingUp);
        // Setting up the m_CurrentCodeContent which will ONLY handle the current code
        m_CurrentCodeContent = cC;
        // As the current code is now set, it is removed from the queue as we wont be needing it anymore
        m_CodeContentData.RemoveAt(0);
      }
      else {
        Debug.LogError("CodeContentPopupFlow: The passed argument list is null, setting up error message");
        // A null entry yields an error content with no configuration, which SetUpError can show
        // because it reads none.
        m_CurrentCodeContent = new CodeContent(CodeContentType.ERROR, null, ErrorsTypeCode.EXCEPTION_HAPPENED.ToString(), string.Empty);
      }
    }
  }
}
