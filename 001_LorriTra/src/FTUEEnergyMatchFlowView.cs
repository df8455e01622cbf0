using UnityEngine;
using UnityEngine.UI;

namespace LorriTra {
	/// <summary>
	/// Flow view to get back the focus on a particular UI element. The rest of the UI will be darkened.
	/// </summary>
	public class FTUEEnergyMatchFlowView : BaseAnimatorAppFlowView {

		/// <summary>
		/// Sorting order for UI overlays
		/// </summary>
		[Header("GUI Highlight")]
		[SerializeField]
		private int m_OverlaySortOrder = 200;
		
		/// <summary>
		/// Name of the GUI element to overlay
		/// </summary>
		[SerializeField]
		private string m_EnergyButtonName = string.Empty;
		
		/// <summary>
		/// Name of the sorting layer overlay
		/// </summary>
		[SerializeField]
		private string m_EnergyButtonLayerName = "PreviewFilter";
		
		/// <summary>
		/// Name of the GUI element to overlay
		/// </summary>
		[SerializeField, Space]
		private string m_EnergyBarName = string.Empty;
		
		/// <summary>
		/// Name of the GUI element to overlay
		/// </summary>
		[SerializeField, Space]
		private string m_PlayerTennisLevelBarName = string.Empty;
		
		private Transform m_EnergyButton;
		private Transform m_EnergyBar;
		private Canvas m_PlayerTennisLevelBar;
		
		private Tennis.SimulationRunner m_SimulationRunner;
		private Tennis.SimulationRunner simulationRunner {
			get {
				// The second check catches a Unity object that was destroyed while the C#
				// reference is still held; in that case the runner is looked up again in the
				// scene.
				if (m_SimulationRunner != null && !m_SimulationRunner.Equals(null)) return m_SimulationRunner;
				return m_SimulationRunner = GameObject.FindObjectOfType<Tennis.SimulationRunner>();
			}
		}
		
		private bool m_Displayed =  false;
		/// <summary>
		/// Methods called automatically when the flowview is displayed app wide
		/// </summary>
		public override void Show() {
			base.Show();
			HighlightGUI();
			m_Displayed =  true;
		}

		public override void DismissView() {
			base.DismissView();
			RestoreGUI();
			m_Displayed =  false;
		}

		public void Update() {
			// The view closes itself once the match has a winner or no simulation runner can be
			// found, so the overlay never stays up after the match ends.
			if (m_Displayed &&
				(simulationRunner == null || simulationRunner.mLogs.matchLog.hasAWinner )) {
				DismissView();
			}

		}
		
		// Code to highlight and restore GUI state.
		
		#region GUI Cleanup
		private void RestoreGUI() {
			if (m_EnergyBar) {
				UIHelpers.RemoveCanvas(m_EnergyBar);
			}
			if (m_EnergyButton) {
				UIHelpers.RemoveCanvas(m_EnergyButton);
			}
			if (m_PlayerTennisLevelBar) {
				m_PlayerTennisLevelBar.overrideSorting = false;
			}			
		}
		#endregion
		
		#region GUI Highlight
		/// <summary>
		/// Lifts the energy bar, the energy button and the tennis level bar above the dark overlay
		/// by giving them m_OverlaySortOrder.
		/// </summary>
		private void HighlightGUI() {
			
			ResolveInstancesIfNecessary();
			
			if (m_EnergyBar) {
				UIHelpers.SetCanvasSortOrder(m_EnergyBar, m_OverlaySortOrder);
			}
			if (m_EnergyButton) {
				// Only the energy button is also moved to a named sorting layer; the bar keeps its
				// own layer.
				int layerValue = SortingLayer.NameToID(m_EnergyButtonLayerName);
				UIHelpers.SetCanvasSortOrder(m_EnergyButton, m_OverlaySortOrder, true, layerValue);
			}
			if (m_PlayerTennisLevelBar) {
				m_PlayerTennisLevelBar.overrideSorting = true;
				m_PlayerTennisLevelBar.sortingOrder = m_OverlaySortOrder;
			}
			
		}
		#endregion
		
		#region Instance Resolution
		/// <summary>
		/// References are looked up by name only while they are missing, so each Show costs a scene
		/// search only until every element has been found. If a name matches nothing, that element
		/// is just not highlighted.
		/// </summary>
		private void ResolveInstancesIfNecessary() {
			if (!m_EnergyBar) {
				GameObject match = GameObject.Find(m_EnergyBarName);
				if (match) {
					m_EnergyBar = match.transform;
				}
			}
			if (!m_EnergyButton) {
				GameObject match = GameObject.Find(m_EnergyButtonName);
				if (match) {
					m_EnergyButton = match.transform;
				}
			}
			if (!m_PlayerTennisLevelBar) {
				// The level bar is matched against Canvas names rather than GameObject.Find, so it
				// is found only when the named object carries a Canvas itself.
				Canvas[] accounts = FindObjectsOfType<Canvas>();
				for (int i=0 ; i<accounts.Length ; i++) {
					if (accounts[i].name == m_PlayerTennisLevelBarName) {
						m_PlayerTennisLevelBar = accounts[i];
						break;
					}
				}
			}
		}
		#endregion
	}
}
