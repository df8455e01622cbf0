/*
 * Keeps a rolling in-memory text log. The call after m_MaxLines entries replaces the buffer with a
 * reset marker before appending.
 */
using UnityEngine;

namespace LorriTra
{
	public static class IOSLogHelper
	{
		public static int m_MaxLines = 30;
		public static string m_Log = "START\n";
		public static int m_CurrentLines = 0;

		public static void DebugLog(string log)
		{
			if(m_CurrentLines >=  m_MaxLines)
			{
				m_CurrentLines = 0;
				m_Log = "RESET LOGS\n";
			}
			m_Log += log+"\n";
			m_CurrentLines++;
		}



	}
}
