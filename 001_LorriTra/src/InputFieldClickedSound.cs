/*
 * Plays a click sound effect whenever the attached InputField is clicked, using Unity's pointer
 * click event. The sound id can be changed in the inspector or through sfxClicId.
 */
namespace LorriTra
{

	using UnityEngine;
	using UnityEngine.UI;
	using UnityEngine.EventSystems;

    [RequireComponent(typeof(InputField))]
    public class InputFieldClickedSound : MonoBehaviour, IPointerClickHandler
    {
        private InputField m_Button;
        [SerializeField]
        private string m_SoundClicked = "ID_AUDIO_SFX_BUTTON_GENERIC";
        public string sfxClicId { get { return m_SoundClicked; } set { m_SoundClicked = value; } }

        void Awake()
        {
            m_Button = GetComponent<InputField>();
        }

        void PlaySFX()
        {
            // Nothing plays when the id is null or empty, or when GameConfiguration.audioConfObj
            // is null.
            if(string.IsNullOrEmpty(m_SoundClicked) || GameConfiguration.audioConfObj == null)
                return;

            Audio.Play(m_SoundClicked);
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            PlaySFX();
        }
    }
}
