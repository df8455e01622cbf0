using System;
using System.Globalization;
using System.Collections.Generic;
using System.IO;
using LorriTra;
using LorriTra._Router;
using LorriTra.DataModel;
using UnityEngine;

/// <summary>
/// Keeps a running match in PlayerPrefs after each game, with the hands and the tactic cards
/// played, so that quitting the application does not undo a match: on the next launch the match
/// resumes where it was and the tactics played stay spent. The data is cleared once the match's
/// result is saved.
/// </summary>
public class AntiCheatMatchManager
{
	private const string m_KeyMatchLog = "ANTICHEAT_MATCH_LOG";
	private const string m_KeyPlayerEnergy = "ANTICHEAT_PLAYER_ENERGY";
	private const string m_KeyOpponentEnergy = "ANTICHEAT_OPPONENT_ENERGY";
	private const string m_KeyHandPrefix = "ANTICHEAT_HAND_";
	private const string m_KeyTacticsPrefix = "ANTICHEAT_TACTICS_";
	private const string m_KeyTypes = "ANTICHEAT_TYPES";

	/// <summary>
	/// Route of the popup telling the player the match resumes (AntiCheatInMatchAppFlow).
	/// </summary>
	private const string m_AntiCheatRoute = "/match/anticheat";

	private static AntiCheatMatchManager m_Instance = null;

	public static AntiCheatMatchManager Instance
	{
		get
		{
			if (m_Instance == null)
			{
				m_Instance = new AntiCheatMatchManager();
			}
			return m_Instance;
		}
	}

	/// <summary>
	/// A match was left before its end and the save holds its tournament.
	/// </summary>
	public bool HasMatchToLoad()
	{
		Tournament tournament = Tournaments.GetActiveTournament();
		return PlayerPrefs.HasKey(m_KeyMatchLog) && tournament != null && Game.currentGameState != null
			&& tournament.GetNextMatchToPlayFor(Game.currentGameState.playerProfileDB.player.id) != null;
	}

	/// <summary>
	/// Spends again the tactics played in the left match, then shows the popup that resumes it.
	/// </summary>
	public void LaunchMatchAntiCheat()
	{
		Tournament tournament = Tournaments.GetActiveTournament();
		TournamentMatch match = tournament.GetNextMatchToPlayFor(Game.currentGameState.playerProfileDB.player.id);

		ProfileType playerType = Game.currentGameState.playerProfileDB.player.id.type;
		foreach (string tacticClassId in GetStoredList(m_KeyTacticsPrefix + playerType))
		{
			PlayerHelpers.GetManagedPlayerProfile().inventory.ConsumeTactic(tacticClassId, 1);
		}
		PlayerPrefs.DeleteKey(m_KeyTacticsPrefix + playerType);
		Game.SaveGameStateNoFeedback();

		AnticheatMatchInfos infos = new AnticheatMatchInfos();
		infos.matchLog = LoadMatchLog();
		infos.playerEnergy = GetStoredFloat(m_KeyPlayerEnergy);
		infos.opponentEnergy = GetStoredFloat(m_KeyOpponentEnergy);
		foreach (string typeName in GetStoredList(m_KeyTypes))
		{
			ProfileType type = (ProfileType)Enum.Parse(typeof(ProfileType), typeName);
			infos.hands[type] = GetStoredList(m_KeyHandPrefix + typeName);
		}

		Router.DispatchTo(new Request(m_AntiCheatRoute)
			.SetPost(AntiCheatInMatchAppFlow.MatchPostKey, match)
			.SetPost(AntiCheatInMatchAppFlow.TournamentPostKey, tournament)
			.SetPost(AntiCheatInMatchAppFlow.AnticheatInfos, infos));
	}

	/// <summary>
	/// Called by the simulator each time a game is won: keeps the match so far and the energies.
	/// </summary>
	public void SaveAtEachGameWonInPlayerPrefs(MatchLog matchLog, float playerEnergy, float opponentEnergy)
	{
		using (MemoryStream stream = new MemoryStream())
		{
			new ProtoSerializer().Serialize(stream, matchLog);
			PlayerPrefs.SetString(m_KeyMatchLog, Convert.ToBase64String(stream.ToArray()));
		}
		PlayerPrefs.SetString(m_KeyPlayerEnergy, playerEnergy.ToString("R", CultureInfo.InvariantCulture));
		PlayerPrefs.SetString(m_KeyOpponentEnergy, opponentEnergy.ToString("R", CultureInfo.InvariantCulture));
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Keeps a side's hand after a card is played.
	/// </summary>
	public void StoreCurrentHand(ProfileType type, List<string> hand)
	{
		List<string> types = GetStoredList(m_KeyTypes);
		if (!types.Contains(type.ToString()))
		{
			types.Add(type.ToString());
			PlayerPrefs.SetString(m_KeyTypes, string.Join(";", types.ToArray()));
		}
		PlayerPrefs.SetString(m_KeyHandPrefix + type, string.Join(";", hand.ToArray()));
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Keeps a tactic a side played, to spend it again if the match is left.
	/// </summary>
	public void StoreNewTacticToConsume(ProfileType type, string tacticClassId)
	{
		List<string> tactics = GetStoredList(m_KeyTacticsPrefix + type);
		tactics.Add(tacticClassId);
		PlayerPrefs.SetString(m_KeyTacticsPrefix + type, string.Join(";", tactics.ToArray()));
		PlayerPrefs.Save();
	}

	/// <summary>
	/// The hand kept for a side in a left match; null when there is none.
	/// </summary>
	internal List<string> GetStoredHand(ProfileType type)
	{
		return PlayerPrefs.HasKey(m_KeyMatchLog) && PlayerPrefs.HasKey(m_KeyHandPrefix + type) ? GetStoredList(m_KeyHandPrefix + type) : null;
	}

	/// <summary>
	/// GEVENT_SAVE_END listener: the match result is saved, so the kept match is dropped.
	/// </summary>
	public void OnSaveEndingResetAnticheatInfos(bool saveResult)
	{
		GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_SAVE_END, OnSaveEndingResetAnticheatInfos);
		ResetAllDatasSavedInPlayerPref();
	}

	public void ResetAllDatasSavedInPlayerPref()
	{
		foreach (string typeName in GetStoredList(m_KeyTypes))
		{
			PlayerPrefs.DeleteKey(m_KeyHandPrefix + typeName);
			PlayerPrefs.DeleteKey(m_KeyTacticsPrefix + typeName);
		}
		PlayerPrefs.DeleteKey(m_KeyTypes);
		PlayerPrefs.DeleteKey(m_KeyMatchLog);
		PlayerPrefs.DeleteKey(m_KeyPlayerEnergy);
		PlayerPrefs.DeleteKey(m_KeyOpponentEnergy);
		PlayerPrefs.Save();
	}

	private MatchLog LoadMatchLog()
	{
		byte[] bytes = Convert.FromBase64String(PlayerPrefs.GetString(m_KeyMatchLog));
		using (MemoryStream stream = new MemoryStream(bytes))
		{
			return new ProtoSerializer().Deserialize(stream, null, typeof(MatchLog)) as MatchLog;
		}
	}

	/// <summary>
	/// Energies are kept as invariant-culture strings, so a missing or unreadable value reads as 0.
	/// </summary>
	private float GetStoredFloat(string key)
	{
		float value;
		if (PlayerPrefs.HasKey(key) && float.TryParse(PlayerPrefs.GetString(key), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
		{
			return value;
		}
		return 0f;
	}

	private List<string> GetStoredList(string key)
	{
		string stored = PlayerPrefs.HasKey(key) ? PlayerPrefs.GetString(key) : string.Empty;
		return string.IsNullOrEmpty(stored) ? new List<string>() : new List<string>(stored.Split(';'));
	}
}
