// Stand-in for Fabric SDK's Fabric.Answers.Answers: custom analytics events; nothing is sent, they are logged.
using System.Collections.Generic;
using UnityEngine;

namespace Fabric.Answers
{
    public static class Answers
    {
        public static void LogCustom(string eventName, Dictionary<string, object> customAttributes = null)
        {
            List<string> values = new List<string>();
            if (customAttributes != null)
            {
                foreach (KeyValuePair<string, object> pair in customAttributes)
                {
                    values.Add(pair.Key + "=" + pair.Value);
                }
            }
            Debug.Log("Answers> " + eventName + " [" + string.Join(", ", values) + "]");
        }
    }
}
