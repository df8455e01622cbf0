using UnityEngine;
using System;
using System.Collections.Generic;

namespace LorriTra
{
	public class LogManager : MonoBehaviour 
	{

		public enum DebugState
		{
			Normal,
			ForceActiveOnRelease,
			ForceDeactiveOnDebug,

		}

		[SerializeField] private DebugState m_debugState;
		/// <summary>
		/// Being static, this is not saved by the inspector and is shared by every LogManager, so
		/// the last one enabled decides it.
		/// </summary>
		[SerializeField]  static bool m_activateLogs = true;
		[SerializeField] List<Tag> tags = new List<Tag>();		//Tags in inspector
		[Serializable]
		public class Tag
		{
			public string name;
			public Color color;
			public bool active;

		}
		public void OnEnable()
		{
			InizializeActivity();
			// Publishes the inspector tags to the static list the static log methods search.
			// Before any OnEnable no tag matches and nothing is logged.
			m_tags = tags;
		}
		public void InizializeActivity()
		{
			// Normal follows the build type. The Force states override only one build type and
			// otherwise keep the current value.
			if(m_debugState == DebugState.Normal)
			{
				if(Debug.isDebugBuild)
					m_activateLogs = true;
				else
					m_activateLogs = false;
			}
			else if(m_debugState == DebugState.ForceActiveOnRelease)
			{
				if(!Debug.isDebugBuild)
					m_activateLogs = true;
			}
			else if(m_debugState == DebugState.ForceDeactiveOnDebug)
			{
				if(Debug.isDebugBuild)
					m_activateLogs = false;
			}

		}
		
		public static string ColorToHex(Color32 color)
		{
			// Alpha is dropped, so the result has six digits, e.g. (255,128,0) gives FF8000.
			return color.r.ToString("X2") + color.g.ToString("X2") + color.b.ToString("X2");
		}
		//Retunrs the tag object searching by name
		public static Tag GetTagFromName(string tagname)
		{
			for(int i = 0; i < m_tags.Count; i ++)
			{
				if(tagname == m_tags[i].name)
				{
					return m_tags[i];
				}
			}
			return null;
		}
		//Debug dedicated function, haven't the ":"string attached at the end
		public static void DebugLog(string text, string tagname = "Default", bool logOnScreen = false)
		{
			if(!m_activateLogs)
			{
				return;
			}

			// Prints only for a tag that is in the list and active. Unknown names are ignored
			// without output.
			Tag tag = GetTagFromName(tagname);
			if(tag != null && tag.name != null && tag.active)
			{
				string log =  "<color=#" + ColorToHex(tag.color) + "> " + tagname	 + "</color>" + " : " + text;
				
				Debug.Log(log);
				if(logOnScreen)
					IOSLogHelper.DebugLog(log);

			}
		}

		//Debug dedicated function, The multiple lines log for a match
		public static string m_MatchLogs = string.Empty;
		public static void DebugLogMatch(string text, string tagname = "Default")
		{
			if(!m_activateLogs)
			{
				return;
			}
			Tag tag = GetTagFromName(tagname);
			if(tag != null && tag.name != null && tag.active)
			{
				m_MatchLogs += "<color=#" + ColorToHex(tag.color) + "> " + text + "</color>\n";
			}
		}

		//Debug dedicated function, This log is the high level detail
		public static void DebugLogMatchDetail(int detailLevel, string text)
		{

			// Ten spaces plus four per level, so level 2 gives 18 spaces before "// ".
			string m_detail = "          ";
			for(int i = 0; i < detailLevel; i ++)
			{
				m_detail += "    ";
			}
			m_detail += "// ";
			DebugLogMatch(m_detail + text, "MatchDetails");

		}
		//Debug dedicated function, This log prints at the START ad END of each log category 
		public static void DebugLogMatchCategory(bool isStart, string text)
		{
			if(isStart)
				DebugLogMatch("******  " + text + "  ******", "Match");
			else
				DebugLogMatch("-----  END " + text + "  -----", "Match");
		}

		//Debug dedicated function, Prints the completo Match log
		public static void DebugLogMatchPrint()
		{
			Debug.Log(m_MatchLogs);
			// Printing empties the buffer, so each call shows only entries added since the last
			// print.
			m_MatchLogs = string.Empty;
		}
		public static List<Tag> m_tags = new List<Tag>();
	}
}
