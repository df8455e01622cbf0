using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using LorriTra.UI;

namespace LorriTra
{
	/// <summary>
	/// Shows a time in seconds as minutes and seconds. A new time is not shown at once: the text
	/// counts from the time shown to the new one over the lerp duration.
	/// </summary>
	[RequireComponent(typeof(Text))]
	public class LerpedTimeView : ValueViewBase<float>
	{
		/// <summary>
		/// Arguments are passed as {0} minutes, {1} seconds.
		/// </summary>
		[SerializeField] private string m_Format = "{0:00}:{1:00}";
		[SerializeField] private float m_LerpDuration = 0.5f;

		private float m_ShownTime = 0f;
		private IEnumerator m_LerpCoroutine;

		public override void DoPerformUpdate()
		{
			// A new time restarts the count from where the text is now.
			if (m_LerpCoroutine != null)
			{
				StopCoroutine(m_LerpCoroutine);
			}
			m_LerpCoroutine = LerpTo(m_ShownTime, value);
			StartCoroutine(m_LerpCoroutine);
		}

		private IEnumerator LerpTo(float from, float to)
		{
			float startTime = Time.time;
			while (Time.time < startTime + m_LerpDuration)
			{
				Show(Mathf.Lerp(from, to, (Time.time - startTime) / m_LerpDuration));
				yield return null;
			}
			Show(to);
			m_LerpCoroutine = null;
		}

		/// <summary>
		/// 125.4 seconds shows as 02:05.
		/// </summary>
		private void Show(float time)
		{
			m_ShownTime = time;
			int seconds = Mathf.FloorToInt(time);
			GetComponent<Text>().text = string.Format(m_Format, seconds / 60, seconds % 60);
		}
	}
}
