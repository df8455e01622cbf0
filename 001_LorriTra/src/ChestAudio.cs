/*
 * Plays a click sound when the attached button is pressed, choosing the audio ID from the chest
 * level of the linked chest view. The listener is added on enable and removed on disable, so it is
 * registered only while the component is active.
 */
using UnityEngine;
using UnityEngine.UI;
using LorriTra.DataModelView;

namespace LorriTra
{
    [RequireComponent(typeof(Button))]
    public class ChestAudio : MonoBehaviour {
        [SerializeField]
        ChestInstanceView m_Chest;
        private Button m_Button;        

        void Awake()
        {
            // Awake runs before OnEnable, so the button reference is set before the listener is
            // added to it.
            m_Button = GetComponent<Button>();
        }

        void OnEnable()
        {
            m_Button.onClick.AddListener(LaunchSoundChestClicked);
        }

        void OnDisable()
        {
            m_Button.onClick.RemoveListener(LaunchSoundChestClicked);
        }

        public void LaunchSoundChestClicked()
        {
            // If any link in this chain is null, no sound plays; a level outside 1 to 7 matches no
            // case and also plays nothing.
            if(m_Chest != null && m_Chest.value != null && m_Chest.value.chestClass != null && m_Chest.value.chestClass._source != null)
            {
                switch( m_Chest.value.chestClass._source.chestLevel)
                {
                    case 1:
                        Audio.Play("ID_AUDIO_EOW_CHEST1_CLICK");
                        break;
                    case 2:
                        Audio.Play("ID_AUDIO_EOW_CHEST2_CLICK");
                        break;
                    case 3:
                        Audio.Play("ID_AUDIO_EOW_CHEST3_CLICK");
                        break;
                    case 4:
                        Audio.Play("ID_AUDIO_EOW_CHEST4_CLICK");
                        break;
                    case 5:
                        Audio.Play("ID_AUDIO_EOW_CHEST5_CLICK");
                        break;
                    case 6:
                        Audio.Play("ID_AUDIO_EOW_CHEST6_CLICK");
                        break;
                    case 7:
                        Audio.Play("ID_AUDIO_EOW_CHEST7_CLICK");
                        break;
                        
                }
                
            }
        }
    }
}
