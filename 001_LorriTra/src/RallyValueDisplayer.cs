/*
 * Shows a live panel of one player's rally-weight figures during a match simulation. Start gives
 * each list row a label and a RallyDataType, in reverse order for the bot side, then subscribes to
 * the simulation runner and hides the panel. Each simulated step shows the panel again and picks
 * the player from PersistentData once. It then writes every row's weight by matching the type
 * stored in that row. When the simulation ends, the panel hides and the player is cleared.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
	public class RallyValueDisplayer : MonoBehaviour
	{
		/// <summary>
		/// Row labels, read by enum position in Start, so their order must follow the RallyDataType
		/// values.
		/// </summary>
		public static readonly string[] RallyDataTypeValue = new string[] { "Rally weight (raw)",
																			"Rally weight (altered by serve)",
																			"Rally weight (altered by TL)",
																			"Final rally weight" };

		[SerializeField]
		private bool m_IsBot = false;
		public DataModel.PlayerProfile m_ThisPlayer = null;
		private Tennis.SimulationRunner m_SimulationRunner;
		private Tennis.SimulationRunner simulationRunner
		{
			get
			{
				// The Equals(null) test also catches a runner that Unity has destroyed, which is
				// then looked up again with FindObjectOfType.
				if (m_SimulationRunner != null && !m_SimulationRunner.Equals(null))
					return m_SimulationRunner;
				else
					return m_SimulationRunner = GameObject.FindObjectOfType<Tennis.SimulationRunner>();
			}
		}

		void Start()
		{
			// Instantiation of Rally Display
			for (int i = 0; i < Enum.GetNames(typeof(RallyDataType)).Length; ++i)
			{
				// For the bot the titles run backwards: with four enum names, row 0 gets index 3
				// and row 3 gets index 0, so the two panels mirror each other.
				if (!m_IsBot)
					GetComponent<UI.UILimitedListNoData>().GetInstanceAtDataIndex(i)
						.GetComponent<RallyValueText>().SetTitle(RallyDataTypeValue[i], (RallyDataType)i);
				else
					GetComponent<UI.UILimitedListNoData>().GetInstanceAtDataIndex(i)
						.GetComponent<RallyValueText>().SetTitle(RallyDataTypeValue[Enum.GetNames(typeof(RallyDataType)).Length - i - 1], (RallyDataType)(Enum.GetNames(typeof(RallyDataType)).Length - i - 1));
			}

			// Listen the value change
			simulationRunner.onStepSimulated.AddListener(OnStepSimulated);
			simulationRunner.onSimulationEnd.AddListener(OnSimulationEnd);

			// Starting display
			gameObject.SetActive(false);
			// Cleared here and again on simulation end so OnStepSimulated picks the current player
			// from PersistentData on its first step.
			m_ThisPlayer = null;
		}

		void OnDestroy()
		{
			// Reading the property may search the scene again; if no runner is found there is
			// nothing to unsubscribe from.
			if(simulationRunner == null)
			{
				return;
			}

			simulationRunner.onStepSimulated.RemoveListener(OnStepSimulated);
			simulationRunner.onSimulationEnd.RemoveListener(OnSimulationEnd);
		}

		void OnSimulationEnd()
		{
			gameObject.SetActive(false);
			m_ThisPlayer = null;
		}

		void OnStepSimulated(Tennis.MatchSimulator.StepLog value)
		{
			if (!gameObject.activeSelf)
				gameObject.SetActive(true);

			if (m_ThisPlayer == null)
				m_ThisPlayer = m_IsBot ? PersistentData.Instance.LastBotPlayer : PersistentData.Instance.LastTopPlayer;
			int iPlayer = simulationRunner.GetPlayerIndexByProfile(m_ThisPlayer.id);

			// Update value
			for (int i = 0; i < GetComponent<UI.UILimitedListNoData>().itemCapacity; ++i)
			{
				// Rows are matched by the type saved in SetTitle, not by position, so the reversed
				// bot order still gets the right values.
				switch (GetComponent<UI.UILimitedListNoData>().GetInstanceAtDataIndex(i)
						.GetComponent<RallyValueText>().m_RallyType)
				{
					case RallyDataType.RALLY_FINAL:
						GetComponent<UI.UILimitedListNoData>().GetInstanceAtDataIndex(i)
						.GetComponent<RallyValueText>().SetValue(PersistentData.Instance.playersWeights[iPlayer].RallyFinal.ToString());
						break;
					case RallyDataType.RALLY_RAW:
						GetComponent<UI.UILimitedListNoData>().GetInstanceAtDataIndex(i)
						.GetComponent<RallyValueText>().SetValue(PersistentData.Instance.playersWeights[iPlayer].RallyRaw.ToString());
						break;
					case RallyDataType.RALLY_SERVE:
						GetComponent<UI.UILimitedListNoData>().GetInstanceAtDataIndex(i)
						.GetComponent<RallyValueText>().SetValue(PersistentData.Instance.playersWeights[iPlayer].RallyAfterServe.ToString());
						break;
					case RallyDataType.RALLY_TL:
						GetComponent<UI.UILimitedListNoData>().GetInstanceAtDataIndex(i)
						.GetComponent<RallyValueText>().SetValue(PersistentData.Instance.playersWeights[iPlayer].RallyAfterTL.ToString());
						break;
				}
			}
		}
	}
}
