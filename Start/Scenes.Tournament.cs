using System.Collections.Generic;
using System.Reflection;
using LorriTra.Tennis;
using LorriTra.UI;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace LorriTra.Start
{
    /// <summary>
    /// The MainMenu scene's tournament week and season (bracket, resolved tournament, end of week and season, NPC retirements,
    /// new category), the season calendar, the match (its loading, the Tennis_Stadium scene, the post match, the resumed match)
    /// and grinding; the calendar's additive scene and the Tennis_Stadium scene get their builders here.
    /// </summary>
    internal static partial class Scenes
    {
        /// <summary>The additive scene that holds the calendar's main page.</summary>
        const string k_CalendarScene = "Calendar";

        static partial void AddTournament(MainMenuParts parts)
        {
            // The bracket, found by its flow among all objects.
            GameObject bracketView = Inactive("TournamentBracketView");
            bracketView.AddComponent<Animator>();
            bracketView.transform.SetParent(parts.canvas, false);
            GameObject bracket = Child(bracketView, "Bracket");
            List<RectTransform> rounds = new List<RectTransform>();
            for (int i = 0; i < 8; i++)
            {
                rounds.Add((RectTransform)Child(bracket, "Round" + (i + 1)).transform);
            }
            GameObject match = Child(bracket, "Match");
            match.SetActive(false);
            // An opponent shown in the draw gets the AI deck of its rank and play style.
            PlayerLineView opponent = PlayerLine(match, "Opponent");
            Add<NPCDeckBuilder>(opponent.gameObject);
            Add<TournamentMatchView>(match, "m_PlayableCharacter", PlayerLine(match, "Player").transform, "m_NonPlayableCharacter", opponent.transform);
            Add<TournamentBracketAppFlowView>(bracketView, "m_TournamentView", Add<TournamentView>(Child(bracketView, "TournamentView")),
                "m_TournamentBracketGUI", Add<TournamentBracketGUI>(bracket, "m_RoundContainers", rounds.ToArray(), "m_MatchTemplate", match.GetComponent<TournamentMatchView>()));
            // The particles that the bracket and the end of week show for an event's tournament.
            GameObject particles = Child(parts.router, "Particles");
            particles.AddComponent<Camera>();
            Add<ParticleSystemManager>(particles);
            TournamentBracketAppFlow bracketFlow = Add<TournamentBracketAppFlow>(Child(parts.router, "TournamentBracket"), "m_MainRoute", "/tournament/bracket");
            parts.rules.Add(bracketFlow);

            // The resolved tournament leads through the end of week, the calendar's narration, the end of season and the retirements.
            GameObject resolved = Child(parts.router, "ResolvedTournament");
            GameObject weeks = Child(Prefab("CalendarNarrationView"), "Weeks");
            GameObject week = Week(weeks);
            GameObject endOfSeason = Prefab("EndOfSeasonView");
            GameObject retirements = Prefab("NPCRetirementView");
            GameObject retirement = Prefab("RetiringAndNewcomer");
            Add<RetiringAndNewcommerNPC>(retirement);
            // Its bracket shows the resolved tournament instead of routing back to it.
            TournamentBracketAppFlow resolvedBracket = Add<TournamentBracketAppFlow>(Child(resolved, "TournamentBracket"), "m_MainRoute", "/tournament/bracket",
                "m_RerouteOnResolved", false);
            parts.rules.Add(Add<ResolvedTournamentAppFlow>(resolved, "m_MainRoute", "/tournament/resolved", "m_TournamentBracketAppFlow", resolvedBracket,
                "m_EndOfWeekAppFlow", View<EndOfWeekAppFlow, EndOfWeekAppFlowView>(parts, resolved, "/endofweek", Prefab("EndOfWeekView")),
                "m_EndOfSeasonAppFlow", View<EndOfSeasonAppFlow, EndOfSeasonAppFlowView>(parts, resolved, "/endofseason", endOfSeason,
                    "m_EndOfSeasonView", Add<EndOfSeasonView>(Child(endOfSeason, "Season"), "m_I18NYearFormat", "ID_CALENDAR_MAIN_YEAR")),
                "m_CalendarNarrationAppFlow", View<CalendarAnimationAppFlow, CalendarNarrationView>(parts, resolved, "/calendar/narration", weeks.transform.parent.gameObject,
                    "m_Weeks", Rows(List(weeks, "List", week), week, 6)),
                "m_NPCRetirementAppFlow", View<NPCRetirementAppFlow, NPCRetirementAppFlowView>(parts, resolved, "/npcretirement", retirements,
                    "m_NPCSContainer", List(retirements, "NPCs", retirement))));

            // The match: its loading, the match itself and the post match, as the Tennis_Stadium scene is loaded.
            GameObject matchFlows = Child(parts.router, "Match");
            LoadingFlow loading = Add<LoadingFlow>(Child(matchFlows, "Loading"), "m_MainRoute", "/match/loading");
            MatchSimulationFlow simulation = Add<MatchSimulationFlow>(Child(matchFlows, "MatchSimulation"), "m_MainRoute", "^(/tournament)?/match/play$", "m_IsMainRouteRegex", true,
                "m_ActionRoute_PostMatch", "/match/postmatch");
            PostMatchFlow postMatch = Add<PostMatchFlow>(Child(matchFlows, "PostMatch"), "m_MainRoute", "/match/postmatch", "m_DispatchRouteForNextAction", "/tournament/bracket",
                "m_DispatchRouteForNextActionDuringFTUE", "/home/ftue/firstmatchcompleted", "m_DispatchRouteForLevelUp", "/home/levelup");
            parts.rules.Add(Add<MatchTestFlow>(matchFlows, "m_MainRoute", "/match", "m_MatchLoadingFlow", loading, "m_Subflows", new AppFlow[] { simulation, postMatch }));
            AddTutorialMatch(parts, bracketFlow, simulation);
            // The match's view is in the Tennis_Stadium scene, where the flow finds it.
            Unset(simulation, "m_View");
            parts.rules.Add(View<AntiCheatInMatchAppFlow, AntiCheatInMatchAppFlowView>(parts, parts.router, "/match/anticheat", Prefab("AntiCheatInMatchView")));
            Engine.RegisterScene("Tennis_Stadium", BuildStadium);
            // The built-in configuration's card skin, which the match's hands copy.
            if (!GameConfiguration.matchTacticCardSkin)
            {
                GameObject card = Prefab("TacticCard");
                card.AddComponent<Animator>();
                Add<MatchTacticCardGUIView>(card, "m_CardClassViews", new[] { Add<TacticCardClassDescriptionView>(Child(card, "Title")).transform });
                System.Type skinType = typeof(MatchTacticCardSkinsObject).GetNestedType("Skin", BindingFlags.NonPublic);
                object skin = System.Activator.CreateInstance(skinType);
                Engine.SetField(skin, "m_SkinId", "ID_TACTIC_SKIN_DEFAULT");
                Engine.SetField(skin, "m_SkinPrefab", card);
                System.Array skins = System.Array.CreateInstance(skinType, 1);
                skins.SetValue(skin, 0);
                MatchTacticCardSkinsObject skinsObject = ScriptableObject.CreateInstance<MatchTacticCardSkinsObject>();
                Engine.SetField(skinsObject, "m_Skins", skins);
                Engine.SetField(GameConfiguration.instance, "m_MatchTacticCardSkinsObject", skinsObject);
            }

            // The black filter that the calendar shows while its scene loads.
            Add<BlackScreenManager>(Child(parts.router, "BlackScreen"));

            // The home's subflows: the new category, the calendar (its main page from its additive scene) and grinding.
            GameObject calendar = Child(parts.homeFlow.gameObject, "Calendar");
            parts.homeSubflows.Add(Unset(Add<CalendarMainPageAppFlow>(calendar, "m_MainRoute", "/home/calendar", "m_GUIParent", parts.canvas, "m_PrefabSceneName", k_CalendarScene),
                "m_PrefabView"));
            Engine.RegisterScene(k_CalendarScene, BuildCalendar);
            // The details of the week that a week's button chose: a played week's result and points against the year before,
            // another week's tournaments and why they cannot be played yet.
            GameObject details = Prefab("CalendarDetailsView");
            GameObject logo = Prefab("Logo");
            logo.AddComponent<Image>();
            parts.homeSubflows.Add(View<CalendarDetailsPageAppFlow, CalendarDetailsPageAppFlowView>(parts, calendar, "/home/calendar/details", details,
                "m_RankingPointsDetails", Add<CalendarRankingPointsDetails>(Child(details, "RankingPoints"), "m_FormatPointWon", "{0} {1}",
                    "m_PointWonLocID", "ID_CALENDAR_DETAILS_PT", "m_PointsWonLocID", "ID_CALENDAR_DETAILS_PTS", "m_FormatRoundTournamentLocID", "ID_TOURNAMENT_ROUNDNAME_{0}_{1}"),
                "m_NotAvailableDetails", Add<CalendarNotAvailableDetails>(Child(details, "NotAvailable"), "m_ListTournamentsLogo", List(details, "Logos", logo),
                    "m_NotAvailableHeaderLocalizationID", "ID_CALENDAR_DETAILS_NOT_AVAILABLE_HEADER", "m_NotStartedHeaderLocalizationID", "ID_CALENDAR_DETAILS_NOT_STARTED_HEADER",
                    "m_NotAvailableLocalizationID", "ID_CALENDAR_DETAILS_NOT_AVAILABLE", "m_NotStartedLocalizationID", "ID_CALENDAR_DETAILS_NOT_STARTED",
                    "m_NotAvailableMTFFinalsLocalizationID", "ID_CALENDAR_DETAILS_FINALS", "m_NotAvailableMTFFinalsNextGenLocalizationID", "ID_CALENDAR_DETAILS_FINALS_NEXTGEN")));
            GameObject unlocked = Prefab("NewTournamentCategoryUnlockedView");
            GameObject category = Prefab("Category");
            Add<TournamentCategoryView>(category);
            Add<TournamentUnlockedTrigger>(category);
            parts.homeSubflows.Add(View<NewTournamentCategoryUnlockedAppFlow, NewTournamentCategoryUnlockedAppFlowView>(parts, parts.homeFlow.gameObject,
                "/home/newTournamentCategoryUnlocked", unlocked, "m_TournamentCategoriesList", List(unlocked, "Categories", category)));
            Engine.SetField(parts.homeFlow, "m_NewTournamentCategoryUnlockedRoute", "/home/newTournamentCategoryUnlocked");
            GameObject opponents = Prefab("GrindingDetailsView");
            GameObject partner = Child(opponents, "Opponent");
            partner.SetActive(false);
            Add<PlayerLineView>(partner);
            Add<GrindingOpponentView>(partner, "m_ActionRoute_NotEnoughEnergy", "/home/energy");
            parts.homeSubflows.Add(View<GrindingDetailsAppFlow, GrindingDetailsAppFlowView>(parts, parts.homeFlow.gameObject, "/home/grindingdetails", opponents,
                "m_GrindingPlayers", List(opponents, "Opponents", partner)));
        }

        /// <summary>
        /// The Tennis_Stadium scene: the match's view with its simulation runner, score, the tactic card hands of both sides (the
        /// opponent's played by its AI), the mental skills and the speed choice, the post match view and the stadium's ball shooter.
        /// </summary>
        static void BuildStadium()
        {
            GameObject canvas = Inactive("StadiumCanvas");
            GameObject view = Child(canvas, "MatchSimulationView");
            SimulationRunner runner = Add<SimulationRunner>(Child(view, "Runner"));
            MatchTacticCardsGameplayController cards = Add<MatchTacticCardsGameplayController>(Child(view, "Cards"), "m_SimulationRunner", runner);
            List<MatchTacticCardsHandsGUI> hands = new List<MatchTacticCardsHandsGUI>();
            // The opponent's hand is dealt first, the player's last.
            foreach (DataModel.ProfileType side in new[] { DataModel.ProfileType.NONPLAYABLE, DataModel.ProfileType.PLAYABLE })
            {
                // The hands copy the configuration's card skin.
                MatchTacticCardsHandsGUI hand = Unset(Add<MatchTacticCardsHandsGUI>(Child(view, side + "Hand"), "m_ProfileType", side, "m_MatchTacticCardsGameplayController", cards,
                    "m_SimulationRunner", runner), "m_CardTemplateOverride");
                // The hands are dealt as the simulation starts.
                runner.onSimulationStart.AddListener(() => hand.RetrieveHand());
                hands.Add(hand);
            }
            GameObject speeds = Child(view, "Speeds");
            List<MatchSpeedChoice> choices = new List<MatchSpeedChoice>();
            foreach (string speed in new[] { "ID_MATCH_SPEED_NORMAL", "ID_MATCH_SPEED_FAST", "ID_MATCH_SPEED_VERY_FAST" })
            {
                GameObject choice = Child(speeds, speed);
                Toggle toggle = choice.AddComponent<Toggle>();
                MatchSpeedChoice speedChoice = Add<MatchSpeedChoice>(choice, "m_SpeedId", speed);
                toggle.onValueChanged.AddListener(speedChoice.OnSpeedChoice);
                choices.Add(speedChoice);
            }
            MatchSimulationFlowView matchView = Add<MatchSimulationFlowView>(view, "m_SimulationRunner", runner, "m_MatchTacticCardsGameplayController", cards,
                "m_HandsGUI", hands.ToArray(), "m_SpeedChoiceLayout", Add<UILimitedListNoData>(speeds), "m_OpponentDisplay", new PlayerLineView[0],
                "m_MatchSimulationGUI", Add<MatchSimulationGUI>(Child(view, "Score"), "m_MatchScoreViews", new[] { Add<MatchSetScoreView>(Child(view, "SetScores")) }));
            Add<MatchSpeedChoiceContainer>(speeds, "m_MatchSpeeds", choices);
            Add<AIMatchBehaviour>(hands[0].gameObject, "m_MatchSimulationFlowView", matchView, "m_HandsGUI", hands[0]);
            Add<MatchGameplayMentalSkillsController>(Child(view, "MentalSkills"), "m_SimulationRunner", runner,
                "m_MatchGameplayFXs", Add<MatchGameplayFXs>(Child(view, "FXs"), "m_SimulationRunner", runner));

            GameObject postMatch = Child(canvas, "PostMatchView");
            GameObject facts = Child(postMatch, "MatchFacts");
            facts.AddComponent<Animator>();
            Add<PostMatchFlowView>(postMatch, "m_MatchFactsPopupView", Add<MatchFactsPopupView>(facts, "m_StatisticsTable", StatisticsTable(facts)), "m_1stPlayerViews", new[] { PlayerLine(postMatch, "Player1") }, "m_2ndPlayerViews", new[] { PlayerLine(postMatch, "Player2") },
                "m_PlayerEarningViews", new[] { Add<MatchPlayerEarningView>(Child(postMatch, "Earning")).transform },
                "m_MatchScoreViews", new[] { Add<MatchSetScoreView>(Child(postMatch, "SetScores")) });
            Add<TennisBallShooterTrigger>(Child(canvas, "BallShooter"));
            canvas.SetActive(true);
        }

        /// <summary>The number of statistics that the match facts' table lists, a row each.</summary>
        const int k_MatchStatistics = 11;

        /// <summary>
        /// The match facts' statistics table. Its list's rows are made up front (a row's copy would lose its listeners),
        /// one for each statistic that the table lists. A row's MockListItem passes its line's title and both players'
        /// values to the row's Texts.
        /// </summary>
        static MatchPlayerStatisticsTable StatisticsTable(GameObject facts)
        {
            GameObject table = Child(facts, "Statistics");
            GameObject list = Child(table, "List");
            for (int i = 0; i < k_MatchStatistics; i++)
            {
                StatisticsRow(Child(list, "Item: " + i));
            }
            return Add<MatchPlayerStatisticsTable>(table, "m_List", Add<UILimitedList>(list, "m_Content", list.transform,
                "m_ItemTemplate", StatisticsRow(Prefab("Row")).transform, "m_ItemCapacity", k_MatchStatistics, "m_ReinstantiateOnFirstUpdate", false));
        }

        /// <summary>A statistics row: each field of its line (its title, the first and the second player's values) shown on its Text.</summary>
        static GameObject StatisticsRow(GameObject row)
        {
            System.Type propertyType = typeof(MockListItem).GetNestedType("StringProperty", BindingFlags.NonPublic);
            string[] fields = { "label", "_1stPlayerValue", "_2ndPlayerValue" };
            System.Array properties = System.Array.CreateInstance(propertyType, fields.Length);
            for (int i = 0; i < fields.Length; i++)
            {
                Text text = Child(row, fields[i]).AddComponent<Text>();
                object property = System.Activator.CreateInstance(propertyType, true);
                UnityEngine.Events.UnityEvent<string> onData = (UnityEngine.Events.UnityEvent<string>)System.Activator.CreateInstance(propertyType.GetField("onData").FieldType);
                onData.AddListener(value => text.text = value);
                Engine.SetField(property, "path", fields[i]);
                Engine.SetField(property, "onData", onData);
                properties.SetValue(property, i);
            }
            Add<MockListItem>(row, "m_StringProperties", properties);
            return row;
        }

        /// <summary>
        /// The calendar's additive scene: its main page, tagged for the flow that loads it, with one view a season whose
        /// weeks list (five high) shows each week's tournaments and the player's results.
        /// </summary>
        static void BuildCalendar()
        {
            GameObject page = Prefab("CalendarMainPageView");
            page.tag = "CalendarMainPage";
            page.AddComponent<BackButtonAndroid>();
            page.AddComponent<Animator>();
            page.AddComponent<Canvas>();
            GameObject year = Child(page, "Year");
            year.AddComponent<Animator>();
            GameObject weeks = Child(year, "Weeks");
            ((RectTransform)weeks.transform).sizeDelta = new Vector2(640f, 665f);
            UIPoolingList weekList = Add<UIPoolingList>(weeks, "m_ItemTemplate", Week(weeks), "m_Content", weeks.transform, "m_ShouldInitializeOnEnable", false);
            Add<CalendarYearView>(year, "m_TournamentDisplayContener", Add<TournamentCalendarItemDataProvider>(weeks), "m_TournamentPoolingList", weekList);
            // The pager between the seasons shows three of them: the one before, the season shown and the one after.
            UILimitedListNoData years = List(page, "Years", year);
            Add<CalendarMainPageAppFlowView>(page, "m_YearDisplayContener", years, "m_PagerCalendarYears", Add<Pager>(page, "m_ItemList", years));
            page.SetActive(true);
        }

        /// <summary>A calendar week's template, with the list of its tournaments' logos.</summary>
        static GameObject Week(GameObject parent)
        {
            GameObject week = Child(parent, "Week");
            week.SetActive(false);
            week.AddComponent<Animator>();
            GameObject stars = Child(week, "Stars");
            stars.AddComponent<Image>();
            Add<TournamentSimpleView>(week, "m_ParentLogosOfTheWeek", List(week, "Logos", Prefab("Logo")), "m_ParentStars", Add<CalendarStar>(stars));
            return week;
        }

        /// <summary>A flow that shows a copy of its prefab view under the canvas, with the view's fields given as name, value pairs.</summary>
        static TFlow View<TFlow, TView>(MainMenuParts parts, GameObject parent, string route, GameObject view, params object[] fields)
            where TFlow : AppFlow where TView : Component
        {
            view.AddComponent<Animator>();
            return Add<TFlow>(Child(parent, typeof(TFlow).Name), "m_MainRoute", route, "m_PrefabView", Add<TView>(view, fields), "m_GUIParent", parts.canvas);
        }

        /// <summary>Leaves a reference unset, as the scene data does for a view that another scene holds: its blank placeholder goes.</summary>
        static T Unset<T>(T component, string field) where T : Component
        {
            Object.Destroy(component.transform.Find(field).gameObject);
            Engine.SetField(component, field, null);
            return component;
        }

        /// <summary>An inactive object, the prefab or template that a view or list copies.</summary>
        static GameObject Prefab(string name)
        {
            return Inactive(name);
        }

        /// <summary>A list whose items are copies of the template, kept inactive.</summary>
        static UILimitedListNoData List(GameObject parent, string name, GameObject template)
        {
            GameObject list = Child(parent, name);
            template.SetActive(false);
            return Add<UILimitedListNoData>(list, "m_Content", list.transform, "m_ItemTemplate", template.transform);
        }

        /// <summary>
        /// A list whose rows the scene makes, active, up front from its template (the list adds a row and a place for each one
        /// asked past its end), for the views that read it up to its size: the narration's six weeks are the week just played,
        /// the season's coming weeks and its end.
        /// </summary>
        static UILimitedListNoData Rows(UILimitedListNoData list, GameObject template, int count)
        {
            List<Transform> rows = new List<Transform>();
            for (int i = 0; i < count; i++)
            {
                Transform row = Object.Instantiate(template.transform, list.transform, false);
                row.name = "Item: " + i;
                row.gameObject.SetActive(true);
                rows.Add(row);
            }
            Engine.SetField(list, "m_ItemInstances", rows);
            Engine.SetField(list, "m_ItemCapacity", count);
            return list;
        }

        static PlayerLineView PlayerLine(GameObject parent, string name)
        {
            return Add<PlayerLineView>(Child(parent, name));
        }
    }
}
