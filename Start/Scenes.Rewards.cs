using LorriTra.UI;
using UnityEngine;
using UnityEngine.Events;
using Object = UnityEngine.Object;

namespace LorriTra.Start
{
    /// <summary>
    /// The MainMenu scene's bank and offers, daily rewards and the feed, notifications, achievements, ads, live events and
    /// the rating popup.
    /// </summary>
    internal static partial class Scenes
    {
        static partial void AddRewards(MainMenuParts parts)
        {
            AddBank(parts);
            AddDailyRewardsAndFeed(parts);
            AddAds(parts);
            AddPostMatchVideo();
            AddNotifications(parts);
            StarImages(parts.canvas);
            AddLiveEvents(parts);
            AddRatingPopup(parts);
        }

        /// <summary>The rating popups: the stars, then the invitation to rate in the store or to give feedback.</summary>
        static void AddRatingPopup(MainMenuParts parts)
        {
            GameObject preRating = Inactive("RatingPopupPreRating");
            preRating.transform.SetParent(parts.canvas, false);
            Localized(preRating, "Question", "ID_APP_RATING_QUESTION");
            GameObject ok = Child(preRating, "OKButton");
            GameObject redirect = Inactive("RatingPopupRedirect");
            redirect.transform.SetParent(parts.canvas, false);
            Localized(redirect, "Thanks", "ID_APP_RATING_THANKS");
            Add<RatingPopupManager>(new GameObject("RatingPopupManager"), "m_RatingPopupPreRating", preRating, "m_RatingPopupredirect", redirect,
                "m_RatingPopupPreRatingAnimator", preRating.AddComponent<Animator>(), "m_RatingPopupredirectAnimator", redirect.AddComponent<Animator>(),
                "m_OKButton", ok, "m_OKButtonAnimator", ok.AddComponent<Animator>(), "m_RateButton", Localized(redirect, "RateButton", "ID_APP_RATING_RATE"),
                "m_ShareFeedbackButton", Localized(redirect, "ShareFeedbackButton", "ID_APP_RATING_FEEDBACK"));
        }

        /// <summary>A child of that name showing the text of that dictionary id, as a popup's fixed texts do.</summary>
        static GameObject Localized(GameObject parent, string name, string id)
        {
            GameObject text = Child(parent, name);
            text.AddComponent<UnityEngine.UI.Text>();
            Add<I18NText>(text, "m_FormatId", id);
            return text;
        }

        /// <summary>The world map's event button and the event page at /inGameEventsPopup.</summary>
        static void AddLiveEvents(MainMenuParts parts)
        {
            GameObject button = Child(parts.canvas.gameObject, "InGameEventsButton");
            Add<InGameEventsWorldMapButton>(button);
            GameObject eventView = Inactive("InGameEventView");
            eventView.AddComponent<Animator>();
            Add<InGameEventPopupAppFlowView>(eventView);
            parts.rules.Add(Add<InGameEventPopupAppFlow>(Child(parts.router, "InGameEventPopup"), "m_MainRoute", "/inGameEventsPopup",
                "m_PrefabView", eventView.GetComponent<InGameEventPopupAppFlowView>(), "m_GUIParent", parts.canvas));
        }

        /// <summary>The ad network's manager and the world map's rewarded video popup under /home.</summary>
        static void AddAds(MainMenuParts parts)
        {
            if (!Object.FindObjectOfType<IronSourceManager>())
            {
                // Its animator runs the consent popup and the black screen of an ads unit's video.
                GameObject ironSource = Inactive("IronSourceManager");
                Add<IronSourceManager>(ironSource, "m_animator", ironSource.AddComponent<Animator>());
                ironSource.SetActive(true);
            }
            GameObject adView = Inactive("AdWorldMapView");
            adView.AddComponent<Animator>();
            Add<AdWorldMapFlowView>(adView);
            parts.homeSubflows.Add(Add<AdWorldMapFlow>(Child(parts.router, "AdWorldMap"), "m_MainRoute", "/home/adWorldMap",
                "m_PrefabView", adView.GetComponent<AdWorldMapFlowView>(), "m_GUIParent", parts.canvas));
        }

        /// <summary>
        /// The post match's rewarded video in the Tennis_Stadium scene (built by the match's builder): its bonus is a share
        /// of the post match's earning, which it shows on that earning's view.
        /// </summary>
        static void AddPostMatchVideo()
        {
            Engine.RegisterScene("Tennis_Stadium", () =>
            {
                BuildStadium();
                PostMatchFlowView postMatch = Object.FindObjectOfType<PostMatchFlowView>();
                RewardedVideoPostMatch video = postMatch.GetComponentInChildren<RewardedVideoPostMatch>();
                Object.Destroy(video.transform.Find("m_matchPlayerEarningView").gameObject);
                Engine.SetField(video, "m_matchPlayerEarningView", postMatch.transform.Find("Earning").GetComponent<MatchPlayerEarningView>());
                StarImages(postMatch.transform.root);
            });
        }

        /// <summary>Each tournament view's stars (CalendarStar) show on the Image beside them, which an event's tournament hides.</summary>
        static void StarImages(Transform root)
        {
            foreach (CalendarStar stars in root.GetComponentsInChildren<CalendarStar>(true))
            {
                if (!stars.GetComponent<UnityEngine.UI.Image>())
                {
                    stars.gameObject.AddComponent<UnityEngine.UI.Image>();
                }
            }
        }

        /// <summary>
        /// The in-game notifications: the navigation bar's badge of the bank's notifications (the chest recommendation and the
        /// bank's offers add to it), and the top banners that announce a training completed or a staff member hired.
        /// </summary>
        static void AddNotifications(MainMenuParts parts)
        {
            MainMenuAppFlowView home = (MainMenuAppFlowView)typeof(MainMenuAppFlow).GetField("m_View", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(parts.homeFlow);
            MainMenuNavigationBar bar = home.GetComponentInChildren<MainMenuNavigationBar>(true);
            Object.Destroy(bar.transform.Find("m_InGameNotificationChest").gameObject);
            GameObject badge = Child(bar.gameObject, "BankNotification");
            Engine.SetField(bar, "m_InGameNotificationChest", Add<InGameNotificationDisplayZone>(badge, "m_Type", DataModel.InGameNotificationZoneType.BankWorldmapButton,
                "m_TextField", Child(badge, "Count").AddComponent<UnityEngine.UI.Text>(), "m_BestDealTextField", Child(badge, "BestDeal").AddComponent<UnityEngine.UI.Text>(),
                "m_Icons", new System.Collections.Generic.List<UnityEngine.UI.Image>()));

            GameObject banners = Inactive("TopBanners");
            banners.transform.SetParent(parts.canvas, false);
            GameObject banner = Child(banners, "Banner");
            banner.SetActive(false);
            Add<LocalPopupNotificationView>(banner, "m_Message", Child(banner, "m_Message").AddComponent<UnityEngine.UI.Text>());
            Add<NotificationPopupInstanciator>(banners, "m_Template", banner.transform, "m_RefreshEnabled", true);
            banners.SetActive(true);
            // As the persistent data's prefab holds it: top banners may show, until a match is launched.
            PersistentData.Instance.AllowTopNotificationDisplay = true;
        }

        /// <summary>The daily rewards' flow under /home and the feed's manager with its view.</summary>
        static void AddDailyRewardsAndFeed(MainMenuParts parts)
        {
            GameObject sponsorsView = Inactive("SponsorsView");
            sponsorsView.AddComponent<Animator>();
            GameObject days = Child(sponsorsView, "Days");
            GameObject day = DailyReward(days, "Day");
            day.SetActive(false);
            GameObject bonus = Child(sponsorsView, "SponsorshipBonus");
            Add<SponsorsAppFlowView>(sponsorsView, "m_DayContainer", Add<UILimitedListNoData>(days, "m_ItemTemplate", day.transform),
                "m_CurrentDayReward", DailyReward(sponsorsView, "CurrentDay").transform, "m_NextDayReward", DailyReward(sponsorsView, "NextDay").transform,
                "m_DailyRewardTweetView", Add<DailyRewardTweetView>(Child(sponsorsView, "Tweet")).transform,
                "m_SponsorshipBonusContainer", bonus, "m_SponsorshipBonusText", Child(bonus, "m_SponsorshipBonusText").AddComponent<UnityEngine.UI.Text>());
            parts.homeSubflows.Add(Add<SponsorsAppFlow>(Child(parts.router, "Sponsors"), "m_MainRoute", "/home/sponsors",
                "m_PrefabView", sponsorsView.GetComponent<SponsorsAppFlowView>(), "m_GUIParent", parts.canvas));

            // The feed: its posts are made from a template that holds a TweetInstanceview, under a header.
            GameObject twister = Inactive("TwisterView");
            twister.transform.SetParent(parts.canvas, false);
            GameObject tweet = Child(twister, "Tweet");
            tweet.SetActive(false);
            // A post's portrait: an NPC's, or a former career's player.
            Add<TweetInstanceview>(tweet, "portraitCreation", InventoryContainer<PortraitCreation>(tweet, "Portrait"));
            GameObject header = Child(twister, "Header");
            header.SetActive(false);
            TwisterView twisterView = Add<TwisterView>(twister, "TweetTemplate", tweet, "twisterHeader", header);
            twister.SetActive(true);
            GameObject manager = Inactive("TwisterManager");
            TwisterManager twisterManager = Add<TwisterManager>(manager, "TwisterView", twister.transform);
            manager.SetActive(true);
            // A tap on the feed dismisses its posts and clears the flag that each post sets (SetIsDisplaying takes a bool, which an
            // animation event cannot pass), so that the manager shows the next ones.
            UnityEngine.UI.Button tap = twister.AddComponent<UnityEngine.UI.Button>();
            tap.onClick.AddListener(twisterView.DismissInstancesPublic);
            tap.onClick.AddListener(() => twisterManager.SetIsDisplaying(false));
        }

        /// <summary>
        /// The bank's page and popups, wired into the services' BankManager, and the header whose buttons open the bank.
        /// </summary>
        static void AddBank(MainMenuParts parts)
        {
            GameObject page = Inactive("BankView");
            page.transform.SetParent(parts.canvas, false);
            page.AddComponent<Animator>();
            BaseAnimatorAppFlowView pageAnimator = Add<BaseAnimatorAppFlowView>(page);
            GameObject chests = Child(page, "m_BankChestCategory");
            GameObject chestItem = Child(chests, "ChestItem");
            chestItem.SetActive(false);
            chestItem.AddComponent<LateUpdateAnimatorTrigger>();
            Add<ChestInBankItemDisplayer>(chestItem);
            GameObject chestList = Child(chests, "NormalChests");
            chestList.AddComponent<LateUpdateAnimatorTrigger>();
            ChestListManager normalChests = Add<ChestListManager>(chestList, "m_NormalChest", Add<UILimitedListNoData>(chestList, "m_ItemTemplate", chestItem.transform));
            // The gold packs come last, so that their last pack is the bank's item enabled last.
            Add<BankMainPage>(page, "m_BankSCCategoryItemList", ItemList<BankSimpleItem>(page, "m_BankSCCategory"),
                "m_BankEnergyCategoryItemList", ItemList<BankSimpleItem>(page, "m_BankEnergyCategory"),
                "m_BankExtraCategoryItemList", ItemList<BankExtraItem>(page, "m_BankExtraCategory"),
                "m_BankSpecialOfferCategoryItemList", ItemList<SpecialOfferLayout>(page, "m_BankSpecialOfferCategory", true),
                "m_ChestsContainer", Add<ChestInBankContainer>(chests, "m_ListChests", normalChests),
                "m_BankChestCategory", chests.transform,
                "m_BankGoldCategoryItemList", ItemList<BankSimpleItem>(page, "m_BankGoldCategory"));

            GameObject waitPopup = Inactive("BankPopup");
            waitPopup.transform.SetParent(parts.canvas, false);
            waitPopup.AddComponent<Animator>();
            // The wait popup's show animation ends with WaitHasBeenDisplayed; with no animation, its show event calls it.
            UnityEvent shown = new UnityEvent();
            BankPopup bankPopup = Add<BankPopup>(waitPopup, "m_BankPopUpAnimator", Add<BaseAnimatorAppFlowView>(waitPopup, "m_OnShowEvent", shown));
            shown.AddListener(bankPopup.WaitHasBeenDisplayed);

            BankManager bank = Object.FindObjectOfType<BankManager>();
            Engine.SetField(bank, "m_BankMainPageBaseAnimator", pageAnimator);
            Engine.SetField(bank, "m_BankMainPage", page.GetComponent<BankMainPage>());
            Engine.SetField(bank, "m_BankPopUp", bankPopup);
            Engine.SetField(bank, "m_BankIAPErrorPopup", Popup(parts, "BankIAPErrorPopup"));
            GameObject notEnough = Popup(parts, "BankNotEnoughPopup").gameObject;
            Add<DataModelView.GenericPopUpDisplayView>(notEnough);
            Engine.SetField(bank, "m_BankNotEnoughSCPopup", notEnough.GetComponent<BaseAnimatorAppFlowView>());
            GameObject chestPopup = Popup(parts, "BankConfirmChestInBank").gameObject;
            chestPopup.AddComponent<LateUpdateAnimatorTrigger>();
            Add<ChestInBankItemDisplayer>(chestPopup);
            Engine.SetField(bank, "m_BankConfirmChestInBank", chestPopup.GetComponent<BaseAnimatorAppFlowView>());
            // The confirm popups of the packs bought with HC or SC (the energy items' apart): the pack's price, title, description,
            // amount (an energy item's) and confirm message, from the pack's id that the bank sets; its buy button applies it.
            foreach (string confirmName in new[] { "BankConfirmBuyPopup", "BankConfirmBuyEnergyPopup" })
            {
                BaseAnimatorAppFlowView confirm = Popup(parts, confirmName);
                PurchaseView purchase = confirm.gameObject.AddComponent<PurchaseView>();
                foreach (string text in new[] { "m_PurchasePriceSCHC", "m_Title", "m_Description", "m_PurchaseAmountText", "m_ConfirmMessage" })
                {
                    Engine.SetField(purchase, text, Child(confirm.gameObject, text).AddComponent<UnityEngine.UI.Text>());
                }
                Engine.SetField(bank, "m_" + confirmName, confirm);
            }
            // The chest opening popup (m_BankOpenChest) is the inventory's chest view (Scenes.Inventory.cs).

            // The bank's popups under /home: restored and external purchases, the special offer, the HC discount.
            GameObject restoreView = Inactive("IAPRestoreView");
            restoreView.AddComponent<Animator>();
            GameObject restoreOffer = Child(restoreView, "m_SpecialOffer");
            restoreOffer.AddComponent<LateUpdateAnimatorTrigger>();
            Add<IAPRestoreAppFlowView>(restoreView, "m_SpecialOffer", Add<SpecialOfferLayout>(restoreOffer, "m_ItemsOffered", ItemList<SpecialOfferSimpleItem>(restoreOffer, "Items")));
            GameObject offerView = Inactive("SpecialOfferView");
            offerView.AddComponent<Animator>();
            UILimitedListNoData offers = ItemList<SpecialOfferLayout>(offerView, "Offers", true);
            // Each offer lists the items it gives.
            GameObject offer = offers.transform.Find("Item").gameObject;
            Engine.SetField(offer.GetComponent<SpecialOfferLayout>(), "m_ItemsOffered", ItemList<SpecialOfferSimpleItem>(offer, "Items"));
            Add<SpecialOfferAppFlowView>(offerView, "m_SpecialOfferList", offers, "m_TweetList", ItemList<TweetInstanceview>(offerView, "Tweets"));
            GameObject discountView = Inactive("HCDiscountView");
            discountView.AddComponent<Animator>();
            Add<HCDiscountLayout>(discountView);
            Add<HCDiscountAppFlowView>(discountView, "m_DiscountedItemsList", ItemList<BankSimpleItem>(discountView, "Packs"));
            GameObject bankFlows = Child(parts.router, "Bank");
            parts.homeSubflows.Add(Add<IAPRestoreAppFlow>(Child(bankFlows, "IAPRestore"), "m_MainRoute", "/home/iaprestore",
                "m_PrefabView", restoreView.GetComponent<IAPRestoreAppFlowView>(), "m_GUIParent", parts.canvas));
            parts.homeSubflows.Add(Add<SpecialOfferAppFlow>(Child(bankFlows, "SpecialOffer"), "m_MainRoute", "/home/specialOffer",
                "m_PrefabView", offerView.GetComponent<SpecialOfferAppFlowView>(), "m_GUIParent", parts.canvas));
            parts.homeSubflows.Add(Add<HCDiscountAppFlow>(Child(bankFlows, "HCDiscount"), "m_MainRoute", "/home/HCDiscount",
                "m_PrefabView", discountView.GetComponent<HCDiscountAppFlowView>(), "m_GUIParent", parts.canvas));

            GameObject header = Inactive("Header");
            header.transform.SetParent(parts.canvas, false);
            Add<HeaderActionBar>(header);
            header.SetActive(true);
        }

        /// <summary>A day of the daily rewards: its SC and HC amounts each on a row that shows only when the day gives some.</summary>
        static GameObject DailyReward(GameObject parent, string name)
        {
            GameObject day = Child(parent, name);
            Add<DailyRewardItemView>(day, "m_RewardScText", Child(Child(day, "ScRow"), "m_RewardScText").AddComponent<UnityEngine.UI.Text>(),
                "m_RewardHcText", Child(Child(day, "HcRow"), "m_RewardHcText").AddComponent<UnityEngine.UI.Text>());
            return day;
        }

        /// <summary>A list on a child of that name, whose items are made from a template that holds a T.</summary>
        static UILimitedListNoData ItemList<T>(GameObject parent, string name, bool animatorTriggers = false) where T : Component
        {
            GameObject list = Child(parent, name);
            GameObject template = Child(list, "Item");
            template.SetActive(false);
            if (animatorTriggers)
            {
                template.AddComponent<LateUpdateAnimatorTrigger>();
            }
            Add<T>(template);
            return Add<UILimitedListNoData>(list, "m_ItemTemplate", template.transform);
        }

        /// <summary>A hidden popup under the canvas: an animated view of that name.</summary>
        static BaseAnimatorAppFlowView Popup(MainMenuParts parts, string name)
        {
            GameObject popup = Inactive(name);
            popup.transform.SetParent(parts.canvas, false);
            popup.AddComponent<Animator>();
            return Add<BaseAnimatorAppFlowView>(popup);
        }
    }
}
