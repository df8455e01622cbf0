// Stand-in for the Unity engine's UnityEngine.CrashReport: reports of earlier crashes of the player; none are kept here.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class CrashReport
    {
        static readonly List<CrashReport> s_Reports = new List<CrashReport>();

        public readonly DateTime time;
        public readonly string text;

        CrashReport(DateTime time, string text)
        {
            this.time = time;
            this.text = text;
        }

        public static CrashReport[] reports
        {
            get { return s_Reports.ToArray(); }
        }

        public static void RemoveAll()
        {
            s_Reports.Clear();
        }
    }
}
