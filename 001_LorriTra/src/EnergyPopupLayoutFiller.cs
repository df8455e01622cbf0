/*
 * On each enable, takes the first configured energy popup layout, sizes the list to its purchase
 * ids and inserts them in order. Without a layout or purchase ids, the list is left unchanged.
 */
using LorriTra;
using LorriTra.DataModel;
using LorriTra.UI;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace LorriTra
{
	public class EnergyPopupLayoutFiller : MonoBehaviour
	{
		[SerializeField]
		private UILimitedList		m_List;

		private void OnEnable()
		{
			if (LorriTra.GameConfiguration.energyPopupLayouts != null && LorriTra.GameConfiguration.energyPopupLayouts.Length!=0)
			{
				m_Layout = GameConfiguration.energyPopupLayouts[0];
			}
			if (m_Layout == null || m_Layout.idPurchases == null)
			{
				return;
			}
			m_List.itemCapacity = m_Layout.idPurchases.Count;
			for (int i = 0; i < m_Layout.idPurchases.Count; i++)
			{
				m_List.TryInsertAt(i, m_Layout.idPurchases[i]);
			}
		}

		private void Start()
		{
		}

		private void Update()
		{

		}

		private EnergyPopupLayout m_Layout;
	}

}
