/*
 * Scene singleton that switches a particle camera and a snow effect according to the current
 * in-game events. Instance finds the scene object lazily, returns null when none exists or when
 * InGameEventsManager.Instance is unavailable, and initializes it on first successful access.
 * Initialize caches the event manager and the Camera on the same GameObject, then DetectEventFX
 * picks the FX name of the first qualifying event and sets m_FXActive. DisplayParticles and
 * HideParticles form a single-owner pair: only the name most recently passed to DisplayParticles
 * can turn the camera off again.
 */
using UnityEngine;
using System.Collections.Generic;

namespace LorriTra
{
public class ParticleSystemManager : MonoBehaviour {

    private static ParticleSystemManager m_Instance = null;

    public bool initialized
    {
        get
        {
            return m_Initialized;
        }
    }

    [SerializeField]
    private GameObject m_SnowEffect;

    public static ParticleSystemManager Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = FindObjectOfType(typeof(ParticleSystemManager)) as ParticleSystemManager;
                if (m_Instance == null)
                {
                    Debug.LogWarning("ParticleSystemManager: Cannot access ParticleSystemManager, not created yet");
                    return null;
                }
            }

            // This is checked on every access, not only the first, so Instance can return null
            // even after the object has been found.
            if (!InGameEventsManager.Instance)
                return null;

            if (!m_Instance.m_Initialized)
            {
                m_Instance.Initialize();
            }

            return m_Instance;
        }
    }

    private Camera m_ParticleCamera;
    private bool m_Initialized = false;
    private InGameEventsManager m_InGameEventsManager;
    private bool m_FXActive = false;
    /// <summary>
    /// This holds the name from the latest DisplayParticles call; empty means no owner.
    /// </summary>
    private string registered = string.Empty;

    private void Initialize()
    {
        if (m_Initialized) return;

        m_InGameEventsManager = InGameEventsManager.Instance;
        m_ParticleCamera = this.gameObject.GetComponent<Camera>();

        if (m_ParticleCamera == null)
        {
            Debug.LogError("ParticleSystemManager: No Particle Camera attached to the manager, error");
            // Returning here leaves m_Initialized false, so every later Instance access retries
            // Initialize and logs again.
            return;
        }

        DetectEventFX();

        m_Initialized = true;
    }

    public void  DetectEventFX()
    {
        List<LorriTra.DataModel.InGameEvent> events = m_InGameEventsManager.GetCurrentInGameEvents();

        string fxToDisplay = string.Empty;

        // Events are scanned in list order. The first one whose layout has a non-empty FXParticule
        // wins, and later events are ignored.
        foreach (LorriTra.DataModel.InGameEvent e in events)
        {
            if (e.eventStatus == LorriTra.DataModel.InGameEventStatus.Active || e.eventStatus == LorriTra.DataModel.InGameEventStatus.Active || e.eventStatus == LorriTra.DataModel.InGameEventStatus.Finished || e.eventStatus == LorriTra.DataModel.InGameEventStatus.Disappeared)
            {
                var evt = m_InGameEventsManager.GetEventLayoutConfig(e.definition.campaignID);
                string FXParticule = evt.FXParticule;
                if (FXParticule != string.Empty)
                {
                    fxToDisplay = FXParticule;
                    break;
                }
            }
        }

        // The snow object is reset first, so an earlier snow effect is cleared. m_FXActive becomes
        // true for any non-empty FX name, but only the one listed id switches the snow on.
        m_SnowEffect.SetActive(false);
        if (fxToDisplay == string.Empty)
        {
            m_FXActive = false;
        }
        else
        {
            if (fxToDisplay == "ID_EVENT_SPRITE_FX_PARTICLE_CHRISTMAS_001")
            {
                m_SnowEffect.SetActive(true);
            }
            m_FXActive = true;
        }
    }

    public void HideParticles(string name)
    {
        // A mismatched name is ignored. For example, after Display("A") then Display("B"),
        // Hide("A") does nothing, while Hide("B") disables the camera and clears the owner.
        if (name == registered)
        {
            m_ParticleCamera.enabled = false;
            registered = string.Empty;
        }
    }

    public void DisplayParticles(string name)
    {
        // The name is recorded even when no FX is active, so a later HideParticles still matches
        // it. The camera is only ever enabled here, never disabled.
        if (m_FXActive)
        {
            m_ParticleCamera.enabled = true;
        }
        registered = name;
    }
}
}
