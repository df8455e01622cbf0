/*
 * Writes the view's current value into one numbered argument slot of an I18NText and then asks
 * that text to refresh. The inspector picks the target text and the slot index.
 */
using UnityEngine;

namespace LorriTra.UI
{
	public class I18NTextArgValueView<TType> : ValueViewBase<TType>
	{
		#region Inspector
		[SerializeField]
		private I18NText m_TargetText;

		[SerializeField]
		private int m_ArgumentIndex;
		#endregion
		
		public override bool IsActive()
		{
			// Only active while a target text is assigned.
			return base.IsActive() && m_TargetText;
		}
		
		public override void DoPerformUpdate()
		{
			// Only indices 0 to 4 set an argument; any other index changes nothing, but the
			// refresh below still runs.
			switch (m_ArgumentIndex)
			{
				case 0:
					m_TargetText.arg0 = value;
					break;

				case 1:
					m_TargetText.arg1 = value;
					break;

				case 2:
					m_TargetText.arg2 = value;
					break;

				case 3:
					m_TargetText.arg3 = value;
					break;

				case 4:
					m_TargetText.arg4 = value;
					break;
			}

			m_TargetText.ScheduleUpdate();
		}
	}
}
