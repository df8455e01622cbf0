/*
 * Plays a click sound whenever the sibling Toggle changes value. Changes that turn the toggle off
 * play only when m_PlaySFXWhenToggleOff is set. Nothing plays without a sound id or a loaded audio
 * configuration.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
  [RequireComponent(typeof(Toggle))]
  public class ToggleAudio : MonoBehaviour
  {
    Toggle m_Button;
    [SerializeField] string m_SFXClicId = "ID_AUDIO_SFX_BUTTON_GENERIC";
    public string sfxClicId { get { return m_SFXClicId; } set { m_SFXClicId = value; } }
    [SerializeField] bool m_PlaySFXWhenToggleOff = true;

    void Awake()
    {
      m_Button = GetComponent<Toggle>();
    }

    void OnEnable()
    {
      // Adding the listener here and removing it in OnDisable means enable cycles don't stack
      // duplicate listeners.
      m_Button.onValueChanged.AddListener(PlaySFX);
    }

    void OnDisable()
    {
      m_Button.onValueChanged.RemoveListener(PlaySFX);
    }

    void PlaySFX(bool value)
    {
      if (string.IsNullOrEmpty(m_SFXClicId) || GameConfiguration.audioConfObj == null)
      {
        return;
      }
      if (value)
      {
        Audio.Play(m_SFXClicId);
      }
      else if (m_PlaySFXWhenToggleOff == true)
      {
        Audio.Play(m_SFXClicId);
      }
    }
  }
}
