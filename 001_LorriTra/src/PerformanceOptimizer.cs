/*
 * Persistent singleton that caches costly player-derived values: the tennis level, the
 * PlayerContext, and CanStartTraining results for each TrainingClass. Instance finds an existing
 * object or instantiates one from a Resources prefab, and runs Start itself when needed, so
 * callers get a ready object before Unity calls Start. Invalidation cascades: updating a training
 * entry resets the player context, and resetting the context resets the tennis level. A non-zero
 * currency change event clears the whole training cache and pushes GEVENT_TRAINING_CACHE_UPDATED,
 * so listeners can query fresh results.
 */
using UnityEngine;
using System;
using ProtoBuf;
using System.Collections.Generic;
using LorriTra.DataModelView;
using LorriTra.Tennis;


namespace LorriTra
{
public class PerformanceOptimizer : MonoBehaviour
{
    private static PerformanceOptimizer m_instance = null;

    public static PerformanceOptimizer Instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = UnityEngine.Object.FindObjectOfType(typeof(PerformanceOptimizer)) as PerformanceOptimizer;
                if (m_instance == null)
                {
                    // This runs only when no PerformanceOptimizer exists in the loaded scenes. The
                    // clone is renamed to drop Unity's "(Clone)" suffix.
                    var go = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/PerformanceOptimizer")) as GameObject;
                    go.name = "PerformanceOptimizer";
                    m_instance = go.GetComponent<PerformanceOptimizer>();
                }
            }

            // Start is public and guarded by m_initialized, so when Unity calls it again later, it
            // returns early.
            if (!m_instance.m_initialized)
                m_instance.Start();

            return m_instance;
        }
    }

    private bool m_initialized = false;
   
    //
    // TennisLevel
    //
    private bool m_TennisLevelCalculated = false;
    /// <summary>
    /// This value is only meaningful while m_TennisLevelCalculated is true.
    /// </summary>
    private float m_TennisLevelCached = 0f;
    public float TennisLevelCached
    {
        get
        {
            if (!m_TennisLevelCalculated)
            {
                // When the game state or player is missing, 0 is returned without setting the
                // flag, so the next access tries again.
                if (Game.currentGameState == null || Game.currentGameState.playerProfileDB == null)
                {
                    return 0f;
                }
                var player = Game.currentGameState.playerProfileDB.player;
                if (player == null)
                {
                    return 0f;
                }
                // The context comes from the shared Instance and can be null when no managed
                // profile exists; it is passed on as is.
                var playerContext = PerformanceOptimizer.Instance.PlayerContextCached;
                m_TennisLevelCached = Players.CalculateTennisLevel(player, playerContext, null, null);
                m_TennisLevelCalculated = true;
            }

            return m_TennisLevelCached;
        }
    }
    public void ResetTennisLevelCached()
    {
        m_TennisLevelCalculated = false;
    }

    //
    // PlayerContext
    //
    private PlayerContext m_PlayerContextCached = null;
    public PlayerContext PlayerContextCached
    {
        get
        {
            // A null profile leaves the cache null, so each access retries until a profile is
            // available.
            if (m_PlayerContextCached == null)
            {
                LorriTra.DataModelView.PlayerProfile profileManaged = PlayerHelpers.GetManagedPlayerProfile();
                if (profileManaged != null)
                {
                    m_PlayerContextCached = new PlayerContext(profileManaged);
                }
            }

            return m_PlayerContextCached;
        }
    }
    public void ResetPlayerContextCached()
    {
        m_PlayerContextCached = null;
        // The tennis level is computed from the context, so the two are invalidated together.
        ResetTennisLevelCached();
    }

    //
    // CanStartTraining
    // 
    // List of all TainingClass and correspondant result, obtained by calling profileManaged.inventory.CanStartTraining
    private Dictionary<TrainingClass, CanStartTrainingResult> m_CanStartTrainingCached = new Dictionary<TrainingClass, CanStartTrainingResult>();
    /// <summary>
    /// Missing entries are computed on demand. After ResetCanStartTrainingCached, each class is
    /// recomputed on its next query.
    /// </summary>
    public CanStartTrainingResult CanStartTrainingCached(TrainingClass trainingClass)
    {
        if (!m_CanStartTrainingCached.ContainsKey(trainingClass))
        {
            UpdateCanStartTrainingCached(trainingClass);
        }
        return m_CanStartTrainingCached[trainingClass];
    }
    public void UpdateCanStartTrainingCached(TrainingClass trainingClass)
    {
        // Invalid is what gets cached when no managed profile exists. It stays until this method
        // runs again for that class or the cache is cleared.
        CanStartTrainingResult canStart = CanStartTrainingResult.Invalid;

        LorriTra.DataModelView.PlayerProfile profileManaged = PlayerHelpers.GetManagedPlayerProfile();
        if (profileManaged != null)
        {
            canStart = profileManaged.inventory.CanStartTraining(trainingClass, false, false);
        }
        if (!m_CanStartTrainingCached.ContainsKey(trainingClass))
        {
            m_CanStartTrainingCached.Add(trainingClass, canStart);
        }
        else
        {
            m_CanStartTrainingCached[trainingClass] = canStart;
        }

        // Refresh player context
        ResetPlayerContextCached();
    }
    public void ResetCanStartTrainingCached()
    {
        m_CanStartTrainingCached.Clear();
        // The event is pushed after clearing, so listeners that query in response get recomputed
        // results.
        GlobalEvents.PushEvent<bool>(GlobalEventsIds.GEVENT_TRAINING_CACHE_UPDATED, true);
    }
    

    public void Start()
    {
        if (!m_initialized)
        {
            m_initialized = true;

            // This keeps the object alive across scene loads, so the caches and the currency
            // listener persist.
            UnityEngine.Object.DontDestroyOnLoad(this);
            
            GlobalEvents.AddListener<int>(GlobalEventsIds.GEVENT_PLAYER_HC_SC_CHANGED, OnCurrencyChanged);
        }
    }

    void OnDestroy()
    {
        if (m_initialized)
        {
            GlobalEvents.RemoveListener<int>(GlobalEventsIds.GEVENT_PLAYER_HC_SC_CHANGED,
                OnCurrencyChanged);
            
        }
    }

    private void OnCurrencyChanged(int amount)
    {
        // A zero amount is ignored. Any non-zero change, positive or negative, clears the training
        // cache.
        if (amount == 0) return;

        ResetCanStartTrainingCached();
    }

    public void LateUpdate()
    {
        
    }    
}
}
