/*
 * Manages the chests shown in the bank. It builds one lookup of chest definitions by merging two
 * configuration arrays. It decides which normal chests and premium campaigns are displayable and
 * draws the chest set for a campaign. It also records purchases with their reset times in the
 * current game state. Most queries pass through GetChestDisplayState and
 * GetNumberOfRemainingChests, which read the bought list after ResetBoughtAndExpiredChest has
 * dropped entries whose reset time has passed. Campaign draws are saved in
 * listCampaignCurrentlySeen so the same chests reappear until the hide time. Times are stored as
 * OLE Automation doubles and use UTC when a timeReference is 0, otherwise local time.
 */
using LorriTra.DataModel;
using static LorriTra.DataModel.GameState;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace LorriTra
{
  public class ChestInBankManager
  {
    /// <summary>
    /// Price rank thresholds parsed in Initialize from a '|'-separated config value.
    /// GetChestContentAndCost requires this count to equal each price list's count and walks the
    /// thresholds in order.
    /// </summary>
    private List<int> m_ListRanksThreshold = new List<int>();
    /// <summary>
    /// A value of -1 means not read yet. capWeightsChest parses and caches it, but it stays -1 when
    /// the config object is missing or parsing throws, so the read is retried on the next access.
    /// </summary>
    private int m_CapWeightChest = -1;
    private static ChestInBankManager m_instance = (ChestInBankManager) null;
    /// <summary>
    /// Set only at the end of a successful Initialize, that is, once both chest configs were
    /// present. Until then Instance keeps calling Initialize.
    /// </summary>
    private bool m_Initialized;
    /// <summary>
    /// Keyed by chestGlobalID. Each container starts with its bank UI definition, and the second
    /// pass of Initialize fills PerPurchaseInfos.
    /// </summary>
    private Dictionary<string, NormalChestInfosContainer> m_DefinitionsAllChests = new Dictionary<string, NormalChestInfosContainer>();

    public ChestInBankManager()
    {
    }

    public bool Initialized
    {
      get
      {
        return this.m_Initialized;
      }
    }

    /// <summary>
    /// Creates the single instance on first access. It then calls Initialize on every access until
    /// that succeeds, but only once a current game state exists, so early callers get an object
    /// with an empty definition lookup.
    /// </summary>
    public static ChestInBankManager Instance
    {
      get
      {
        if (ChestInBankManager.m_instance == null)
          ChestInBankManager.m_instance = new ChestInBankManager();
        if (!ChestInBankManager.m_instance.Initialized && Game.currentGameState != null)
          ChestInBankManager.m_instance.Initialize();
        return ChestInBankManager.m_instance;
      }
    }

    /// <summary>
    /// Cap used in GetNormalChestsTotalWeight for chests with unlimited purchases. It stands in for
    /// their maximum, so their bought count is clamped to it.
    /// </summary>
    private int capWeightsChest
    {
      get
      {
        if (this.m_CapWeightChest == -1 && (UnityEngine.Object) GameConfiguration.bankExtraItemInformations != (UnityEngine.Object) null)
        {
          try
          {
            // int.Parse throws on a null or non-numeric value. The exception is logged and the
            // cache stays -1.
            this.m_CapWeightChest = int.Parse(GameConfiguration.bankExtraItemInformations.GetBankExtraItemInformation("ID_BANK_EXTRA_ITEM_CAP_WEIGHTS_CHESTS"));
          }
          catch (Exception ex)
          {
            Debug.LogException(ex);
          }
        }
        return this.m_CapWeightChest;
      }
    }

    /// <summary>
    /// Logs and returns null for an unknown ID instead of throwing, so callers receive null.
    /// </summary>
    public NormalChestInfosContainer GetChestDefinitionFromID(string ID)
    {
      if (this.m_DefinitionsAllChests.ContainsKey(ID))
        return this.m_DefinitionsAllChests[ID];
      Debug.LogError((object)("Cant find " + ID));
      return (NormalChestInfosContainer) null;
    }

    /// <summary>
    /// Keeps the order and length of IDs, so each unknown ID becomes a null entry at its position.
    /// </summary>
    public List<NormalChestInfosContainer> GetChestDefinitionFromID(List<string> IDs)
    {
      List<NormalChestInfosContainer> chestInfosContainerList = new List<NormalChestInfosContainer>();
      foreach (string iD in IDs)
        chestInfosContainerList.Add(this.GetChestDefinitionFromID(iD));
      return chestInfosContainerList;
    }

    public List<NormalChestInfosContainer> GetChestFromDefinitionFromCampaign(ChestInBankPremiumCampaign campaign)
    {
      return this.GetChestDefinitionFromID(campaign.chestIDs);
    }

    /// <summary>
    /// Passes every ChestCondition enum value as watched, so the result holds every condition the
    /// switch below can detect as currently true.
    /// </summary>
    public List<ChestCondition> GetPlayerCurrentConditions()
    {
      List<ChestCondition> chestConditionList = new List<ChestCondition>();
      foreach (ChestCondition chestCondition in Enum.GetValues(typeof (ChestCondition)))
        chestConditionList.Add(chestCondition);
      return this.GetPlayerCurrentConditions(chestConditionList);
    }

    /// <summary>
    /// Filters conditionsWatched down to the conditions that hold right now. Enum values without a
    /// case are dropped, and duplicates in the input are repeated in the output. The surface cases
    /// compare the active normal tournament's surfaceId. The collectible case only needs a first
    /// collectable in-game event that has a definition.
    /// </summary>
    public List<ChestCondition> GetPlayerCurrentConditions(List<ChestCondition> conditionsWatched)
    {
      List<ChestCondition> chestConditionList = new List<ChestCondition>();
      foreach (ChestCondition current in conditionsWatched)
      {
        switch (current)
        {
          case ChestCondition.CURRENT_TOURNAMENT_CLAY:
            if (Game.currentGameState != null && Tournaments.GetActiveTournament(Tournament.TournamentType.Normal, (GameState) null) != null && Tournaments.GetActiveTournament(Tournament.TournamentType.Normal, (GameState) null).definition.surfaceId == "id_SURFACE_CLAY")
              chestConditionList.Add(current);
            break;
          case ChestCondition.CURRENT_TOURNAMENT_GRASS:
            if (Game.currentGameState != null && Tournaments.GetActiveTournament(Tournament.TournamentType.Normal, (GameState) null) != null && Tournaments.GetActiveTournament(Tournament.TournamentType.Normal, (GameState) null).definition.surfaceId == "id_SURFACE_GRASS")
              chestConditionList.Add(current);
            break;
          case ChestCondition.CURRENT_TOURNAMENT_HARD:
            if (Game.currentGameState != null && Tournaments.GetActiveTournament(Tournament.TournamentType.Normal, (GameState) null) != null && Tournaments.GetActiveTournament(Tournament.TournamentType.Normal, (GameState) null).definition.surfaceId == "id_SURFACE_HARD")
              chestConditionList.Add(current);
            break;
          case ChestCondition.CURRENT_TOURNAMENT_INDOOR:
            if (Game.currentGameState != null && Tournaments.GetActiveTournament(Tournament.TournamentType.Normal, (GameState) null) != null && Tournaments.GetActiveTournament(Tournament.TournamentType.Normal, (GameState) null).definition.surfaceId == "id_SURFACE_INDOOR")
              chestConditionList.Add(current);
            break;
          // Unlike the surface cases, this one does not require a current game state.
          case ChestCondition.CURRENT_COLLECTIBLE_EVENT:
            LorriTra.DataModel.InGameEvent firstCollectableInGameEvent = InGameEventsManager.Instance.GetFirstCollectableInGameEvent();
            if (firstCollectableInGameEvent != null && firstCollectableInGameEvent.definition != null)
              chestConditionList.Add(current);
            break;
        }
      }
      return chestConditionList;
    }

    /// <summary>
    /// Returns exactly campaign.chestNumber chests. A chest goes into matchingChests when its own
    /// conditions hold under its AND/OR mode. Chests with no conditions or unmet conditions go into
    /// nonMatchingChests. Unknown IDs are logged and skipped. Extra matches are removed at random,
    /// and any shortfall is filled at random from the non-matching pool.
    /// </summary>
    public List<NormalChestInfosContainer> GenerateNewChestForCampaign(ChestInBankPremiumCampaign campaign)
    {
      List<ChestCondition> currentConditions = this.GetPlayerCurrentConditions(campaign.chestConditionsWatched);
      List<NormalChestInfosContainer> nonMatchingChests = new List<NormalChestInfosContainer>();
      List<NormalChestInfosContainer> matchingChests = new List<NormalChestInfosContainer>();
      foreach (string chestId in campaign.chestIDs)
      {
        if (this.m_DefinitionsAllChests.ContainsKey(chestId))
        {
          NormalChestInfosContainer chestInfosContainer = this.m_DefinitionsAllChests[chestId];
          bool matchesConditions = false;
          // A chest with an empty condition list never counts as matching. It is only used as a
          // filler.
          if (chestInfosContainer.UIInfos.chestConditions.Count > 0)
          {
            // OR mode: the chest matches when any current condition appears in its list.
            if (chestInfosContainer.UIInfos.chestConditionAndOr == ChestConditionAndOR.OR)
            {
              using (List<ChestCondition>.Enumerator enumerator = currentConditions.GetEnumerator())
              {
                while (enumerator.MoveNext())
                {
                  if (chestInfosContainer.UIInfos.chestConditions.Contains(enumerator.Current))
                  {
                    matchesConditions = true;
                    matchingChests.Add(chestInfosContainer);
                  }
                }
              }
            }
            else
            {
              bool allConditionsMet = true;
              // AND mode: every chest condition must be current. Having fewer current conditions
              // than required rejects early. Example: the chest needs CLAY and COLLECTIBLE_EVENT
              // while the current list is [CLAY], so 1 < 2 and the chest does not match.
              if (currentConditions.Count < chestInfosContainer.UIInfos.chestConditions.Count)
              {
                allConditionsMet = false;
              }
              else
              {
                using (List<ChestCondition>.Enumerator localEnumerator = chestInfosContainer.UIInfos.chestConditions.GetEnumerator())
                {
                  while (localEnumerator.MoveNext())
                  {
                    if (!currentConditions.Contains(localEnumerator.Current))
                    {
                      allConditionsMet = false;
                      break;
                    }
                  }
                }
              }
              if (allConditionsMet)
              {
                matchesConditions = true;
                matchingChests.Add(chestInfosContainer);
              }
            }
          }
          if (!matchesConditions)
            nonMatchingChests.Add(chestInfosContainer);
        }
        else
          Debug.LogError((object) ("Cant find " + chestId));
      }
      // Example: chestNumber 3 with 5 matches triggers two random removals. With 1 match, two
      // chests are drawn from the non-matching pool instead.
      while (matchingChests.Count > campaign.chestNumber)
        matchingChests.RemoveAt(UnityEngine.Random.Range(0, matchingChests.Count));
      while (matchingChests.Count < campaign.chestNumber)
      {
        int index = UnityEngine.Random.Range(0, nonMatchingChests.Count);
        matchingChests.Add(nonMatchingChests[index]);
        // Removing the drawn entry keeps the same non-matching chest from being picked twice.
        nonMatchingChests.RemoveAt(index);
      }
      return matchingChests;
    }

    public ChestInBankPremiumCampaign GetChestCampaignFromDefinition(string campaignID)
    {
      return GameConfiguration.chestInBankPremiumCampaignObject.GetDefinition(campaignID);
    }

    /// <summary>
    /// Returns without doing anything until both chest configs are loaded, so Instance retries
    /// later. The first pass adds each bank definition by chestGlobalID and logs duplicates,
    /// keeping the first. The second pass attaches per-purchase data to entries that already exist
    /// and logs IDs that have no bank definition. It then parses the rank thresholds, purges
    /// expired purchases and sets the initialized flag. Calling it again rebuilds the lookup from
    /// scratch.
    /// </summary>
    public void Initialize()
    {
      if (!((UnityEngine.Object) GameConfiguration.chestInBankObject != (UnityEngine.Object) null) || !((UnityEngine.Object) GameConfiguration.chestPerPurchaseAndRankObject != (UnityEngine.Object) null))
        return;
      this.m_DefinitionsAllChests.Clear();
      // A length mismatch is only logged. Both passes still run over their own arrays.
      if (GameConfiguration.chestInBankObject.definitions.Length != GameConfiguration.chestPerPurchaseAndRankObject.definitions.Length)
        Debug.LogError((object) ("Problem between configs chests " + GameConfiguration.chestInBankObject.definitions.Length.ToString() + " VS " + GameConfiguration.chestPerPurchaseAndRankObject.definitions.Length.ToString()));
      for (int index = 0; index < GameConfiguration.chestInBankObject.definitions.Length; ++index)
      {
        if (this.m_DefinitionsAllChests.ContainsKey(GameConfiguration.chestInBankObject.definitions[index].chestGlobalID))
          Debug.LogError((object) ("[CRITICAL] " + GameConfiguration.chestInBankObject.definitions[index].chestGlobalID + " double in chestInBankObject"));
        else
          this.m_DefinitionsAllChests.Add(GameConfiguration.chestInBankObject.definitions[index].chestGlobalID, new NormalChestInfosContainer(GameConfiguration.chestInBankObject.definitions[index], null));
      }
      for (int index = 0; index < GameConfiguration.chestPerPurchaseAndRankObject.definitions.Length; ++index)
      {
        if (!this.m_DefinitionsAllChests.ContainsKey(GameConfiguration.chestPerPurchaseAndRankObject.definitions[index].chestGlobalID))
          Debug.LogError((object) ("[CRITICAL] " + GameConfiguration.chestPerPurchaseAndRankObject.definitions[index].chestGlobalID + " not existant in chestInBankObject"));
        else
          this.m_DefinitionsAllChests[GameConfiguration.chestPerPurchaseAndRankObject.definitions[index].chestGlobalID].PerPurchaseInfos = GameConfiguration.chestPerPurchaseAndRankObject.definitions[index];
      }
      this.m_ListRanksThreshold.Clear();
      try
      {
        // Each '|'-separated part becomes one threshold. A part that fails int.Parse, or a missing
        // config object, ends the loop inside the try. The thresholds parsed before the failure
        // are kept and the exception is logged.
        string[] strArray = GameConfiguration.bankExtraItemInformations.GetBankExtraItemInformation("ID_BANK_EXTRA_ITEM_LIST_RANKS_CHEST").Split('|');
        for (int index = 0; index < strArray.Length; ++index)
          this.m_ListRanksThreshold.Add(int.Parse(strArray[index]));
      }
      catch (Exception ex)
      {
        Debug.LogError((object) ("error ID_BANK_EXTRA_ITEM_LIST_RANKS_CHEST \\ " + (object) ex));
      }
      // Drops purchase records whose reset time has passed before the manager is marked ready.
      this.ResetBoughtAndExpiredChest();
      this.m_Initialized = true;
    }

    /// <summary>
    /// True when any defined chest is flagged isChestNormal. Otherwise it falls back to whether any
    /// premium campaign is displayable.
    /// </summary>
    public bool IsThereAnyChestsToDisplayInBank()
    {
      foreach (KeyValuePair<string, NormalChestInfosContainer> chest in this.m_DefinitionsAllChests)
      {
        if (this.IsChestDisplayableAsNormalChest(chest.Key))
          return true;
      }
      if (this.IsThereAnyCampaignToDisplay())
        return true;
      return false;
    }

    /// <summary>
    /// Evaluates every campaign against all currently true conditions, with both the time and the
    /// buyable checks enabled, and stops at the first displayable one.
    /// </summary>
    public bool IsThereAnyCampaignToDisplay()
    {
      List<ChestCondition> currentConditions = this.GetPlayerCurrentConditions();
      ChestInBankPremiumCampaign[] definitions = GameConfiguration.chestInBankPremiumCampaignObject.definitions;
      for (int index = 0; index < definitions.Length; ++index)
      {
        if (this.IsCampaignDisplayable(definitions[index].campaignID, currentConditions, true, true))
          return true;
      }
      return false;
    }

    /// <summary>
    /// Order follows dictionary enumeration. GetNormalChestsTotalWeight sorts this result itself
    /// before using positions.
    /// </summary>
    public List<NormalChestInfosContainer> GetNormalChestsToDisplayInBank()
    {
      List<NormalChestInfosContainer> chestInfosContainerList = new List<NormalChestInfosContainer>();
      using (Dictionary<string, NormalChestInfosContainer>.Enumerator enumerator = this.m_DefinitionsAllChests.GetEnumerator())
      {
        while (enumerator.MoveNext())
        {
          if (this.IsChestDisplayableAsNormalChest(enumerator.Current.Key))
            chestInfosContainerList.Add(enumerator.Current.Value);
        }
      }
      return chestInfosContainerList;
    }

    /// <summary>
    /// Returns an empty list when the campaign config is not loaded. Otherwise it keeps the
    /// displayable campaigns and then applies the priority and cooldown filter.
    /// </summary>
    private List<ChestInBankPremiumCampaign> GetCampaignsPremiumChestsToDisplayInBank()
    {
      List<ChestInBankPremiumCampaign> bankPremiumCampaignList = new List<ChestInBankPremiumCampaign>();
      if ((UnityEngine.Object) GameConfiguration.chestInBankPremiumCampaignObject == (UnityEngine.Object) null)
      {
        Debug.LogError((object) "No game configuration yet");
        return bankPremiumCampaignList;
      }
      List<ChestCondition> currentConditions = this.GetPlayerCurrentConditions();
      List<ChestInBankPremiumCampaign> tempResults = new List<ChestInBankPremiumCampaign>();
      ChestInBankPremiumCampaign[] definitions = GameConfiguration.chestInBankPremiumCampaignObject.definitions;
      for (int index = 0; index < definitions.Length; ++index)
      {
        if (this.IsCampaignDisplayable(definitions[index].campaignID, currentConditions, true, true))
          tempResults.Add(definitions[index]);
      }
      List<ChestInBankPremiumCampaign> campaignList = this.FilterCampaignsToDisplayPriority(tempResults);
      bankPremiumCampaignList.AddRange((IEnumerable<ChestInBankPremiumCampaign>) campaignList);
      return bankPremiumCampaignList;
    }

    /// <summary>
    /// Lists of zero or one campaign are returned unchanged. Among campaigns with a positive
    /// priority, it scans priority levels upward from the lowest and stops at the first campaign
    /// that has a positive cooldown. Only that level then survives, together with priority-0 and
    /// cooldown-ignoring campaigns.
    /// </summary>
    private List<ChestInBankPremiumCampaign> FilterCampaignsToDisplayPriority(List<ChestInBankPremiumCampaign> tempResults)
    {
      List<ChestInBankPremiumCampaign> bankPremiumCampaignList = new List<ChestInBankPremiumCampaign>();
      if (tempResults.Count <= 1)
        return tempResults;
      // When no campaign has a positive priority, min stays int.MaxValue and max stays
      // int.MinValue. The while loop is then skipped, cooldown stays 0 and every campaign is kept.
      int minPriority = int.MaxValue;
      int maxPriority = int.MinValue;
      foreach (ChestInBankPremiumCampaign tempResult in tempResults)
      {
        if (tempResult.priority > 0 && tempResult.priority < minPriority)
          minPriority = tempResult.priority;
        if (tempResult.priority > 0 && tempResult.priority > maxPriority)
          maxPriority = tempResult.priority;
      }
      int cooldown = 0;
      int priority = minPriority;
      int cooldownPriority = -1;
      // Example with one campaign per level: priorities 1 (cooldown 0), 2 (cooldown 60) and 3.
      // Level 1 has no cooldown, so priority moves to 2 within the same pass. The priority-2
      // campaign then sets cooldown 60 and cooldownPriority 2, and the scan stops.
      while (priority <= maxPriority && cooldown == 0)
      {
        bool priorityFound = false;
        foreach (ChestInBankPremiumCampaign tempResult in tempResults)
        {
          if (tempResult.priority > 0 && tempResult.priority == priority)
          {
            priorityFound = true;
            if (tempResult.cooldown > 0)
            {
              cooldown = tempResult.cooldown;
              cooldownPriority = tempResult.priority;
              break;
            }
            else
              ++priority;
          }
        }
        // Levels with no campaign, such as gaps between configured priorities, are stepped over
        // here.
        if (!priorityFound)
          ++priority;
      }
      foreach (ChestInBankPremiumCampaign tempResult in tempResults)
      {
        // Priority 0 or cooldown-ignoring campaigns are always kept. When no cooldown level was
        // found (cooldown == 0), all the others are kept too.
        if (tempResult.priority == 0 || tempResult.isCooldownIgnored)
          bankPremiumCampaignList.Add(tempResult);
        else if (cooldown == 0 || tempResult.priority == cooldownPriority)
          bankPremiumCampaignList.Add(tempResult);
      }
      return bankPremiumCampaignList;
    }

    /// <summary>
    /// Rebuilds a campaign's container from the chest IDs saved with it. A saved ID missing from
    /// the definitions makes the dictionary indexer throw KeyNotFoundException.
    /// </summary>
    private CampaignListChestInfosContainer GetChestCampaignFromSave(ChestCampaignsSeenInBank campaignInSave, ChestInBankPremiumCampaign campaign)
    {
      List<NormalChestInfosContainer> listChests = new List<NormalChestInfosContainer>();
      foreach (string chestId in campaignInSave.chestIDs)
        listChests.Add(this.m_DefinitionsAllChests[chestId]);
      return new CampaignListChestInfosContainer(listChests, campaign);
    }

    /// <summary>
    /// First purges expired purchases. For each campaign that passes the filters, it reuses the
    /// saved draw while the current time is before the saved hide time. Otherwise it draws a new
    /// set, writes it into the save, and moves the global campaign cooldown end forward to this
    /// campaign's start plus its cooldown seconds.
    /// </summary>
    public List<CampaignListChestInfosContainer> GetCampaignsAndPremiumChestsToDisplayInBank()
    {
      this.ResetBoughtAndExpiredChest();
      List<CampaignListChestInfosContainer> chestInfosContainerList = new List<CampaignListChestInfosContainer>();
      List<ChestInBankPremiumCampaign> bankPremiumCampaignList = this.GetCampaignsPremiumChestsToDisplayInBank();
      foreach (ChestInBankPremiumCampaign campaign in bankPremiumCampaignList)
      {
        bool flag = false;
        if (Game.currentGameState != null)
        {
          foreach (ChestCampaignsSeenInBank current in Game.currentGameState.listCampaignCurrentlySeen)
          {
            bool useUTCTime = campaign.timeReference == 0;
            // Current time as an OA date, in UTC when timeReference is 0 and in local time
            // otherwise, to match how the hide time was computed.
            double num1 = useUTCTime ? DateTime.UtcNow.ToOADate() : DateTime.Now.ToOADate();
            if (current.campaignID == campaign.campaignID && current.timeThisCampaignWillBeHidden > num1)
            {
              flag = true;
              chestInfosContainerList.Add(this.GetChestCampaignFromSave(current, campaign));
              break;
            }
          }
        }
        if (!flag)
        {
          CampaignListChestInfosContainer chestInfosContainer = new CampaignListChestInfosContainer(this.GenerateNewChestForCampaign(campaign), campaign);
          chestInfosContainerList.Add(chestInfosContainer);
          this.ResetCampaignSeenInSave(chestInfosContainer);
          if (Game.currentGameState != null)
          {
            // The stored cooldown end only ever moves later. Example: a campaign that began at T
            // with cooldown 3600 gives T plus one hour, which replaces any earlier stored value.
            // An unset 0 converts to the earliest OA date, so it is always replaced.
            DateTime dateTime = DateTime.FromOADate(Game.currentGameState.nextOADateCooldownEndedCampaignChestInBank);
            DateTime date = this.GetTimeBeganThisCampaign(campaign).AddSeconds((double) campaign.cooldown);
            if (dateTime < date)
              Game.currentGameState.nextOADateCooldownEndedCampaignChestInBank = date.ToOADate();
          }
        }
      }
      return chestInfosContainerList;
    }

    /// <summary>
    /// True only while the current time lies between the saved start and the saved hide time, both
    /// ends inclusive, measured in the campaign's time reference.
    /// </summary>
    private bool IsCampaignSeenAndInValidTime(ChestCampaignsSeenInBank campaignID, ChestInBankPremiumCampaign definition)
    {
      bool useUTCTime = definition.timeReference == 0;
      DateTime now = DateTime.Now;
      double num = useUTCTime ? DateTime.UtcNow.ToOADate() : now.ToOADate();
      if (campaignID.timeThisCampaignStarted <= num)
        return campaignID.timeThisCampaignWillBeHidden >= num;
      return false;
    }

    /// <summary>
    /// Reads the isChestNormal flag of the definition. An unknown ID logs and yields false.
    /// </summary>
    private bool IsChestDisplayableAsNormalChest(string IDChest)
    {
      if (this.m_DefinitionsAllChests.ContainsKey(IDChest))
        return this.m_DefinitionsAllChests[IDChest].UIInfos.isChestNormal;
      Debug.LogError((object) ("Cant find " + IDChest));
      return false;
    }

    /// <summary>
    /// Returns the first saved entry with this campaign ID, or null when there is no game state, no
    /// list or no match.
    /// </summary>
    public ChestCampaignsSeenInBank GetCampaignInSave(string IDCampaign)
    {
      if (Game.currentGameState != null && Game.currentGameState.listCampaignCurrentlySeen != null)
      {
        for (int index = 0; index < Game.currentGameState.listCampaignCurrentlySeen.Count; ++index)
        {
          if (Game.currentGameState.listCampaignCurrentlySeen[index].campaignID == IDCampaign)
            return Game.currentGameState.listCampaignCurrentlySeen[index];
        }
      }
      return (ChestCampaignsSeenInBank) null;
    }

    /// <summary>
    /// Checks run in order: game state, definition, then the collectible-event gate. A saved
    /// campaign inside its window, or any saved campaign when time is ignored, is displayable if
    /// any saved chest is BUYABLE or the buyable check is off. Otherwise fresh checks follow:
    /// segment, every watched condition, global cooldown, season/week window, rank window, time
    /// window and cumulative score.
    /// </summary>
    public bool IsCampaignDisplayable(string IDCampaign, List<ChestCondition> currentConditions, bool useTimeCondition = true, bool useBuyableCondition = true)
    {
      if (Game.currentGameState == null)
        return false;
      ChestInBankPremiumCampaign campaignDefinition = this.GetChestCampaignFromDefinition(IDCampaign);
      if (campaignDefinition == null)
      {
        Debug.LogError((object) ("[Chest In Bank Premium] Cant find ChestInBankPremiumCampaign " + IDCampaign));
        return false;
      }
      if (campaignDefinition.campaignConditionsWatched.Contains(ChestCondition.CURRENT_COLLECTIBLE_EVENT) && !currentConditions.Contains(ChestCondition.CURRENT_COLLECTIBLE_EVENT))
      {
        Debug.LogWarning((object) ("ChestInBank Premium Campaign " + IDCampaign + " has been disabled because no event is currently collectible."));
        return false;
      }
      ChestCampaignsSeenInBank campaignsSeenInBank = this.GetCampaignInSave(IDCampaign);
      // This loop keeps the last matching save entry, so with duplicates it replaces the first
      // match found by GetCampaignInSave.
      if (Game.currentGameState != null)
      {
        for (int index = 0; index < Game.currentGameState.listCampaignCurrentlySeen.Count; ++index)
        {
          if (Game.currentGameState.listCampaignCurrentlySeen[index].campaignID == IDCampaign)
            campaignsSeenInBank = Game.currentGameState.listCampaignCurrentlySeen[index];
        }
      }
      // A saved campaign that is still in its window skips every later check and keeps showing
      // what was drawn for it.
      if (campaignsSeenInBank != null && (this.IsCampaignSeenAndInValidTime(campaignsSeenInBank, campaignDefinition) || !useTimeCondition))
      {
        using (List<string>.Enumerator enumerator = campaignsSeenInBank.chestIDs.GetEnumerator())
        {
          while (enumerator.MoveNext())
          {
            string current = enumerator.Current;
            if (!useBuyableCondition || this.GetChestDisplayState(current, IDCampaign) == ChestStateInBank.BUYABLE)
              return true;
          }
        }
        return false;
      }
      if (!string.IsNullOrEmpty(campaignDefinition.segment) && !PlayerHelpers.PlayerHasSegmentation(campaignDefinition.segment))
        return false;
      foreach (ChestCondition campaignConditionsWatched in campaignDefinition.campaignConditionsWatched)
      {
        if (!currentConditions.Contains(campaignConditionsWatched))
          return false;
      }
      // The global cooldown set in GetCampaignsAndPremiumChestsToDisplayInBank blocks campaigns
      // that do not ignore cooldown until it passes in local time. A stored 0 means no cooldown is
      // active.
      if (!campaignDefinition.isCooldownIgnored && Game.currentGameState != null && Game.currentGameState.nextOADateCooldownEndedCampaignChestInBank > 0.0 && DateTime.FromOADate(Game.currentGameState.nextOADateCooldownEndedCampaignChestInBank) > DateTime.Now)
        return false;
      // Season and week are packed into one comparable number, season * SeasonFactor + week. A
      // later season ranks higher as long as week numbers stay below the factor.
      int num1 = Game.currentGameState.currentSeason * DorrobexConstants.SeasonFactor + Game.currentGameState.currentWeek;
      // A -1 in either the season or the week field disables that bound.
      if (campaignDefinition.firstSeason > -1 && campaignDefinition.firstWeek > -1)
      {
        int num2 = campaignDefinition.firstSeason * DorrobexConstants.SeasonFactor + campaignDefinition.firstWeek;
        if (num2 > num1)
          return false;
      }
      if (campaignDefinition.lastSeason > -1 && campaignDefinition.lastWeek > -1)
      {
        int num2 = campaignDefinition.lastSeason * DorrobexConstants.SeasonFactor + campaignDefinition.lastWeek;
        if (num2 < num1)
          return false;
      }
      // A larger rank number counts as further from unlocking, the same rule GetChestDisplayState
      // uses. The allowed range is therefore lastRank <= rank <= firstRank, and -1 disables each
      // side.
      if (campaignDefinition.firstRank > -1 && Game.currentGameState.playerProfileDB.player.gameplay.rank > campaignDefinition.firstRank || campaignDefinition.lastRank > -1 && Game.currentGameState.playerProfileDB.player.gameplay.rank < campaignDefinition.lastRank)
        return false;
      // Only campaigns with a positive timeDuration are time-gated. They are hidden once the end
      // of the current window has passed, or before startDate.
      if (useTimeCondition && campaignDefinition.timeDuration > 0)
      {
        bool useUTCTime = campaignDefinition.timeReference == 0;
        DateTime now = DateTime.Now;
        DateTime dateTime1 = useUTCTime ? DateTime.UtcNow : now;
        DateTime dateTime2 = this.GetNextTimeHideThisCampaign(campaignDefinition);
        if (dateTime2 < dateTime1)
          return false;
        if (DateTime.FromOADate(campaignDefinition.startDate) > dateTime1)
          return false;
      }
      // A positive maxCumulativeScore hides the campaign when the averaged weight of the player's
      // normal chests exceeds it. remainingScore sets how far back the averaging window reaches.
      if (campaignDefinition.maxCumulativeScore > 0)
      {
        double num2 = (double) this.GetNormalChestsTotalWeight(campaignDefinition.remainingScore);
        int maxCumulativeScore = campaignDefinition.maxCumulativeScore;
        if (num2 > (double) maxCumulativeScore)
          return false;
      }
      return true;
    }

    /// <summary>
    /// Sorts the displayable normal chests by minimumRank descending and finds the last unlocked
    /// one. It then averages the chest weights over a window that ends there and starts deep
    /// positions earlier. Limited chests are weighted by their remaining count. Unlimited chests
    /// are weighted by capWeightsChest minus their clamped bought count. Each weight is divided by
    /// the window size, so the result is a mean.
    /// </summary>
    private float GetNormalChestsTotalWeight(int deep)
    {
      float totalWeight = 0.0f;
      int lastUnlockedIndex = -1;
      List<NormalChestInfosContainer> list = this.GetNormalChestsToDisplayInBank().OrderByDescending<NormalChestInfosContainer, int>((Func<NormalChestInfosContainer, int>) (o => o.UIInfos.minimumRank)).ToList<NormalChestInfosContainer>();
      for (int index = 0; index < list.Count; ++index)
      {
        if (this.GetChestDisplayState(list[index].UIInfos.chestGlobalID, string.Empty) == ChestStateInBank.LOCKED_RANK)
        {
          // The list is sorted by minimumRank descending, so the first LOCKED_RANK chest marks
          // where unlocked chests end. Example: states B,B,L,L give lastUnlockedIndex = 1.
          lastUnlockedIndex = index - 1;
          break;
        }
      }
      // No locked chest means every chest is unlocked, so the window ends at the last element. An
      // empty list leaves lastUnlockedIndex at -1, which the range check below rejects.
      if (lastUnlockedIndex < 0)
        lastUnlockedIndex = list.Count - 1;
      // deep is expected to be zero or negative; it moves the window start back from lastUnlockedIndex.
      // Example: lastUnlockedIndex = 4, deep = -2 gives a window over indices 2..4 of 3 chests.
      int windowStart = deep + lastUnlockedIndex;
      if (windowStart < 0)
        windowStart = 0;
      // The error return is a float far above any int maxCumulativeScore, so IsCampaignDisplayable
      // hides the campaign.
      if (windowStart >= list.Count || lastUnlockedIndex < 0 || lastUnlockedIndex >= list.Count)
      {
        Debug.LogError((object) ("Error " + (object) lastUnlockedIndex + " " + (object) deep + " " + (object) lastUnlockedIndex));
        return 2.1474836E+09f;
      }
      int numberWatched = lastUnlockedIndex - windowStart + 1;
      for (int index2 = windowStart; index2 <= lastUnlockedIndex; ++index2)
      {
        NormalChestInfosContainer chestInfosContainer = list[index2];
        int numberOfRemainingChests = this.GetNumberOfRemainingChests(chestInfosContainer.UIInfos.chestGlobalID, string.Empty);
        float weight = 0.0f;
        if (numberOfRemainingChests > 0)
        {
          // The first argument is the chest's offset from the last unlocked chest: 0 for that
          // chest and negative for earlier ones. A limited chest with nothing left contributes 0.
          weight = GameConfiguration.chestRemainingScoreObject.GetWeightFromChest(index2 - lastUnlockedIndex, numberOfRemainingChests, chestInfosContainer.UIInfos.maxNumberPurchasable);
        }
        else if (numberOfRemainingChests == -1)
        {
          // Unlimited chest: bought is clamped to the range from 0 to the cap. Example: cap 10 and
          // 12 bought gives 10, so 0 remaining is passed.
          int count = this.GetNumberOfChestBought(chestInfosContainer.UIInfos.chestGlobalID, string.Empty);
          if (count < 0)
            count = 0;
          if (count > this.capWeightsChest)
            count = this.capWeightsChest;
          weight = GameConfiguration.chestRemainingScoreObject.GetWeightFromChest(index2 - lastUnlockedIndex, this.capWeightsChest - count, this.capWeightsChest);
        }
        // Example: a window of 3 chests with weights 3, 6 and 0 sums 1 + 2 + 0, which is 3.
        if (numberWatched > 0)
          weight /= (float) numberWatched;
        else
          Debug.LogError((object) ("numberWatched " + (object) numberWatched));
        totalWeight += weight;
      }
      return totalWeight;
    }

    public ChestStateInBank GetChestDisplayState(NormalChestInfosContainer chest, string campaignID = "")
    {
      return this.GetChestDisplayState(chest.UIInfos.chestGlobalID, campaignID);
    }

    /// <summary>
    /// LOCKED_RANK when the player's rank number is above the chest's minimumRank. COOLDOWN when a
    /// limited chest has exactly 0 left for this campaign. BUYABLE otherwise, which includes
    /// unlimited chests with -1 remaining. NONE for an unknown ID or when there is no game state.
    /// </summary>
    public ChestStateInBank GetChestDisplayState(string IDChest, string campaignID = "")
    {
      if (this.m_DefinitionsAllChests.ContainsKey(IDChest) && Game.currentGameState != null)
      {
        ChestInBank uiInfos = this.m_DefinitionsAllChests[IDChest].UIInfos;
        if (Game.currentGameState.playerProfileDB.player.gameplay.rank > uiInfos.minimumRank)
          return ChestStateInBank.LOCKED_RANK;
        if (this.GetNumberOfRemainingChests(IDChest, campaignID) == 0)
          return ChestStateInBank.COOLDOWN;
        return ChestStateInBank.BUYABLE;
      }
      return ChestStateInBank.NONE;
    }

    /// <summary>
    /// Overwrites the first save entry for the campaign with the new window, the drawn chest IDs
    /// and an unseen notification flag. If no entry exists, it appends a new one. The IDs are read
    /// from PerPurchaseInfos.
    /// </summary>
    private void ResetCampaignSeenInSave(CampaignListChestInfosContainer campain)
    {
      if (Game.currentGameState == null)
        return;
      ChestInBankPremiumCampaign bankPremiumCampaign = this.GetChestCampaignFromDefinition(campain.campaign.campaignID);
      DateTime endTime = this.GetNextTimeHideThisCampaign(bankPremiumCampaign);
      DateTime dateTime = this.GetTimeBeganThisCampaign(bankPremiumCampaign);
      for (int index = 0; index < Game.currentGameState.listCampaignCurrentlySeen.Count; ++index)
      {
        if (Game.currentGameState.listCampaignCurrentlySeen[index].campaignID == campain.campaign.campaignID)
        {
          Game.currentGameState.listCampaignCurrentlySeen[index].timeThisCampaignStarted = dateTime.ToOADate();
          Game.currentGameState.listCampaignCurrentlySeen[index].timeThisCampaignWillBeHidden = endTime.ToOADate();
          Game.currentGameState.listCampaignCurrentlySeen[index].chestIDs.Clear();
          using (List<NormalChestInfosContainer>.Enumerator enumerator = campain.chestsThisCampaign.GetEnumerator())
          {
            while (enumerator.MoveNext())
              Game.currentGameState.listCampaignCurrentlySeen[index].chestIDs.Add(enumerator.Current.PerPurchaseInfos.chestGlobalID);
          }
          Game.currentGameState.listCampaignCurrentlySeen[index].notificationSeen = false;
          return;
        }
      }
      ChestCampaignsSeenInBank campaignsSeenInBank = new ChestCampaignsSeenInBank();
      campaignsSeenInBank.campaignID = campain.campaign.campaignID;
      campaignsSeenInBank.timeThisCampaignStarted = dateTime.ToOADate();
      campaignsSeenInBank.timeThisCampaignWillBeHidden = endTime.ToOADate();
      campaignsSeenInBank.notificationSeen = false;
      using (List<NormalChestInfosContainer>.Enumerator enumerator = campain.chestsThisCampaign.GetEnumerator())
      {
        while (enumerator.MoveNext())
        {
          NormalChestInfosContainer current = enumerator.Current;
          if (current.PerPurchaseInfos == null)
            Debug.LogError((object) ("No PerPurchaseInfo, check config for ccampaign  " + campain.campaign.campaignID));
          campaignsSeenInBank.chestIDs.Add(current.PerPurchaseInfos.chestGlobalID);
        }
      }
      Game.currentGameState.listCampaignCurrentlySeen.Add(campaignsSeenInBank);
    }

    /// <summary>
    /// Start of the current recurrence window: startDate plus the whole multiples of timeRecurrency
    /// seconds elapsed. Example: recurrency 86400 and a current time 2.5 days after start gives
    /// floor 2, so start plus 2 days. Without recurrence it returns startDate, and a timeDuration
    /// of -1 returns the current UTC time.
    /// </summary>
    public DateTime GetTimeBeganThisCampaign(ChestInBankPremiumCampaign campaign)
    {
      bool useUTCTime = campaign.timeReference == 0;
      DateTime now = DateTime.Now;
      DateTime dateTime1 = useUTCTime ? DateTime.UtcNow : now;
      if (campaign.timeDuration == -1)
        return DateTime.UtcNow;
      DateTime dateTime2 = DateTime.FromOADate(campaign.startDate);
      if (campaign.timeRecurrency > 0)
      {
        // Before startDate the elapsed time is negative and floors downward. Example: half a day
        // early gives floor(-0.5) = -1, so the window starts one recurrence before startDate.
        double totalSeconds = (dateTime1 - dateTime2).TotalSeconds;
        double d = totalSeconds / (double) campaign.timeRecurrency;
        double num1 = Math.Floor(d);
        return dateTime2.AddSeconds(num1 * (double) campaign.timeRecurrency);
      }
      return dateTime2;
    }

    /// <summary>
    /// Window end equals window start plus timeDuration seconds.
    /// </summary>
    public DateTime GetNextTimeHideThisCampaign(ChestInBankPremiumCampaign campaign)
    {
      return this.GetTimeBeganThisCampaign(campaign).AddSeconds((double) campaign.timeDuration);
    }

    /// <summary>
    /// Normal chests reset weekly, so the next reset is the last reset plus 7 days.
    /// </summary>
    public DateTime GetNextTimeResetThisNormalChest(NormalChestInfosContainer chestDefinition)
    {
      return this.GetLastTimeResetThisNormalChest(chestDefinition).AddDays(7.0);
    }

    /// <summary>
    /// Starts at the current window start and adds each later recurrence start strictly before
    /// maxTimeGetData. Example: a 1-day recurrence with a limit 2.5 days later gives start, start +
    /// 1 day and start + 2 days. A non-recurring campaign yields one element.
    /// </summary>
    public List<DateTime> GetTimesResetThisCampaign(ChestInBankPremiumCampaign campaign, DateTime maxTimeGetData)
    {
      List<DateTime> dateTimeList = new List<DateTime>();
      DateTime dateTime = this.GetTimeBeganThisCampaign(campaign);
      dateTimeList.Add(dateTime);
      if (campaign.timeRecurrency > 0)
      {
        for (; dateTime.AddSeconds((double) campaign.timeRecurrency) < maxTimeGetData; dateTimeList.Add(dateTime))
          dateTime = dateTime.AddSeconds((double) campaign.timeRecurrency);
      }
      return dateTimeList;
    }

    /// <summary>
    /// Weekly version of the same list. It starts at the last reset and adds 7-day steps strictly
    /// before maxTimeGetData.
    /// </summary>
    public List<DateTime> GetTimesResetThisNormalChest(NormalChestInfosContainer chestDefinition, DateTime maxTimeGetData)
    {
      List<DateTime> dateTimeList = new List<DateTime>();
      DateTime dateTime = this.GetLastTimeResetThisNormalChest(chestDefinition);
      dateTimeList.Add(dateTime);
      while (dateTime.AddDays(7.0) < maxTimeGetData)
      {
        dateTime = dateTime.AddDays(7.0);
        dateTimeList.Add(dateTime);
      }
      return dateTimeList;
    }

    /// <summary>
    /// Most recent reset at or before now, in the chest's time reference. resetDay maps to
    /// DayOfWeek, and resetTime is seconds after midnight. A resetDay of 7 acts as Sunday, because
    /// today's day minus 7 plus 7 steps back to Sunday. Values outside 1..7 log and return the
    /// current UTC time.
    /// </summary>
    public DateTime GetLastTimeResetThisNormalChest(NormalChestInfosContainer chestDefinition)
    {
      bool useUTCTime = chestDefinition.UIInfos.resetTimeReference == 0;
      DateTime now = DateTime.Now;
      DateTime dateTime1 = useUTCTime ? DateTime.UtcNow : now;
      if (chestDefinition.UIInfos.resetDay > 0 && chestDefinition.UIInfos.resetDay <= 7)
      {
        DayOfWeek resetDay = (DayOfWeek) chestDefinition.UIInfos.resetDay;
        // Days to step back to the reset weekday. Example: now Wednesday (3) with resetDay Monday
        // (1) gives 2, so Monday at the current clock time.
        int num1 = (int) dateTime1.DayOfWeek - (int) resetDay;
        if (num1 < 0)
          num1 += 7;
        DateTime dateTime2 = dateTime1.AddDays((double) -num1);
        int num2 = dateTime2.Hour * 3600 + dateTime2.Minute * 60 + dateTime2.Second;
        // Replaces the clock time with resetTime. Example: Monday 10:00 with resetTime 3600
        // becomes Monday 01:00. A result later than now, such as a reset later today, moves back
        // one week.
        DateTime dateTime3 = dateTime2.AddSeconds((double) (chestDefinition.UIInfos.resetTime - num2));
        if (dateTime3 > dateTime1)
          dateTime3 = dateTime3.AddDays(-7.0);
        return dateTime3;
      }
      Debug.LogError((object) ("error normal chest " + chestDefinition.UIInfos.chestGlobalID + " " + (object) chestDefinition.UIInfos.resetDay));
      return DateTime.UtcNow;
    }

    /// <summary>
    /// Finds the record for this chest and campaign pair, or appends a blank one. It then
    /// increments the count and stamps the reset and last-reset times. A non-empty campaignID takes
    /// them from the campaign window, and an empty campaignID takes them from the chest's weekly
    /// schedule.
    /// </summary>
    public void ChestBought(string IDChest, string campaignID = "")
    {
      if (Game.currentGameState == null)
        return;
      bool flag = campaignID != string.Empty;
      int index1 = -1;
      for (int index2 = 0; index2 < Game.currentGameState.listChestsBought.Count; ++index2)
      {
        if (Game.currentGameState.listChestsBought[index2].campaignChestID == campaignID && Game.currentGameState.listChestsBought[index2].chestID == IDChest)
        {
          index1 = index2;
          break;
        }
      }
      if (index1 < 0)
      {
        Game.currentGameState.listChestsBought.Add(new ChestBoughInBank());
        index1 = Game.currentGameState.listChestsBought.Count - 1;
      }
      DateTime utcNow2 = DateTime.UtcNow;
      DateTime utcNow3 = DateTime.UtcNow;
      if (flag)
      {
        ChestInBankPremiumCampaign bankPremiumCampaign = this.GetChestCampaignFromDefinition(campaignID);
        if (bankPremiumCampaign == null)
        {
          Debug.LogError((object) ("Cant find campaign " + campaignID));
          return;
        }
        utcNow2 = this.GetNextTimeHideThisCampaign(bankPremiumCampaign);
        utcNow3 = this.GetTimeBeganThisCampaign(bankPremiumCampaign);
      }
      else
      {
        NormalChestInfosContainer chestDefinition = this.GetChestDefinitionFromID(IDChest);
        if (chestDefinition == null)
        {
          Debug.LogError((object) ("Cant find chestDefinition " + IDChest));
          return;
        }
        utcNow2 = this.GetNextTimeResetThisNormalChest(chestDefinition);
        utcNow3 = this.GetLastTimeResetThisNormalChest(chestDefinition);
      }
      ++Game.currentGameState.listChestsBought[index1].numberOfTimeThisChestBought;
      Game.currentGameState.listChestsBought[index1].campaignChestID = campaignID;
      Game.currentGameState.listChestsBought[index1].chestID = IDChest;
      Game.currentGameState.listChestsBought[index1].isNormalChest = flag;
      Game.currentGameState.listChestsBought[index1].timeThisChestWillBeResetted = utcNow2.ToOADate();
      Game.currentGameState.listChestsBought[index1].lastTimeThisChestWasResetted = utcNow3.ToOADate();
    }

    /// <summary>
    /// Returns -1 for unlimited chests, that is, a negative maxNumberPurchasable. Otherwise it
    /// returns the maximum minus the bought count for this chest and campaign pair. Example: max 3
    /// with 1 bought gives 2.
    /// </summary>
    public int GetNumberOfRemainingChests(string IDChest, string campaignID = "")
    {
      int maxNumberPurchasable = this.GetChestDefinitionFromID(IDChest).UIInfos.maxNumberPurchasable;
      if (maxNumberPurchasable < 0)
        return -1;
      int chestBought = this.GetNumberOfChestBought(IDChest, campaignID);
      return maxNumberPurchasable - chestBought;
    }

    /// <summary>
    /// Purges expired records first, so a count drops back to 0 once its reset time passes. A pair
    /// with no record returns 0.
    /// </summary>
    public int GetNumberOfChestBought(string IDChest, string campaignID = "")
    {
      this.ResetBoughtAndExpiredChest();
      for (int index = 0; index < Game.currentGameState.listChestsBought.Count; ++index)
      {
        if (Game.currentGameState.listChestsBought[index].campaignChestID == campaignID && Game.currentGameState.listChestsBought[index].chestID == IDChest)
          return Game.currentGameState.listChestsBought[index].numberOfTimeThisChestBought;
      }
      return 0;
    }

    /// <summary>
    /// Walks backward so RemoveAt does not skip the next entry. Records with unknown chest IDs are
    /// left in place. Each record is removed once now, in the chest's or campaign's time reference,
    /// reaches its stored reset time.
    /// </summary>
    private void ResetBoughtAndExpiredChest()
    {
      if (Game.currentGameState == null)
        return;
      for (int index = Game.currentGameState.listChestsBought.Count - 1; index >= 0; --index)
      {
        NormalChestInfosContainer chestDefinitionFromId = this.GetChestDefinitionFromID(Game.currentGameState.listChestsBought[index].chestID);
        if (chestDefinitionFromId != null)
        {
          DateTime now = DateTime.Now;
          if (Game.currentGameState.listChestsBought[index].campaignChestID != string.Empty)
          {
            ChestInBankPremiumCampaign bankPremiumCampaign = this.GetChestCampaignFromDefinition(Game.currentGameState.listChestsBought[index].campaignChestID);
            if (bankPremiumCampaign != null)
            {
              bool useUTCTime = bankPremiumCampaign.timeReference == 0;
              DateTime now1 = DateTime.Now;
              now = useUTCTime ? DateTime.UtcNow : now1;
              // Purchases from a non-recurring campaign are never removed here.
              if (bankPremiumCampaign.timeRecurrency <= 0)
                continue;
            }
          }
          else
          {
            bool useUTCTime = chestDefinitionFromId.UIInfos.resetTimeReference == 0;
            DateTime now1 = DateTime.Now;
            now = useUTCTime ? DateTime.UtcNow : now1;
          }
          if (now.ToOADate() >= Game.currentGameState.listChestsBought[index].timeThisChestWillBeResetted)
            Game.currentGameState.listChestsBought.RemoveAt(index);
        }
      }
    }

    /// <summary>
    /// Resolves the per-purchase data for the ID. An unknown ID logs and yields null.
    /// </summary>
    public ChestCostContainer GetChestContentAndCost(string IDChest, string campaignID = "")
    {
      if (this.m_DefinitionsAllChests.ContainsKey(IDChest))
        return this.GetChestContentAndCost(this.m_DefinitionsAllChests[IDChest].PerPurchaseInfos, campaignID);
      Debug.LogError((object) ("Cant find " + IDChest));
      return (ChestCostContainer) null;
    }

    /// <summary>
    /// Chooses the price tier from the number already bought, clamped to the last item. It then
    /// walks the rank thresholds and keeps each price while the threshold is at least the player's
    /// rank. Example: thresholds [50, 20, 5] with rank 10 keep the prices at indices 0 and 1, then
    /// stop at 5, so the second price is used. A rank above the first threshold gives a price of 0.
    /// </summary>
    public ChestCostContainer GetChestContentAndCost(ChestPerPurchaseAndRank chest, string campaignID = "")
    {
      int rank = Game.currentGameState.playerProfileDB.player.gameplay.rank;
      int chestBought = this.GetNumberOfChestBought(chest.chestGlobalID, campaignID);
      int count = chestBought;
      if (count >= chest.item.Count)
        count = chest.item.Count - 1;
      if (count < 0)
        count = 0;
      ChestPerPurchaseAndRankItem andRankItem = chest.item[count];
      // A price list whose length differs from the threshold list logs and returns null rather
      // than picking a tier.
      if (andRankItem.listPrices.Count != this.m_ListRanksThreshold.Count)
      {
        Debug.LogError((object) ("error ranks for chest prices=" + (object) andRankItem.listPrices.Count + " ranks threshold=" + (object) this.m_ListRanksThreshold.Count));
        return (ChestCostContainer) null;
      }
      int num = 0;
      for (int index = 0; index < andRankItem.listPrices.Count; ++index)
      {
        if (this.m_ListRanksThreshold[index] >= rank)
          num = andRankItem.listPrices[index];
        else
          break;
      }
      int maxNumberPurchasable = this.GetChestDefinitionFromID(chest.chestGlobalID).UIInfos.maxNumberPurchasable;
      return new ChestCostContainer(andRankItem.idChest, andRankItem.typeCurrency, num, maxNumberPurchasable - chestBought, chestBought);
    }

    /// <summary>
    /// Returns the reset time of the last matching record. It returns DateTime.Now when there is no
    /// game state or no record.
    /// </summary>
    public DateTime GetTimeRemainingBeforeResetFromSave(string IDChest, string campaignID = "")
    {
      if (Game.currentGameState == null)
        return DateTime.Now;
      for (int index = Game.currentGameState.listChestsBought.Count - 1; index >= 0; --index)
      {
        if (Game.currentGameState.listChestsBought[index].campaignChestID == campaignID && Game.currentGameState.listChestsBought[index].chestID == IDChest)
          return DateTime.FromOADate(Game.currentGameState.listChestsBought[index].timeThisChestWillBeResetted);
      }
      Debug.LogError((object) ("Cant find chest bought " + IDChest + " " + campaignID));
      return DateTime.Now;
    }

    /// <summary>
    /// Same lookup as above, but returns the time of the last reset recorded for the pair.
    /// </summary>
    public DateTime GetTimeSinceLastResetFromSave(string IDChest, string campaignID = "")
    {
      if (Game.currentGameState == null)
        return DateTime.Now;
      for (int index = Game.currentGameState.listChestsBought.Count - 1; index >= 0; --index)
      {
        if (Game.currentGameState.listChestsBought[index].campaignChestID == campaignID && Game.currentGameState.listChestsBought[index].chestID == IDChest)
          return DateTime.FromOADate(Game.currentGameState.listChestsBought[index].lastTimeThisChestWasResetted);
      }
      Debug.LogError((object) ("Cant find chest bought " + IDChest + " " + campaignID));
      return DateTime.Now;
    }

    /// <summary>
    /// True when any displayable normal chest is limited, still has purchases left, and has a
    /// minimumRank at or above the player's rank number. Unlimited chests return -1 and never
    /// count.
    /// </summary>
    public bool HasWeeklyChestRemaining()
    {
      List<NormalChestInfosContainer> chestInfosContainerList = this.GetNormalChestsToDisplayInBank();
      LorriTra.DataModelView.PlayerProfile managedPlayerProfile = PlayerHelpers.GetManagedPlayerProfile();
      if (managedPlayerProfile == null || managedPlayerProfile.gameplay == null)
        return false;
      for (int index = 0; index < chestInfosContainerList.Count; ++index)
      {
        if (this.GetNumberOfRemainingChests(chestInfosContainerList[index].UIInfos.chestGlobalID, string.Empty) > 0 && chestInfosContainerList[index].UIInfos.minimumRank >= managedPlayerProfile.gameplay.rank)
          return true;
      }
      return false;
    }
  }
}
