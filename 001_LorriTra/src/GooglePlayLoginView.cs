/*
 * Keeps two animator booleans in step with the Google Play sign-in flag stored in PersistentData,
 * and provides login and logout handlers. Update polls Social.localUser.authenticated every frame
 * and pushes any change to the animators. A successful login also opens the cloud save file.
 */
using GooglePlayGames;
using UnityEngine;

namespace LorriTra
{
public class GooglePlayLoginView : MonoBehaviour
{
    [SerializeField]
    Animator m_GooglePlayLoginAnimator;

    [SerializeField]
    Animator m_SettingsFlowAnimator;

    [SerializeField]
    string m_IsConnectedAnimatorBool = "GooglePlayConnected";

    [SerializeField]
    string m_SettingsIsConnectedAnimatorBool = "GooglePlayConnected";

    void OnEnable()
    {
        UpdateAnimators();
    }

    void Update()
    {
        // Comparing against the stored flag means the animators are only touched when
        // authentication changes, not on every frame.
        if (PersistentData.Instance.GoogleSignedIn != Social.localUser.authenticated)
        {
            PersistentData.Instance.GoogleSignedIn = Social.localUser.authenticated;
            UpdateAnimators();
        }
    }

    public void UpdateAnimators()
    {
        if (m_GooglePlayLoginAnimator != null)
        {
            m_GooglePlayLoginAnimator.SetBool(m_IsConnectedAnimatorBool, PersistentData.Instance.GoogleSignedIn);
        }

        if (m_SettingsFlowAnimator != null)
        {
            m_SettingsFlowAnimator.SetBool(m_SettingsIsConnectedAnimatorBool, PersistentData.Instance.GoogleSignedIn);
        }
    }

    public void OnRequestGooglePlayLogin()
    {
        // Authenticate reports back through this callback, which stores the result and refreshes
        // the animators whether it succeeded or not.
        Social.localUser.Authenticate((bool success) =>
        {
            PersistentData.Instance.GoogleSignedIn = success;
            LogManager.DebugLog("Settings> Google Sign-in result : " + success);
            if (success)
            {
                LorriTra.GoogleCloudManager.Instance.OpenGoogleCloudSaveFile();
            }
            LorriTra.GoogleCloudManager.UpdateRefusedConnectToGameCenter(success);
            UpdateAnimators();
        });

    }

    public void OnRequestGooglePlayLogout()
    {
        // Sign-out runs only when the stored flag says signed in, but the animators are refreshed
        // either way.
        if (PersistentData.Instance.GoogleSignedIn)
        {
            PlayGamesPlatform.Instance.SignOut();
            PersistentData.Instance.GoogleSignedIn = false;
            LorriTra.GoogleCloudManager.UpdateRefusedConnectToGameCenter(false);
        }

        UpdateAnimators();
    }
}
}
