using System;
using LorriTra.DataModel;

namespace LorriTra
{
	/// <summary>
	/// Writes a rewarded video's time saving on its launcher button.
	/// </summary>
	public static class AdsUnitTimer
	{
		/// <summary>
		/// A time made of one unit (only hours, only minutes...) uses the single text, a time made
		/// of several units the multiple one; both receive the time as their argument.
		/// </summary>
		public static void SetTextToButtton(AdsUnitLauncher launcher, string singleLocaId, string multipleLocaId, TimeSpan time)
		{
			if (launcher == null)
			{
				return;
			}

			int units = (time.Days != 0 ? 1 : 0) + (time.Hours != 0 ? 1 : 0) + (time.Minutes != 0 ? 1 : 0) + (time.Seconds != 0 ? 1 : 0);
			string timeText = UIUX.TimeSpanToSmartString(time, UIConfiguration.TimeDisplayConfiguration.Context.TimeLeft);
			launcher.SetMainTextButton(units > 1 ? multipleLocaId : singleLocaId, timeText);
		}
	}
}
