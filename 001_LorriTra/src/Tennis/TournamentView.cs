/*
 * Fills tournament header UI and stadium scene visuals from an assigned Tournament. Assigning the
 * tournament, either directly or through IValueView, stores it and schedules the view, and the
 * scheduler later calls PerformUpdate, which does nothing while the view is inactive.
 * PerformUpdate first gathers the title, icon, description, surface skin sprites and materials,
 * color, stars and stadium sprite into locals. It then writes them to UI elements and to scene
 * objects found by tag in Awake. An event text configuration from InGameEventsManager can stop the
 * title and description from being written.
 */
using LorriTra.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Collections.Generic;
using LorriTra.DataModel;
using LorriTra.DataModelView;

namespace LorriTra.Tennis
{
    public class TournamentView : UIBehaviour, _Scheduler.IUpdatable, IValueView<Tournament>
    {
        /// <summary>
        /// When true and the tournament has an event text configuration, the title text is left
        /// untouched.
        /// </summary>
        [SerializeField]
        bool m_ShouldTextBeOverridenByEvent;

        /// <summary>
        /// The description is written only when there is no event text configuration or both
        /// override flags are false. With this default of true, any event configuration suppresses
        /// the description.
        /// </summary>
        [SerializeField]
        bool m_ShouldDescriptionTextBeOverridenByEvent = true;

        [SerializeField]
        Text m_TournamentDefinitionTitleText;

        [SerializeField]
        List<Image> m_TournamentDefinitionIconImage = new List<Image>();

        [SerializeField]
        Text m_TournamentDescriptionText;

        [SerializeField]
        Image m_TournamentSurfaceBackground;

        [SerializeField]
        List<Image> m_TournamentBackgroundColorImage = new List<Image>();

        /// <summary>
        /// {0} receives the localized category name and {1} receives the round name.
        /// </summary>
        [SerializeField]
        string m_TournamentDescriptionFormat = "{0} - {1}";
		
		/// <summary>
		/// Used to build the city and country line shown for finals tournaments.
		/// </summary>
		[SerializeField]
        string m_FormatLocationTournament = "{0}, {1}";

        [SerializeField]
        [Tooltip("0: round position (1-n), 1: Round count")]
        string m_RoundFormatID = "ID_TOURNAMENT_ROUNDNAME_{1}_{0}";

        [SerializeField]
        [RestrictWithComponent(typeof(IValueView<int>))]
        Transform m_StarCount;

        public int roundoffset;

        [SerializeField]
        bool m_ForceRoundDescription;

        [SerializeField]
        bool m_PostMatchRoolbackRound;

        [SerializeField]
        Image m_SkinnedBarImage;

        /// <summary>
        /// Tags are resolved into object arrays once, in Awake; an empty tag gives an empty array,
        /// so the loops over it do nothing.
        /// </summary>
        [SerializeField, Tag]
        string m_StadiumSurfaceTag = string.Empty;

        [SerializeField, Tag]
        string m_StadiumSurfaceSecondaryTag = string.Empty;

        [SerializeField, Tag]
        string m_StadiumPropsTag = string.Empty;

        [SerializeField]
        Image m_stadiumSprite;

        /// <summary>
        /// Passed as-is to LayoutStadiumManager.CustomizeItemsTournament at the end of every update
        /// that has a tournament definition.
        /// </summary>
        [SerializeField]
        List<LayoutStadiumConfig.LayoutStadiumItem> m_BackgroundSurface;

        [SerializeField]
        Animator m_StadiumAnimator;

        [SerializeField]
        CalendarStar m_Stars;

        Tournament m_Tournament;

        /// <summary>
        /// Only written by ShowRound.
        /// </summary>
        int m_RoundOverride;

        /// <summary>
        /// Cached in Awake from m_StadiumSurfaceTag. Objects tagged later are not picked up,
        /// because the array is filled only while it is null.
        /// </summary>
        GameObject[] m_SurfaceGrounds;

        GameObject[] m_SurfaceGroundsSecondary;

        GameObject[] m_Props;

        /// <summary>
        /// The setter only stores the tournament and schedules a PerformUpdate; the UI does not
        /// change until the scheduler runs it.
        /// </summary>
        public Tournament tournament
        {
            get { return m_Tournament; }
            set
            {
                m_Tournament = value;
                Scheduler.Schedule(this);
            }
        }

        /// <summary>
        /// Routes the generic value-view slot to the same property, so assignments through the
        /// interface also schedule an update.
        /// </summary>
        Tournament IValueView<Tournament>.value
        {
            get { return tournament; }
            set { tournament = value; }
        }

        protected override void Awake()
        {
            if (m_SurfaceGrounds == null)
            {
                // FindGameObjectsWithTag returns only active objects, so tagged objects that are
                // inactive at Awake are never restyled.
                m_SurfaceGrounds = string.IsNullOrEmpty(m_StadiumSurfaceTag) ? new GameObject[0] : GameObject.FindGameObjectsWithTag(m_StadiumSurfaceTag);
            }
            if (m_SurfaceGroundsSecondary == null)
            {
                m_SurfaceGroundsSecondary = string.IsNullOrEmpty(m_StadiumSurfaceSecondaryTag) ? new GameObject[0] : GameObject.FindGameObjectsWithTag(m_StadiumSurfaceSecondaryTag);
            }
            if (m_Props == null)
            {
                m_Props = string.IsNullOrEmpty(m_StadiumPropsTag) ? new GameObject[0] : GameObject.FindGameObjectsWithTag(m_StadiumPropsTag);
            }
            base.Awake();
        }

        public void PerformUpdate()
        {
            if (IsActive() == false)
            {
                return;
            }

            // These defaults remain when there is no tournament. The writes below then clear the
            // title, description, background sprite and skinned bar material, and set the
            // background colors to white.
            int stars = 0;
            string definitionName = string.Empty;
            Sprite definitionIcon = null;
            Sprite stadiumSprite = null;

            string tournamentDescription = string.Empty;
            Sprite surfaceBackgroundSprite = null;
            Material surfaceSkinnedBarMaterial = null;
            Material surfaceStadiumGroundMaterial = null;
            Material surfaceStadiumGroundMaterialSecondary = null;
            Material stadiumPropsMaterial = null;

            Color surfaceBackgroundColor = Color.white;
            Tournament.TournamentType tournamentType = Tournament.TournamentType.Normal;

            if (m_Tournament)
            {
                // The tournament type decides below whether the description shows a location or a
                // round, and which stadium animator trigger fires.
                tournamentType = Tournaments.GetTournamentType(m_Tournament.definition.categoryId);
                definitionName = I18N.GetFormat(m_Tournament.definition.nameId, false);
                // An empty icon id leaves definitionIcon null, so the icon images keep whatever
                // sprite they had.
                if (m_Tournament.definition.iconId != string.Empty)
                {
                    definitionIcon = Sprites.GetSprite(m_Tournament.definition.iconId);
                }

                var tournamentCategory = Tournaments.GetTournamentCategoryConfiguration(m_Tournament.definition);
                string tournamentCategoryString = string.Empty;
                if (tournamentCategory)
                {
                    tournamentCategoryString = I18N.GetFormat(tournamentCategory.nameId, false);
                }

                int round = m_RoundOverride > 0 ? m_RoundOverride : 1;
                if (Game.gameState != null)
                {
                    round = m_Tournament.GetLastTurnOf(Game.gameState.players.firstPlayer.id._source, false);
                }

                // Finals tournaments show "city, country" unless m_ForceRoundDescription is set.
                // All other tournaments show "category - round".
                if (!m_ForceRoundDescription &&
                    (tournamentType == Tournament.TournamentType.FinalsNormal ||
                     tournamentType == Tournament.TournamentType.FinalsNextGen))
                {
                    tournamentDescription = PlayerHelpers.GetCityAndCountryText(m_Tournament.definition.cityId, m_FormatLocationTournament);
                }
                else
                {
                    bool postMatchRollbackRound = m_PostMatchRoolbackRound;

                    var tournamentRoundName = PlayerHelpers.GetTournamentRoundNameOfCurrentTournament(m_Tournament, postMatchRollbackRound);

                    // Without a category name the description stays empty, even when a round name
                    // exists.
                    if (string.IsNullOrEmpty(tournamentCategoryString) == false)
                    {
                        tournamentDescription = string.Format(m_TournamentDescriptionFormat, tournamentCategoryString, tournamentRoundName);
                    }
                }

                // With no skin for the surface, the sprite and materials stay null and the color
                // stays white.
                var sufaceStyle = GameConfiguration.GetSurfaceSkin(m_Tournament.definition.surfaceId);
                if (sufaceStyle != null)
                {
                    surfaceBackgroundSprite = sufaceStyle.surfaceBackgroundSprite;
                    surfaceSkinnedBarMaterial = sufaceStyle.surfaceSkinnedBarMaterial;
                    surfaceStadiumGroundMaterial = sufaceStyle.surfaceStadiumGroundMaterial;
                    stadiumPropsMaterial = sufaceStyle.stadiumPropsMaterial;
                    surfaceStadiumGroundMaterialSecondary = sufaceStyle.surfaceStadiumGroundMaterialSecondary;
                    surfaceBackgroundColor = sufaceStyle.tournamentBracketSurfaceBackgroundColor;
                }

                if (m_Tournament.definition != null)
                {
                    stars = m_Tournament.definition.starCount;
                    // The layout configuration is looked up only when the definition id is
                    // non-empty. When one exists, the CalendarStar shows zero stars, while
                    // m_StarCount still receives the definition's count.
                    InGameEventLayoutConfiguration layoutConfiguration = m_Tournament.definition.tournamentDefinitionId != string.Empty ? InGameEventsManager.Instance.GetFirstLayoutConfigurationForThisTournament(m_Tournament.definition.tournamentDefinitionId) : null;

                    if (m_Stars != null)
                    {
                        m_Stars.SetStars(layoutConfiguration == null ? stars : 0);
                    }

                    UIHelpers.SetViewValue(m_StarCount, stars);

                    // During a grinding match, the selected partner's training surface sprite
                    // takes the place of the tournament's own stadium sprite.
                    if (PersistentData.Instance.GrindingMatchStarted)
                    {
                        var selctedOpponent = PersistentData.Instance.GrindingPartners[PersistentData.Instance.GrindingPlayerIndex];
                        if (selctedOpponent.TrainingSurfaceId != string.Empty)
                        {
                            stadiumSprite = Sprites.GetSprite(selctedOpponent.TrainingSurfaceId);
                        }
                    }
                    else if (m_Tournament.definition.stadiumSprideID != string.Empty)
                    {
                        stadiumSprite = Sprites.GetSprite(m_Tournament.definition.stadiumSprideID);
                    }

                    // Outside grinding, an event tournament's court sprite wins when it exists. A
                    // missing layout logs an error and keeps the sprite chosen above.
                    if (!PersistentData.Instance.GrindingMatchStarted
                        && InGameEventsManager.Instance.IsThisTournamentFromEvent(m_Tournament.definition))
                    {
                        var layoutConfiguration2 = InGameEventsManager.Instance.GetFirstLayoutConfigurationForThisTournament(m_Tournament.definition.tournamentDefinitionId);
                        if (layoutConfiguration2 == null)
                        {
                            Debug.LogError("Error tournament " + m_Tournament.definition.tournamentDefinitionId);

                        }
                        else if (layoutConfiguration2.matchTennisCourt != string.Empty && Sprites.HasSprite(layoutConfiguration2.matchTennisCourt))
                        {
                            stadiumSprite = Sprites.GetSprite(layoutConfiguration2.matchTennisCourt);
                        }
                    }

                    // A null sprite leaves the stadium image's current sprite in place instead of
                    // clearing it.
                    if (stadiumSprite != null)
                    {
                        UIHelpers.SetViewValue(m_stadiumSprite, stadiumSprite);
                    }
                    if (m_StadiumAnimator != null)
                    {
                        // Exactly one trigger fires per update: one for each finals type, and the
                        // base trigger for every other type.
                        switch (tournamentType)
                        {
                            case Tournament.TournamentType.FinalsNormal:
                                m_StadiumAnimator.SetTrigger("IsMTFFinalsCategory");
                                break;
                            case Tournament.TournamentType.FinalsNextGen:
                                m_StadiumAnimator.SetTrigger("IsMTFFinalsNextGenCategory");
                                break;
                            default:
                                m_StadiumAnimator.SetTrigger("IsBaseCategory");
                                break;
                        }

                    }

                }

            }

            // Looked up for any tournament that has a definition. It only decides whether the
            // title and description are written.
            InGameEventTextConfiguration configTextUsingTheEvent = m_Tournament != null && m_Tournament.definition != null
                ? InGameEventsManager.Instance.GetFirstTextConfigurationForThisTournament(tournament.definition.tournamentDefinitionId)
                : null;

            if (m_TournamentDefinitionTitleText)
            {
                if (configTextUsingTheEvent == null || !m_ShouldTextBeOverridenByEvent)
                {
                    m_TournamentDefinitionTitleText.text = definitionName;
                }
            }

            // The icon is pushed to every non-null icon image, but only when a sprite was found.
            if (definitionIcon != null)
            {
                for (int i = 0; i < m_TournamentDefinitionIconImage.Count; i++)
                {
                    if (m_TournamentDefinitionIconImage[i] != null)
                    {
                        m_TournamentDefinitionIconImage[i].sprite = definitionIcon;
                    }
                }
            }

            // Colors are written on every update, which resets them to white when no surface skin
            // applies.
            for (int i = 0; i < m_TournamentBackgroundColorImage.Count; i++)
            {
                if (m_TournamentBackgroundColorImage[i] != null)
                {
                    m_TournamentBackgroundColorImage[i].color = surfaceBackgroundColor;
                }
            }

            if (m_TournamentDescriptionText)
            {
                // Because && binds tighter than ||, this reads: no event config, or both override
                // flags false. For example, with an event config present, false for the text flag
                // and the default true for the description flag, the description is not written.
                var shouldSetupTournamentText = configTextUsingTheEvent == null
                    || !m_ShouldTextBeOverridenByEvent
                    && !m_ShouldDescriptionTextBeOverridenByEvent;

                if (shouldSetupTournamentText)
                {
                    m_TournamentDescriptionText.text = tournamentDescription;
                }
            }

            // Assigned even when null, which clears the background when no skin or tournament
            // applies.
            if (m_TournamentSurfaceBackground)
            {
                m_TournamentSurfaceBackground.sprite = surfaceBackgroundSprite;
            }

            if (m_SkinnedBarImage)
            {
                m_SkinnedBarImage.material = surfaceSkinnedBarMaterial;
            }

            // Ground meshes are restyled only when the skin supplies a material; otherwise they
            // keep the previous one.
            if (surfaceStadiumGroundMaterial)
            {
                for (int i = 0; i < m_SurfaceGrounds.Length; ++i)
                {
                    MeshRenderer meshRenderer = m_SurfaceGrounds[i].GetComponent<MeshRenderer>();
                    if (meshRenderer != null)
                    {
                        meshRenderer.material = surfaceStadiumGroundMaterial;
                    }
                }
            }
            
            if (stadiumPropsMaterial)
            {
                for (int i = 0; i < m_Props.Length; ++i)
                {
                    MeshRenderer meshRenderer = m_Props[i].GetComponent<MeshRenderer>();
                    if (meshRenderer != null)
                    {
                        meshRenderer.material = stadiumPropsMaterial;
                    }
                }
            }

            // Secondary ground objects are shown only when the skin has a secondary material, and
            // hidden otherwise.
            for (int i = 0; i < m_SurfaceGroundsSecondary.Length; ++i)
            {

                m_SurfaceGroundsSecondary[i].SetActive(surfaceStadiumGroundMaterialSecondary != null);
                if (surfaceStadiumGroundMaterialSecondary)
                {

                    MeshRenderer meshRenderer = m_SurfaceGroundsSecondary[i].GetComponent<MeshRenderer>();
                    if (meshRenderer != null)
                    {
                        meshRenderer.material = surfaceStadiumGroundMaterialSecondary;
                    }
                }
            }

            if (m_Tournament != null && m_Tournament.definition != null)
            {
                LayoutStadiumManager.CustomizeItemsTournament(m_Tournament.definition, m_BackgroundSurface);
            }
        }

        /// <summary>
        /// Only stores the round; it does not schedule an update by itself.
        /// </summary>
        internal void ShowRound(int round)
        {
            m_RoundOverride = round;
        }
    }
}
