using LorriTra.Tennis;
using LorriTra.UI;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra.Start
{
    /// <summary>
    /// The MainMenu scene's settings and language, cloud saves and backups, social, promo codes, ranking and leaderboards.
    /// Their views stand on the canvas, where their flows find them by path (view injection), with the listeners that the
    /// scene's buttons, toggles and input fields call.
    /// </summary>
    internal static partial class Scenes
    {
        static partial void AddSettings(MainMenuParts parts)
        {
            GameObject home = parts.homeFlow.gameObject;
            // The cloud saves' managers, and the leaderboards' sign-in popups.
            GameObject services = Inactive("SettingsServices");
            // The cloud managers share the black filter and the cloud popup, whose save info shows the cloud save's career.
            GameObject blackFilter = View(parts, "CloudBlackFilter");
            GameObject cloudPopup = View(parts, "CloudInfoPopup");
            GameObject saveInfo = Child(cloudPopup, "SaveInfo");
            saveInfo.SetActive(false);
            Add<PlayerLineView>(Child(saveInfo, "Player"));
            Add<SeasonTimeOneLineView>(Child(saveInfo, "Season"));
            Add<CareerOneLineView>(Child(saveInfo, "Career"));
            Add<SaveInfoBackupDateView>(Child(saveInfo, "Date"));
            // The first start's offer to restore a save found in the cloud, hidden until shown.
            GameObject firstLoading = View(parts, "CloudFirstLoadingPopup");
            object[] cloud = { "m_BlackFilter", Add<BaseAnimatorAppFlowView>(blackFilter), "m_CloudInfoPopup", Add<CloudInfoPopup>(cloudPopup, "m_Animator",
                Add<BaseAnimatorAppFlowView>(cloudPopup), "m_SaveInfoContainer", Add<UILimitedListNoData>(Child(cloudPopup, "SaveInfos"), "m_ItemTemplate", saveInfo.transform)),
                "m_CloudFirstLoadingPopup", Add<CloudFirstLoadingPopup>(firstLoading, "m_SaveInfoContainer",
                    Add<UILimitedListNoData>(Child(firstLoading, "SaveInfos"), "m_ItemTemplate", saveInfo.transform)) };
            Add<GoogleCloudManager>(services, cloud);
            Add<FacebookCloudManager>(services, cloud);
            Add<ICloudManager>(services, cloud);
            Add<LeaderboardPopupManager>(services);
            services.SetActive(true);

            // Settings: the options' switches call the view's handlers; the code field reports each change.
            GameObject settingsView = View(parts, "SettingsView");
            SettingsAppFlowView settings = settingsView.AddComponent<SettingsAppFlowView>();
            InputField code = Child(settingsView, "m_InputField").AddComponent<InputField>();
            code.onValueChanged.AddListener(settings.OnValueCodeChange);
            GameObject speeds = Child(settingsView, "Speeds");
            MatchSpeedChoice[] choices = new MatchSpeedChoice[3];
            string[] speedIds = { "ID_MATCH_SPEED_NORMAL", "ID_MATCH_SPEED_FAST", "ID_MATCH_SPEED_VERY_FAST" };
            for (int i = 0; i < choices.Length; i++)
            {
                choices[i] = Add<MatchSpeedChoice>(Child(speeds, speedIds[i]), "m_SpeedId", speedIds[i]);
                choices[i].gameObject.AddComponent<Toggle>().onValueChanged.AddListener(choices[i].OnSpeedChoice);
            }
            Add<MatchSpeedChoiceContainer>(speeds, "m_MatchSpeeds", new System.Collections.Generic.List<MatchSpeedChoice>(choices));
            Fill(settings, "m_SfxButton", Switch(settingsView, "m_SfxButton", settings.ToggleSounds), "m_MusicButton", Switch(settingsView, "m_MusicButton", settings.ToggleMusic),
                "m_SpeedUnitButton", Switch(settingsView, "m_SpeedUnitButton", settings.ToggleMPH), "m_NotifButton", Switch(settingsView, "m_NotifButton", settings.ToggleNotif),
                "m_InputField", code, "m_SpeedChoiceLayout", Add<UILimitedListNoData>(speeds));
            Add<SocialFacebookLogin>(Child(settingsView, "FacebookLogin"));
            parts.homeSubflows.Add(Flow<SettingsAppFlow>(home, "Settings", "/home/settings"));

            // The language list: its first row is the device's language, the others the languages the game ships.
            GameObject languageView = View(parts, "ChangeLanguageView");
            GameObject languageItem = Child(languageView, "LanguageItem");
            languageItem.SetActive(false);
            languageItem.AddComponent<Button>();
            Add<SelectableLanguage>(languageItem, "m_Button", languageItem.GetComponent<Button>());
            Add<ChangeLanguageAppFlowView>(languageView, "m_ListLanguagesAvailable", Add<UILimitedListNoData>(Child(languageView, "Languages"), "m_ItemTemplate", languageItem.transform),
                "m_Scroll", Scroll(languageView));
            parts.homeSubflows.Add(Flow<ChangeLanguageAppFlow>(home, "ChangeLanguage", "/home/settings/language"));

            HomeFlow<GDPRPopupAppFlow, GDPRPopupAppFlowView>(parts, "GDPRPopup", "/home/GDPRPopup");

            // The notification-authorization popup is the world map's tutorial step.
            Add<NotificationAuthorizationPopupAppFlowView>(View(parts, "NotificationAuthorizationPopupView"));
            Engine.SetField(parts.worldMap, "m_FTUENotificationAuthorizationPopupAppFlow",
                Flow<NotificationAuthorizationPopupAppFlow>(parts.worldMap.gameObject, "NotificationAuthorizationPopup", "/home/notificationAuthorization"));

            // The saves: sent to the game's server, got back from it and applied, and the backup restored.
            GameObject sendSaveView = View(parts, "SendSaveView");
            InputField email = Child(sendSaveView, "m_InputEmail").AddComponent<InputField>();
            SendSaveAppFlowView sendSave = Add<SendSaveAppFlowView>(sendSaveView, "m_ErrorPopupParent", ErrorPopups(sendSaveView), "m_InputEmail", email);
            email.onValueChanged.AddListener(text => sendSave.OnInputChanged());
            parts.homeSubflows.Add(Flow<SendSaveAppFlow>(home, "SendSave", "/home/settings/sendsave"));
            GameObject downloadSaveView = View(parts, "DownloadSaveView");
            Add<DownloadSaveFromDorrobexAppFlowView>(downloadSaveView, "m_ErrorPopupParent", ErrorPopups(downloadSaveView));
            parts.homeSubflows.Add(Flow<DownloadSaveFromDorrobexAppFlow>(home, "DownloadSave", "/home/settings/downloadsave"));
            HomeFlow<ApplySaveFlow, ApplySaveFlowView>(parts, "ApplySave", "/home/settings/applysave");
            HomeFlow<BackupSaveRestoredAppFlow, BackupSaveRestoredAppFlowView>(parts, "BackupSaveRestored", "/home/backupSaveRestored");
            Engine.SetField(parts.homeFlow, "m_BackupSaveRestoredRoute", "/home/backupSaveRestored");

            // The popup's view is looked up when it first shows a code: before that, it has nothing to dismiss. Its dismissal's
            // animation hides it after its end event (SendRouteToNewPopup), which shows the next reward: no timer hides it first.
            Engine.SetField(HomeFlow<CodeContentPopupFlow, CodeContentPopupFlowView>(parts, "CodeContentPopup", "/home/codeContentPopup", "m_HideOnDismiss", false),
                "m_ForceInstantiateOnDismiss", false);

            // The world ranking: a pooled list whose rows hold a RankingItemView, ten rows high. The list comes up once the
            // view's show animation completes (the data is in by then), and goes with its dismissal.
            GameObject rankingView = View(parts, "RankingView");
            // A canvas of its own, whose scale the list's drag follows.
            rankingView.AddComponent<Canvas>();
            GameObject rankingList = Child(rankingView, "RankingList");
            rankingList.SetActive(false);
            RectTransform rankingContent = Child(rankingList, "Content").GetComponent<RectTransform>();
            rankingContent.sizeDelta = new Vector2(720f, 1280f);
            GameObject rankingItem = Child(rankingView, "RankingItem");
            rankingItem.SetActive(false);
            Add<RankingItemView>(rankingItem);
            UIPoolingList pooling = Add<UIPoolingList>(rankingList, "m_ItemTemplate", rankingItem, "m_Content", rankingContent);
            UnityEngine.Events.UnityEvent showList = new UnityEngine.Events.UnityEvent();
            showList.AddListener(() => rankingList.SetActive(true));
            UnityEngine.Events.UnityEvent hideList = new UnityEngine.Events.UnityEvent();
            hideList.AddListener(() => rankingList.SetActive(false));
            Add<RankingAppFlowView>(rankingView, "m_PoolingList", pooling, "m_DataProvider", Add<RankingDataProvider>(rankingList, "m_PoolingList", pooling),
                "m_OnShowCompleteEvent", showList, "m_OnDismissEvent", hideList);
            parts.homeSubflows.Add(Flow<RankingAppFlow>(home, "Ranking", "/home/ranking"));

            GameObject hallOfFameView = View(parts, "HallOfFameView");
            GameObject oldPlayer = Child(hallOfFameView, "OldPlayer");
            oldPlayer.SetActive(false);
            Add<OldPlayersView>(oldPlayer);
            Add<HallOfFameAppFlowView>(hallOfFameView, "m_OldPlayersContainer", Add<UILimitedListNoData>(Child(hallOfFameView, "OldPlayers"), "m_ItemTemplate", oldPlayer.transform),
                "m_Scroll", Scroll(hallOfFameView));
            parts.homeSubflows.Add(Flow<HallOfFameAppFlow>(home, "HallOfFame", "/home/halloffame"));
            AddSocial(parts, home);
        }

        /// <summary>The social popups and screens: Facebook's like popups, the FUOI popups, the interview share, the tennis club and the community gifts.</summary>
        static void AddSocial(MainMenuParts parts, GameObject home)
        {
            HomeFlow<FacebookLikePopupAppFlow, FacebookLikePopupAppFlowView>(parts, "FacebookLikePopup", "/home/facebookLikePopup");
            HomeFlow<FacebookLikeSuccessPopupAppFlow, FacebookLikeSuccessPopupAppFlowView>(parts, "FacebookLikeSuccessPopup", "/home/facebookLikeSuccessPopup");
            HomeFlow<FUOIAppFlow, FUOIPopupAppFlowView>(parts, "FUOIPopup", "/home/FUOIPopup");
            HomeFlow<FUOINoConnectionAppFlow, FUOINoConnectionPopupAppFlowView>(parts, "FUOINoConnectionPopup", "/home/FUOINoConnectionPopup");

            // The interview: three answers to pick from, the cover layout, and the share sheet; its canvas sizes the cover's capture.
            GameObject shareView = View(parts, "ShareImageView");
            shareView.AddComponent<Canvas>();
            GameObject interview = Child(shareView, "Interview");
            Text[] sentences = new Text[3];
            Button[] answers = new Button[3];
            for (int i = 0; i < answers.Length; i++)
            {
                answers[i] = Child(interview, "Answer" + (i + 1)).AddComponent<Button>();
                sentences[i] = Child(answers[i].gameObject, "Text").AddComponent<Text>();
            }
            // The cover's layout holds the player's portrait, which an answer draws on the cover.
            GameObject layout = Child(interview, "Layout");
            GameObject portrait = Child(layout, "Portrait");
            Add<PortraitCreation>(Child(portrait, "PortraitCreation"));
            ShareImageInterviewPlayerManager manager = Add<ShareImageInterviewPlayerManager>(interview, "m_PlayerSentenceChoice", sentences, "m_ButtonPlayerChoice", answers,
                "m_Layouts", new[] { Add<InterviewFrontCoverLayout>(layout, "m_PortraitContener", portrait) });
            Add<ShareImageAppFlowView>(shareView, "m_ShareImageInterviewPlayerManager", manager);
            parts.homeSubflows.Add(Flow<ShareImageAppFlow>(home, "ShareImage", "/home/shareImage"));

            // The tennis club: a pooled list of the friends' rows, fed by the club's data provider, ten rows high.
            GameObject clubView = View(parts, "SocialTennisClubView");
            clubView.AddComponent<Canvas>();
            GameObject friendItem = Child(clubView, "FriendItem");
            friendItem.SetActive(false);
            Add<TennisClubGameDataPlayerView>(friendItem);
            GameObject friendList = Child(clubView, "Friends");
            RectTransform friendContent = Child(friendList, "Content").GetComponent<RectTransform>();
            friendContent.sizeDelta = new Vector2(720f, 1280f);
            Add<SocialTennisClubAppFlowView>(clubView, "m_ClubFriendsList", Add<UIPoolingList>(friendList, "m_ItemTemplate", friendItem, "m_Content", friendContent),
                "m_ClubFriendsDataProvider", Add<TennisClubDataProvider>(friendList));
            parts.homeSubflows.Add(Flow<SocialTennisClubAppFlow>(home, "SocialTennisClub", "/home/tennisClub"));
            HomeFlow<CommunityGiftAppFlow, CommunityGiftAppFlowView>(parts, "CommunityGift", "/home/communityGift");
        }

        /// <summary>A flow among the home's subflows, with its view (given its serialized fields as name, value pairs) on the canvas.</summary>
        static TFlow HomeFlow<TFlow, TView>(MainMenuParts parts, string name, string route, params object[] viewFields) where TFlow : AppFlow where TView : Component
        {
            Add<TView>(View(parts, name + "View"), viewFields);
            TFlow flow = Flow<TFlow>(parts.homeFlow.gameObject, name, route);
            parts.homeSubflows.Add(flow);
            return flow;
        }

        /// <summary>A flow's view as the scene holds it: an inactive object with an Animator on the canvas, found by its flow through its path.</summary>
        static GameObject View(MainMenuParts parts, string name)
        {
            GameObject view = Inactive(name);
            view.AddComponent<Animator>();
            view.transform.SetParent(parts.canvas, false);
            return view;
        }

        /// <summary>
        /// A flow on its own object under parent, with its main route, injecting the view of the same name on the canvas (its
        /// name + "View"); its prefab view is left unset, as it is for an injected view.
        /// </summary>
        static T Flow<T>(GameObject parent, string name, string route) where T : AppFlow
        {
            T flow = Child(parent, name).AddComponent<T>();
            Engine.SetField(flow, "m_MainRoute", route);
            Engine.SetField(flow, "m_UseInjection", true);
            Engine.SetField(flow, "m_PathToView", "Canvas/" + name + "View");
            Engine.FillBlankReferences(flow, type => typeof(AppFlow).IsAssignableFrom(type) || typeof(ISimplePrefabAppFlowView).IsAssignableFrom(type));
            return flow;
        }

        /// <summary>Sets the serialized fields of a component already added, given as name, value pairs, then the blank placeholders of those left unset.</summary>
        static void Fill(Component component, params object[] fields)
        {
            for (int i = 0; i < fields.Length; i += 2)
            {
                Engine.SetField(component, (string)fields[i], fields[i + 1]);
            }
            Engine.FillBlankReferences(component, type => typeof(AppFlow).IsAssignableFrom(type) || typeof(BaseAppFlowTransition).IsAssignableFrom(type));
        }

        /// <summary>A scroll view with its viewport and content.</summary>
        static ScrollRect Scroll(GameObject view)
        {
            GameObject go = Child(view, "m_Scroll");
            ScrollRect scroll = go.AddComponent<ScrollRect>();
            scroll.viewport = Child(go, "Viewport").GetComponent<RectTransform>();
            scroll.content = Child(scroll.viewport.gameObject, "Content").GetComponent<RectTransform>();
            return scroll;
        }

        /// <summary>
        /// An options switch: a Toggle that calls its handler, with the bool view and the animator trigger that the view sets.
        /// It starts on, so the settings' opening sets an option that is off through its handler (the sound and music are muted then).
        /// </summary>
        static AnimatorBoolView Switch(GameObject view, string name, UnityEngine.Events.UnityAction<bool> handler)
        {
            GameObject go = Child(view, name);
            Toggle toggle = go.AddComponent<Toggle>();
            toggle.isOn = true;
            toggle.onValueChanged.AddListener(handler);
            go.AddComponent<LateUpdateAnimatorTrigger>();
            return Add<AnimatorBoolView>(go);
        }
    }
}
