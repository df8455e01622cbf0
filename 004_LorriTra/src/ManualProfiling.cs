/*
 * Records named start and end times, taken from Time.realtimeSinceStartup, and logs all samples
 * each time one is ended. While m_HideProfiling is set, every method returns at once.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Profiling;

namespace LorriTra
{
    public static class ManualProfiling
    {
        static bool m_HideProfiling = true;

        static Dictionary<string,float[]> m_DicoNameSample = new Dictionary<string, float[]>();
        public static void WatchSample(string sampleName)
        {
            if(m_HideProfiling)
                return;
            // A name already watched keeps its first start time.
            if (!m_DicoNameSample.ContainsKey(sampleName))
                m_DicoNameSample.Add(sampleName, new float[] {Time.realtimeSinceStartup,0});
        }

        public static void EndSample(string sampleName)
        {
            if(m_HideProfiling)
                return;
            if (m_DicoNameSample.ContainsKey(sampleName))
            {
              // An end slot of 0 means the sample is not ended yet, so only the first EndSample
              // for a name records a time.
              if(m_DicoNameSample[sampleName][1] == 0)
                m_DicoNameSample[sampleName][1] = Time.realtimeSinceStartup;
            }
            PrintSamplesWatched();
        }

        public static void PrintSamplesWatched()
        {
            if(m_HideProfiling)
                return;

            string LongString = string.Empty;
            string Namestring = string.Empty;
            foreach (KeyValuePair<string,float[]> pair in m_DicoNameSample)
            {
                Namestring += pair.Key + " \n";
                // Durations over half a second are bracketed. A sample that is not ended has an
                // end of 0, so a start of 12.3 prints d=-12.3.
                if (pair.Value[1] - pair.Value[0] > 0.5f)
                    LongString += pair.Value[0] + "s [d=" + (pair.Value[1] - pair.Value[0]) + "] to " + pair.Value[1] + " |\n";
                else
                    LongString += pair.Value[0] + "s d=" + (pair.Value[1] - pair.Value[0]) + " to " + pair.Value[1] + " |\n";
            }
            
            Debug.Log(Namestring);
            Debug.Log(LongString);
        }
    }
}
