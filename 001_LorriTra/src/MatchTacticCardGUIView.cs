using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using LorriTra.DataModel;
using LorriTra.DataModelView;
using LorriTra.UI;

namespace LorriTra
{
	/// <summary>
	/// A tactic card of a match hand. Dropped on a drop zone, or played by the AI, it is used
	/// through its hand; it then counts down the simulated steps of its effect, plays its end and
	/// goes. While the hand cools down it is frozen and shows the time left.
	/// </summary>
	public class MatchTacticCardGUIView : ValueViewBase<MatchTacticCardClass>
	{
		[SerializeField, RestrictWithComponent(typeof(IValueView<MatchTacticCardClass>))]
		private Transform[] m_CardClassViews = new Transform[0];

		[SerializeField] private Text m_TimerText = null;
		[SerializeField] private Image m_CooldownImage = null;
		[SerializeField] private Text m_CooldownText = null;

		[Header("Animator")]
		[SerializeField] private string m_AnimatorTriggerProperty_Use = "Use";
		[SerializeField] private string m_AnimatorTriggerProperty_End = "End";
		[SerializeField] private string m_AnimatorBoolProperty_Frozen = "Frozen";

		/// <summary>
		/// Seconds the end animation plays before the card is destroyed.
		/// </summary>
		[SerializeField] private float m_DestroyDelay = 0.5f;

		private int m_RemainingSteps;
		private bool m_Used;
		private bool m_Ended;

		public PlayerProfileId playerId { get; set; }

		/// <summary>
		/// The hand the card belongs to.
		/// </summary>
		public MatchTacticCardsHandsGUI owner { get; set; }

		private Animator animator
		{
			get { return GetComponent<Animator>(); }
		}

		public override void DoPerformUpdate()
		{
			UIHelpers.SetViewValue<MatchTacticCardClass>(m_CardClassViews, value);
		}

		/// <summary>
		/// false plays the card, once; true ends it after its effect, once.
		/// </summary>
		public void TriggerTacticCard(bool ended)
		{
			if (!ended)
			{
				if (m_Used || !owner)
				{
					return;
				}
				m_Used = true;
				owner.CardUsed(this);
				owner.CardToDefaultPos(this);
				SetAnimatorTrigger(m_AnimatorTriggerProperty_Use);
				return;
			}

			if (m_Ended)
			{
				return;
			}
			m_Ended = true;
			SetAnimatorTrigger(m_AnimatorTriggerProperty_End);
			if (owner)
			{
				owner.OnTriggerCompleted(this, 1);
			}
			if (gameObject.activeInHierarchy)
			{
				StartCoroutine(DestroyAfterDelay());
			}
		}

		/// <summary>
		/// The number of simulated steps the effect lasts.
		/// </summary>
		public void SetTimer(int duration)
		{
			m_RemainingSteps = duration;
			UpdateTimerText();
		}

		/// <summary>
		/// Plays the animation of the context the card was used in.
		/// </summary>
		public void TriggerContext(TacticClass.ContextTriggered context)
		{
			SetAnimatorTrigger(context.ToString());
		}

		/// <summary>
		/// Counts one simulated step; true once the effect is over.
		/// </summary>
		public bool Tick()
		{
			m_RemainingSteps--;
			UpdateTimerText();
			return m_RemainingSteps <= 0;
		}

		/// <summary>
		/// A frozen card cannot be dragged.
		/// </summary>
		public void Freeze(bool frozen)
		{
			Draggable draggable = GetComponent<Draggable>();
			if (draggable)
			{
				draggable.interactable = !frozen;
			}
			if (animator && animator.isActiveAndEnabled)
			{
				animator.SetBool(m_AnimatorBoolProperty_Frozen, frozen);
			}
		}

		/// <summary>
		/// Shows the cooldown's progress and its whole seconds left; 0 seconds shows nothing.
		/// </summary>
		public void SetCooldownProgress(float progress, int remainingTime)
		{
			if (m_CooldownImage)
			{
				m_CooldownImage.fillAmount = progress;
			}
			if (m_CooldownText)
			{
				m_CooldownText.text = remainingTime > 0 ? remainingTime.ToString() : string.Empty;
			}
		}

		protected override void OnEnable()
		{
			base.OnEnable();
			Draggable draggable = GetComponent<Draggable>();
			if (draggable)
			{
				draggable.onDropped.AddListener(OnDropped);
			}
		}

		protected override void OnDisable()
		{
			base.OnDisable();
			Draggable draggable = GetComponent<Draggable>();
			if (draggable)
			{
				draggable.onDropped.RemoveListener(OnDropped);
			}
		}

		private void OnDropped(Draggable.OnDroppedEventArgs args)
		{
			TriggerTacticCard(false);
		}

		private void UpdateTimerText()
		{
			if (m_TimerText)
			{
				m_TimerText.text = Mathf.Max(m_RemainingSteps, 0).ToString();
			}
		}

		private void SetAnimatorTrigger(string trigger)
		{
			if (animator && animator.isActiveAndEnabled)
			{
				animator.SetTrigger(trigger);
			}
		}

		private IEnumerator DestroyAfterDelay()
		{
			yield return new WaitForSeconds(m_DestroyDelay);
			Destroy(gameObject);
		}
	}
}
