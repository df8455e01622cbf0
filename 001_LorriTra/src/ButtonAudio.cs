/*
 * Plays a sound effect, looked up by a string id, each time the Button on the same GameObject is
 * clicked, listening only while this component is enabled.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace LorriTra
{
    [RequireComponent( typeof( Button ) )]
    public class ButtonAudio : MonoBehaviour
    {
        private Button m_Button;
        [SerializeField] string m_SFXClicId = "ID_AUDIO_SFX_BUTTON_GENERIC";
        public string sfxClicId { get { return m_SFXClicId; } set { m_SFXClicId = value; } }

        void Awake()
        {
            // Awake runs before OnEnable, so the button is cached before the listener is added.
            m_Button = GetComponent<Button>();
        }

        void OnEnable()
        {
            m_Button.onClick.AddListener( PlaySFX );
        }

        void OnDisable()
        {
            // Removing the listener here pairs with the add in OnEnable, so repeated enable cycles
            // never stack duplicate PlaySFX calls.
            m_Button.onClick.RemoveListener( PlaySFX );
        }

        void PlaySFX()
        {
            // Plays nothing when the id is empty or GameConfiguration.audioConfObj is null.
            if ( string.IsNullOrEmpty( m_SFXClicId ) || GameConfiguration.audioConfObj == null )
                return;

            Audio.Play( m_SFXClicId );
        }
    }
}
