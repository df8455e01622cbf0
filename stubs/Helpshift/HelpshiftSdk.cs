// Stand-in for Helpshift SDK's Helpshift.HelpshiftSdk: the support service; with no support server, conversations are only written to the console.
using System.Collections.Generic;
using UnityEngine;

namespace Helpshift
{
    public class HelpshiftSdk
    {
        static HelpshiftSdk s_Instance;

        HelpshiftSdk()
        {
        }

        public static HelpshiftSdk getInstance()
        {
            if (s_Instance == null)
            {
                s_Instance = new HelpshiftSdk();
            }
            return s_Instance;
        }

        /// <summary>No support screen is drawn: the request and the names of its config entries are logged.</summary>
        public void showConversation(Dictionary<string, object> configMap)
        {
            Debug.Log("Helpshift> conversation asked for, with " + string.Join(", ", configMap.Keys));
        }

        /// <summary>No user is ever logged in to the support service here, so there is no session to end.</summary>
        public void logout()
        {
        }
    }
}
