using System;
using System.Collections.Generic;
using System.Reflection;
using LorriTra.Tennis;
using LorriTra.UI;
using UnityEngine;
using UnityEngine.UI;
using FTUEType = LorriTra.DataModel.AppStatistics.FTUE.FTUEType;

namespace LorriTra.Start
{
    /// <summary>
    /// The MainMenu scene's career, home hub, level-up and tutorial: the profile creation, the home with its navigation bar and
    /// its world map, the tutorial's steps that the world map holds and its fallback, the end of career and the new career,
    /// and the level-up popup.
    /// </summary>
    internal static partial class Scenes
    {
        /// <summary>The tutorial's hand, which its steps' views copy to point at what to tap.</summary>
        static FTUEHand s_Hand;

        /// <summary>The navigation bar's buttons, in the bar's order; the world tour's is the one selected at start.</summary>
        static readonly string[] k_NavigationButtons = { "Button Equipment", "Button Staff", "Button World Tour", "Button Training", "Button Tactics" };

        static partial void AddHome(MainMenuParts parts)
        {
            GameObject profileView = CreateProfileView();
            parts.rules.Add(Add<CreateProfileFlowNEW>(Child(parts.router, "CreateProfile"), "m_MainRoute", "/createprofile",
                "m_PrefabView", profileView.GetComponent<CreateProfileFlowViewNEW>(), "m_GUIParent", parts.canvas));

            GameObject home = Child(parts.router, "Home");
            // The tutorial's fallback takes the session's first request to the home and sends it back to a step that /home does
            // not show by itself: the popup after the first match, the staff's hiring and the training's steps.
            parts.homeSubflows.Add(Add<FTUEFallbackAppFlow>(Child(home, "FTUEFallback"), "m_FTUECatchs", FTUECatches(
                FTUEType.StaffHiringNegociationStarted, FTUEType.MatchCompleted, "/home/ftue/firstmatchcompleted",
                FTUEType.StaffHiringNegociationCompleted, FTUEType.StaffHiringNegociationStarted, "/home/staff",
                FTUEType.TrainingStarted, FTUEType.StaffHiringNegociationCompleted, "/home/staff",
                FTUEType.StaffAndTrainingCompletedPopupRead, FTUEType.TrainingStarted, "/home/training/" + k_FTUETrainingCategory)));
            parts.worldMap = WorldMap(parts, Child(home, "WorldMap"), profileView);
            parts.homeSubflows.Add(parts.worldMap);
            parts.homeSubflows.Add(Popup<EndOfCareerAppFlow>(parts, home, "/home/endOfCareer", EndOfCareerView()));
            parts.homeSubflows.Add(Popup<NewCareerFTUE_PreCreationAppFlow>(parts, home, "/home/newcareerftue/pre", Add<NewCareerFTUE_PreCreationAppFlowView>(
                Animated("NewCareerPreView"), "m_ListI18NTitle", Ids("ID_NEWCAREERFTUE_PRE_TITLE_", 3), "m_ListI18NBody", Ids("ID_NEWCAREERFTUE_PRE_DESC_", 3))));
            parts.homeSubflows.Add(Popup<NewCareerFTUE_PostCreationAppFlow>(parts, home, "/home/newcareerftue/post", Add<NewCareerFTUE_PostCreationAppFlowView>(
                Animated("NewCareerPostView"), "m_ListI18NTitle", Ids("ID_NEWCAREERFTUE_POST_TITLE_", 4), "m_ListI18NBody", Ids("ID_NEWCAREERFTUE_POST_DESC_", 4),
                "m_ListAnimationTriggers", new List<string> { "ShowLegacy", "ShowBonus", "CloudPlatformDependant", "ShowWelcome" })));
            parts.homeSubflows.Add(Popup<XPLevelUpAppFlow>(parts, home, "/home/levelup", Add<LevelUpMainMenuFlowView>(Animated("LevelUpView"))));

            parts.homeFlow = Add<MainMenuAppFlow>(home, "m_MainRoute", "^/home", "m_IsMainRouteRegex", true, "m_View", MainMenuView(), "m_WorldmapFlow", parts.worldMap);
        }

        /// <summary>The profile creation's view: the names, the country picker and the hands.</summary>
        static GameObject CreateProfileView()
        {
            GameObject profileView = Animated("CreateProfileView");
            // The country picker's list makes its items from a template that holds a CountryItemView.
            GameObject countryItem = Child(profileView, "CountryItem");
            countryItem.SetActive(false);
            Add<CountryItemView>(countryItem);
            UILimitedListNoData countries = Add<UILimitedListNoData>(Child(profileView, "Countries"), "m_ItemTemplate", countryItem.transform);
            // Each name's help message shows while its name is not valid.
            Add<CreateProfileFlowViewNEW>(profileView, "m_TextFirstName", Name(profileView, "m_TextFirstName"), "m_TextLastName", Name(profileView, "m_TextLastName"),
                "m_FirstNameHelpMessage", Localized(profileView, "m_FirstNameHelpMessage", "ID_CREATEPROFILE_NAME_HELP"),
                "m_LastNameHelpMessage", Localized(profileView, "m_LastNameHelpMessage", "ID_CREATEPROFILE_NAME_HELP"),
                "m_ButtonCostValue", Cost(profileView, "m_ButtonCostValue"), "m_ButtonCostValuePopup", Cost(profileView, "m_ButtonCostValuePopup"),
                "m_CountryView", Add<CountryPicker>(Child(profileView, "CountryPicker"), "m_CountryList", countries),
                "m_ToggleGroupMainHand", Choice(profileView, "MainHand", "RightHanded", "LeftHanded"), "m_ToggleGroupBackHand", Choice(profileView, "BackHand", "OneHanded", "TwoHanded"));
            return profileView;
        }

        /// <summary>The home's view: the header (player line, currencies, energy, XP) and the navigation bar.</summary>
        static MainMenuAppFlowView MainMenuView()
        {
            GameObject mainMenuView = Inactive("MainMenuView");
            // The header's portrait holds the player's PortraitCreation.
            GameObject portrait = Child(mainMenuView, "Portrait");
            Add<PortraitCreation>(Child(portrait, "PortraitCreation"));
            GameObject bar = Child(mainMenuView, "NavigationBar");
            bar.tag = "MainMenuNavigationBar";
            List<Animator> buttons = new List<Animator>();
            foreach (string name in k_NavigationButtons)
            {
                buttons.Add(Child(bar, name).AddComponent<Animator>());
            }
            Animator worldTour = buttons[2];
            // The arrow shown after the first match points at the staff button, which hides it.
            MainMenuNavigationBar navigationBar = Add<MainMenuNavigationBar>(bar, "m_Items", buttons.ToArray(), "m_StartAnimator", worldTour, "m_WorldMapAnimator", worldTour,
                "m_FTUEButtonWhoDisableArrow", buttons[1].gameObject);
            return Add<MainMenuAppFlowView>(mainMenuView, "m_PortraitContainer", Add<UILimitedListNoData>(portrait), "m_MainMenuNavigationBar", navigationBar);
        }

        /// <summary>
        /// The world map's flow at /home and its view: the week's tournaments on the geo map (a card a tournament at its city's
        /// anchor, whose button goes to /home/tournament/show/&lt;id&gt;), the start and continue popups, and the tutorial's steps
        /// that the world map holds.
        /// </summary>
        static WorldMapFlow WorldMap(MainMenuParts parts, GameObject flow, GameObject profileView)
        {
            GameObject view = Inactive("WorldMapView");
            GameObject map = Child(view, "GeoMap");
            GameObject anchors = Child(map, "Anchors");
            int column = 0;
            foreach (CityDefinitionObject cities in s_Shipped.FindAll(asset => asset is CityDefinitionObject))
            {
                foreach (CityDefinition anchor in cities.definitions)
                {
                    ((RectTransform)Child(anchors, anchor.id).transform).anchoredPosition = new Vector2(200 * (column % 6), 150 * (column++ / 6));
                }
            }
            GameObject card = Child(map, "TournamentCard");
            card.SetActive(false);
            // The hands of the tutorial point at the card's ribbon logo, in its city anchor.
            GameObject city = Child(card, "City");
            city.tag = "VisibleAnchorCity";
            GameObject ribbon = Child(city, "RibbonLogo");
            ribbon.tag = "VisibleRibbonLogo";
            card.AddComponent<Button>();
            // The card shows the minimum rank and its lock: whether the player's rank is above it.
            Add<SimpleTournamentDefinitionViewModel>(card, "m_RouteButton", card.AddComponent<RouteButton>(), "m_RouteFormat", "/home/tournament/show/{0}",
                "m_City", city.transform, "m_Ribbon", ribbon.transform, "m_MinimumRankIntView", IntText(card, "MinimumRank"),
                "m_IsForbiddenByRankBoolView", Child(card, "Lock").AddComponent<TextBoolView>().transform);
            GeoMapList geoMapList = Add<GeoMapList>(Child(map, "List"), "m_AnchorsParent", anchors.transform, "m_Template", card.transform);
            // The start popup shows the tournament's name, place and surface, rounds, stars, fee and previous winner.
            GameObject startPopup = Animated("StartTournamentPopup", view);
            GameObject tournament = Child(startPopup, "Tournament");
            TournamentDefinitionView definition = Add<TournamentDefinitionView>(tournament, "m_TurnCount", IntText(tournament, "Rounds"), "m_StarCount", IntText(tournament, "Stars"),
                "m_ParticipationFeeSC", IntText(tournament, "Fee"), "m_PreviousWinner", Add<PlayerLineView>(Child(tournament, "PreviousWinner")).transform,
                "m_Title", StringText(tournament, "m_Title"), "m_Location", StringText(tournament, "m_Location"), "m_SurfaceTitle", StringText(tournament, "m_SurfaceTitle"));
            // The continue popup's Finals lines show only for the Finals (its animator's trigger).
            GameObject continuePopup = Animated("ContinueTournamentPopup", view);
            GameObject finals = Child(continuePopup, "Finals");
            finals.SetActive(false);
            Add<WorldMapFlowView>(view, "m_GeoMap", Add<WeekTournamentGeoMap>(map, "m_GeoMapList", geoMapList),
                "m_StartTournamentPopup", Add<WorldMapStartTournamentPopupView>(startPopup, "m_TournamentDefinitionView", definition),
                "m_ContinueTournamentPopup", Add<WorldMapContinueTournamentPopupView>(continuePopup, "m_1stPlayerMTFFinalsDisplay", Add<PlayerLineView>(Child(finals, "Player1")),
                    "m_2ndPlayerMTFFinalsDisplay", Add<PlayerLineView>(Child(finals, "Player2")), "m_RoundViewMTFFinals", Child(finals, "Round").AddComponent<Text>()));

            GameObject hand = Animated("FTUEHand");
            s_Hand = Add<FTUEHand>(hand);
            // The player's first choice (the tutorial's first step's exit event) starts the tutorial's keep-alive analytics,
            // which a session that began with no game state has not started.
            GameObject firstTournamentSelect = Child(flow, "FTUEFirstTournamentSelect");
            AppFlow<bool>.ExitEvent tutorialStarted = new AppFlow<bool>.ExitEvent();
            FTUEStartAnalytics analytics = Add<FTUEStartAnalytics>(firstTournamentSelect);
            tutorialStarted.AddListener(chosen => analytics.StartFtueAnalytics());
            // With no game state the tutorial's profile creation goes to /createprofile; with one (an edit, a new career) its
            // subflow edits the player or makes the new one, in a view of its own under Canvas/FTUECreateProfile.
            GameObject createProfile = Child(flow, "FTUECreateProfile");
            AppFlow create = Add<CreateProfileFlowNEW>(Child(createProfile, "Create"), "m_MainRoute", "/home/ftue/createProfile/create",
                "m_PrefabView", profileView.GetComponent<CreateProfileFlowViewNEW>(), "m_GUIParent", Child(parts.canvas.gameObject, "FTUECreateProfile").transform);
            return Add<WorldMapFlow>(flow, "m_MainRoute", "/home",
                "m_FTUECreateProfileAppFlow", Add<FTUECreateProfileAppFlow>(createProfile, "m_MainRoute", "/home/ftue/createProfile", "m_DispatchRouteOnFTUE", "/createprofile",
                    "m_Subflows", new[] { create }, "m_PrefabView", Add<FTUECreateProfileAppFlowView>(Inactive("FTUECreateProfileView")), "m_GUIParent", parts.canvas),
                "m_FTUEFirstTournamentSelectAppFlow", Add<FTUEFirstTournamentSelectAppFlow>(firstTournamentSelect, "m_MainRoute", "/home", "m_DefaultExitRoute", "/home", "m_OnExit", tutorialStarted,
                    "m_LeftTournamentId", "STRANDVIK_CLUB", "m_RightTournamentId", "SEEBERG_REGIONAL", "m_CompleteRouteStartWith", "/home/tournament/show/",
                    "m_PrefabView", Add<FTUEFirstTournamentSelectAppFlowView>(Animated("FTUEFirstTournamentSelectView"), "m_HandPrefab", hand.GetComponent<FTUEHand>()),
                    "m_GUIParent", parts.canvas),
                "m_FTUEFirstTournamentStartAppFlow", Add<FTUEFirstTournamentStartAppFlow>(Child(flow, "FTUEFirstTournamentStart"), "m_MainRoute", "/home/ftue/firsttournamentstart",
                    "m_StartRouteStartWith", "/home/tournament/show/", "m_CompletedRoute", "/match/play",
                    "m_PrefabView", Add<FTUEFirstTournamentStartAppFlowView>(Animated("FTUEFirstTournamentStartView"), "m_HandPrefab", hand.GetComponent<FTUEHand>()),
                    "m_GUIParent", parts.canvas),
                "m_FTUEFirstMatchCompletedPopupAppFlow", Add<FTUEFirstMatchCompletedPopupAppFlow>(Child(flow, "FTUEFirstMatchCompleted"), "m_MainRoute", "/home/ftue/firstmatchcompleted",
                    "m_DispatchRouteForNext", "/home/ftue/getstaff", "m_PrefabView", Add<GenericPopupAppFlowView>(Animated("FTUEFirstMatchCompletedView")), "m_GUIParent", parts.canvas),
                "m_FTUEGetStaffAppFlow", Add<FTUEGetStaffAppFlow>(Child(flow, "FTUEGetStaff"), "m_MainRoute", "/home/ftue/getstaff",
                    "m_PrefabView", Add<FTUEGetStaffAppFlowView>(Animated("FTUEGetStaffView"), "m_HandPrefab", hand.GetComponent<FTUEHand>(),
                        "m_MainMenuStaffButtonName", k_NavigationButtons[1]), "m_GUIParent", parts.canvas));
        }

        /// <summary>The training category and type of the tutorial's training, which its steps point at.</summary>
        const DataModel.TrainingCategory k_FTUETrainingCategory = DataModel.TrainingCategory.Technical;
        const string k_FTUETrainingType = "ID_TRAINING_FOREHAND";
        /// <summary>The routes of the staff's and the trainings' screens, where the tutorial's steps beside them show.</summary>
        const string k_StaffRoute = "^/home/staff/?$";
        const string k_TrainingsRoute = @"^/home/training(s|/(?<trainingCategory>\w+))$";

        /// <summary>
        /// The tutorial's steps in the tournament's flows (Scenes.Tournament.cs calls it): the bracket's first match start
        /// (recorded as the draw starts a match), and under the match the first match's scripted steps (their view shows the
        /// FTUE match script's messages) and the energy step.
        /// </summary>
        static void AddTutorialMatch(MainMenuParts parts, TournamentBracketAppFlow bracket, MatchSimulationFlow simulation)
        {
            Engine.SetField(bracket, "m_FTUEFirstMatchStartAppFlow", Popup<FTUEFirstMatchStartAppFlow>(parts, bracket.gameObject, "/tournament/bracket",
                Add<FTUEFirstMatchStartAppFlowView>(Animated("FTUEFirstMatchStartView"), "m_HandPrefab", s_Hand),
                "m_RouteFilterStartWith", "/tournament/bracket", "m_CompleteRoute", "/tournament/match/play"));
            GameObject steps = Animated("FTUEFirstMatchView");
            Engine.SetField(simulation, "m_FTUEFirstMatchFlow", Popup<FTUEFirstMatchFlow>(parts, simulation.gameObject, "/match/play",
                Add<FTUEFirstMatchFlowView>(steps, "m_MessageTop", Child(steps, "m_MessageTop").AddComponent<Text>().gameObject,
                    "m_MessageBottom", Child(steps, "m_MessageBottom").AddComponent<Text>().gameObject)));
            // The energy step shows while the player's energy is in the top step of the energy's visual impact curve (above 40),
            // as it is through the tutorial's second match.
            Engine.SetField(simulation, "m_FTUEEnergyMatchFlow", Popup<FTUEEnergyMatchFlow>(parts, simulation.gameObject, "^(/tournament)?/match/play$",
                Add<FTUEEnergyMatchFlowView>(Animated("FTUEEnergyMatchView")), "m_IsMainRouteRegex", true, "m_MatchSimulationFlow", simulation, "m_EnergyStepThreshold", 2f));
        }

        /// <summary>
        /// The tutorial's steps in the staff's and the training's flows, which run beside them (Scenes.Inventory.cs calls it):
        /// the staff's first hire (its slot, its hire, its hiring completed at once), then the training's (its category, its
        /// start, its completion), each view's hand on what to tap. The views that the steps look up get their tags.
        /// </summary>
        static void AddTutorialSections(MainMenuParts parts)
        {
            foreach (Type tagged in new[] { typeof(StaffAppFlowView), typeof(StaffAddPopupAppFlowView), typeof(TrainingAppFlowView), typeof(TrainingDetailPopupAppFlowView), typeof(TrainingDetailPopupAppFlow) })
            {
                foreach (Component component in Resources.FindObjectsOfTypeAll(tagged))
                {
                    component.tag = tagged.Name;
                }
            }
            StaffAppFlow staff = parts.homeFlow.GetComponentInChildren<StaffAppFlow>(true);
            Engine.SetField(staff, "m_FTUEAddStaffAppFlow", Popup<FTUEAddStaffAppFlow>(parts, staff.gameObject, k_StaffRoute,
                Add<FTUEAddStaffAppFlowView>(Animated("FTUEAddStaffView"), "m_HandPrefab", s_Hand), "m_IsMainRouteRegex", true));
            // The hiring's step routes its staff's button to the speed-up, which stays on the staff screen, so that the step
            // sees the hiring end.
            Engine.SetField(staff, "m_FTUECompleteHireStaffAppFlow", Popup<FTUECompleteHireStaffAppFlow>(parts, staff.gameObject, k_StaffRoute,
                Add<FTUECompleteHireStaffAppFlowView>(Animated("FTUECompleteHireStaffView"), "m_HandPrefab", s_Hand), "m_IsMainRouteRegex", true,
                "m_DispatchRouteForStaffHiringCompletion", "/home/staff"));
            Engine.SetField(staff, "m_DispatchRouteForSpeedUpStaffHiringSuccess", string.Empty);
            Engine.SetField(staff, "m_FTUEGetTrainingAppFlow", Popup<FTUEGetTrainingAppFlow>(parts, staff.gameObject, k_StaffRoute,
                Add<FTUEGetTrainingAppFlowView>(Animated("FTUEGetTrainingView"), "m_HandPrefab", s_Hand, "m_MainMenuTrainingButtonName", k_NavigationButtons[3]),
                "m_IsMainRouteRegex", true));
            StaffAddPopupAppFlow staffAdd = parts.router.GetComponentInChildren<StaffAddPopupAppFlow>(true);
            Engine.SetField(staffAdd, "m_FTUEHireStaffAppFlow", Popup<FTUEHireStaffAppFlow>(parts, staffAdd.gameObject, "/staff/TENNIS_COACH",
                Add<FTUEHireStaffAppFlowView>(Animated("FTUEHireStaffView"), "m_HandPrefab", s_Hand)));

            TrainingAppFlow training = parts.homeFlow.GetComponentInChildren<TrainingAppFlow>(true);
            Engine.SetField(training, "m_FTUEAddTrainingAppFlow", Popup<FTUEAddTrainingAppFlow>(parts, training.gameObject, k_TrainingsRoute,
                Add<FTUEAddTrainingAppFlowView>(Animated("FTUEAddTrainingView"), "m_HandPrefab", s_Hand, "m_HighlightedTrainingType", k_FTUETrainingType),
                "m_IsMainRouteRegex", true, "m_SpecificTrainingCategory", k_FTUETrainingCategory));
            Engine.SetField(training, "m_FTUECompleteTrainingProgressAppFlow", Popup<FTUECompleteTrainingProgressAppFlow>(parts, training.gameObject, k_TrainingsRoute,
                Add<FTUECompleteTrainingProgressAppFlowView>(Animated("FTUECompleteTrainingView"), "m_HandPrefab", s_Hand), "m_IsMainRouteRegex", true,
                "m_TrainingTypeIdInProgress", k_FTUETrainingType, "m_SpecificTrainingCategory", k_FTUETrainingCategory, "m_DispatchRouteForTrainingCompletion", "/home/training/{0}"));
            Engine.SetField(training, "m_FTUEGetFirstMatchAppFlow", Popup<FTUEGetFirstMatchAppFlow>(parts, training.gameObject, k_TrainingsRoute,
                Add<FTUEGetFirstMatchAppFlowView>(Animated("FTUEGetFirstMatchView"), "m_HandPrefab", s_Hand, "m_MainMenuStaffButtonName", k_NavigationButtons[2]),
                "m_IsMainRouteRegex", true));
            TrainingDetailPopupAppFlow details = training.GetComponentInChildren<TrainingDetailPopupAppFlow>(true);
            // In the tutorial the details' start button starts the training at once.
            Engine.SetField(details, "m_FTUEAddTrainingDetailsPopupAppFlow", Popup<FTUEAddTrainingDetailsPopupAppFlow>(parts, details.gameObject, @"^/home/training/(?<trainingCategory>\w+)/details/(?<trainingTypeId>\w+)$",
                Add<FTUEAddTrainingDetailsPopupAppFlowView>(Animated("FTUEAddTrainingDetailsView"), "m_HandPrefab", s_Hand), "m_IsMainRouteRegex", true,
                "m_NormalStartURL", "#start", "m_FTUEStartURL", "#startImmediate"));
        }

        /// <summary>The end of career's pages: the page animator, the bullets (one an item), and the retirement's animation.</summary>
        static EndOfCareerAppFlowView EndOfCareerView()
        {
            GameObject view = Animated("EndOfCareerView");
            GameObject bullet = Animated("Bullet", view);
            bullet.SetActive(false);
            return Add<EndOfCareerAppFlowView>(view, "m_BulletPoints", Add<UILimitedListNoData>(Child(view, "Bullets"), "m_ItemTemplate", bullet.transform),
                "m_RetirementAnimatorController", Animated("Retirement", view).GetComponent<Animator>());
        }

        /// <summary>A flow of the home that shows its view (a prefab made under the canvas), with its other fields as name, value pairs.</summary>
        static T Popup<T>(MainMenuParts parts, GameObject home, string route, MonoBehaviour view, params object[] fields) where T : AppFlow
        {
            List<object> all = new List<object> { "m_MainRoute", route, "m_PrefabView", view, "m_GUIParent", parts.canvas };
            all.AddRange(fields);
            return Add<T>(Child(home, typeof(T).Name), all.ToArray());
        }

        /// <summary>An inactive UI object with an Animator, as the views that set their triggers are; under parent when one is given.</summary>
        static GameObject Animated(string name, GameObject parent = null)
        {
            GameObject go = parent ? Child(parent, name) : Inactive(name);
            go.AddComponent<Animator>();
            return go;
        }

        /// <summary>The localization ids prefix1 to prefixCount.</summary>
        static List<string> Ids(string prefix, int count)
        {
            List<string> ids = new List<string>();
            for (int i = 1; i <= count; i++)
            {
                ids.Add(prefix + i);
            }
            return ids;
        }

        /// <summary>A name's field, whose validator checks the InputField beside it: one to twenty letters.</summary>
        static InputFieldValidator Name(GameObject parent, string name)
        {
            GameObject field = Child(parent, name);
            return Add<InputFieldValidator>(field, "m_InputField", field.AddComponent<InputField>(), "m_MinimumLength", 1);
        }

        /// <summary>A string shown as a text.</summary>
        static Text StringText(GameObject parent, string name)
        {
            return Child(parent, name).AddComponent<TextStringView>().GetComponent<Text>();
        }

        /// <summary>An int shown as a text.</summary>
        static Transform IntText(GameObject parent, string name)
        {
            return Child(parent, name).AddComponent<TextIntView>().transform;
        }

        /// <summary>An edit's price, coloured by whether the player has the HC.</summary>
        static Text Cost(GameObject parent, string name)
        {
            Text cost = Child(parent, name).AddComponent<Text>();
            Add<TextColorBoolView>(cost.gameObject);
            return cost;
        }

        /// <summary>A choice of one of its toggles, each named after the value that it picks.</summary>
        static ToggleGroup Choice(GameObject parent, string name, params string[] values)
        {
            ToggleGroup group = Add<ToggleGroup>(Child(parent, name));
            foreach (string value in values)
            {
                Add<Toggle>(Child(group.gameObject, value)).group = group;
            }
            return group;
        }

        /// <summary>
        /// The fallback's catches, three values each: the step not done yet, the step done before it, and the route of the step;
        /// all while the tutorial is not completed.
        /// </summary>
        static Array FTUECatches(params object[] catches)
        {
            Type catchType = typeof(FTUEFallbackAppFlow).GetNestedType("FTUECatch", BindingFlags.NonPublic);
            Type conditionType = catchType.GetNestedType("Condition", BindingFlags.NonPublic);
            Array array = Array.CreateInstance(catchType, catches.Length / 3);
            for (int i = 0; i < array.Length; i++)
            {
                object guard = Activator.CreateInstance(conditionType);
                Engine.SetField(guard, "zeros", FTUEType.FTUECompleted);
                object check = Activator.CreateInstance(conditionType);
                Engine.SetField(check, "zeros", (FTUEType)catches[3 * i]);
                Engine.SetField(check, "isos", (FTUEType)catches[3 * i + 1]);
                object item = Activator.CreateInstance(catchType);
                Engine.SetField(item, "guard", guard);
                Engine.SetField(item, "check", check);
                Engine.SetField(item, "route", catches[3 * i + 2]);
                array.SetValue(item, i);
            }
            return array;
        }
    }
}
