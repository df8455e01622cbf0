
using System;

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;


namespace LorriTra.UI
{
	/// <summary>
	/// View for country item template.
	/// </summary>
	public class CountryItemView : UIBehaviour, _Scheduler.IUpdatable
	{

		#region Editor Properties
		[SerializeField]
		private Text m_CountryNameText;

		[SerializeField]
		private Image m_CountryFlagImage;

		[SerializeField]
		private Sprite m_CountryTransparentSprite;

		#endregion

		#region Private and Protected Properties
		//Country Definition associated to the item
		private CountryDefinition m_CountryDefinition;
		#endregion

		#region Public Methods and Properties
		/// <summary>
		/// Setting a definition schedules an update rather than redrawing at once.
		/// </summary>
		public CountryDefinition countryDefinition
		{
			get { return m_CountryDefinition; }
			set
			{
				m_CountryDefinition = value;
				Scheduler.Schedule(this);
			}
		}
		#endregion

		//Local Methods

		public override bool IsActive()
		{
			// The view is active only when both widgets are linked and a definition is set;
			// base.IsActive is not consulted, so an item can update while disabled.
			return m_CountryFlagImage
				&& m_CountryNameText
				&& m_CountryDefinition != null;
		}

		//Reset the flag and the country name
		public void ResetCountry()
		{
			// Both widgets must be linked, otherwise nothing is reset.
			var p_CountryNameText = m_CountryNameText;
			var p_CountryFlagImage = m_CountryFlagImage;
			if (p_CountryNameText != null && p_CountryFlagImage != null)
			{
				if (m_CountryTransparentSprite == null)
					Debug.LogError("Sprite NULL, please, link it in CreateProfileFlowViewNEW");
				// Assigned even when the sprite is null, which clears the flag image.
				p_CountryFlagImage.sprite = m_CountryTransparentSprite;
				p_CountryNameText.text = string.Empty;
			}
		}

        #region Protected methods
        /// <summary>
        /// Called when the MonoBehaviour will be enabled.
        /// </summary>
        protected override void OnEnable()
		{
			// Refreshes before the base enable so the item shows current data when it appears.
			this.PerformUpdate();
			
			base.OnEnable();
		}
        #endregion

        #region Public methods

        /// <summary>
        /// Update the view.
        /// </summary>
        public void PerformUpdate()
		{
            if (!this.IsActive())
				return;

			string countryName = I18N.GetFormat(m_CountryDefinition.nameID);
			
			Sprite spriteFlag = Sprites.GetSprite(m_CountryDefinition.iconID);

			m_CountryNameText.text = countryName;
			m_CountryFlagImage.sprite = spriteFlag;
		}
		
		/// <summary>
		/// Method called when the item has been clicked.
		/// </summary>
		public void Select()
		{
			// Passes the current definition, which may be null if none was set.
			onSelected.Invoke(m_CountryDefinition);
		}
        #endregion

        #region Events
        /// <summary>
        /// Event triggered when an Country Item is selected.
        /// </summary>
        public CountryDefinitionEvent onSelected = new CountryDefinitionEvent();
        #endregion
    }
}
