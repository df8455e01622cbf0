/*
 * Fills and pages the end-of-career screens. Initialize writes the localized texts, currency
 * previews and career summaries from the managed player profile and game configuration, then
 * NextPage and PreviousPage move one index through a list of page animation triggers. Which
 * trigger and header lists are used depends on the persisted end-of-career status (start over,
 * must retire or normal) and on whether the screen came from the player profile, and both lists
 * are read with that same index. Update refreshes each career summary list once it first becomes
 * visible, using flags that Initialize clears. ShowConfirmPopup and StartRetirement end the flow
 * by playing the retirement or start-over animator after cancelling scheduled notifications.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using LorriTra.UI;

using UnityEngine;
using UnityEngine.UI;

using LorriTra.DataModel;
using DataModel = LorriTra.DataModel;
using DataModelView = LorriTra.DataModelView;




namespace LorriTra
{
	public class EndOfCareerAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
	{
		[SerializeField]
		private LateUpdateAnimatorTrigger	m_PageAnimatorController;
		[SerializeField]
		private Animator					m_RetirementAnimatorController;
		[SerializeField]
		private Animator                    m_RetirementStartOverAnimatorController;
		[SerializeField]
		private Text                        m_PageHeader;
		[SerializeField]
		private Text						m_Page1Text1;
		[SerializeField]
		private Text						m_Page1Text2;
		[SerializeField]
		private Text						m_Page3Text1;
		[SerializeField]
		private Text						m_Page3Text2;
		[SerializeField]
		private Text						m_Page3HC;
		[SerializeField]
		private Text						m_Page3SC;
		[SerializeField]
		private Text						m_Page3LegacyBonus;
		[SerializeField]
		private Text						m_Page3SCBonus;
		[SerializeField]
		private Text						m_PageStartOverWarning;
		[SerializeField]
		private Text						m_PageStartOverDesc;
		[SerializeField]
		private Text                        m_ConfirmPopupDescription;
		[SerializeField]
		private Text                        m_RestirementStartOverText;
		[SerializeField]
		private GameObject                  m_CancelButton;
		[SerializeField]
		private UILimitedListNoData			m_Page1CareerInfo;
		[SerializeField]
		private UILimitedListNoData			m_Page4CareerInfo;
		[SerializeField]
		private UILimitedListNoData         m_ConfirmPopupCareerInfo;
		[SerializeField]
		private UILimitedListNoData         m_StartOverCareerInfo;
		[SerializeField]
		private UILimitedListNoData         m_BulletPoints;

		[SerializeField]
		private Text                        m_PlayerNameEmotion;
		[SerializeField]
		private Image                       m_PlayerBestCupEmotion;
		[SerializeField]
		private Image                       m_PlayerFlagEmotion;
		/// <summary>
		/// Zero-based position in the active trigger list; Initialize resets it to 0, and NextPage
		/// and PreviousPage keep it within that list's bounds.
		/// </summary>
		private int							m_CurrentPageAnimationIndex;
		/// <summary>
		/// One-shot flags for Update: each stays true once its career list has been refreshed,
		/// until Initialize clears it.
		/// </summary>
		private bool                        m_UpdateCareerPage1;
		private bool                        m_UpdateCareerPage4;
		private bool						m_UpdateCareerStartOver;
		private bool                        m_UpdateCareerConfirmPopup;
		/// <summary>
		/// Page trigger lists, one entry per page, chosen by GetToUseAnimationTriggers. The
		/// player-profile variant differs from the normal one only in its first trigger.
		/// </summary>
		List<string>						m_PageAnimationFromPlayerProfileTriggers =													new List<string>()	{ "ShowPage1FromPlayerProfile", "ShowPage2", "ShowPage3", "ShowPage4" };
		List<string>						m_PageAnimationTriggers =																	new List<string>()	{ "ShowPage1", "ShowPage2", "ShowPage3", "ShowPage4"};
		List<string>						m_MustRetirePageAnimationTriggers =															new List<string>()  { "ShowPage1", "ShowPage3Bis"};
		List<string>						m_StartOverPageAnimationTriggers =															new List<string>()  { "ShowPage1StartOver"};
		/// <summary>
		/// Header localization keys matched by index to the trigger lists: four pages for normal
		/// and from-profile, two for must-retire and one for start-over.
		/// </summary>
		List<string>						m_Headers =																					new List<string>(){ "ID_NEW_END_OF_CAREER_TITLE_1", "ID_NEW_END_OF_CAREER_TITLE_2", "ID_NEW_END_OF_CAREER_TITLE_3", "ID_NEW_END_OF_CAREER_TITLE_4"};
		List<string>						m_MustRetireHeaders =																		new List<string>() { "ID_NEW_END_OF_CAREER_TITLE_1_BIS", "ID_NEW_END_OF_CAREER_TITLE_3_BIS"};
		List<string>						m_StartOverPageHeaders =																	new List<string>() { "ID_START_OVER_TITLE"};
		/// <summary>
		/// Resets to page 0 and fills the page texts. The main block runs only when both unlock
		/// definitions, the managed profile and the initial player parameters exist, and each UI
		/// field is skipped when it is not assigned.
		/// </summary>
		public void									Initialize()
		{
			SectionUnlockPlaythroughDefinition	endOfCareerUnlockData = GameConfiguration.sectionUnlockPlaythrough.GetById("ID_START_END_OF_CAREER");

			SectionUnlockPlaythroughDefinition	forceEndOfCareerUnlockData = GameConfiguration.sectionUnlockPlaythrough.GetById("ID_FORCE_END_OF_CAREER");
			DataModelView.PlayerProfile			profile = PlayerHelpers.GetManagedPlayerProfile();
			int									gameStartAge;
			int									playerAge;
			int									retirementAge;


			m_CurrentPageAnimationIndex = 0;
			if (endOfCareerUnlockData != null &&
				forceEndOfCareerUnlockData != null &&
				profile != null &&
				GameConfiguration.economicsConfigurationObject != null &&
				GameConfiguration.economicsConfigurationObject.initialPlayerParameters != null)
			{
				List<string>	animTrigger = GetToUseAnimationTriggers();

				gameStartAge = GameConfiguration.economicsConfigurationObject.initialPlayerParameters.startAge;
				playerAge = profile._source.personal.age;
				// Unlock years count the start year as year 1, hence the minus one: a start age of
				// 18 and yearUnlock 15 give a retirement age of 32. The forced age below follows
				// the same rule.
				retirementAge = gameStartAge + endOfCareerUnlockData.yearUnlock - 1;
				int									forceRetirementAge = gameStartAge + forceEndOfCareerUnlockData.yearUnlock - 1;

				// Clearing these lets Update refresh each career list again when it next becomes
				// active.
				m_UpdateCareerPage1 = false;
				m_UpdateCareerPage4 = false;
				m_UpdateCareerStartOver = false;
				m_UpdateCareerConfirmPopup = false;
				if (m_PageHeader != null)
				{
					// Index 0 because Initialize always opens on the first page.
					string	localization = this.GetToUseHeaders()[0];
					m_PageHeader.text = I18N.GetFormat(localization);
				}
				if (m_Page1Text1 != null)
				{
					// Must-retire uses the _BIS variant of this text; every other status uses the
					// normal key.
					string				localization =
						(PersistentData.Instance.EndOfCareerRequestedStatus == PersistentData.EndOfCareerStatus.MustRetire) ?
						"ID_NEW_END_OF_CAREER_PAGE1_BIS_TEXT_1" :
						"ID_NEW_END_OF_CAREER_PAGE1_TEXT_1";
					m_Page1Text1.text = I18N.Format(localization, playerAge);
				}
				if (m_Page1Text2 != null)
				{
					if (PersistentData.Instance.EndOfCareerRequestedStatus == PersistentData.EndOfCareerStatus.MustRetire)
					{
						m_Page1Text2.text = I18N.GetFormat("ID_NEW_END_OF_CAREER_PAGE1_BIS_TEXT_2");
					}
					else
					{
						// Only the normal text shows the forced retirement age; the must-retire
						// text takes no argument.
						m_Page1Text2.text = I18N.Format("ID_NEW_END_OF_CAREER_PAGE1_TEXT_2", forceRetirementAge);
					}
				}
				if (m_Page3Text1 != null)
				{
					string				localization =
						(PersistentData.Instance.EndOfCareerRequestedStatus == PersistentData.EndOfCareerStatus.MustRetire) ?
						"ID_NEW_END_OF_CAREER_PAGE3_TEXT_1_BIS" :
						"ID_NEW_END_OF_CAREER_PAGE3_TEXT_1";

					m_Page3Text1.text = I18N.GetFormat(localization);
				}
				if (m_Page3Text2 != null)
				{
					m_Page3Text2.text = I18N.Format("ID_NEW_END_OF_CAREER_PAGE3_TEXT_2", gameStartAge);
				}
				if (m_Page3HC != null)
				{
					// The config value is a whole percentage, divided by 100 and applied to
					// current hard currency: 25 and 1234 give 308.5, which Math.Round rounds to
					// even, giving 308.
					float	percentageHC = GameConfiguration.endOfCareerParameters.GetByIdSimpleValue("ID_HC_TRANSFERT_PERCENT") / 100f;
					int		totalHC = (int)Math.Round(percentageHC * profile._source.currency.hardCurrency);

					m_Page3HC.text = totalHC.ToString();
				}

				if (m_Page3SC != null)
				{
					// Same conversion as the hard currency line, applied to soft currency.
					float	percentageSC = GameConfiguration.endOfCareerParameters.GetByIdSimpleValue("ID_SC_TRANSFERT_PERCENT") / 100f;
					int		totalSC = (int)Math.Round(percentageSC * profile._source.currency.softCurrency);

					m_Page3SC.text = totalSC.ToString();
				}
				if (m_Page3LegacyBonus != null)
				{
					m_Page3LegacyBonus.text = I18N.Format("ID_NEW_END_OF_CAREER_PAGE3_TEXT_BONUS_1", PlayerHelpers.GetFullName(profile._source.personal,
						(profile.id.type == ProfileType.NONPLAYABLE)).ToUpper());
				}
				if (m_Page3SCBonus != null)
				{
					// The bonus shown is for the career that follows, not the current one.
					int nextCareer = Game.currentGameState.currentCareer + 1;
					int bonus = GameConfiguration.endOfCareerParameters.GetScBonusForCareer(nextCareer);
					m_Page3SCBonus.text = I18N.Format("ID_NEW_END_OF_CAREER_PAGE3_TEXT_BONUS_3", bonus);
				}
				if (m_Page1CareerInfo != null)
				{
					UpdateCareerInfo(m_Page1CareerInfo);
				}
				if (m_Page4CareerInfo != null)
				{
					UpdateCareerInfo(m_Page4CareerInfo);
				}
				if (m_BulletPoints != null)
				{
					// Hides all bullets, starts the first page animation, then shows one bullet
					// per page of the active trigger list and marks only the first as active.
					m_BulletPoints.DeactivateAllInstances();
					m_PageAnimatorController.SetTrigger(animTrigger[0]);
					for (int i = 0; i < animTrigger.Count; i++)
					{
						m_BulletPoints.GetInstanceAtDataIndex(i).gameObject.SetActive(true);
					}
					for (int i = 0; i < animTrigger.Count; i++)
					{
						SetBulletActive(i == m_CurrentPageAnimationIndex, i);
					}
				}
				// Both retirement animators stay hidden until StartRetirement shows one of them.
				if (m_RetirementAnimatorController != null)
				{
					m_RetirementAnimatorController.gameObject.SetActive(false);
				}
				if (m_RetirementStartOverAnimatorController != null)
				{
					m_RetirementStartOverAnimatorController.gameObject.SetActive(false);
				}


				if(m_CancelButton != null)
				{
					// Cancel is offered only when the screen was not opened from the player
					// profile.
					m_CancelButton.SetActive(!PersistentData.Instance.RetirementOpenFromPlayerProfile);
				}

				if (m_PageStartOverDesc != null)
				{
					m_PageStartOverDesc.text = I18N.Format("ID_START_OVER_DESCRIPTION",PlayerHelpers.GetFullName(profile._source.personal, 
						(profile.id.type == ProfileType.NONPLAYABLE)),gameStartAge.ToString());
				}

				if(m_PageStartOverWarning != null)
				{
					m_PageStartOverWarning.text = I18N.Format("ID_START_OVER_WARNING",retirementAge.ToString());
				}

				if(m_StartOverCareerInfo != null)
				{
					UpdateCareerInfo(m_StartOverCareerInfo);
				}
				if (m_ConfirmPopupDescription != null) 
				{
					// Start-over has its own confirmation message; must-retire and normal share
					// the end-of-career one.
					string localization = (PersistentData.Instance.EndOfCareerRequestedStatus == PersistentData.EndOfCareerStatus.StartOver) ?
						"ID_START_OVER_CONFIRM_MESSAGE" :
						"ID_NEW_END_OF_CAREER_CONFIRM_DESC";
					m_ConfirmPopupDescription.text = I18N.GetFormat(localization);
				}
                if(m_RestirementStartOverText != null)
                {
					m_RestirementStartOverText.text = I18N.Format("ID_RETIREMENT_START_OVER_TEXT_1",profile._source.personal.firstName,profile._source.personal.lastName);
                }
			}

			if(m_PlayerNameEmotion != null)
			{
				m_PlayerNameEmotion.text = I18N.Format("ID_RETIREMENT_PLAYER_NAME",profile._source.personal.firstName,profile._source.personal.lastName);
			}

			if(m_PlayerFlagEmotion != null)
			{
				m_PlayerFlagEmotion.sprite = Sprites.GetSprite(profile._source.personal.countryCode);
			}
			if(m_PlayerBestCupEmotion != null)
			{
				// An empty id after the loop means no won tournament was found.
				string id = string.Empty;
				// Best cup is the highest subtype tournament won
				TournamentCategory[]	m_Definitions = Tournaments.GetAllTournamentsCategory();
				// Lower unlock rank means a better category. 1001 starts above any real rank, so
				// the first non-FinalsNormal win is always taken.
				int rank = 1001;
				// Walks the saved calendar in stored order; because of the >= test below, a later
				// win in an equally ranked category replaces the earlier icon.
				foreach (TournamentCalendarSave tournament in Game.currentGameState.calendarTournaments)
				{
					TournamentDefinition tournamentDefinition = Tournaments.GetTournament(tournament.seasonNumber, tournament.tournamentDefinitionId);
					if (PlayerHelpers.HasPlayerWonTheTournament(tournament, tournamentDefinition))
					{
						// A FinalsNormal win ends the search immediately because no category ranks
						// higher.
						if(Tournaments.GetTournamentType(tournamentDefinition.categoryId) == LorriTra.DataModel.Tournament.TournamentType.FinalsNormal)
						{
							// STOP!
							id = Tournaments.GetTournamentCategoryConfiguration(tournamentDefinition).trophyIconId;
							break;
						}
						else
						{
							int tournamentCategoryRank = Tournaments.GetRankToUnlockTournamentCategory(tournamentDefinition.categoryId);
							if(rank>= tournamentCategoryRank)
							{
								// we found a better category
								rank = tournamentCategoryRank;
								id = Tournaments.GetTournamentCategoryConfiguration(tournamentDefinition).trophyIconId;
							}
						}
					}
				}
				if(id != string.Empty)
				{
					m_PlayerBestCupEmotion.sprite = Sprites.GetSprite(id);
				}
				else
				{
					// With no win at all, falls back to the trophy icon of the last category
					// returned by GetAllTournamentsCategory.
					m_PlayerBestCupEmotion.sprite = Sprites.GetSprite(m_Definitions[m_Definitions.Length-1].trophyIconId);
				}
			}


		}

		/// <summary>
		/// Refreshes each career list once, on the first frame it is active and enabled after
		/// Initialize; later frames skip it until Initialize clears the flags again.
		/// </summary>
		public void									Update()
		{

			if (m_Page1CareerInfo != null && !m_UpdateCareerPage1 && m_Page1CareerInfo.isActiveAndEnabled)
			{
				UpdateCareerInfo(m_Page1CareerInfo);
				m_UpdateCareerPage1 = true;
			}
			if(m_Page4CareerInfo != null && !m_UpdateCareerPage4 && m_Page4CareerInfo.isActiveAndEnabled)
			{
				UpdateCareerInfo(m_Page4CareerInfo);
				m_UpdateCareerPage4 = true;
			}
			if (m_ConfirmPopupCareerInfo != null && !m_UpdateCareerConfirmPopup && m_ConfirmPopupCareerInfo.isActiveAndEnabled)
			{
				UpdateCareerInfo(m_ConfirmPopupCareerInfo);
				m_UpdateCareerConfirmPopup = true;
			}
			if (m_StartOverCareerInfo != null && !m_UpdateCareerStartOver && m_StartOverCareerInfo.isActiveAndEnabled)
			{
				UpdateCareerInfo(m_StartOverCareerInfo);
				m_UpdateCareerStartOver = true;
			}
		}



		/// <summary>
		/// Advances one page while another exists, updating trigger, header and bullets together.
		/// On the last page it instead routes home, or back to the player profile when the screen
		/// came from there, and dismisses the view. With start-over's single page, the first call
		/// already leaves.
		/// </summary>
		public void NextPage()
		{
			List<string>	animTrigger = GetToUseAnimationTriggers();
			List<string>	header = GetToUseHeaders();

			if (m_CurrentPageAnimationIndex + 1 < animTrigger.Count)
			{
				m_CurrentPageAnimationIndex++;
				m_PageAnimatorController.SetTrigger(animTrigger[m_CurrentPageAnimationIndex]);
				if (m_PageHeader != null)
				{
					m_PageHeader.text = I18N.GetFormat(header[m_CurrentPageAnimationIndex]);
				}
				for (int i = 0; i < animTrigger.Count; i++)
				{
					SetBulletActive(i == m_CurrentPageAnimationIndex, i);
				}
			}
			else
			{
				if (PersistentData.Instance.RetirementOpenFromPlayerProfile)
				{
					Router.DispatchTo(new LorriTra._Router.Request("/home/playerprofile"), true);
				}
				else
				{
					Router.DispatchTo(new LorriTra._Router.Request("/home"), true);
				}
				DismissView();
			}

		}

		/// <summary>
		/// Status takes priority: start-over, then must-retire, and only for the normal status does
		/// the player-profile origin pick the variant with a different first trigger.
		/// </summary>
		List<string>			GetToUseAnimationTriggers()
		{
			if (PersistentData.Instance.EndOfCareerRequestedStatus == PersistentData.EndOfCareerStatus.StartOver)
				return m_StartOverPageAnimationTriggers;

			List<string> animTrigger = (PersistentData.Instance.EndOfCareerRequestedStatus == PersistentData.EndOfCareerStatus.MustRetire) ?
						m_MustRetirePageAnimationTriggers :
						(PersistentData.Instance.RetirementOpenFromPlayerProfile) ?
						m_PageAnimationFromPlayerProfileTriggers :
						m_PageAnimationTriggers;
			return animTrigger;
		}
		/// <summary>
		/// Mirrors GetToUseAnimationTriggers so header and trigger indices line up; the
		/// player-profile origin does not change the headers.
		/// </summary>
		List<string>			GetToUseHeaders()
		{
			if (PersistentData.Instance.EndOfCareerRequestedStatus == PersistentData.EndOfCareerStatus.StartOver)
				return m_StartOverPageHeaders;

			List<string>	headers = PersistentData.Instance.EndOfCareerRequestedStatus == PersistentData.EndOfCareerStatus.MustRetire ?
						m_MustRetireHeaders :
						m_Headers;
			return headers;
		}
		/// <summary>
		/// Leaves for the player profile without going through the remaining pages.
		/// </summary>
		public void BackToPlayerProfile()
		{
			Router.DispatchTo(new LorriTra._Router.Request("/home/playerprofile"), true);
			DismissView();
		}
		/// <summary>
		/// Steps back one page and stops at page 0; unlike NextPage it never leaves the view.
		/// </summary>
		public void PreviousPage()
		{
			List<string>	animTrigger = GetToUseAnimationTriggers();
			List<string>	header = GetToUseHeaders();

			if (m_CurrentPageAnimationIndex - 1 >= 0)
			{
				m_CurrentPageAnimationIndex--;
				m_PageAnimatorController.SetTrigger(animTrigger[m_CurrentPageAnimationIndex]);
				if (m_PageHeader != null)
				{
					m_PageHeader.text = I18N.GetFormat(header[m_CurrentPageAnimationIndex]);
				}
				for (int i = 0; i < animTrigger.Count; i++)
				{
					SetBulletActive(i == m_CurrentPageAnimationIndex, i);
				}
			}
		}


		/// <summary>
		/// Each branch acts only if its animator is assigned; without it nothing happens, including
		/// the career-state changes.
		/// </summary>
		public void			StartRetirement()
		{
			// Start-over marks the game state and saves it before the animation plays, then shows
			// the current player in the animator's player line.
			if (PersistentData.Instance.EndOfCareerRequestedStatus == PersistentData.EndOfCareerStatus.StartOver)
			{
				if(m_RetirementStartOverAnimatorController != null)
				{
                    Game.currentGameState.CareerStartOver = true;
                    Game.SaveGameState();
                    PushNotificationManager.Instance.CancelAllScheduledNotifications(true);

                    m_RetirementStartOverAnimatorController.gameObject.SetActive(true);
					m_RetirementStartOverAnimatorController.SetTrigger("StartStartOver");
					PlayerLineView playerLine = m_RetirementStartOverAnimatorController.GetComponentInChildren<PlayerLineView>();
					if (playerLine != null && 
						Game.currentGameState.playerProfileDB != null &&
						Game.currentGameState.playerProfileDB.player != null)
					{
						DataModel.PlayerProfile profile = Game.currentGameState.playerProfileDB.player;
						playerLine.value = profile;
					}
				}

            }
			else
			{
				if(m_RetirementAnimatorController != null)
				{
                    // Retirement clears the start-over mark but does not save the game state here.
                    Game.currentGameState.CareerStartOver = false;
                    PushNotificationManager.Instance.CancelAllScheduledNotifications(true);
                    m_RetirementAnimatorController.gameObject.SetActive(true);
					m_RetirementAnimatorController.SetTrigger("StartRetirement");
				}

            }
        }



		/// <summary>
		/// Fills the summary widgets inside the list's first instance from the current game state;
		/// each widget is optional and found among that instance's children. Logs and returns if
		/// the instance is missing.
		/// </summary>
		void				UpdateCareerInfo(UILimitedListNoData careerInfoContainer)
		{
			// Update Info
			Transform	playerInfoTransform = careerInfoContainer.GetInstanceAtDataIndex(0);

			if (playerInfoTransform == null)
			{
				LogManager.DebugLog("UpdateCareerInfo> Could not find careerInfo object in Container!", "Default", true);
				return;
			}
			LorriTra.UI.PlayerLineView				playerLine = playerInfoTransform.GetComponentInChildren<LorriTra.UI.PlayerLineView>();
			LorriTra.Tennis.SeasonTimeOneLineView	seasonTimeOneLine = playerInfoTransform.GetComponentInChildren<LorriTra.Tennis.SeasonTimeOneLineView>();
			LorriTra.UI.SaveInfoBackupDateView		backupDate = playerInfoTransform.GetComponentInChildren<LorriTra.UI.SaveInfoBackupDateView>();
			LorriTra.Tennis.CareerOneLineView		careerOneLine = playerInfoTransform.GetComponentInChildren<LorriTra.Tennis.CareerOneLineView>();
			LorriTra.UI.I18NTextArgIntView			yearsInPro = playerInfoTransform.GetComponentInChildren<LorriTra.UI.I18NTextArgIntView>();

			if(seasonTimeOneLine != null)
			{
				seasonTimeOneLine.seasonNumber = Game.currentGameState.currentSeason;
				seasonTimeOneLine.weekNumber = Game.currentGameState.currentWeek;
			}
			if (playerLine != null && Game.currentGameState.playerProfileDB != null && Game.currentGameState.playerProfileDB.player != null)
			{
				DataModel.PlayerProfile	profile = Game.currentGameState.playerProfileDB.player;
				playerLine.value = profile;
			}
			if (backupDate != null)
			{
				backupDate.value = Util.UnixTimeStampToDateTime(Game.currentGameState.operationStatus.editionTimestamp);
			}
			if (careerOneLine != null)
			{
				careerOneLine.careerNumber = Game.currentGameState.currentCareer;
			}
			if (yearsInPro != null)
			{
				DataModelView.PlayerProfile		profile = PlayerHelpers.GetManagedPlayerProfile();
				int								gameStartAge;
				int								playerAge;
				int								careerYears;

				gameStartAge = GameConfiguration.economicsConfigurationObject.initialPlayerParameters.startAge;
				playerAge = profile._source.personal.age;

				// Years as a pro is age minus start age: 20 and 18 give 2, which picks the plural
				// key; 1 or less uses the singular key.
				careerYears = playerAge - gameStartAge;
				I18NText i18N = yearsInPro.GetComponent<I18NText>();
				if (i18N != null)
				{
					if (careerYears > 1)
					{
						i18N.formatId = "ID_NEW_END_OF_CAREER_PLAYER_INFO_PRO_SEASONS";
					}
					else
					{
						i18N.formatId = "ID_NEW_END_OF_CAREER_PLAYER_INFO_PRO_SEASON";
					}
				}
				yearsInPro.value = playerAge -  gameStartAge;
			}
		}


		/// <summary>
		/// Plays BulletActive or BulletInactive on the bullet at index; a missing list, bullet or
		/// animator makes this a no-op.
		/// </summary>
		void			SetBulletActive(bool active, int index)
		{
			if (m_BulletPoints != null)
			{
				Transform	bullet = m_BulletPoints.GetInstanceAtDataIndex(index);

				if (bullet != null)
				{
					Animator	animator = bullet.GetComponent<Animator>();

					if (animator != null)
					{
						animator.SetTrigger(active ? "BulletActive" : "BulletInactive");
					}
				}
			}
		}

		/// <summary>
		/// Must-retire skips confirmation and starts retirement directly; other statuses show the
		/// popup through this object's own animator.
		/// </summary>
		public void			ShowConfirmPopup()
		{
			if (PersistentData.Instance.EndOfCareerRequestedStatus != PersistentData.EndOfCareerStatus.MustRetire)
			{

				Animator	anim = GetComponent<Animator>();
				if (anim != null)
				{
					anim.SetTrigger("ShowConfirmPopup");
				}
			}
			else
				StartRetirement();
		}
		/// <summary>
		/// Uses this object's own Animator, not the page animator.
		/// </summary>
		public void			HideConfirmPopup()
		{
			Animator	anim = GetComponent<Animator>();
			if (anim != null)
			{
				anim.SetTrigger("HideConfirmPopup");
			}
		}
	}

}
