using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// A stadium decoration item of a screen; its id names it in the tournament layouts.
	/// </summary>
	public class LayoutStadiumItem : MonoBehaviour
	{
		[SerializeField]
		private string m_IdItem = string.Empty;

		public string idItem
		{
			get { return m_IdItem; }
		}
	}
}
