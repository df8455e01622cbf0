namespace LorriTra
{
    public partial class AppAnalytics
    {
        #region Public enum
        /// <summary>
        /// Each member's number comes from its position, from Splash as 0 to discountHCPackPopup as
        /// 98. Reports rely on these numbers, so inserting, removing or reordering a member
        /// renumbers every screen after it. The next screen appended gets 99.
        /// </summary>
        public enum ScreenName
        {
            Splash,
            LoadingInit,
            CreatePlayer,
            WorldMap,
            WorldMapTournament,
            Settings,
            Ranking,
            Staff,
            Training,
            Tactics,
            TacticsPopup,
            Equipment,
            TournamentBracket,
            LoadingPrematch,
            PreMatchGlobal,
            PreMatchSkills,
            SkillsPopup,
            PreMatchTactics,
            Match,
            PostMatch,
            EndOfTournament,
            EndOfWeek,
            EndOfSeason,
            LevelUpPopup,
            Liveops,
            Bank,
            GetMoreEnergyPopup,
            BankConfirmPopup,
            MatchGetMoreEnergyPopup,
            Grinding,
            GrindingDetails,
            AppRating_VirtualRating,
            AppRating_PostVirtualRating,
            DailyRewards,
            PlayerCustomization,
            TennisClub,
            CalendarMainPage,
            CalendarDetailsPage,
            CalendarNarration,
            SponsoredVideoPopup,
            StarterPackPopup,
            SpecialOfferPopup,
            TrainingPopup,
            TennisClubConnectionLost,
            AppRating,
            NotEnoughSCPopupStaffTerminateContract,
            NotEnoughSCPopupStaffExtendContract,
            NotEnoughSCPopupStaffHire,
            NotEnoughHCPopupStaff,
            NotEnoughSCPopupTraining,
            NotEnoughHCPopupTraining,
            NotEnoughSCPopupTactics,
            NotEnoughSCPopupTacticsPrematch,
            NotEnoughSCPopupEnergyPopup,
            NotEnoughHCPopupEnergyPopupMassage,
            NotEnoughHCPopupEnergyPopupCryotherapy,
            NotEnoughSCPopup,
            NotEnoughHCPopup,
            MatchFacts,
            PlayerProfile,
            BackupSavePopup,
            ShareImage,
            NewCareerFtue,
            EditBaseInfoConfirmationPopup,
            NPCRetirement,
            BankErrorPopup,
            BankRestorePopup,
            NewTournamentCategoryUnlockedPopup,
            FacebookLikePopup,
            ChangeLanguage,
            FacebookLikeSuccessPopup,
            FollowUsOnInstagramPopup,
            FUOINoConnectionPopup,
            gameSaveUploadPopup_Loading,
            gameSaveUploadPopup_Settings,
            gameSaveUploadNotAvailablePopup,
            TemporaryContentPopup,
            CodeContentPopup,
            CloudAutoSavePopup,
            rankingModeSelectionScreen,
            InterviewQuitConfirmationPopup,
            FollowUsOnFacebookPopup,
            careerStartOverScreen,
            /// <summary>
            /// This differs from TemporaryContentPopup only by case. C# keeps them as separate
            /// members, 76 and 83, and both must stay for the later numbers to hold.
            /// </summary>
            temporaryContentPopup,
            /// <summary>
            /// This is a separate member from CodeContentPopup (77) and has the value 84. Both keep
            /// their own slot in the numbering.
            /// </summary>
            contentCodePopup,
            contentCodePopupERROR,
            fbAutoSavePopup,
            fbAutoSaveConflictPopup,
            /// <summary>
            /// These three settings tabs are 88, 89 and 90 here. That numbering is independent of
            /// SettingsScreenSource, where the same tabs are 1, 2 and 3.
            /// </summary>
            Settings_GameOptions,
            Settings_GameSave,
            Settings_CustomerSupport,
            iapPromotionPurchaseConfirmPopup,
            iapStorePurchaseRestorationPopup,
            HallOfFame,
            ChestInBankConfirmPopup,
            InGameEventPopup,
            LootPieceUnlocked,
            TacticsSellingPopup,
            discountHCPackPopup,
            // Add new screens at the end of the list, so the number representing each screen remains unchanged.
        }

        /// <summary>
        /// The trailing comments restate the values given by position. They remain correct only
        /// while new types are appended after ChestAdded, which is 14.
        /// </summary>
        public enum contentCodeType
        {
            Hybrid,                     // 0: A pack of resources
            SCadded,                    // 1: Get some SC
            HCadded,                    // 2: Get some HC
            XPadded,                    // 3: Get some XP
            XPset,                      // 4: Set a XP value
            EnergyAdded,                // 5: Get some energy
            EnergyReloadAdded,          // 6: Get some energy reloads
            UnlimitedEnergyAdded,       // 7: Get unlimited energy for the next X hours
            StaffGlobalDiscount,        // 8: A global discount % on hiring new staff
            StaffSpecificDiscount,      // 9: Une discount % on one type of staff in particular
            TrainingCategoryDiscount,   // 10: Same, with training categories
            TrainingGlobalDiscount,     // 11: Same, global
            TrainingLevelSet,           // 12: Setting a given training category's level at a specific value. Overwrites the current training level, if different.
            TacticsAdded,               // 13: Getting some number of tactics
            ChestAdded,                 // 14: A special command to give loot to the Chest in the Bank.
        }

        /// <summary>
        /// Settings is the only member, with the value 0, which is also the default. Any new source
        /// must be appended after it.
        /// </summary>
        public enum contentCodeSource
        {
            Settings,
        }

        /// <summary>
        /// Success is 0, which is the enum's default value. A field or variable never assigned
        /// therefore reads as Success.
        /// </summary>
        public enum contentCodeResult
        {
            Success,
            ErrorAlreadyUsed,
            ErrorExpired,
            ErrorInvalid,
        }

        /// <summary>
        /// Tactics is 0 and the default. PostMatch is 1.
        /// </summary>
        public enum TacticsCraftingSource
        {
            Tactics,
            PostMatch,
        }
        #endregion

        #region FTUE step name (internally in the GA)
        /// <summary>
        /// FTUE steps for analytic.
        /// The order and number associated remain unchanged.
        /// Add 'no ftue' value at the end, so the number representing each FTUE remains unchanged.
        /// </summary>
        public enum StepName
        {
            ftueInitialLoading,             // start of game, before createPlayer screen displays
            ftueWMWelcomePopup01,           // WM : start of game, as coach enter the screen for the first time
            ftueWMWelcomePopup02,           // WM : second popup as coach enter the screen for the first time
            ftueCreatePlayerScreen,         // start of game, createPlayer screen steps : 3 steps total (can be up to 5)
            ftueWMGetAStaffPopup,           // WM : first giveReward popup (Also this popup should be sent with generic NO FTUE GA calls)
            ftueStaffHireACoachPopup,       // Staff : as the coach enters the screen for the 1st time.
            ftueStaffCoachDetailsPopup,     // Staff : When the coach chooses his coach for the first time. The Staff detail popup displays on top of the screen.
            ftueStaffNegociationInProgress, // Staff : When the interview loading has just been launched, but it's still in progress.
            ftueStaffCoachHiredPopup,       // Staff : WHen the negociation is won, and the popup to reward the player with his new coach
            ftueTrainingStart1stTrainingPopup, // Training : Start of ftue, as the coach enters the screen for the 1st time.
            ftueTrainingTrainingDetailsPopup, // Training : When the player selects his first ever training
            ftueTrainingTrainingInProgress,  // Training : when the training has just been launched, but still in progress
            ftueTrainingTrainingCompletePopup, // Training : when the training is finished, the popup to reward the player with his level up displays
            ftueWMPushNotifAuthorizationPopup, // WM : ask permission to notification
            ftueWM1stTournamentChoicePopup, // WM : Start of ftue, as the coach looks in tournament popup to find a 1st W100 tournament, making the player able to fix the himself in it
            ftueWM1stTournamentDetailsPopup, // WM : when the player selects a given tournament. The tournament detail popup displays above the comeptitions window. 2 clicks from this : "I fix myself in TM" or "my way back" (same buttons, there, as way to quit the tournament subscription)
            ftueTBracketPlay1stMatchPopup,  // TBracket : Right after the player confirmed that he registers in the tournament

            /// <summary>
            /// The blank line above does not affect numbering. ftueTBracketPlay1stMatchPopup is 16
            /// and this step is 17.
            /// </summary>
            ftuePrematchLoadingStarted,     // PreMatch : When the play match button was clicked, and the loading has started (loading only)
            ftueMatch1stMatchStarted,       // Match : As the match has launched for the first time (should be a tutorial popup, the first time the player plays a match)
            ftueMatch1stMatchTacticsTutorial, // Match : When the player clicks the "useTactics" button, during his 1st match
            ftuePostMatch1stMatchFinished,  // PostMatch : As the player has just won/lost his first match. Commentary have disappeared
            ftueWM1stMatchCongratulationsPopup, // Win/loss reward popup. To be associated with new rewards in GA, as 1st match played is rewarded.
            ftueWMTutorialCompleted,        // WM : 2nd match, either a win or a loss
            ftueEnergyReload,               // Bank : 1st time the coach clicks the energy reloader icon
            /// <summary>
            /// noftue is currently 24, one past the last step. A step inserted before it also
            /// shifts noftue's number.
            /// </summary>
            noftue,
        }
        #endregion

        #region Types of screens
        /// <summary>
        /// worldMap is 0 and the default, so an unassigned source reads as worldMap rather than as
        /// a tab.
        /// </summary>
        public enum SettingsScreenSource
        {
            worldMap,
            tabGameOptions,
            tabGameSave,
            tabCustomerSupport,
        }
        #endregion
    }
}
