/*
 * Drives a tournament-simulation setup screen: players pick a category, surface, season and
 * tournament, set several toggles and sliders, then start a simulation or switch animator states.
 * Every selection handler writes into the shared m_ThisChoicesMade object and then calls
 * UpdateDisplay. UpdateDisplay redraws all lists, images and sliders from that object and also
 * corrects it: it clears a tournament that no longer fits, derives rank and tennis level, and
 * resets out-of-range ranks. Initialize must run first, because InitiateButtons fills the pooled
 * category and surface lists that UpdateDisplay reads. Update separately polls the simulator
 * singleton each frame to show its progress text.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using LorriTra.DataModel;
using LorriTra.UI;
using System;
using LorriTra.Tennis;
using LorriTra;
using UnityEngine.SocialPlatforms;

namespace LorriTra
{
    /// <summary>
    /// Animator-driven view whose triggers ("SimulateTournament", "PreviousWinner",
    /// "TournamentPicker") switch sub-screens, while a long-running simulation is started as a
    /// coroutine on this component.
    /// </summary>
    public class TournamentSimulationTooAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
    {
        /// <summary>
        /// Preview images of the current category trophy, surface background and tournament icon;
        /// each is hidden while its choice is an empty string.
        /// </summary>
        [SerializeField] Image m_TrophyChosen = null;
        [SerializeField] Image m_SurfaceChosen = null;
        [SerializeField] Image m_TournamentChosen = null;

		/// <summary>
		/// Pooled lists whose instances are reused by data index; unused instances past the filled
		/// count are deactivated rather than destroyed.
		/// </summary>
		[SerializeField] UILimitedListNoData m_ListCategories = null;
		[SerializeField] UILimitedListNoData m_ListSurfaces = null;
		[SerializeField] UILimitedListNoData m_ListTournaments = null;

        [SerializeField] Text m_NumberTournamentsText = null;

		[SerializeField] Slider m_SeasonSlider = null;
		[SerializeField] Text m_SeasonText = null;

        [SerializeField] ButtonToolBool m_ButtonUseCurrentPlayer = null;
        [SerializeField] ButtonToolBool m_ButtonUseUniqueBonus = null;
        [SerializeField] Image m_FilterUniqueBonus = null;
        [SerializeField] Slider m_MTFRankSlider = null;
        /// <summary>
        /// Markers placed over the rank slider to show the allowed rank window for the chosen
        /// category; positions are computed in UpdateDisplay from the tools config.
        /// </summary>
        [SerializeField] Image m_ImageMTFRankMin = null;
        [SerializeField] Image m_ImageMTFRankMax = null;
        [SerializeField] Text m_RankText = null;

        [SerializeField] ButtonToolBool m_ButtonUseNormalSeed = null;
        [SerializeField] Slider m_SeedSlider = null;
        [SerializeField] Text m_SeedText = null;

        [SerializeField] ButtonToolBool m_ButtonUseTennisLevel = null;
        [SerializeField] Slider m_TennisLevelSlider = null;
        [SerializeField] Text m_TlText = null;

        [SerializeField] ButtonToolBool m_ButtonUseNPCTags = null;
        [SerializeField] ButtonToolBool m_ButtonAutoBalancing = null;

        [SerializeField] Slider m_NumberSimulationSlider = null;
        [SerializeField] Text m_NumberSimulationsText = null;

		[SerializeField] ScrollRect m_ScrollRectChoices = null;

        [SerializeField] Text m_StaffTLBonus = null;
        [SerializeField] GameObject m_StaffTLBonusGameObject = null;

        /// <summary>
        /// Overlay shown while the simulator reports a non-empty processing text, which is also
        /// displayed in m_FilterText.
        /// </summary>
        [SerializeField] GameObject m_Filter = null;
        [SerializeField] Text m_FilterText = null;

        /// <summary>
        /// Single source of truth for every selection on this screen; handlers mutate it,
        /// UpdateDisplay reads it and normalizes some fields, and OnClickSimulate hands it to the
        /// simulator.
        /// </summary>
        public ChoicesMade m_ThisChoicesMade = new ChoicesMade();

        /// <summary>
        /// Polled every frame instead of by event, so the overlay appears and disappears as soon as
        /// the simulator's text changes; SetActive is only called when the state actually differs.
        /// </summary>
        void Update()
        {
            string IsProcessingText = TournamentSimulationToolSimulator.Instance.m_IsProcessingText;
            if (IsProcessingText != string.Empty)
            {
                if(m_Filter.activeSelf == false)
                {
                    m_Filter.SetActive(true);
                }
                m_FilterText.text = IsProcessingText;
            }
            else if (m_Filter.activeSelf == true)
            {
                m_Filter.SetActive(false);
            }

        }

        /// <summary>
        /// Width is sized as if two entries share each column: with 5 active tournaments, (5 + 1) /
        /// 2 = 3 in integer division, so the width is 3 cell steps plus left padding. The step uses
        /// the grid's y cell size and y spacing.
        /// </summary>
        void ResizeListTournaments(int nbTournamentsActive)
        {
            GridLayoutGroup layout = m_ListTournaments.GetComponent<GridLayoutGroup>();
            float cellSize = layout.cellSize.y + layout.spacing.y;
            m_ListTournaments.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, cellSize * ((nbTournamentsActive + 1) /2) + layout.padding.left);
            // Scrolling back to the start keeps the first entries visible after the list width
            // changes.
            m_ListTournaments.transform.parent.GetComponent<ScrollRect>().horizontalNormalizedPosition = 0.0f;

        }





        /// <summary>
        /// Fills pooled tournament entries in order with each definition that is playable in any
        /// week and matches the chosen surface, season and category, then deactivates every
        /// remaining instance up to the list capacity.
        /// </summary>
        void InstantiateTournaments(ChoicesMade choices)
        {
            TournamentDefinitionObject[] allTournamentsObjects = Tournaments.GetAllTournaments();
            int countDefinitions = 0;
            for (int i = 0; i < allTournamentsObjects.Length; i++)
            {
                for (int j = 0; j < allTournamentsObjects[i].definitions.Length; j++)
                {
                    if (allTournamentsObjects[i].definitions[j].weekPlayable == Week.ANY && allTournamentsObjects[i].definitions[j].surfaceId == choices.Surface && allTournamentsObjects[i].definitions[j].seasonNumber == choices.SeasonNumber && allTournamentsObjects[i].definitions[j].categoryId == choices.Category)
                    {
                        // countDefinitions is both the number of matches so far and the next free
                        // pool index, so the active entries stay packed at the front.
                        GameObject newObject = m_ListTournaments.GetInstanceAtDataIndex(countDefinitions).gameObject;
                        newObject.GetComponent<ToolTournamentTournamentChoose>().Initiate(this, allTournamentsObjects[i].definitions[j], Sprites.GetSprite(allTournamentsObjects[i].definitions[j].iconId), I18N.GetFormat(allTournamentsObjects[i].definitions[j].nameId));

                        if (!newObject.activeSelf)
                            newObject.SetActive(true);
                        countDefinitions++;
                    }
                }
            }
            for (int i = countDefinitions; i < m_ListTournaments.itemCapacity; i++)
            {
                if (m_ListTournaments.GetInstanceAtDataIndex(i).gameObject.activeSelf)
                    m_ListTournaments.GetInstanceAtDataIndex(i).gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Rebuilds the whole screen from m_ThisChoicesMade and writes derived values back into it.
        /// It runs after every user change, so the order of the steps matters: the tournament is
        /// validated before the lists are drawn, and the rank is adjusted before the sliders read
        /// it.
        /// </summary>
        void UpdateDisplay()
        {
            if (m_Filter.activeSelf == true)
            {
                m_Filter.SetActive(false);
            }

            // A chosen tournament that no longer matches the surface, category or season is
            // cleared. An id that cannot be found at all returns null, so it is kept here and
            // reported by the error log further down.
            TournamentDefinition thistournament = Tournaments.GetTournament(m_ThisChoicesMade.SeasonNumber, m_ThisChoicesMade.Tournament);
            if (thistournament != null && (thistournament.surfaceId != m_ThisChoicesMade.Surface || thistournament.categoryId != m_ThisChoicesMade.Category || thistournament.seasonNumber != m_ThisChoicesMade.SeasonNumber))
            {
                m_ThisChoicesMade.Tournament = string.Empty;
            }

			if (m_ListCategories != null)
            {
                // Iterates the full capacity, including deactivated instances, so every pooled
                // entry gets its chosen flag updated.
                for (int i = 0; i < m_ListCategories.itemCapacity; i++)
                {
                    ToolTournamentCategoryChoose toolCategory = m_ListCategories.GetInstanceAtDataIndex(i).GetComponent<ToolTournamentCategoryChoose>();
                    if (toolCategory.GetCategory() == m_ThisChoicesMade.Category)
                    {
                        toolCategory.SetThisAsChosen(true);
                    }
                    else
                    {
                        toolCategory.SetThisAsChosen(false);
                    }
                }
                m_ListCategories.Resize();
            }

			if (m_ListSurfaces != null)
            {
                for (int i = 0; i < m_ListSurfaces.itemCapacity; i++)
                {
                    ToolTournamentSurfaceChoose toolSurface = m_ListSurfaces.GetInstanceAtDataIndex(i).GetComponent<ToolTournamentSurfaceChoose>();
                    if (toolSurface.GetSurface() == m_ThisChoicesMade.Surface)
                    {
                        toolSurface.SetThisAsChosen(true);
                    }
                    else
                    {
                        toolSurface.SetThisAsChosen(false);
                    }
                }
                m_ListSurfaces.Resize();
            }




            int nbTournamentsActive = 0;
            if (m_ListTournaments != null)
            {
                // Repopulates the pool first, so the loop below only sees entries that
                // InstantiateTournaments just activated for the current filters.
                InstantiateTournaments(m_ThisChoicesMade);
                for (int i = 0; i < m_ListTournaments.itemCapacity; i++)
                {
                    ToolTournamentTournamentChoose toolTournament = m_ListTournaments.GetInstanceAtDataIndex(i).GetComponent<ToolTournamentTournamentChoose>();
                    if (toolTournament.gameObject.activeSelf)
                    {
                        TournamentDefinition localTournament = toolTournament.GetTournament();
                        // Counts the visible matches for the resize and the counter text, and
                        // marks the entry whose id equals the chosen tournament.
                        if (localTournament.surfaceId == m_ThisChoicesMade.Surface && localTournament.seasonNumber == m_ThisChoicesMade.SeasonNumber && localTournament.categoryId == m_ThisChoicesMade.Category)
                        {
                            nbTournamentsActive++;
                            if (!toolTournament.gameObject.activeSelf)
                            {
                                toolTournament.gameObject.SetActive(true);
                            }
                            if (localTournament.tournamentDefinitionId == m_ThisChoicesMade.Tournament)
                            {
                                toolTournament.SetThisAsChosen(true);
                            }
                            else
                            {
                                toolTournament.SetThisAsChosen(false);
                            }
                        }
                        else
                        {
                            if (toolTournament.gameObject.activeSelf)
                                toolTournament.gameObject.SetActive(false);
                        }
                    }
                }

                ResizeListTournaments(nbTournamentsActive);

            }

            if(m_NumberTournamentsText != null)
            {
                m_NumberTournamentsText.text = "Number available tournaments = " + nbTournamentsActive;
            }



            //Boolean choice

            if (m_ButtonUseCurrentPlayer != null)
            {
                m_ButtonUseCurrentPlayer.SetChosen(m_ThisChoicesMade.UsePlayer);
            }

            PlayerProfile player = Game.currentGameState.playerProfileDB.player;

            // With the real player in use, tennis level and rank are taken from the live profile.
            // Otherwise a custom rank equal to the player's own is moved one place: rank 1 becomes
            // 2, and rank 5 becomes 4.
            if (m_ThisChoicesMade.UsePlayer)
            {
                m_ThisChoicesMade.CustomTL = Players.CalculateTennisLevel(player, new Tennis.PlayerContext(player), null,null);
                m_ThisChoicesMade.CustomRank = player.gameplay.rank;
            }
            else if (m_ThisChoicesMade.CustomRank == player.gameplay.rank)
            {
                if(m_ThisChoicesMade.CustomRank == 1)
                {
                    m_ThisChoicesMade.CustomRank = m_ThisChoicesMade.CustomRank + 1;
                }
                else
                {
                    m_ThisChoicesMade.CustomRank = m_ThisChoicesMade.CustomRank - 1;
                }
            }

            if (m_ButtonUseUniqueBonus != null)
            {
                // The second argument carries the UsePlayer flag, while the tennis-level button
                // below receives its negation.
                m_ButtonUseUniqueBonus.SetChosen(m_ThisChoicesMade.UseUniqueBonus, m_ThisChoicesMade.UsePlayer);
            }

            if (m_ButtonUseTennisLevel != null)
            {
                m_ButtonUseTennisLevel.SetChosen(m_ThisChoicesMade.UseNormalTL, m_ThisChoicesMade.UsePlayer == false);
            }
            if (m_ButtonUseNormalSeed != null)
            {
                m_ButtonUseNormalSeed.SetChosen(m_ThisChoicesMade.UseNormalSeed);
            }
            if (m_ButtonUseNPCTags != null)
            {
                m_ButtonUseNPCTags.SetChosen(m_ThisChoicesMade.UseNPCTags);
            }
            if (m_ButtonAutoBalancing != null)
            {
                m_ButtonAutoBalancing.SetChosen(m_ThisChoicesMade.UseAutoBalancing);
            }




            //Choices images update

            if (m_ThisChoicesMade.Category != string.Empty)
            {
                if (m_TrophyChosen.gameObject.activeSelf == false)
                {
                    m_TrophyChosen.gameObject.SetActive(true);
                }

                TournamentCategory category = Tournaments.GetTournamentCategory(m_ThisChoicesMade.Category);
                if (category != null)
                {
                    m_TrophyChosen.sprite = Sprites.GetSprite(category.trophyIconId);

                    ToolsConfigObject configObject = GameConfiguration.ToolsConfigObject;
                    if(configObject != null)
                    {
                        // Each config entry matching the category recomputes the rank markers;
                        // later matches overwrite earlier ones.
                        foreach (RankPerCategoryToolTournament rankDefinition in configObject.definitions)
                        {
                            if (category.tournamentCategoryId == rankDefinition.tournamentCategoryId)
                            {
                                //RankSlider Sets
                                float sliderWidth = m_ImageMTFRankMin.transform.parent.GetComponent<RectTransform>().rect.size.x;
                                // Ranks map linearly onto a 1000-wide scale centred on the slider,
                                // with lower rank numbers further right. For a width of 400, a
                                // rankRangeMin of 300 gives 700/1000*400 - 200 = 80, and a
                                // rankRangeMax of 50 gives 950/1000*400 - 200 = 180.
                                float minX = (1000 - rankDefinition.rankRangeMin) / 1000.0f * sliderWidth - sliderWidth/2; ;
                                float maxX = (1000 - rankDefinition.rankRangeMax) / 1000.0f * sliderWidth - sliderWidth / 2;
                                // The rank reset runs only when the markers actually move, such as
                                // on first display or a category change with a different window.
                                // It does not run on every redraw.
                                if (m_ImageMTFRankMin.transform.localPosition.x != minX || m_ImageMTFRankMax.transform.localPosition.x != maxX)
                                {
                                    m_ImageMTFRankMin.transform.localPosition = new Vector3(minX, 0);
                                    m_ImageMTFRankMax.transform.localPosition = new Vector3(maxX, 0);

                                    //Rank change if it's too high/low

                                    if (m_ThisChoicesMade.CustomRank > rankDefinition.rankRangeMin || m_ThisChoicesMade.CustomRank < rankDefinition.rankRangeMax)
                                    {
                                        m_ThisChoicesMade.CustomRank = rankDefinition.defaultValue;
                                    }
                                }
                            }
                        }
                    }

                    
                }
                else
                {
                    Debug.LogError("Cant find " + m_ThisChoicesMade.Category);
                }
            }
            else
            {
                if (m_TrophyChosen.gameObject.activeSelf == true)
                {
                    m_TrophyChosen.gameObject.SetActive(false);
                }
            }

            if (m_ThisChoicesMade.Surface != string.Empty)
            {
                if (m_SurfaceChosen.gameObject.activeSelf == false)
                {
                    m_SurfaceChosen.gameObject.SetActive(true);
                }

                /*TournamentSkin*/
                TournamentSurfaceSkin skin = GameConfiguration.GetSurfaceSkin(m_ThisChoicesMade.Surface);
                if (skin != null)
                {
                    m_SurfaceChosen.sprite = skin.surfaceBackgroundSprite;
                }
                else
                {
                    Debug.LogError("Cant find " + m_ThisChoicesMade.Surface);
                }
            }
            else
            {
                if (m_SurfaceChosen.gameObject.activeSelf == true)
                {
                    m_SurfaceChosen.gameObject.SetActive(false);
                }

            }

            if (m_ThisChoicesMade.Tournament != string.Empty)
            {
                if (m_TournamentChosen.gameObject.activeSelf == false)
                {
                    m_TournamentChosen.gameObject.SetActive(true);
                }

                TournamentDefinition thisTournament = Tournaments.GetTournament(m_ThisChoicesMade.SeasonNumber, m_ThisChoicesMade.Tournament);
                if (thisTournament != null)
                {
                    m_TournamentChosen.sprite = Sprites.GetSprite(thisTournament.iconId);
                    // The seed slider's range follows the selected tournament's seed count;
                    // CustomSeed itself is not changed here.
                    m_SeedSlider.maxValue = thisTournament.seedCount;
                }
                else
                {
                    Debug.LogError("Cant find " + m_ThisChoicesMade.SeasonNumber + " " + m_ThisChoicesMade.Tournament);
                }
            }
            else
            {
                if (m_TournamentChosen.gameObject.activeSelf == true)
                {
                    m_TournamentChosen.gameObject.SetActive(false);
                }
            }



            //Other Battery sets
            if (m_SeasonSlider.value != m_ThisChoicesMade.SeasonNumber)
            {
                m_SeasonSlider.value = m_ThisChoicesMade.SeasonNumber;
            }
            m_SeasonText.text = m_ThisChoicesMade.SeasonNumber.ToString();

            // These sliders carry a ButtonToolBool that is never marked chosen; only the second
            // argument varies, tied to whether the real player or the normal seeding is used.
            m_MTFRankSlider.GetComponent<ButtonToolBool>().SetChosen(false, m_ThisChoicesMade.UsePlayer == false);
            if (m_MTFRankSlider.value != m_ThisChoicesMade.CustomRank)
            {
                m_MTFRankSlider.value = m_ThisChoicesMade.CustomRank;
            }
            m_RankText.text = "MTF Rank : #" + m_ThisChoicesMade.CustomRank;

            m_SeedSlider.GetComponent<ButtonToolBool>().SetChosen(false, m_ThisChoicesMade.UseNormalSeed == false);
            if (m_SeedSlider.value != m_ThisChoicesMade.CustomSeed)
            {
                m_SeedSlider.value = m_ThisChoicesMade.CustomSeed;
            }
            m_SeedText.text = "Seed n°" + m_ThisChoicesMade.CustomSeed;



            m_TennisLevelSlider.GetComponent<ButtonToolBool>().SetChosen(false, (m_ThisChoicesMade.UseNormalTL == false && m_ThisChoicesMade.UsePlayer == false));

            // With normal tennis level and no real player, the level is taken from the first NPC
            // whose rank equals the custom rank. If no NPC has that rank, it defaults to 25, the
            // slider minimum set in InitiateButtons.
            if (m_ThisChoicesMade.UseNormalTL && m_ThisChoicesMade.UsePlayer == false)
            {
                float tlNPC = 25;
                foreach (PlayerProfile npc in Game.currentGameState.playerProfileDB.npcs)
                {
                    if (npc.gameplay.rank == m_ThisChoicesMade.CustomRank)
                    {
                        tlNPC = PlayerHelpers.GetPlayersTennisLevel(npc);
                        break;
                    }
                }
                m_ThisChoicesMade.CustomTL = tlNPC;
            }

            if (m_TennisLevelSlider.value != m_ThisChoicesMade.CustomTL)
            {
                m_TennisLevelSlider.value = m_ThisChoicesMade.CustomTL;
            }
            m_TlText.text = "Tennis level = " + m_ThisChoicesMade.CustomTL;

            if (m_NumberSimulationSlider.value != m_ThisChoicesMade.NumberSimulation)
            {
                m_NumberSimulationSlider.value = m_ThisChoicesMade.NumberSimulation;
            }
            m_NumberSimulationsText.text = "Number simulations = " + m_ThisChoicesMade.NumberSimulation;

            // The staff bonus readout is only shown when the real player is simulated, and the
            // bonus is looked up for the chosen surface plus all surfaces.
            if (m_ThisChoicesMade.UsePlayer)
            {
                if (!m_StaffTLBonusGameObject.activeSelf)
                {
                    m_StaffTLBonusGameObject.SetActive(true);
                }

                float tlBonus = UniqueBonusManager.Instance.GetTennisLevelBonusForSurfaceAndAllSurfaces(m_ThisChoicesMade.Surface);
                m_StaffTLBonus.text = "+" + tlBonus;
            }
            else
            {
                if (m_StaffTLBonusGameObject.activeSelf)
                {
                    m_StaffTLBonusGameObject.SetActive(false);
                }

            }

            // The overlay image is enabled while unique bonuses are turned off, and disabled when
            // they are on.
            m_FilterUniqueBonus.enabled = !m_ThisChoicesMade.UseUniqueBonus;
        }


        /* Base calls*/
        public void Initialize()
        {
            // The flag is cleared on entry as well as in OnClickQuit.
            TournamentSimulationToolSimulator.Instance.m_ShouldUseToolGameState = false;
            // Lists and buttons must be built before UpdateDisplay, which reads categories and
            // surfaces back from the pooled instances.
            InitiateButtons();
            UpdateDisplay();
        }

        /* Events to the buttons */
        public void InitiateButtons()
        {
            m_ButtonUseCurrentPlayer.Initialize(this);
            m_ButtonUseUniqueBonus.Initialize(this);
            m_ButtonUseNormalSeed.Initialize(this);
            m_ButtonUseTennisLevel.Initialize(this);
            m_ButtonUseNPCTags.Initialize(this);
            if (m_ButtonAutoBalancing != null)
            {
                m_ButtonAutoBalancing.Initialize(this);
            }

            /*Add surfaces in the list*/
            TournamentSurfaceSkin[] allSurfaces = GameConfiguration.GetAllSurfaces();
            // Surfaces fill the pool from index 0 in config order; instances beyond the surface
            // count are hidden below.
            for (int i = 0; i < allSurfaces.Length; i++)
            {
                GameObject newObject = m_ListSurfaces.GetInstanceAtDataIndex(i).gameObject;
                newObject.GetComponent<ToolTournamentSurfaceChoose>().Initiate(this, allSurfaces[i].surfaceId, allSurfaces[i].surfaceBackgroundSprite, I18N.GetFormat(allSurfaces[i].surfaceId));

                if (!newObject.activeSelf)
                    newObject.SetActive(true);
            }
            for (int i = allSurfaces.Length; i < m_ListSurfaces.itemCapacity; i++)
            {
                if (m_ListSurfaces.GetInstanceAtDataIndex(i).gameObject.activeSelf)
                    m_ListSurfaces.GetInstanceAtDataIndex(i).gameObject.SetActive(false);
            }

            m_ListSurfaces.transform.parent.GetComponent<ScrollRect>().horizontalNormalizedPosition = 0.0f;

            /*Add category in the list*/
           TournamentCategory[] allCategories = Tournaments.GetAllTournamentsCategory();
            List<string> categoryList = new List<string>();
            for (int i = 0; i < allCategories.Length; i++)
            {
                // Three category ids are excluded from the picker, and duplicates are skipped
                // through categoryList. Its Count doubles as the next pool index, so excluded or
                // repeated entries leave no gaps.
                if (allCategories[i].tournamentCategoryId != "ID_TOURNAMENT_FINALS_NEXTGEN" && allCategories[i].tournamentCategoryId != "ID_TOURNAMENT_FINALS" && allCategories[i].tournamentCategoryId != "ID_TOURNAMENT_EVENT"&& categoryList.Contains(allCategories[i].tournamentCategoryId) == false)
                {
                    GameObject newObject = m_ListCategories.GetInstanceAtDataIndex(categoryList.Count).gameObject;
                    newObject.GetComponent<ToolTournamentCategoryChoose>().Initiate(this, allCategories[i].tournamentCategoryId, Sprites.GetSprite(allCategories[i].trophyIconId), I18N.GetFormat(allCategories[i].nameId));

                    if (!newObject.activeSelf)
                        newObject.SetActive(true);
                    categoryList.Add(allCategories[i].tournamentCategoryId);
                }
            }
            for (int i = categoryList.Count; i < m_ListCategories.itemCapacity; i++)
            {
                if (m_ListCategories.GetInstanceAtDataIndex(i).gameObject.activeSelf)
                    m_ListCategories.GetInstanceAtDataIndex(i).gameObject.SetActive(false);
            }

            m_ListCategories.transform.parent.GetComponent<ScrollRect>().horizontalNormalizedPosition = 0.0f;

            // These ranges bound what the slider handlers can deliver: tennis level from 25 to 100
            // and simulations from 1 to 200.
            m_TennisLevelSlider.minValue = 25f;
            m_TennisLevelSlider.maxValue = 100f;

            m_NumberSimulationSlider.minValue = 1;
            m_NumberSimulationSlider.maxValue = 200f;
        }

        /// <summary>
        /// Selecting a category also resets the custom rank to the default of the last config entry
        /// for that category, if any exists. Otherwise the previous rank is kept until
        /// UpdateDisplay checks it against the window.
        /// </summary>
        public void ChooseCategory(string categoryID)
        {
            m_ThisChoicesMade.Category = categoryID;

            ToolsConfigObject configObject = GameConfiguration.ToolsConfigObject;
            if (configObject != null)
            {
                foreach (RankPerCategoryToolTournament rankDefinition in configObject.definitions)
                {
                    if (categoryID == rankDefinition.tournamentCategoryId)
                    {
                        m_ThisChoicesMade.CustomRank = rankDefinition.defaultValue;
                    }
                }
            }


            UpdateDisplay();
        }

        public void ChooseSurface(string surfaceID)
        {
            m_ThisChoicesMade.Surface = surfaceID;
            UpdateDisplay();
        }

        /// <summary>
        /// Only the id is stored; UpdateDisplay looks the definition up again by season and id.
        /// </summary>
        public void ChooseTournament(TournamentDefinition tournamentDefinition)
        {
            m_ThisChoicesMade.Tournament = tournamentDefinition.tournamentDefinitionId;
            UpdateDisplay();
        }




        /// <summary>
        /// Each case flips one flag; an enum value with no case changes nothing but still triggers
        /// a redraw.
        /// </summary>
        public void OnClickBoolTool(ChoicesToolBool choiceEnum)
        {
            switch (choiceEnum)
            {
                case ChoicesToolBool.UseNPCTag:
                    m_ThisChoicesMade.UseNPCTags = !m_ThisChoicesMade.UseNPCTags;
                    break;
                case ChoicesToolBool.UsePlayer:
                    m_ThisChoicesMade.UsePlayer = !m_ThisChoicesMade.UsePlayer;
                    break;
                case ChoicesToolBool.UseSeeds:
                    m_ThisChoicesMade.UseNormalSeed = !m_ThisChoicesMade.UseNormalSeed;
                    break;
                case ChoicesToolBool.UseTennisLevel:
                    m_ThisChoicesMade.UseNormalTL= !m_ThisChoicesMade.UseNormalTL;
                    break;
                case ChoicesToolBool.UseUniqueBonus:
                    m_ThisChoicesMade.UseUniqueBonus = !m_ThisChoicesMade.UseUniqueBonus;
                    break;
                case ChoicesToolBool.UseAutoBalancing:
                    m_ThisChoicesMade.UseAutoBalancing = !m_ThisChoicesMade.UseAutoBalancing;
                    break;


            }


            UpdateDisplay();
        }

        public void OnScrollChooseRankPlayer(float rank)
        {
            // The float from the slider is truncated, so 12.7 becomes rank 12. The same cast
            // applies to the seed, season and simulation-count handlers below.
            m_ThisChoicesMade.CustomRank = (int)rank;
            UpdateDisplay();
        }

        public void OnScrollChooseSeedPlayer(float seed)
        {
            m_ThisChoicesMade.CustomSeed = (int)seed;
            UpdateDisplay();
        }

        public void OnScrollChooseTennisLevelPlayer(float tennisLevel)
        {
            // Tennis level is stored unrounded. If normal tennis level is on and the real player
            // is not used, UpdateDisplay replaces it with the NPC-derived value.
            m_ThisChoicesMade.CustomTL = tennisLevel;
            UpdateDisplay();
        }

        public void ChooseYear(float year)
        {
            m_ThisChoicesMade.SeasonNumber = (int)year;
            UpdateDisplay();
            
        }

        public void OnScrollNumberSimulation(float numberSimulation)
        {
            m_ThisChoicesMade.NumberSimulation = (int)numberSimulation;
            UpdateDisplay();
        }

        /// <summary>
        /// Checks category, then surface, then tournament. The first empty one is logged and stops
        /// the check, so at most one error is reported per call.
        /// </summary>
        public bool AreChoicesOK(ChoicesMade choices)
        {
            if (choices.Category == string.Empty)
            {
                Debug.LogError("No category");
                return false;
            }
            if (choices.Surface == string.Empty)
            {
                Debug.LogError("No Surface");
                return false;
            }
            if (choices.Tournament == string.Empty)
            {
                Debug.LogError("No Tournament");
                return false;
            }
            return true;
        }

        public void OnClickSimulationTournament()
        {
            if (AreChoicesOK(m_ThisChoicesMade))
            {
                animator.SetTrigger("SimulateTournament");
                // Shifts the choices scroll content down by 1000 world units before the redraw;
                // OnClickPreviousWinner and OnClickBack do the same.
                m_ScrollRectChoices.content.transform.position = new Vector3(m_ScrollRectChoices.content.transform.position.x, m_ScrollRectChoices.content.transform.position.y - 1000f, m_ScrollRectChoices.content.transform.position.z);
                UpdateDisplay();
            }

        }

        public void OnClickPreviousWinner()
        {
            if (AreChoicesOK(m_ThisChoicesMade))
            {
                animator.SetTrigger("PreviousWinner");
                m_ScrollRectChoices.content.transform.position = new Vector3(m_ScrollRectChoices.content.transform.position.x, m_ScrollRectChoices.content.transform.position.y - 1000f, m_ScrollRectChoices.content.transform.position.z);
                UpdateDisplay();
            }
        }

        public void OnClickBack()
        {
            animator.SetTrigger("TournamentPicker");
            m_ScrollRectChoices.content.transform.position = new Vector3(m_ScrollRectChoices.content.transform.position.x, m_ScrollRectChoices.content.transform.position.y - 1000f, m_ScrollRectChoices.content.transform.position.z);
            UpdateDisplay();
        }

        public void OnClickSimulate()
        {
            if (AreChoicesOK(m_ThisChoicesMade))
            {
                // The coroutine runs on this component, so it stops if this GameObject is
                // deactivated or destroyed. Its progress is reflected through m_IsProcessingText,
                // which Update polls.
                StartCoroutine(TournamentSimulationToolSimulator.Instance.SimulateTournament(m_ThisChoicesMade, true));
            }
        }

        public void OnClickReset()
        {
            // Replaces every choice with the ChoicesMade defaults; UpdateDisplay then re-derives
            // rank, tennis level and the visible lists from them.
            m_ThisChoicesMade = new ChoicesMade();
            UpdateDisplay();
        }

        public void OnClickQuit()
        {
            // Only clears the simulator flag; no animator trigger or display update happens here.
            TournamentSimulationToolSimulator.Instance.m_ShouldUseToolGameState = false;
        }
    }
}
