/*
 * Fills a transition screen with either grinding-session visuals or the visuals of the active
 * tournament. Awake fills it once, and the public SetCurrentTournamentInfos can be called again to
 * refresh it. Both branches switch paired GameObject lists on and off, set the surface sprite,
 * fire one animator trigger and pass asset ids to InGameEventsManager for the event images. The
 * grinding branch reads the partner at GrindingPlayerIndex and clears NeedGrindingTransition. The
 * tournament branch derives a tournament type that selects the category logo, the MTF Finals
 * object sets and the trigger.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    /// <summary>
    /// Reads PersistentData, Tournaments, GameConfiguration and InGameEventsManager singletons on
    /// every refresh and keeps no state of its own between calls.
    /// </summary>
    public class TransitionTournamentInfosSetter : MonoBehaviour
    {

        /// <summary>
        /// Every reference in this group is null-checked before use, so a prefab may leave any of
        /// them unassigned.
        /// </summary>
        [Header("Tournament data")]
        [SerializeField] private Image m_TournamentLogoIcon = null;
        [SerializeField] private Image m_TournamentCategoryLogo = null;
        [SerializeField] private Image m_TournamentSurface = null;
        [SerializeField] private Text m_TournamentName = null;
        [SerializeField] private Text m_TournamentCategoryName = null;
        [SerializeField] private Text m_TournamentNameMTFFinals = null;
        [SerializeField] private Text m_TournamentCategoryNameMTFFinals = null;
        [SerializeField] private CalendarStar m_Stars = null;

        /// <summary>
        /// These header, event image and progress bar references are also null-checked;
        /// m_BackgroundSurface is handed to LayoutStadiumManager in both branches without a check.
        /// </summary>
        [Header("Elements to activate/deactivate (out of animators)")]
        [SerializeField] private LorriTra.UI.I18NText m_GrindingHeader = null;
        [SerializeField]
        private HeaderTournamentEvent headerTournamentEvent = null;

        [SerializeField]
        private Image m_ImageEventUnderLogo;
        [SerializeField]
        private Image m_ImageBackgroundEvent;
        [SerializeField]
        private EventProgressBar m_EventProgressBar;

        [SerializeField]
        private Image m_BackgroundEventTournamentStaticFX;
        [SerializeField]
        private Image m_EventTournamentBottomRight;
        [SerializeField]
        private Image m_EventTournamentBottomLeft;
        [SerializeField]
        private List<DataModel.LayoutStadiumConfig.LayoutStadiumItem> m_BackgroundSurface = null;
        /// <summary>
        /// Passed to PlayerHelpers.GetCityAndCountryText to build the second MTF Finals text line
        /// from the tournament's cityId.
        /// </summary>
        [SerializeField] private string m_FormatLocationTournament = "{0}, {1}";

        /// <summary>
        /// Paired lists: in grinding the first is shown and the second hidden, otherwise the
        /// reverse; an entry already in the wanted state is not touched, and an empty list does
        /// nothing.
        /// </summary>
        [SerializeField]
        private List<GameObject> m_ObjectsToActivateIfGrinding = new List<GameObject>();
        [SerializeField]
        private List<GameObject> m_ObjectsToActivateIfNotGrinding = new List<GameObject>();

        /// <summary>
        /// Shown for FinalsNormal and FinalsNextGen tournaments; the "Not" list is shown for every
        /// other type.
        /// </summary>
        [SerializeField]
        private List<GameObject> m_ObjectsToActivateIfMTFFinals = new List<GameObject>();
        [SerializeField]
        private List<GameObject> m_ObjectsToActivateIfNotMTFFinals = new List<GameObject>();

        /// <summary>
        /// Toggled only by UpdateMTFFinalsObjects, so they change only when the tournament is a
        /// Finals type.
        /// </summary>
        [SerializeField]
        private List<GameObject> m_ObjectsToActivateIfMTFFinalsFuture = new List<GameObject>();
        [SerializeField]
        private List<GameObject> m_ObjectsToActivateIfNotMTFFinalsFuture = new List<GameObject>();

        /// <summary>
        /// Animator trigger names; the Normal trigger is used for grinding and for every non-Finals
        /// tournament.
        /// </summary>
        [Header("Triggers")]
        [SerializeField] private string m_AnimatorTriggerProperty_Normal = "IsBaseCategory";
        [SerializeField] private string m_AnimatorTriggerProperty_MTFFinals = "IsMTFFinalsCategory";
        [SerializeField] private string m_AnimatorTriggerProperty_MTFFinalsNextGen = "IsMTFFinalsNextGenCategory";

        /// <summary>
        /// Awake runs when the object is first activated, so the screen is filled before it is
        /// shown.
        /// </summary>
        private void Awake()
        {
            SetCurrentTournamentInfos();
        }

        public void SetCurrentTournamentInfos()
        {
            // Without a current game state the method returns silently and the previous display
            // stays as it is.
            if (Game.currentGameState != null)
            {
                // Either flag selects the grinding layout; NeedGrindingTransition is cleared
                // further down, so a later call goes to the tournament branch only if
                // GrindingMatchStarted is also false.
                if (PersistentData.Instance.GrindingMatchStarted || PersistentData.Instance.NeedGrindingTransition)
                {
                    if(m_GrindingHeader != null)
                        m_GrindingHeader.PerformUpdate(true);

                    foreach(var go in m_ObjectsToActivateIfGrinding)
                    {
                        if (!go.activeSelf)
                            go.SetActive(true);
                    }

                    foreach (var go in m_ObjectsToActivateIfNotGrinding)
                    {
                        if (go.activeSelf)
                            go.SetActive(false);
                    }

                    // The surface comes from the current partner's TrainingSurfaceId, so
                    // GrindingPlayerIndex must be a valid index into GrindingPartners.
                    if(m_TournamentSurface != null)
                        m_TournamentSurface.sprite = Sprites.GetSprite(GameConfiguration.GetSurfaceSkin(PersistentData.Instance.GrindingPartners[PersistentData.Instance.GrindingPlayerIndex].TrainingSurfaceId).loadingID);

                    if (m_GrindingHeader != null)
                        m_GrindingHeader.PerformUpdate(true);

                    // Clearing the flag here means this transition request is consumed by a single
                    // refresh.
                    PersistentData.Instance.NeedGrindingTransition = false;

                    if (GetComponent<Animator>() != null)
                    {
                        GetComponent<Animator>().SetTrigger(m_AnimatorTriggerProperty_Normal);
                    }
                    // In grinding every event image receives string.Empty as its asset id, whereas
                    // the tournament branch passes ids from the event layout; only the background
                    // call also passes m_TournamentSurface.
                    if (m_ImageBackgroundEvent != null)
                    {
                        InGameEventsManager.Instance.ActivateImageForTournamentEvent(m_TournamentSurface, m_ImageBackgroundEvent, string.Empty);
                    }
                    if (m_BackgroundEventTournamentStaticFX != null)
                    {
                        InGameEventsManager.Instance.ActivateImageForTournamentEvent(null, m_BackgroundEventTournamentStaticFX, string.Empty, true);
                    }
                    if (m_EventTournamentBottomLeft != null)
                    {
                        InGameEventsManager.Instance.ActivateImageForTournamentEvent(null, m_EventTournamentBottomLeft, string.Empty, true);
                    }
                    if (m_EventTournamentBottomRight != null)
                    {
                        InGameEventsManager.Instance.ActivateImageForTournamentEvent(null, m_EventTournamentBottomRight, string.Empty, true);
                    }
                    if (m_ImageEventUnderLogo != null)
                    {
                        InGameEventsManager.Instance.ActivateImageForTournamentEvent(null, m_ImageEventUnderLogo, string.Empty, true);
                    }
                    // Stadium items are customised from a string-keyed config built for the
                    // current partner, and only when TournamentLayoutObject is loaded.
                    if (GameConfiguration.TournamentLayoutObject != null)
                    {
                        Dictionary<string, DataModel.LayoutStadiumConfig.LayoutStadiumItem> config = GameConfiguration.TournamentLayoutObject.GetLayoutConfigForHittingPartners(PersistentData.Instance.GrindingPartners[PersistentData.Instance.GrindingPlayerIndex]);
                        LayoutStadiumManager.CustomizeItems(m_BackgroundSurface, config);
                    }
                }
                else
                {
                    // If there is neither grinding nor an active tournament, an error is logged
                    // and no object or sprite is changed.
                    if (Tournaments.GetActiveTournament() != null)
                    {
                        foreach (var go in m_ObjectsToActivateIfNotGrinding)
                        {
                            if (!go.activeSelf)
                                go.SetActive(true);
                        }

                        foreach (var go in m_ObjectsToActivateIfGrinding)
                        {
                            if (go.activeSelf)
                                go.SetActive(false);
                        }

                        DataModel.TournamentDefinition currentTournament = Tournaments.GetActiveTournament().definition;
                        // The category configuration supplies the category icon and name; the
                        // definition supplies everything else shown below.
                        DataModel.TournamentCategory currentCategory = Tournaments.GetTournamentCategoryConfiguration(currentTournament);

                        if (m_TournamentLogoIcon != null)
                        {
                            m_TournamentLogoIcon.sprite = Sprites.GetSprite(currentTournament.iconId);
                        }
                        // The type is derived from categoryId and drives three choices: whether
                        // the category logo is hidden, whether the Finals layout is used and which
                        // animator trigger fires.
                        DataModel.Tournament.TournamentType type = Tournaments.GetTournamentType(currentTournament.categoryId);
                        if (m_TournamentCategoryLogo != null)
                        {
                            // Event tournaments hide the category logo; the else branch re-enables
                            // it because an earlier refresh may have disabled it.
                            if (InGameEventsManager.Instance.IsThisTournamentFromEvent(type))
                            {
                                m_TournamentCategoryLogo.enabled = false;
                            }
                            else
                            {
                                m_TournamentCategoryLogo.sprite = Sprites.GetSprite(currentCategory.iconId);
                                m_TournamentCategoryLogo.enabled = true;
                            }
                        }
                        if (m_TournamentSurface != null)
                            m_TournamentSurface.sprite = Sprites.GetSprite(GameConfiguration.GetSurfaceSkin(currentTournament.surfaceId).loadingID);
                        if (m_TournamentName != null)
                            m_TournamentName.text = I18N.GetFormat(currentTournament.nameId);
                        if (m_TournamentCategoryName != null)
                            m_TournamentCategoryName.text = I18N.GetFormat(currentCategory.nameId);

                        // Both FinalsNormal and FinalsNextGen use the MTF Finals layout;
                        // UpdateMTFFinalsObjects then chooses between the two variants.
                        if (type == DataModel.Tournament.TournamentType.FinalsNormal || type == DataModel.Tournament.TournamentType.FinalsNextGen)
                        {
                            foreach (var go in m_ObjectsToActivateIfMTFFinals)
                            {
                                if (!go.activeSelf)
                                    go.SetActive(true);
                            }

                            foreach (var go in m_ObjectsToActivateIfNotMTFFinals)
                            {
                                if (go.activeSelf)
                                    go.SetActive(false);
                            }

                            // Runs after the base Finals lists are applied, choosing between the
                            // NextGen ("Future") and normal variants inside that layout.
                            UpdateMTFFinalsObjects(type);

                            if (m_TournamentNameMTFFinals != null)
                                m_TournamentNameMTFFinals.text = I18N.GetFormat(currentTournament.nameId);
                            // On the Finals layout the category line shows the city and country
                            // instead of the category name.
                            if (m_TournamentCategoryNameMTFFinals != null)
                                m_TournamentCategoryNameMTFFinals.text = PlayerHelpers.GetCityAndCountryText(currentTournament.cityId, m_FormatLocationTournament);
                        }
                        else
                        {
                            // Non-Finals tournaments reverse the two Finals lists, so switching
                            // from a Finals tournament back to a normal one restores the base
                            // layout.
                            foreach (var go in m_ObjectsToActivateIfNotMTFFinals)
                            {
                                if (!go.activeSelf)
                                    go.SetActive(true);
                            }

                            foreach (var go in m_ObjectsToActivateIfMTFFinals)
                            {
                                if (go.activeSelf)
                                    go.SetActive(false);
                            }
                        }

                        // Exactly one trigger fires per refresh; e.g. a FinalsNextGen type fires
                        // m_AnimatorTriggerProperty_MTFFinalsNextGen and never the Normal one.
                        if(GetComponent<Animator>() != null)
						{
                            // The trigger names are serialized so each prefab can map them to its
                            // own animator parameters; FinalsNextGen uses the NextGen trigger.
                            switch (type)
                            {
                                case DataModel.Tournament.TournamentType.FinalsNextGen:
                                    GetComponent<Animator>().SetTrigger(m_AnimatorTriggerProperty_MTFFinalsNextGen);
                                    break;
                                case DataModel.Tournament.TournamentType.FinalsNormal:
                                    GetComponent<Animator>().SetTrigger(m_AnimatorTriggerProperty_MTFFinals);
                                    break;
                                default:
                                    GetComponent<Animator>().SetTrigger(m_AnimatorTriggerProperty_Normal);
                                    break;
                            }
                        }

                        if (headerTournamentEvent != null)
                            headerTournamentEvent.SetTournamentEventParametersInHeader(PersistentData.Instance.GrindingMatchStarted ? string.Empty : currentTournament.tournamentDefinitionId, string.Empty);

                        // The event layout is looked up only for a non-empty definition id; a null
                        // layout makes every image call below receive string.Empty.
                        DataModel.InGameEventLayoutConfiguration layout = currentTournament.tournamentDefinitionId != string.Empty ?
                            InGameEventsManager.Instance.GetFirstLayoutConfigurationForThisTournament(currentTournament.tournamentDefinitionId) : null;
                        if (m_ImageBackgroundEvent != null)
                        {
                            InGameEventsManager.Instance.ActivateImageForTournamentEvent(m_TournamentSurface, m_ImageBackgroundEvent, 
                            layout == null ? string.Empty : layout.genericBackground);
                        }
                        if (m_BackgroundEventTournamentStaticFX != null)
                        {
                            InGameEventsManager.Instance.ActivateImageForTournamentEvent(null, m_BackgroundEventTournamentStaticFX,
                                layout == null ? string.Empty : layout.gameLoadingParticuleStatic, true);
                        }
                        if (m_EventTournamentBottomLeft != null)
                        {
                            InGameEventsManager.Instance.ActivateImageForTournamentEvent(null, m_EventTournamentBottomLeft,
                                layout == null ? string.Empty : layout.horizontalSmallAsset1, true);
                        }
                        if (m_EventTournamentBottomRight != null)
                        {
                            InGameEventsManager.Instance.ActivateImageForTournamentEvent(null, m_EventTournamentBottomRight,
                                layout == null ? string.Empty : layout.horizontalSmallAsset2, true);
                        }
                        if (m_ImageEventUnderLogo != null)
                        {
                            InGameEventsManager.Instance.ActivateImageForTournamentEvent(null, m_ImageEventUnderLogo,
                                layout == null ? string.Empty : layout.preMatchFX, true);
                        }
                        if (m_EventProgressBar != null)
                        {
                            // The progress bar always receives the definition id, whether or not
                            // an event layout was found.
                            m_EventProgressBar.SetTournamentEventParametersInHeader(currentTournament.tournamentDefinitionId);
                        }
                        if (m_Stars != null)
                        {
                            // Stars are hidden for event layouts: a tournament with starCount 3
                            // and no layout shows 3 stars, the same tournament with a layout shows
                            // 0.
                            m_Stars.SetStars(layout == null ? currentTournament.starCount : 0);
                        }
                        // Unlike the grinding branch, this customisation runs without checking
                        // GameConfiguration.TournamentLayoutObject.
                        LayoutStadiumManager.CustomizeItemsTournament(currentTournament, m_BackgroundSurface);
                    }
                    else
                    {
                        Debug.LogError($"No grinding and no active tournament");
                    }
                }
            }
        }

        /// <summary>
        /// Chooses the variant inside the MTF Finals layout: FinalsNextGen shows the "Future" set and
        /// FinalsNormal shows the opposite set. Any other type leaves both sets as they are.
        /// </summary>
        void UpdateMTFFinalsObjects(DataModel.Tournament.TournamentType type)
        {
            // Called only from the Finals branch after the type has been checked, so one of these
            // two cases always applies.
            if (type == DataModel.Tournament.TournamentType.FinalsNextGen)
            {
                foreach (var go in m_ObjectsToActivateIfMTFFinalsFuture)
                {
                    if (!go.activeSelf)
                        go.SetActive(true);
                }

                foreach (var go in m_ObjectsToActivateIfNotMTFFinalsFuture)
                {
                    if (go.activeSelf)
                        go.SetActive(false);
                }
            }
            else if (type == DataModel.Tournament.TournamentType.FinalsNormal)
            {
                foreach (var go in m_ObjectsToActivateIfNotMTFFinalsFuture)
                {
                    if (!go.activeSelf)
                        go.SetActive(true);
                }

                foreach (var go in m_ObjectsToActivateIfMTFFinalsFuture)
                {
                    if (go.activeSelf)
                        go.SetActive(false);
                }
            }
        }
    }
}
