namespace LorriTra.DataModelView
{
	using UnityEngine.UI;
	using UnityEngine;
	using LorriTra.UI;

	/// <summary>
	/// Generic pop up text update.
	/// </summary>
	public class GenericPopUpTextInfoView : ValueViewBase<string>
	{
		[HeaderAttribute("Bindings")]

		[SerializeField]
		private Text m_textInfo;

		/// <summary>
		/// Perform Update
		/// </summary>
		public override void DoPerformUpdate()
		{
			// A null key leaves the previous text unchanged.
			if (m_textInfo == null || base.value == null)
			{
				return;
			}

			m_textInfo.text = I18N.GetFormat(base.value);
		}
	}
}
