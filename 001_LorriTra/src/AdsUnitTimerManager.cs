using System;
using System.Collections.Generic;
using LorriTra.DataModel;

namespace LorriTra
{
	/// <summary>
	/// Rewarded video allowances per ad unit type. After each video a cooldown starts (the
	/// minimumTime of that video's index in the ad unit config) and the video index moves on; the
	/// index and the views of the day start again each day. The daily cap comes from the player's
	/// segment. Timers are kept in the save's adsUnitData.
	/// </summary>
	public class AdsUnitTimerManager
	{
		private class AdsUnitState
		{
			public int index;
			public DateTime start = DateTime.Now;
			public DateTime end = DateTime.Now;
			public int viewsToday;
		}

		private static AdsUnitTimerManager m_Instance = null;

		private Dictionary<AdsUnitType, AdsUnitState> m_States = new Dictionary<AdsUnitType, AdsUnitState>();
		private DateTime m_Day = DateTime.Now.Date;

		public static AdsUnitTimerManager Instance
		{
			get
			{
				if (m_Instance == null)
				{
					m_Instance = new AdsUnitTimerManager();
				}
				return m_Instance;
			}
		}

		/// <summary>
		/// Reads the timers from the save; a save without ad data gets fresh timers.
		/// </summary>
		public void LoadFromSave()
		{
			if (Game.currentGameState == null)
			{
				return;
			}

			GameState.AdsUnitData data = Game.currentGameState.adsUnitData;
			if (data == null)
			{
				CreateTimers();
				return;
			}

			// The states are filled as of today, then the saved day is checked, so views of an
			// earlier day are cleared.
			m_States.Clear();
			m_Day = DateTime.Now.Date;
			SetState(AdsUnitType.RVStaff, data.indexStaff, data.ticksStaffTimerStart, data.ticksStaff, data.nbViewsForDayStaff);
			SetState(AdsUnitType.RVTraining, data.indexTraining, data.ticksTrainingTimerStart, data.ticksTraining, data.nbViewsForDayTraining);
			SetState(AdsUnitType.RVEnergy, data.indexEnergy, data.ticksEnergyTimerStart, data.ticksEnergy, data.nbViewsForDayEnergy);
			SetState(AdsUnitType.RVHardCurrency, data.indexHardCurrency, data.ticksHardCurrencyTimerStart, data.ticksHardCurrency, data.nbViewsForDayHardCurrency);
			SetState(AdsUnitType.RVSoftCurrency, data.indexSoftCurrency, data.ticksSoftCurrencyTimerStart, data.ticksSoftCurrency, data.nbViewsForDaySoftCurrency);
			GetState(AdsUnitType.InterWorldMap).viewsToday = data.nbViewsForDayInterWordMap;
			GetState(AdsUnitType.InterPostMatch).viewsToday = data.nbViewsForDayInterPostMatch;
			m_Day = new DateTime(data.lastDayTicks).Date;
			CheckNewDay();
		}

		/// <summary>
		/// Writes the timers into the save and saves it.
		/// </summary>
		public void SaveAllTimers()
		{
			if (Game.currentGameState == null)
			{
				return;
			}
			CheckNewDay();

			if (Game.currentGameState.adsUnitData == null)
			{
				Game.currentGameState.adsUnitData = new GameState.AdsUnitData();
			}
			GameState.AdsUnitData data = Game.currentGameState.adsUnitData;
			data.lastDayTicks = m_Day.Ticks;

			AdsUnitState state = GetState(AdsUnitType.RVStaff);
			data.indexStaff = state.index; data.ticksStaffTimerStart = state.start.Ticks; data.ticksStaff = state.end.Ticks; data.nbViewsForDayStaff = state.viewsToday;
			state = GetState(AdsUnitType.RVTraining);
			data.indexTraining = state.index; data.ticksTrainingTimerStart = state.start.Ticks; data.ticksTraining = state.end.Ticks; data.nbViewsForDayTraining = state.viewsToday;
			state = GetState(AdsUnitType.RVEnergy);
			data.indexEnergy = state.index; data.ticksEnergyTimerStart = state.start.Ticks; data.ticksEnergy = state.end.Ticks; data.nbViewsForDayEnergy = state.viewsToday;
			state = GetState(AdsUnitType.RVHardCurrency);
			data.indexHardCurrency = state.index; data.ticksHardCurrencyTimerStart = state.start.Ticks; data.ticksHardCurrency = state.end.Ticks; data.nbViewsForDayHardCurrency = state.viewsToday;
			state = GetState(AdsUnitType.RVSoftCurrency);
			data.indexSoftCurrency = state.index; data.ticksSoftCurrencyTimerStart = state.start.Ticks; data.ticksSoftCurrency = state.end.Ticks; data.nbViewsForDaySoftCurrency = state.viewsToday;
			data.nbViewsForDayInterWordMap = GetState(AdsUnitType.InterWorldMap).viewsToday;
			data.nbViewsForDayInterPostMatch = GetState(AdsUnitType.InterPostMatch).viewsToday;

			Game.SaveGameStateNoFeedback();
		}

		/// <summary>
		/// Starts every type afresh: no video seen, no cooldown.
		/// </summary>
		public void CreateTimers()
		{
			m_States.Clear();
			m_Day = DateTime.Now.Date;
			SaveAllTimers();
		}

		/// <summary>
		/// Used when the player's segments change: all allowances start again.
		/// </summary>
		public void ResetAll()
		{
			CreateTimers();
		}

		/// <summary>
		/// Ends every running cooldown; indexes and daily views are kept.
		/// </summary>
		public void ResetAllTimers()
		{
			DateTime now = DateTime.Now;
			foreach (AdsUnitState state in m_States.Values)
			{
				state.start = now;
				state.end = now;
			}
			SaveAllTimers();
		}

		/// <summary>
		/// The player's segment offers this type and its daily cap (0 is none) is not reached.
		/// </summary>
		public bool PlayerCanSpeedUp(AdsUnitType type)
		{
			AdsUnitSegmentation segmentation = PlayerHelpers.GetPlayerSegmentationDataForAdUnit(type);
			if (segmentation == null)
			{
				return false;
			}
			return segmentation.maxPerDay <= 0 || GetState(type).viewsToday < segmentation.maxPerDay;
		}

		/// <summary>
		/// The cooldown after the last video of this type is over.
		/// </summary>
		public bool PlayerCanSeeNextVideoOfThisType(AdsUnitType type)
		{
			// The state first, so that a fresh one (whose cooldown ends as it is made) is over now.
			DateTime end = GetState(type).end;
			return DateTime.Now >= end;
		}

		/// <summary>
		/// A video is worth showing only when at least the first skip bound of the type is left.
		/// </summary>
		public bool PlayerHasEnoughTimeRemaining(AdsUnitType type, int secondsRemaining)
		{
			AdsUnitSkipTime skipTime = GameConfiguration.adsUnitObject != null ? GameConfiguration.adsUnitObject.GetConfigSkipTime(type) : null;
			if (skipTime == null || skipTime.timeRemaining.Count == 0)
			{
				return false;
			}
			return secondsRemaining >= skipTime.timeRemaining[0];
		}

		/// <summary>
		/// Records a watched video: one more view today, the next index, and its cooldown.
		/// </summary>
		public void ShowNextVideo(AdsUnitType type)
		{
			IncrementDailyCounter(type);

			AdsUnitState state = GetState(type);
			int cooldownSeconds = 0;
			AdsUnitConfig config = GameConfiguration.adsUnitObject != null ? GameConfiguration.adsUnitObject.GetConfigVideos(type) : null;
			if (config != null && config.minimumTime.Count > 0)
			{
				cooldownSeconds = config.minimumTime[Math.Min(state.index, config.minimumTime.Count - 1)];
			}
			state.index++;
			state.start = DateTime.Now;
			state.end = state.start.AddSeconds(cooldownSeconds);
		}

		public void IncrementDailyCounter(AdsUnitType type)
		{
			GetState(type).viewsToday++;
		}

		public DateTime GetTimerByType(AdsUnitType type)
		{
			return GetState(type).end;
		}

		public DateTime GetStartTimerByType(AdsUnitType type)
		{
			return GetState(type).start;
		}

		/// <summary>
		/// Index of the next video of this type today, from 0.
		/// </summary>
		public int GetIndexByType(AdsUnitType type)
		{
			return GetState(type).index;
		}

		/// <summary>
		/// Index of the video being watched, for analytics.
		/// </summary>
		public int GetCurrentAdUnitIndex(AdsUnitType type)
		{
			return GetIndexByType(type);
		}

		/// <summary>
		/// Energy the next energy video grants; past the list, its last value.
		/// </summary>
		public int GetEnergyGrantedForCurrentIndexVideo()
		{
			AdsUnitConfig config = GameConfiguration.adsUnitObject != null ? GameConfiguration.adsUnitObject.GetConfigVideos(AdsUnitType.RVEnergy) : null;
			if (config == null || config.energyGranted.Count == 0)
			{
				return 0;
			}
			return config.energyGranted[Math.Min(GetIndexByType(AdsUnitType.RVEnergy), config.energyGranted.Count - 1)];
		}

		private void SetState(AdsUnitType type, int index, long startTicks, long endTicks, int viewsToday)
		{
			AdsUnitState state = GetState(type);
			state.index = index;
			state.start = new DateTime(startTicks);
			state.end = new DateTime(endTicks);
			state.viewsToday = viewsToday;
		}

		private AdsUnitState GetState(AdsUnitType type)
		{
			CheckNewDay();
			AdsUnitState state;
			if (!m_States.TryGetValue(type, out state))
			{
				state = new AdsUnitState();
				m_States.Add(type, state);
			}
			return state;
		}

		/// <summary>
		/// On a new day the indexes and the views of the day start again; cooldowns run on.
		/// </summary>
		private void CheckNewDay()
		{
			if (DateTime.Now.Date != m_Day)
			{
				m_Day = DateTime.Now.Date;
				foreach (AdsUnitState state in m_States.Values)
				{
					state.index = 0;
					state.viewsToday = 0;
				}
			}
		}
	}
}
