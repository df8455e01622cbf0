/*
 * Holds the scene references of the match simulation screen and links its UI to an owning
 * MatchSimulationFlow. DisplayTournament and DisplayPlayer push data into the tournament view, the
 * player displays and the simulation runner, while Show and Dismiss drive visibility through
 * animator triggers. Energy-drink use and match start go back to the owner. ShootBalls starts or
 * stops a tennis ball shooter found in the scene, and the parameterless Launch methods play fixed
 * audio cues.
 */
using UnityEngine;
using UnityEngine.UI;
using LorriTra.UI;
using LorriTra.Tennis;
using LorriTra.DataModel;

namespace LorriTra
{
	public class MatchSimulationTestFlowView : MonoBehaviour
	{
		[Header("Players")]
		[Tooltip("Top display")]						[SerializeField] PlayerLineView m_1stPlayerDisplay;
		[Tooltip("Bottom display")]						[SerializeField] PlayerLineView m_2ndPlayerDisplay;
		[SerializeField] PlayerLineView[] m_OpponentDisplay;

		[Header("Tournament")]							[SerializeField] TournamentView m_TournamentView;
		[Header("Animator")]							[SerializeField] Animator m_Animator;
		[Header("Logic")]								[SerializeField] SimulationRunner m_SimulationRunner;
		[SerializeField] MatchTacticCardsGameplayController m_MatchTacticCardsGameplayController;

		[Header("FTUE / GUI to be highlighted")]		[SerializeField] Transform m_PlayerTennisLevelJaugeMeter;

		/// <summary>
		/// Views that DisplayPlayer fills with a PLAYABLE profile through UIHelpers.SetViewValue.
		/// </summary>
		[SerializeField, RestrictWithComponent(typeof(IValueView<PlayerProfile>))] Transform[] m_PlayablePlayerProfileViews = new Transform[0];

		/// <summary>
		/// Animator trigger names, set in the inspector, that ShowScreen uses for showing and
		/// dismissing.
		/// </summary>
		[SerializeField] string m_AnimatorTriggerProperty_Show = "Show";
		[SerializeField] string m_AnimatorTriggerProperty_Dismiss = "Dismiss";
		TennisBallShooterTrigger m_TennisBallShooterTrigger;

		[SerializeField] MatchTacticCardsHandsGUI[] m_HandsGUI = new MatchTacticCardsHandsGUI[0];

		[System.Serializable]
		struct SurfaceClipIdKeyValue
		{
			public string surfaceId;
			public string clipId;
		}

		public SimulationRunner simulationRunner									{ get { return m_SimulationRunner; } }
		public MatchTacticCardsGameplayController matchTacticCardsGameplayController	{ get { return m_MatchTacticCardsGameplayController; } }
		public MatchTacticCardsHandsGUI[] handsGUI 									{ get { return m_HandsGUI; } }
	    public Transform playerTennisLevelJaugeMeter                                { get { return m_PlayerTennisLevelJaugeMeter; } }
		/// <summary>
		/// Set from outside; while it is unset, ConsumeEnergyDrink and StartMatch do nothing.
		/// </summary>
		internal MatchSimulationFlow owner { get; set; }

		public void DestroyMe()
		{
			Object.Destroy(gameObject);
		}

		public void ConsumeEnergyDrink(PlayerProfile playerProfile)
		{
			if (owner)
			{
				owner.ConsumeEnergyDrink(playerProfile, simulationRunner.mLogs);
			}
		}

		internal void DisplayTournament(Tournament tournament)
		{
			if (m_TournamentView)
			{
				// The tournament view takes the value even when it is null, but the runner is
				// updated only for a non-null tournament whose definition is found for its season.
				m_TournamentView.tournament = tournament;
			}

			if (m_SimulationRunner != null && tournament != null)
			{
				var tournamentDefinition_ = Tournaments.GetTournament(tournament.season, tournament.definition.tournamentDefinitionId);
				if (tournamentDefinition_ == null) return;

				m_SimulationRunner.SetTournamentClass(new DataModelView.TournamentClass(tournamentDefinition_));
			}
		}

		internal void DisplayPlayer(PlayerProfile player, bool isFirstPlayer)
		{
			// isFirstPlayer picks the top display, otherwise the bottom one.
			var _Player = isFirstPlayer? m_1stPlayerDisplay: m_2ndPlayerDisplay;
			if (_Player) _Player.value = player;

			// A NONPLAYABLE profile fills every opponent display, while a PLAYABLE profile fills the
			// playable profile views; a profile with no id updates only the line display.
			if (player && player.id && player.id.type == ProfileType.NONPLAYABLE)
			{
				for (int i = 0; i < m_OpponentDisplay.Length; ++i)
				{
					m_OpponentDisplay[i].value = player;
				}
			}
			else if (player && player.id && player.id.type == ProfileType.PLAYABLE)
			{
				UIHelpers.SetViewValue(m_PlayablePlayerProfileViews, player);
			}
		}

		internal void Show()
		{
			ShowScreen(true);
		}

		internal void Dismiss()
		{
			ShowScreen(false);
		}

		internal void StartMatch()
		{
			if (owner)
			{
				// The owner's coroutine runs on this component, so it stops if this GameObject is
				// deactivated or destroyed.
				StartCoroutine(owner.StartMatch());
			}
		}

		TennisBallShooterTrigger tennisBallShooterTrigger
		{
			get 
			{ 
				// The first TennisBallShooterTrigger found in the scene is cached; while none is
				// cached, the scene is searched again on each access.
				m_TennisBallShooterTrigger = m_TennisBallShooterTrigger ?? Object.FindObjectOfType<TennisBallShooterTrigger>(); 
				return m_TennisBallShooterTrigger; 
			}
		}

		internal void ShootBalls(bool value)
		{
			if (tennisBallShooterTrigger)
			{
				if (value) tennisBallShooterTrigger.StartShooting();
				else tennisBallShooterTrigger.StopShooting();
			}
		}

		void ShowScreen(bool value)
		{
			var _TriggerProperty = value? m_AnimatorTriggerProperty_Show: m_AnimatorTriggerProperty_Dismiss;
			// A trigger is set only while the animator exists and is active and enabled; otherwise
			// the request is dropped, not queued.
			if (m_Animator && m_Animator.isActiveAndEnabled)
			{
				m_Animator.SetTrigger(_TriggerProperty);
			}
		}
		
		public void LaunchSoundMatchBeginTextAppears()
		{
			Audio.Play("ID_AUDIO_MATCH_TEXT_BEGIN_APPEARS");
		}

		public void LaunchSoundMatchBeginTextDisappears()
		{
			Audio.Play("ID_AUDIO_MATCH_TEXT_BEGIN_DISAPPEARS");
		}

		public void LaunchAudioPlayerDisapearsBot()
		{
			Audio.Play("ID_AUDIO_ENDMATCH_PLAYER_BOT_DISAPEARS");
		}

		public void LaunchAudioPlayerDisapearsTop()
		{
			Audio.Play("ID_AUDIO_ENDMATCH_PLAYER_TOP_DISAPEARS");
		}
	}
}
