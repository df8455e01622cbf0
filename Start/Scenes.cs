using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using LorriTra._Audio;
using LorriTra._DebugMode;
using LorriTra._DevTools;
using LorriTra._Economics;
using LorriTra._EnergyRecovery;
using LorriTra._Game;
using LorriTra._GameConfiguration;
using LorriTra._I18N;
using LorriTra._MatchMentalSkill;
using LorriTra._MatchTacticCard;
using LorriTra._Players;
using LorriTra._Ranking;
using LorriTra._Router;
using LorriTra._Scheduler;
using LorriTra._Sprites;
using LorriTra._Staff;
using LorriTra._Training;
using LorriTra._Tournaments;
using LorriTra._UIUX;
using LorriTra.UI;
using UnityEngine;
using UnityEngine.Events;
using Object = UnityEngine.Object;

namespace LorriTra.Start
{
    /// <summary>
    /// What the Boot and MainMenu scenes hold: the objects with the project's own components and the serialized
    /// fields that the scene data sets. Each object is built inactive, wired, then activated (deserialize, then enable),
    /// its components in their ScriptOrder order; a reference left unset gets the engine's blank placeholder.
    /// </summary>
    internal static partial class Scenes
    {
        /// <summary>The live-ops bundles of the MainMenu scene's LiveOpsUpdateManager, in the scene's order.</summary>
        static readonly string[] k_LiveOpsBundles =
        {
            "Datasources", "I18N", "Bank", "Economics", "Version", "AdRewardedVideo", "AdsUnit", "AppRating", "Audio", "DailyRewards",
            "Emoji", "EndOfCareer", "FacebookLikePopup", "Grinding", "LoadingQuotes", "Locations", "MatchFacts", "MatchSimulation",
            "MatchStats", "PlayerPortrait", "PlayerProfile", "Players", "PushNotifications", "ReminderSystem", "Settings", "ShareImage",
            "SocialFacebook", "Staff", "Tactics", "TournamentBracketGuiParameters", "Tournament", "Trainings", "Twister",
            "UnlockPlaythrough", "Uiux", "CommunityGifts", "EmergencySprites", "Code", "Backup", "GameCenter",
            "InGameNotificationConfiguration", "SaveParameters", "InGameEventsConfiguration", "GDPR", "FTUE", "FUOIPopup",
        };

        static AssetBundle s_BuiltIn;
        static string s_ShippedData;
        static List<Object> s_Shipped;
        static IRouteHandler s_RoutePrinter;

        /// <summary>The MainMenu scene's LiveOpsUpdateManager, once that scene is built.</summary>
        internal static LiveOpsUpdateManager liveOps { get; private set; }

        /// <summary>The frame in which the MainMenu scene was built.</summary>
        internal static int mainMenuFrame { get; private set; }

        /// <summary>
        /// Registers both scenes' builders; builtIn holds the boot scene's own assets, shippedData the folder of the bundle
        /// files shipped with the app (the MainMenu scene's built-in configuration), routePrinter joins the router before the AppRouter.
        /// </summary>
        internal static void Register(AssetBundle builtIn, string shippedData, IRouteHandler routePrinter)
        {
            s_BuiltIn = builtIn;
            s_ShippedData = shippedData;
            s_RoutePrinter = routePrinter;
            liveOps = null;
            Engine.RegisterScene("Boot", BuildBoot);
            Engine.RegisterScene("MainMenu", BuildMainMenu);
        }

        static void BuildBoot()
        {
            // The game's persistent objects (Resources prefabs in the game) hold only what it sets at run time.
            new GameObject("PersistentData").AddComponent<PersistentData>();
            new GameObject("PerformanceOptimizer").AddComponent<PerformanceOptimizer>();
            new GameObject("DorrobexServerManager").AddComponent<DorrobexServerManager>();

            GameObject boot = Inactive("Boot");
            LoadSceneAndDispatch loader = Add<LoadSceneAndDispatch>(boot, "m_SceneToLoad", "MainMenu");
            GameObject getSave = Child(boot, "GetSavePopup");
            GameObject sendSave = Child(boot, "SendSavePopup");
            getSave.AddComponent<Animator>();
            sendSave.AddComponent<Animator>();
            GetSavePopupBoot getSavePopup = Add<GetSavePopupBoot>(getSave, "m_ErrorPopupParent", ErrorPopups(getSave));
            // The apply popup that it opens ends it.
            Engine.SetField(getSave.GetComponentInChildren<ApplySavePopup>(true), "m_GetSavePopupBoot", getSavePopup);
            Add<BootApplication>(boot, "m_ScenesLoader", loader, "m_GetSavePopupBoot", getSavePopup,
                "m_SendSavePopup", Add<SendSavePopupBoot>(sendSave, "m_ErrorPopupParent", ErrorPopups(sendSave)));
            BootLocalization localization = Add<BootLocalization>(boot);
            // English and French are the languages shipped: the scene's other six dictionaries are English.
            foreach (string language in new[] { "English", "French", "German", "Spanish", "Italian", "Portuguese", "Japanese", "Korean" })
            {
                Engine.SetField(localization, "m_Localization" + language, s_BuiltIn.LoadAsset<I18NDictionaryObject>("default." + (language == "French" ? language : "English")));
            }
            boot.SetActive(true);
        }

        static void BuildMainMenu()
        {
            mainMenuFrame = Time.frameCount;
            GameObject services = Inactive("Services");
            s_Shipped = new List<Object>();
            foreach (string file in Directory.GetFiles(s_ShippedData, "*", SearchOption.AllDirectories))
            {
                AssetBundle bundle = AssetBundle.LoadFromFile(file);
                foreach (string asset in bundle.GetAllAssetNames())
                {
                    s_Shipped.Add(bundle.LoadAsset(asset));
                }
            }

            // The built-in configuration version stays the boot's, older than the server's, so that the server's bundles apply.
            GameConfigurationImpl configuration = new GameConfigurationImpl();
            Engine.SetField(configuration, "m_ConfigurationVersionTable", s_BuiltIn.LoadAsset<ConfigurationVersionTable>("default.ConfigurationVersion"));
            Add<UnityGameConfiguration>(services, "m_Instance", BuiltIn(configuration));
            Add<UnitySprites>(services);

            I18NImpl i18n = new I18NImpl();
            Engine.SetField(i18n, "m_DictionariesToLoad", new[] { s_BuiltIn.LoadAsset<I18NDictionaryObject>("default.English"), s_BuiltIn.LoadAsset<I18NDictionaryObject>("default.French") });
            Engine.SetField(i18n, "m_Languages", new[] { new DataModel.TranslateSystemObject { IDSystem = "en", DorrobexIDSystem = "ID_English", IDDorrobex = "ID_English", IDFlag = "ID_FLAG_ENGLISH", Translation = "English" },
                new DataModel.TranslateSystemObject { IDSystem = "fr", DorrobexIDSystem = "ID_French", IDDorrobex = "ID_French", IDFlag = "ID_FLAG_FRENCH", Position = 1, Translation = "Fran\u00e7ais" } });
            Add<UnityI18N>(services, "m_Instance", i18n);
            Add<UnityUIUX>(services, "m_Instance", BuiltIn(new UIUXImpl()));
            Add<UnityEconomics>(services);
            Add<UnityEnergyRecovery>(services);
            Add<UnityAudio>(services);
            Add<UnityTournaments>(services, "m_Instance", BuiltIn(new TournamentsImpl()));
            Add<UnityRanking>(services);
            Add<UnityGame>(services);
            Add<UnityPlayers>(services);

            List<LiveOpsBundle> bundles = new List<LiveOpsBundle>();
            foreach (string name in k_LiveOpsBundles)
            {
                bundles.Add(new LiveOpsBundle((LiveOpsConfigurationBundle)Enum.Parse(typeof(LiveOpsConfigurationBundle), name), -1, name, name));
            }
            liveOps = Add<LiveOpsUpdateManager>(services, "m_LiveOpsBundles", bundles);

            Add<UnityScheduler>(services);
            Add<UnityRouter>(services);
            Add<UnityDevTools>(services);
            Add<UnityMatchTacticCard>(services);
            Add<UnityStaff>(services);
            Add<UnityTraining>(services);
            Add<UnityMatchMentalSkill>(services);
            Add<UnityDebugMode>(services);
            Add<FacebookManager>(services);
            Add<KeepAliveAnalytics>(services);
            Add<ParentBlackScreenManager>(services);
            Add<PushNotificationManager>(services);
            Add<UserData>(services);
            Add<LogManager>(services);
            Add<BankManager>(services);
            LiveOpsBundle persistentSprites = new LiveOpsBundle(LiveOpsConfigurationBundle.PersistentSprites, -1, "PersistentSprites", "PersistentSprites");
            Add<LiveOpsIngameEventsManager>(services, "m_PersistentSpriteBundle", persistentSprites);
            Add<AchievementsManager>(services);
            Add<InGameNotificationManager>(services);
            Add<CommunityGiftManager>(services);
            services.SetActive(true);
            Router.Register(s_RoutePrinter);

            GameObject canvas = new GameObject("Canvas", typeof(RectTransform));
            // The save feedback, hidden until a save begins.
            GameObject saveFeedback = Inactive("SaveFeedback");
            GameObject saving = Child(saveFeedback, "Saving");
            saving.SetActive(false);
            Add<SaveFeedbackView>(saveFeedback, "m_Feedback", saving);
            saveFeedback.SetActive(true);
            // The black filter that darkens the screen while a view loads; its show animation ends with BlackFilterActions.OnDisplayed,
            // which its show event calls, with no animation.
            GameObject filter = Inactive("BlackFilter");
            filter.transform.SetParent(canvas.transform, false);
            filter.AddComponent<Animator>();
            UnityEvent shown = new UnityEvent();
            shown.AddListener(filter.AddComponent<BlackFilterActions>().OnDisplayed);
            Add<FilterSpriteOptiManager>(new GameObject("FilterSpriteOptiManager"), "m_BlackFilter", Add<BaseAnimatorAppFlowView>(filter, "m_OnShowEvent", shown));
            // Each group of jobs adds its objects, flows and views from its own partial file; they are joined here.
            GameObject router = Inactive("AppRouter");
            MainMenuParts parts = new MainMenuParts { canvas = canvas.transform, router = router };
            AddHome(parts);
            AddTournament(parts);
            AddInventory(parts);
            AddRewards(parts);
            AddSettings(parts);
            AddTools(parts);
            Engine.SetField(parts.homeFlow, "m_Subflows", parts.homeSubflows.ToArray());
            List<AppFlow> rules = new List<AppFlow> { Add<BootAppFlow>(Child(router, "Boot"), "m_MainRoute", "/boot") };
            rules.AddRange(parts.rules);
            // The home's route takes all of /home, so it comes last.
            rules.Add(parts.homeFlow);
            BaseAppFlowTransition transition = Add<SimpleAppFlowTransition>(router, "m_FilterTransitions", false);
            Add<AppRouter>(router, "m_RouteRules", rules.ToArray(), "m_DefaultFlowTransition", transition);
            router.SetActive(true);
        }

        /// <summary>
        /// What a group of jobs adds to the MainMenu scene from its own partial file (Scenes.&lt;Group&gt;.cs), as the scene's
        /// data holds it: its flows among the AppRouter's rules (before the home's, whose route takes all of /home) or among
        /// the home's subflows, each with its view; the home group sets homeFlow and worldMap, which the later groups find here.
        /// </summary>
        internal class MainMenuParts
        {
            /// <summary>The parent of the flows' views.</summary>
            internal Transform canvas;
            /// <summary>The AppRouter's object, the parent of the rules' flows.</summary>
            internal GameObject router;
            internal MainMenuAppFlow homeFlow;
            internal WorldMapFlow worldMap;
            internal readonly List<AppFlow> rules = new List<AppFlow>();
            internal readonly List<AppFlow> homeSubflows = new List<AppFlow>();
        }

        /// <summary>The career, the home hub, level-up and the tutorial (Scenes.Home.cs).</summary>
        static partial void AddHome(MainMenuParts parts);
        /// <summary>The tournament week and season, the calendar, the match and grinding (Scenes.Tournament.cs).</summary>
        static partial void AddTournament(MainMenuParts parts);
        /// <summary>Training, staff, tactic cards, chests, energy, the profile and portrait (Scenes.Inventory.cs).</summary>
        static partial void AddInventory(MainMenuParts parts);
        /// <summary>The bank and offers, daily rewards and the feed, notifications, achievements, ads, live events, the rating popup (Scenes.Rewards.cs).</summary>
        static partial void AddRewards(MainMenuParts parts);
        /// <summary>Settings and language, cloud saves, social, promo codes, ranking (Scenes.Settings.cs).</summary>
        static partial void AddSettings(MainMenuParts parts);
        /// <summary>Audio, analytics, the debug and dev tools (Scenes.Tools.cs).</summary>
        static partial void AddTools(MainMenuParts parts);

        /// <summary>Sets each unset serialized asset reference of a service to the one shipped asset of its type, as the scene's data would.</summary>
        static T BuiltIn<T>(T service)
        {
            foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                List<Object> fits = s_Shipped.FindAll(asset => f.FieldType.IsInstanceOfType(asset));
                if ((f.IsPublic || f.IsDefined(typeof(SerializeField))) && fits.Count == 1 && !(f.GetValue(service) as Object))
                {
                    f.SetValue(service, fits[0]);
                }
            }
            return service;
        }

        /// <summary>A boot popup's error list, which makes its item from a template that holds an ErrorSendSave.</summary>
        static UILimitedListNoData ErrorPopups(GameObject parent)
        {
            GameObject template = Child(parent, "ErrorSendSave");
            template.SetActive(false);
            template.AddComponent<Animator>();
            Add<ErrorSendSave>(template);
            return Add<UILimitedListNoData>(Child(parent, "ErrorPopups"), "m_ItemTemplate", template.transform);
        }

        /// <summary>An inactive object on a RectTransform, as UI objects are (so are its placeholders), to be wired, then activated or instantiated.</summary>
        static GameObject Inactive(string name)
        {
            GameObject go = new GameObject(name, typeof(RectTransform));
            go.SetActive(false);
            return go;
        }

        static GameObject Child(GameObject parent, string name)
        {
            GameObject go = new GameObject(name, typeof(RectTransform));
            go.transform.SetParent(parent.transform, false);
            return go;
        }

        /// <summary>Adds a component with the serialized fields given as name, value pairs; the references left unset get blank placeholders (flows and transitions excepted).</summary>
        static T Add<T>(GameObject go, params object[] fields) where T : Component
        {
            T component = go.AddComponent<T>();
            for (int i = 0; i < fields.Length; i += 2)
            {
                Engine.SetField(component, (string)fields[i], fields[i + 1]);
            }
            Engine.FillBlankReferences(component, type => typeof(AppFlow).IsAssignableFrom(type) || typeof(BaseAppFlowTransition).IsAssignableFrom(type));
            return component;
        }
    }
}
