/*
 * Wraps one match-tactic card definition from the game configuration and turns its data into the
 * effects, context checks, audio, comments and display data used in a match. The first call to
 * GetById or GetAllTacticsClasses builds every TacticClass once and caches it in a static index.
 * Each constructor resolves the card's required trainings, wraps its favorable and unfavorable
 * triggers, and collapses each raw effect list into per-target totals. During a match,
 * GetContextTriggered and IsContextFor pick the base, favorable or unfavorable effect set.
 * CalculateImpact then previews the resulting tennis level, energy and freeze changes, while
 * Populate writes them into the gameplay FX arguments, with an optional unique-bonus boost for the
 * player.
 */
namespace LorriTra.DataModelView
{
    using System.Collections.Generic;

    public sealed class TacticClass
    :
    DataModelViewBase<TacticClass, LorriTra.DataModel.MatchTacticCardClass>
    {
        /// <summary>
        /// Guards InitializeIfNecessary so the static storage and index are built only once per
        /// run; nothing in this class sets it back to false.
        /// </summary>
        private static bool s_IsInitialized = false;
        /// <summary>
        /// Maps a tactic id to an int that DataModelViewAPIHelper.FindByIndex uses together with
        /// s_TacticClassStorage. It is filled only through the OneOneIndex built in
        /// InitializeIfNecessary.
        /// </summary>
        private static Dictionary<string, int> s_TacticClassIdIndex = new Dictionary<string, int>();
        /// <summary>
        /// Holds every TacticClass created from GameConfiguration.matchTacticCardClasses, one per
        /// configured card, in configuration order.
        /// </summary>
        private static List<TacticClass> s_TacticClassStorage = new List<TacticClass>();

        /// <summary>
        /// Underlying values are set explicitly, with NotSeen as 0. Reordering the members
        /// therefore does not change the integers they convert to.
        /// </summary>
        public enum Seen
        {
            Seen = 1,
            NotSeen = 0,
            SeenNew = 2,
        }

        /// <summary>
        /// Result of choosing a tactic's context. Base, Favorable and Unfavorable select an effect
        /// list. Populate returns Fail only when its arguments are null, and GetAudioByIdAndContext
        /// maps Fail to the dismiss audio.
        /// </summary>
        public enum ContextTriggered
        {
            Base = 0,
            Favorable = 1,
            Unfavorable = 2,
            Fail = 3,
        }

        /// <summary>
        /// View over one trigger of the card. It lets UI code ask which TacticContext the trigger
        /// refers to and how long it lasts, without touching the data model directly.
        /// </summary>
        public sealed class ContextTrigger
        :
        DataModelViewBase<ContextTrigger, LorriTra.DataModel.MatchTacticCardClass.ContextTrigger>
        {
            public ContextTrigger(LorriTra.DataModel.MatchTacticCardClass.ContextTrigger source)
            :
            base(source)
            { }

            /// <summary>
            /// Turns the trigger's type into a TacticContext lookup. Surface triggers are looked up
            /// by surface id, LowEnergy triggers by energy level and target, and the other listed
            /// types by type and target. It returns null for an invalid source or for any trigger
            /// type not handled by the switch.
            /// </summary>
            public TacticContext tacticContext
            {
                get
                {
                    if (IsValid())
                    {
                        switch (m_Source.trigger)
                        {
                            case LorriTra.DataModel.MatchTacticCardClass.ContextTriggerType.Surface:
                                return TacticContext.GetSurfaceContextById(m_Source.surfaceId);
                            case LorriTra.DataModel.MatchTacticCardClass.ContextTriggerType.TieBreak:
                                return TacticContext.GetContextByType(LorriTra.DataModel.MatchTacticCardClass.ContextTriggerType.TieBreak, m_Source.target);
                            case LorriTra.DataModel.MatchTacticCardClass.ContextTriggerType.FinalSet:
                                return TacticContext.GetContextByType(LorriTra.DataModel.MatchTacticCardClass.ContextTriggerType.FinalSet, m_Source.target);
                            case LorriTra.DataModel.MatchTacticCardClass.ContextTriggerType.LowEnergy:
                                return TacticContext.GetEnergyContextByLevel(m_Source.energyLevel, m_Source.target);
                            case LorriTra.DataModel.MatchTacticCardClass.ContextTriggerType.LowTL:
                                return TacticContext.GetContextByType(LorriTra.DataModel.MatchTacticCardClass.ContextTriggerType.LowTL, m_Source.target);
                            case LorriTra.DataModel.MatchTacticCardClass.ContextTriggerType.HighTL:
                                return TacticContext.GetContextByType(LorriTra.DataModel.MatchTacticCardClass.ContextTriggerType.HighTL, m_Source.target);
                        }
                    }

                    return null;
                }
            }

            /// <summary>
            /// Returns 0 when the wrapped trigger is invalid, so callers can treat it as "no extra
            /// duration" without checking validity.
            /// </summary>
            public int duration
            {
                get { return IsValid() ? m_Source.duration : 0; }
            }
        }

        /// <summary>
        /// Created in InitializeContextTrigger from the source card. Both stay null if the source
        /// was invalid at construction.
        /// </summary>
        private ContextTrigger m_FavorableTrigger;
        private ContextTrigger m_UnfavorableTrigger;

        public enum EffectType
        {
            TennisLevel = 0,
            Energy = 1,
            FreezeEffect = 2,
        }

        /// <summary>
        /// One aggregated effect on one player. InsertEffectsFrom builds each instance with only
        /// the field matching its type set: energy for Energy, tennisLevelOffset for TennisLevel,
        /// and true for FreezeEffect.
        /// </summary>
        public sealed class Effect
        :
        System.IComparable<Effect>
        {
            public Effect(EffectType type, LorriTra.DataModel.MatchPlayerTarget playerTarget, float energy, float tennisLevelOffset, bool freezeEffect)
            {
                m_Type = type;
                m_PlayerTarget = playerTarget;
                m_Energy = energy;
                m_FreezeEffect = freezeEffect;
                m_TennisLevelOffset = tennisLevelOffset;
            }

            public EffectType type
            {
                get { return m_Type; }
            }

            public LorriTra.DataModel.MatchPlayerTarget playerTarget
            {
                get { return m_PlayerTarget; }
            }

            public float energy
            {
                get { return m_Energy; }
            }

            public float tennisLevelOffset
            {
                get { return m_TennisLevelOffset; }
            }

            public bool freezeEffect
            {
                get { return m_FreezeEffect; }
            }

            /// <summary>
            /// True when any of the three payloads is non-zero or set. Effects built by
            /// InsertEffectsFrom always pass, because zero totals are never added.
            /// </summary>
            public bool hasEffect
            {
                get { return (m_Energy != 0f || m_TennisLevelOffset != 0f || m_FreezeEffect); }
            }

            private EffectType m_Type;
            private LorriTra.DataModel.MatchPlayerTarget m_PlayerTarget;
            private float m_Energy;
            private float m_TennisLevelOffset;
            private bool m_FreezeEffect;

            /// <summary>
            /// Orders first by effect type, then by player target, comparing the enums by their
            /// underlying values. Sorting therefore groups TennisLevel (0) before Energy (1) before
            /// FreezeEffect (2), with targets ordered inside each group.
            /// </summary>
            int System.IComparable<Effect>.CompareTo(Effect other)
            {
                int comparisonResult = type.CompareTo(other.type);
                if (comparisonResult != 0)
                {
                    return comparisonResult;
                }
                return playerTarget.CompareTo(other.playerTarget);
            }
        }

        /// <summary>
        /// Per-context effect lists, filled once by InitializeEffects. Each holds at most six
        /// entries: one per effect type per target.
        /// </summary>
        private List<Effect> m_BaseEffects = new List<Effect>();
        private List<Effect> m_FavorableEffects = new List<Effect>();
        private List<Effect> m_UnfavorableEffects = new List<Effect>();

        /// <summary>
        /// Trainings the card requires, resolved from ids in the constructor. Ids that
        /// TrainingClass.GetById cannot find are left out.
        /// </summary>
        private List<TrainingClass> m_RequiredTrainingClasses = new List<TrainingClass>();

        /// <summary>
        /// Runs during InitializeIfNecessary. It calls TrainingClass.GetById, so any training
        /// definitions that cannot be resolved at that moment are silently missing from
        /// requiredTrainingClasses.
        /// </summary>
        internal TacticClass(LorriTra.DataModel.MatchTacticCardClass source)
        :
        base(source)
        {
            if (IsValid()) {

                // Keeps the configured order of the required training ids, skipping unknown ones
                // rather than storing nulls, so consumers of the list never see null entries.
                for (int i = 0; i < m_Source.requiredTrainingClassIds.Count; i++)
                {
                    TrainingClass findTrainingClass = TrainingClass.GetById(m_Source.requiredTrainingClassIds[i]);

                    if (findTrainingClass == null)
                        continue;

                    m_RequiredTrainingClasses.Add(findTrainingClass);
                }
            } // end if IsValid

            // Both initializers return early on an invalid source, leaving the triggers null and
            // the effect lists empty rather than throwing.
            InitializeContextTrigger();
            InitializeEffects();
        }

        /// <summary>
        /// Finds the audio id for a tactic in a given context. The surface check uses the current
        /// grinding opponent's training surface while a grinding match runs, and the active
        /// tournament's surface otherwise. Grinding matches read the HittingPartners columns, and
        /// the flag below chooses between Indoor and Outdoor columns.
        /// </summary>
        public static string GetAudioByIdAndContext(string id, ContextTriggered context)
        {
            // Set to true only when the surface id equals "id_SURFACE_INDOOR". When set, the
            // Indoor audio columns are returned in every context below.
            bool outdoor = false;
            if (PersistentData.Instance.GrindingMatchStarted)
            {
                PersistentData.GrindingOpponent mCurrent = PersistentData.Instance.GetCurrentGrindingOpponent();
                if (mCurrent != null && mCurrent.TrainingSurfaceId == "id_SURFACE_INDOOR")
                    outdoor = true;
            }
            else 
            {

                LorriTra.DataModel.Tournament matchDef = Tournaments.GetActiveTournament(null);
                if (matchDef != null && matchDef.definition != null && matchDef.definition.surfaceId == "id_SURFACE_INDOOR")
                    outdoor = true;
            }

            // Scans the configured audio rows linearly and returns from the first row whose card
            // id matches. Later rows with the same id are never reached.
            foreach(LorriTra.DataModel.TacticCardClassAudio row in GameConfiguration.tacticsAudio)
            {
                if (row.matchTacticCardClassId == id)
                {
                    switch (context)
                    {
                        // Any value not listed, including an out-of-range cast, is handled like
                        // Base.
                        default:
                        case ContextTriggered.Base:
                            if (PersistentData.Instance.GrindingMatchStarted)
                            {
                                if (outdoor)
                                    return row.normalContextAudioHittingPartnersIndoor;
                                else
                                    return row.normalContextAudioHittingPartnersOutdoor; 
                            }

                            if (outdoor)
                                return row.normalContextAudioIndoor;
                            else
                                return row.normalContextAudioOutdoor;

                        case ContextTriggered.Favorable:
                            if (PersistentData.Instance.GrindingMatchStarted)
                            {
                                if (outdoor)
                                    return row.favourableContextAudioHittingPartnersIndoor;
                                else
                                    return row.favourableContextAudioHittingPartnersOutdoor;
                            }
                            if (outdoor)
                                return row.favourableContextAudioIndoor;
                            else
                                return row.favourableContextAudioOutdoor;

                        case ContextTriggered.Unfavorable:
                            if (PersistentData.Instance.GrindingMatchStarted)
                            {
                                if (outdoor)
                                    return row.unfavourableContextAudioHittingPartnersIndoor;
                                else
                                    return row.unfavourableContextAudioHittingPartnersOutdoor;
                            }
                            if (outdoor)
                                return row.unfavourableContextAudioIndoor;
                            else
                                return row.unfavourableContextAudioOutdoor;
                        // Dismiss audio does not depend on surface or on whether a grinding match
                        // is running.
                        case ContextTriggered.Fail:
                            return row.dismissAudio;
                    }

                }
            }
            // Reached when no audio row matches the id. Callers get an empty string, never null.
            return string.Empty;
        }

        /// <summary>
        /// Linear lookup over the configured contextual behaviours. Null rows are skipped, the
        /// first row whose IDContextualBehaviour equals mID is returned, and null is returned when
        /// there is no match.
        /// </summary>
        public static LorriTra.DataModel.ContextualBehaviour GetContextualBehaviourByID(string mID)
        {
            foreach (LorriTra.DataModel.ContextualBehaviour row in GameConfiguration.contextualBehaviours)
            {
                if (row == null)
                    continue;

                string source = row.IDContextualBehaviour;

                if (mID == source)
                    return row;
            }

            return null;
        }

        /// <summary>
        /// Builds the cache on first use, then resolves the id through the index. The result for an
        /// unknown id is whatever FindByIndex gives for a missing key.
        /// </summary>
        public static TacticClass GetById(string tacticClassId)
        {
            InitializeIfNecessary();

            return DataModelViewAPIHelper.FindByIndex(tacticClassId, s_TacticClassIdIndex, s_TacticClassStorage);
        }

        /// <summary>
        /// Refills the caller's list with the tactics to display. A tactic is left out when
        /// showOnlyObtainable is set and it is neither owned nor within the current training
        /// limits, when it is possession-only and not owned, or when hideTacticUnavailable is set
        /// and it has no icon sprite.
        /// </summary>
        public static void GetAllTacticsClasses(List<TacticClass> mAllTacticClass, bool showOnlyObtainable = false, bool showEventTacticAtStart = false, bool hideTacticUnavailable = false)
        {
            InitializeIfNecessary();

            // A null list is ignored without a warning. The cache is still built first.
            if (mAllTacticClass == null)
                return;

            // The caller's list is emptied before filling, so its previous contents are always
            // discarded.
            mAllTacticClass.Clear();

            // Collects the ordinary tactics separately so they can be appended after the
            // possession-only ones added directly to the caller's list.
            List<TacticClass> ManagedTacticsObtained = new List<TacticClass>();

            foreach (string id in s_TacticClassIdIndex.Keys)
            {
                bool isObtainable = true;
                TacticClass nextTacticClass = TacticClass.GetById(id);

                // Owned tactics always count as obtainable. An unowned tactic becomes unobtainable
                // as soon as one required training has a level above the current training limit
                // for its type. For example, limit 2 and required level 3 excludes it.
                if (showOnlyObtainable)
                {
                    int numberManaged = PlayerHelpers.GetManagedPlayerProfile().inventory.GetManagedTacticNumber(id);

                    if (numberManaged <= 0)
                    {

                        foreach (var TrainingClass in nextTacticClass.requiredTrainingClasses)
                        {
                            if (GameConfiguration.trainingLimitsObject.GetCurrentTrainingLimitByType(TrainingClass.trainingTypeId) < TrainingClass.level)
                            {
                                isObtainable = false;
                                break;
                            }
                        }
                    }
                }
                // True for a possession-only tactic that the managed player owns zero of. Such
                // tactics are hidden regardless of the other flags.
                bool total = false;
                PlayerProfile manager = PlayerHelpers.GetManagedPlayerProfile();
                if (nextTacticClass != null && nextTacticClass._source != null && manager != null && manager.inventory != null
                    && nextTacticClass._source.showOnlyWhenPossessed && 
                    manager.inventory.GetManagedTacticNumber(id) == 0)
                {
                    total = true;
                }

                // Despite its name, this is true when the tactic should be hidden because its icon
                // sprite is missing. It stays false when hideTacticUnavailable is off.
                bool canBeDisplayed = false;
                if (hideTacticUnavailable)
                {
                    canBeDisplayed = !nextTacticClass.isTacticSpriteAvailable;
                }

                if (isObtainable && !total && !canBeDisplayed)
                {
                    // With showEventTacticAtStart, owned possession-only tactics go straight into
                    // the result and end up before all ordinary tactics. Without it, they are
                    // mixed in with the rest in index order.
                    if (nextTacticClass._source.showOnlyWhenPossessed && showEventTacticAtStart)
                    {
                        mAllTacticClass.Add(nextTacticClass);
                    }
                    else
                    {
                        ManagedTacticsObtained.Add(nextTacticClass);
                    }
                }
            }

            // Appends the ordinary tactics after any possession-only ones added earlier in the
            // loop.
            mAllTacticClass.AddRange(ManagedTacticsObtained);


        }

        /// <summary>
        /// Rebuilds storage and index from GameConfiguration.matchTacticCardClasses. It clears both
        /// first so that a partly filled state cannot leave stale entries. Each source card becomes
        /// one TacticClass, indexed by tacticClassId.
        /// </summary>
        private static void InitializeIfNecessary()
        {
            if (s_IsInitialized == true)
                return;

            s_TacticClassStorage.Clear();
            s_TacticClassIdIndex.Clear();

            DataModelViewAPIHelper.InitializeIndexes(
                                                       () => GameConfiguration.matchTacticCardClasses,
                                                       (source) => new TacticClass(source),
                                                       s_TacticClassStorage,
                                                       new OneOneIndex<string, TacticClass>(s_TacticClassIdIndex, (m) => (m.tacticClassId), null)
                                                    );

            // Set only after indexing completes, so an exception during building leaves the flag
            // false and the next call retries.
            s_IsInitialized = true;
        }

        /// <summary>
        /// Returns the required training classes that the first player does not have, either as an
        /// Available training instance or among ownedTrainingsFuture. An empty list means every
        /// requirement is met.
        /// </summary>
        public List<TrainingClass> GetMissingRequirements(List<TrainingInstance> ownedTrainingsFuture)
        {
            List<TrainingClass> ret = new List<TrainingClass>();
            // Uses the first player of the game state, not the managed profile that
            // GetAllTacticsClasses uses.
            PlayerProfile profile = Game.gameState.players.firstPlayer;

            List<TrainingInstance> ownedTrainings = new List<TrainingInstance>();
            // The lookup clears the list before filling it with the owned trainings, so the future
            // ones are added after it and both sets are matched together.
            profile.inventory.GetTrainingInstancesByStatus(LorriTra.DataModel.TrainingInstance.Status.Available, ownedTrainings);
            ownedTrainings.AddRange(ownedTrainingsFuture);

            //Check if each requiredTrainingClass is contained in 'ownedTrainings', if not, the player misses it and it will be added to the return list
            for (int iRequiredTraining = 0; iRequiredTraining < requiredTrainingClasses.Count; iRequiredTraining++)
            {
                // The match is exact on level. For example, a requirement of level 2 in some
                // category is reported missing even if the player owns level 3 in that category.
                TrainingClass requiredTrainingClass = requiredTrainingClasses[iRequiredTraining];
                bool playerHasTraining = false;
                for (int iOwned = 0; iOwned < ownedTrainings.Count; iOwned++)
                {
                    TrainingClass ownedTrainingClass = ownedTrainings[iOwned].trainingClass;

                    // Check the category and level are the same
                    if (ownedTrainingClass.category == requiredTrainingClass.category && ownedTrainingClass.level == requiredTrainingClass.level)
                    {
                        playerHasTraining = true;
                        break;
                    }
                }

                if (!playerHasTraining)
                {
                    ret.Add(requiredTrainingClass);
                }

            }

            return ret;
        }

        /// <summary>
        /// Null when the source card was invalid at construction.
        /// </summary>
        public ContextTrigger favorableTrigger
        {
            get
            {
                return m_FavorableTrigger;
            }
        }

        public ContextTrigger unfavorableTrigger
        {
            get
            {
                return m_UnfavorableTrigger;
            }
        }

        /// <summary>
        /// Wraps the source card's two triggers. It must run after the base constructor has set
        /// m_Source, which the constructor order guarantees.
        /// </summary>
        private void InitializeContextTrigger()
        {
            if (IsValid() == false)
                return;

            m_FavorableTrigger = new ContextTrigger(m_Source.favorableTrigger);
            m_UnfavorableTrigger = new ContextTrigger(m_Source.unfavorableTrigger);
        }

        /// <summary>
        /// Copies every base effect into target after clearing it. A null target only logs a
        /// warning and returns.
        /// </summary>
        public void GetBaseEffects(List<Effect> target)
        {
            if (target == null)
            {
                UnityEngine.Debug.LogWarning("Invalid arguments");
                return;
            }

            target.Clear();
            target.AddRange(m_BaseEffects);
        }

        /// <summary>
        /// Same as the overload above, but keeps only effects aimed at playerTarget. With no match,
        /// target ends up empty.
        /// </summary>
        public void GetBaseEffects(LorriTra.DataModel.MatchPlayerTarget playerTarget, List<Effect> target)
        {
            if (target == null)
            {
                UnityEngine.Debug.LogWarning("Invalid arguments");
                return;
            }
            target.Clear();
            for (int effectIndex = 0; effectIndex < m_BaseEffects.Count; ++effectIndex)
            {
                if (m_BaseEffects[effectIndex].playerTarget == playerTarget)
                {
                    target.Add(m_BaseEffects[effectIndex]);
                }
            }
        }

        /// <summary>
        /// Copies all favorable-context effects into target after clearing it. This is the list
        /// that CalculateImpact and Populate use when the favorable trigger matches.
        /// </summary>
        public void GetFavorableContextEffects(List<Effect> target)
        {
            if (target == null)
            {
                UnityEngine.Debug.LogWarning("Invalid arguments");
                return;
            }

            target.Clear();
            target.AddRange(m_FavorableEffects);
        }

        public void GetFavorableContextEffects(LorriTra.DataModel.MatchPlayerTarget playerTarget, List<Effect> target)
        {
            if (target == null)
            {
                UnityEngine.Debug.LogWarning("Invalid arguments");
                return;
            }
            target.Clear();
            for (int effectIndex = 0; effectIndex < m_FavorableEffects.Count; ++effectIndex)
            {
                if (m_FavorableEffects[effectIndex].playerTarget == playerTarget)
                {
                    target.Add(m_FavorableEffects[effectIndex]);
                }
            }
        }

        /// <summary>
        /// Copies all unfavorable-context effects into target after clearing it. This is used when
        /// only the unfavorable trigger matches.
        /// </summary>
        public void GetUnfavorableContextEffects(List<Effect> target)
        {
            if (target == null)
            {
                UnityEngine.Debug.LogWarning("Invalid arguments");
                return;
            }

            target.Clear();
            target.AddRange(m_UnfavorableEffects);
        }

        public void GetUnfavorableContextEffects(LorriTra.DataModel.MatchPlayerTarget playerTarget, List<Effect> target)
        {
            if (target == null)
            {
                UnityEngine.Debug.LogWarning("Invalid arguments");
                return;
            }
            target.Clear();
            for (int effectIndex = 0; effectIndex < m_UnfavorableEffects.Count; ++effectIndex)
            {
                if (m_UnfavorableEffects[effectIndex].playerTarget == playerTarget)
                {
                    target.Add(m_UnfavorableEffects[effectIndex]);
                }
            }
        }

        /// <summary>
        /// Builds the three aggregated lists from the source card's raw effect lists. Each list is
        /// processed independently, so totals never mix across contexts.
        /// </summary>
        private void InitializeEffects()
        {
            if (IsValid() == false)
                return;

            InsertEffectsFrom(m_Source.baseEffects, m_BaseEffects);
            InsertEffectsFrom(m_Source.favorableEffects, m_FavorableEffects);
            InsertEffectsFrom(m_Source.unfavorableEffects, m_UnfavorableEffects);
        }

        /// <summary>
        /// Collapses raw effects into at most one effect per type per target. Energy and tennis
        /// level offsets are summed, and freeze flags are OR'ed. For example, Self effects with
        /// usedEnergy -10 and -5 and offsets 2 and 0 yield a TennisLevel Self of 2 and an Energy
        /// Self of -15, with no freeze entry.
        /// </summary>
        private static void InsertEffectsFrom(List<LorriTra.DataModel.MatchTacticCardClass.Effect> source, List<Effect> target)
        {
            target.Clear();

            float tacticEnergySelf  = 0.0f;
            float tacticTennisLevelSelf  = 0.0f;
            bool tacticFreezeEffectSelf  = false;

            float tacticEnergyOther = 0.0f;
            float tacticTennisLevelOther = 0.0f;
            bool tacticFreezeEffectOther = false;

            foreach (LorriTra.DataModel.MatchTacticCardClass.Effect effect in source)
            {
                // Only effects with probability 100 or more are counted. Lower-probability effects
                // never reach the aggregated lists. Targets other than Self and Other fall through
                // the switch unused.
                if (effect.probability >= 100)
                {
                    //Add effect
                    switch (effect.targetPlayer)
                    {
                        case LorriTra.DataModel.MatchPlayerTarget.Self:
                            tacticEnergySelf += effect.usedEnergy;
                            tacticTennisLevelSelf += effect.tennisLevelOffset;
                            tacticFreezeEffectSelf |= effect.freezeEffect;
                            break;
                        case LorriTra.DataModel.MatchPlayerTarget.Other:
                            tacticEnergyOther += effect.usedEnergy;
                            tacticTennisLevelOther += effect.tennisLevelOffset;
                            tacticFreezeEffectOther |= effect.freezeEffect;
                            break;
                    }
                }
            }
            // Entries are added in a fixed order: TennisLevel Self, TennisLevel Other, Energy
            // Self, Energy Other, Freeze Self, Freeze Other. Totals that are zero, including ones
            // that cancel out (for example 3 + -3), are dropped.
            if (tacticTennisLevelSelf != 0.0f)
            {
                target.Add(new Effect(EffectType.TennisLevel, LorriTra.DataModel.MatchPlayerTarget.Self, 0.0f, tacticTennisLevelSelf, false));
            }
            if (tacticTennisLevelOther != 0.0f)
            {
                target.Add(new Effect(EffectType.TennisLevel, LorriTra.DataModel.MatchPlayerTarget.Other, 0.0f, tacticTennisLevelOther, false));
            }
            if (tacticEnergySelf != 0.0f)
            {
                target.Add(new Effect(EffectType.Energy, LorriTra.DataModel.MatchPlayerTarget.Self, tacticEnergySelf, 0.0f, false));
            }
            if (tacticEnergyOther != 0.0f)
            {
                target.Add(new Effect(EffectType.Energy, LorriTra.DataModel.MatchPlayerTarget.Other, tacticEnergyOther, 0.0f, false));
            }
            if (tacticFreezeEffectSelf)
            {
                target.Add(new Effect(EffectType.FreezeEffect, LorriTra.DataModel.MatchPlayerTarget.Self, 0.0f, 0.0f, true));
            }
            if (tacticFreezeEffectOther)
            {
                target.Add(new Effect(EffectType.FreezeEffect, LorriTra.DataModel.MatchPlayerTarget.Other, 0.0f, 0.0f, true));
            }
        }

        /// <summary>
        /// Removes the temporary skill modifiers that UpdatePlayerContextWith added. The keys are
        /// the tactic id plus "_SELF" or "_OTHER", so a tactic with id "T1" removes "T1_SELF" and
        /// "T1_OTHER".
        /// </summary>
        public void RemoveFromPlayerContext(LorriTra.Tennis.PlayerContext selfContext, LorriTra.Tennis.PlayerContext otherContext)
        {
            if (selfContext == null || otherContext == null)
            {
                UnityEngine.Debug.LogWarning("Invalid arguments");
                return;
            }

            if (IsValid() == false)
            {
                UnityEngine.Debug.LogWarning("Invalid state");
                return;
            }

            selfContext.RemoveSkillModifier(tacticClassId + TAG_SELF);
            otherContext.RemoveSkillModifier(tacticClassId + TAG_OTHER);
        }

        /// <summary>
        /// The favorable trigger is tested first, so when both triggers match, the result is
        /// Favorable. Base is returned when neither matches.
        /// </summary>
        public ContextTriggered GetContextTriggered(LorriTra.DataModel.PlayerProfileId selfId, LorriTra.DataModel.PlayerProfileId otherId, IMatchState matchState, bool withLastCardPut)
        {
            ContextTriggered contextTriggered = ContextTriggered.Base;

            if (IsContextFor(selfId, otherId, m_Source.favorableTrigger, matchState, withLastCardPut) == true)
            {
                contextTriggered = ContextTriggered.Favorable;
            }
            else if (IsContextFor(selfId, otherId, m_Source.unfavorableTrigger, matchState, withLastCardPut) == true)
            {
                contextTriggered = ContextTriggered.Unfavorable;
            }
            return contextTriggered;
        }

        /// <summary>
        /// Previews a card's impact without leaving changes in the match. It picks the effect set,
        /// temporarily adds tennis-level modifiers to the player contexts to compute the displayed
        /// tennis levels, then removes them. It returns null on invalid ids, a null match state or
        /// an invalid source.
        /// </summary>
        public MatchTacticCardImpact CalculateImpact(LorriTra.DataModel.PlayerProfileId selfId, LorriTra.DataModel.PlayerProfileId otherId
                                                    , IMatchState matchState
                                                    , bool useOnlyBaseEffects = false)
        {
            if (!selfId || !otherId || matchState == null)
            {
                UnityEngine.Debug.LogWarning("Invalid arguments");
                return null;
            }

            if (IsValid() == false)
            {
                UnityEngine.Debug.LogWarning("Invalid state");
                return null;
            }

            MatchTacticCardImpact impact = new MatchTacticCardImpact();
            List<Effect> effects = LorriTra.Internal.ListPool<Effect>.Get();
            // With useOnlyBaseEffects set, both trigger checks are skipped and the base list is
            // always used. The checks pass true for withLastCardPut.
            if (useOnlyBaseEffects == false && IsContextFor(selfId, otherId, m_Source.favorableTrigger, matchState, true) == true)
            {
                GetFavorableContextEffects(effects);
            }
            else if (useOnlyBaseEffects == false && IsContextFor(selfId, otherId, m_Source.unfavorableTrigger, matchState, true) == true)
            {
                GetUnfavorableContextEffects(effects);
            }
            else
            {
                GetBaseEffects(effects);
            }

            float selfEnergyDelta = 0;
            float otherEnergyDelta = 0;
            float selfTLDelta = 0.0f;
            float otherTLDelta = 0.0f;
            bool selfFreezeEffect = false;
            bool otherFreezeEffect = false;
            // Only the tennis level totals from this call are used below. Energy and freeze are
            // recomputed from the same list with GetEnergyImpactFor and GetFreezeImpactFor.
            CalculateImpact(effects, out selfTLDelta, out otherTLDelta, out selfEnergyDelta, out otherEnergyDelta, out selfFreezeEffect, out otherFreezeEffect);

            LorriTra.DataModel.PlayerProfile selfProfile = matchState.playerProfiles[selfId];
            LorriTra.DataModel.PlayerProfile otherProfile = matchState.playerProfiles[otherId];
            LorriTra.Tennis.PlayerContext selfContext = matchState.playerContextsDB[selfId];
            LorriTra.Tennis.PlayerContext otherContext = matchState.playerContextsDB[otherId];

            // The modifier is applied before CalculateTennisLevel so that the computed value
            // includes the tactic's offset. A zero delta leaves the impact without a tennis level
            // entry for that player.
            if (selfTLDelta != 0.0f)
            {
                UpdatePlayerContextWith(selfContext, selfTLDelta, tacticClassId + TAG_SELF);
                float selfTennisLevel = Players.CalculateTennisLevel(selfProfile, selfContext, SimulationProperties.CONTEXT_TAGS_DISPLAYED_INC_TENNISLEVEL, SimulationProperties.CONTEXT_TAGS_DISPLAYED_EXC_TENNISLEVEL);
                impact.SetTennisLevelImpactFor(selfId, selfTennisLevel);
            }

            if (otherTLDelta != 0.0f)
            {
                UpdatePlayerContextWith(otherContext, otherTLDelta, tacticClassId + TAG_OTHER);
                float otherTennisLevel = Players.CalculateTennisLevel(otherProfile, otherContext, SimulationProperties.CONTEXT_TAGS_DISPLAYED_INC_TENNISLEVEL, SimulationProperties.CONTEXT_TAGS_DISPLAYED_EXC_TENNISLEVEL);
                impact.SetTennisLevelImpactFor(otherId, otherTennisLevel);
            }

            // Runs even when no modifier was added, which keeps both contexts free of this
            // tactic's tags after the preview.
            RemoveFromPlayerContext(selfContext, otherContext);

            // Energy and freeze values are read from the pooled list here, before it is handed
            // back to the pool below.
            float selfEnergyImpact = GetEnergyImpactFor(effects, LorriTra.DataModel.MatchPlayerTarget.Self);
            float otherEnergyImpact = GetEnergyImpactFor(effects, LorriTra.DataModel.MatchPlayerTarget.Other);
            if (selfEnergyImpact != 0.0f)
            {
                impact.SetEnergyImpact(selfId, selfEnergyImpact);
            }
            if (otherEnergyImpact != 0.0f)
            {
                impact.SetEnergyImpact(otherId, otherEnergyImpact);
            }
            bool selfFreezeImpact = GetFreezeImpactFor(effects, LorriTra.DataModel.MatchPlayerTarget.Self);
            bool otherFreezeImpact = GetFreezeImpactFor(effects, LorriTra.DataModel.MatchPlayerTarget.Other);

            // After release the list must not be touched. Everything needed from it has already
            // been copied into locals.
            LorriTra.Internal.ListPool<Effect>.Release(effects);

            if (selfFreezeImpact)
            {
                impact.SetFreezeImpact(selfId, selfFreezeImpact);
            }
            if (otherFreezeImpact)
            {
                impact.SetFreezeImpact(otherId, otherFreezeImpact);
            }
            
            return impact;
        }

        /// <summary>
        /// Tests one trigger against the match state. Surface triggers compare surface ids, and
        /// TieBreak and FinalSet triggers check the current key moments. LowEnergy, LowTL and
        /// HighTL triggers compare the player named by the string target, "Self" or "Other". Any
        /// other target string never matches.
        /// </summary>
        private bool IsContextFor(LorriTra.DataModel.PlayerProfileId selfId, LorriTra.DataModel.PlayerProfileId otherId, LorriTra.DataModel.MatchTacticCardClass.ContextTrigger trigger, IMatchState matchState, bool withLastCardPut)
        {
            if (trigger.trigger == LorriTra.DataModel.MatchTacticCardClass.ContextTriggerType.Surface
                && trigger.surfaceId == matchState.surfaceId)
            {
                return true;
            }

            // TieBreak and FinalSet triggers depend only on the current key moments; their target is not
            // consulted here.
            if (trigger.trigger == LorriTra.DataModel.MatchTacticCardClass.ContextTriggerType.TieBreak
                && matchState.currentKeyMoments.Contains(LorriTra.DataModel.MatchKeyMoment.TieBreak) == true)
            {
                return true;
            }

            if (trigger.trigger == LorriTra.DataModel.MatchTacticCardClass.ContextTriggerType.FinalSet
                && matchState.currentKeyMoments.Contains(LorriTra.DataModel.MatchKeyMoment.FinalSet) == true)
            {
                return true;
            }
            
            // Requires an exact match between the player's energy level and the trigger's level.
            // Being more tired than the configured level does not count.
            if (trigger.trigger == LorriTra.DataModel.MatchTacticCardClass.ContextTriggerType.LowEnergy)
            {
                if (trigger.target == "Self" && matchState.GetPlayerEnergyLevel(selfId) == trigger.energyLevel)
                    return true;

                if (trigger.target == "Other" && matchState.GetPlayerEnergyLevel(otherId) == trigger.energyLevel)
                    return true;
            }
            else if (trigger.trigger == LorriTra.DataModel.MatchTacticCardClass.ContextTriggerType.LowTL)
            {
                // withLastCardPut is passed straight through to the match state's tennis-level
                // checks and is not used anywhere else in this method.
                if (trigger.target == "Self" && matchState.HasPlayerLowTL(selfId, withLastCardPut) == true)
                    return true;

                if (trigger.target == "Other" && matchState.HasPlayerLowTL(otherId, withLastCardPut) == true)
                    return true;
            }
            else if (trigger.trigger == LorriTra.DataModel.MatchTacticCardClass.ContextTriggerType.HighTL)
            {
                if (trigger.target == "Self" && matchState.HasPlayerHighTL(selfId, withLastCardPut) == true)
                    return true;

                if (trigger.target == "Other" && matchState.HasPlayerHighTL(otherId, withLastCardPut) == true)
                    return true;
            }
        
            return false;
        }

        /// <summary>
        /// Sums the energy of every Energy effect aimed at target. With lists built by
        /// InsertEffectsFrom, at most one effect contributes, so the result is that effect's value
        /// or 0.
        /// </summary>
        private float GetEnergyImpactFor(List<Effect> effects, LorriTra.DataModel.MatchPlayerTarget target)
        {
            float impact = 0.0f;
            for (int i = 0; i < effects.Count; ++i)
            {
                if (effects[i].type == EffectType.Energy
                    && effects[i].playerTarget == target)
                {
                    impact += effects[i].energy;
                }
            }
            return impact;
        }

        /// <summary>
        /// OR of the freeze flags of FreezeEffect entries for target. It is false when there are
        /// none.
        /// </summary>
        private bool GetFreezeImpactFor(List<Effect> effects, LorriTra.DataModel.MatchPlayerTarget target)
        {
            bool impact = false;
            for (int i = 0; i < effects.Count; ++i)
            {
                if (effects[i].type == EffectType.FreezeEffect
                    && effects[i].playerTarget == target)
                {
                    impact |= effects[i].freezeEffect;
                }
            }
            return impact;
        }

        /// <summary>
        /// Applies the card to the gameplay FX arguments. It selects the context, sums the chosen
        /// effects, optionally boosts them for the player, then writes energy, freeze, tennis level
        /// and a staff comment into args. It returns the chosen context, or Fail when args or
        /// matchState is null.
        /// </summary>
        public ContextTriggered Populate(LorriTra.DataModel.PlayerProfileId selfId, LorriTra.DataModel.PlayerProfileId otherId
                                        , IMatchState matchState, MatchGameplayFXs.StateFXArguments args, ref CardUniqueBonusImpact thisCardAffect
                                        , bool dismiss = false, bool isPlayer = true)
        {
            // Stays Fail only on the early return. Every path through the switch below replaces
            // it.
            ContextTriggered mReturn = ContextTriggered.Fail;

            if (args == null || matchState == null)
            {
                UnityEngine.Debug.LogWarning("Invalid Argument");
                return mReturn;
            }
            float selfEnergyDelta = 0;
            float otherEnergyDelta = 0;
            float selfTLDelta = 0.0f;
            float otherTLDelta = 0.0f;
            bool selfFreezeEffect = false;
            bool otherFreezeEffect = false;

            List<Effect> effects = LorriTra.Internal.ListPool<Effect>.Get();

            string commentId = string.Empty;
            string commentIconId = string.Empty;

            // Null when there is no game state. GetComment then keeps the default icon and only
            // picks a text.
            PlayerProfile mSelfProfile = Game.gameState != null ? Game.gameState.players.GetById(selfId) : null;

            // Calls GetContextTriggered with withLastCardPut set to true. GetContextTriggered
            // itself never returns Fail, so Fail would go through the default label to the base
            // effects.
            switch (GetContextTriggered(selfId, otherId, matchState, true))
            {
                default:
                case ContextTriggered.Base:
                    GetBaseEffects(effects);
                    mReturn = ContextTriggered.Base;
                    break;
                case ContextTriggered.Favorable:
                    GetFavorableContextEffects(effects);
                    GetComment(mSelfProfile, m_Source.favorableTrigger, out commentIconId, out commentId);
                    mReturn = ContextTriggered.Favorable;
                    break;
                case ContextTriggered.Unfavorable:
                    GetUnfavorableContextEffects(effects);
                    GetComment(mSelfProfile, m_Source.unfavorableTrigger, out commentIconId, out commentId);
                    mReturn = ContextTriggered.Unfavorable;
                    break;
            }

            CalculateImpact(effects, out selfTLDelta, out otherTLDelta, out selfEnergyDelta, out otherEnergyDelta, out selfFreezeEffect, out otherFreezeEffect);

            if (isPlayer)
            {
                // The unique bonus total is treated as a percentage. A total of 20 gives a boost
                // of 0.2 and a multiplier of 1.2, so a self tennis level delta of 5 becomes 6.
                // Totals of zero or less leave all deltas untouched.
                float boost = UniqueBonusManager.Instance.GetTotalValueForUniqueBonus(LorriTra.DataModel.UniqueBonusCategory.TACTIC_POSITIVE_EFFECT) / 100.0f;
                if (boost > 0)
                {
                    float actualBoost = 1.0f + boost;

                    // Only favorable outcomes are boosted: a positive self tennis level, a
                    // positive self energy delta, and a negative opponent tennis level. Opponent
                    // energy and any self penalties are never multiplied.
                    if (selfTLDelta > 0.0f)
                    {
                        thisCardAffect.impactTennisLevel = StaffTacticBonusAffectTL.OnlyPlayer;
                        selfTLDelta *= actualBoost;
                    }

                    if (selfEnergyDelta > 0.0f)
                    {
                        thisCardAffect.impactEnergy = StaffTacticBonusAffectEnergy.Player;
                        selfEnergyDelta *= actualBoost;
                    }

                    // Reads impactTennisLevel as set just above or as passed in by the caller. If
                    // the self tennis level was boosted in this call, the flag becomes Both,
                    // otherwise OnlyAI.
                    if (otherTLDelta < 0.0f)
                    {
                        if (thisCardAffect.impactTennisLevel == StaffTacticBonusAffectTL.OnlyPlayer)
                            thisCardAffect.impactTennisLevel = StaffTacticBonusAffectTL.Both;
                        else
                            thisCardAffect.impactTennisLevel = StaffTacticBonusAffectTL.OnlyAI;

                        otherTLDelta *= actualBoost;
                    }
                }
            }

            // The list is released here because all further work uses the summed locals.
            LorriTra.Internal.ListPool<Effect>.Release(effects);

            // Energy is rounded to whole units before being written, so 12.6 becomes 13.
            // Dismissing a card writes no energy at all.
            if (selfEnergyDelta != 0.0f && !dismiss)
            {                
                args.SetUsedEnergy(selfId, UnityEngine.Mathf.RoundToInt(selfEnergyDelta));
            }
            if (otherEnergyDelta != 0.0f && !dismiss) 
            {
                args.SetUsedEnergy(otherId, UnityEngine.Mathf.RoundToInt(otherEnergyDelta));
            }

            // Freeze flags are written even when dismiss is true, unlike energy and tennis level.
            if (selfFreezeEffect) 
            {
                args.SetFreezeEffect(selfId, selfFreezeEffect);
            }
            if (otherFreezeEffect) 
            {
                args.SetFreezeEffect(otherId, otherFreezeEffect);
            }

            if (selfTLDelta != 0.0f && !dismiss)
            {
                args.SetTennisLevelOffset(selfId, selfTLDelta, tacticClassId + TAG_SELF);
            }

            // On dismiss, the offset under the same source tag is written as 0 instead of the
            // delta. This replaces any previous value keyed by that tag.
            if (selfTLDelta != 0.0f && dismiss)
            {
                args.SetTennisLevelOffset(selfId, 0f, tacticClassId + TAG_SELF);
            }

            if (otherTLDelta != 0.0f && !dismiss)
            {
                args.SetTennisLevelOffset(otherId, otherTLDelta, tacticClassId + TAG_OTHER);
            }

            if (otherTLDelta != 0.0f && dismiss)
            {
                args.SetTennisLevelOffset(otherId, 0f, tacticClassId + TAG_OTHER);
            }

            // A staff comment is shown only for the player and not on dismiss, and only when both
            // the text id and the icon id are non-empty. Base context leaves both empty, so it
            // never shows a comment.
            if ( isPlayer && !dismiss)
            {
                if (!string.IsNullOrEmpty(commentId) && !string.IsNullOrEmpty(commentIconId))
                    args.SetComment(commentIconId, commentId);
            }
            return mReturn;
        }

        /// <summary>
        /// Picks the staff portrait and a random feedback text for a trigger. The icon starts as a
        /// default id and changes only if a hired staff member matches one of the trigger's
        /// category bits. The text is empty when the trigger is null or has no feedback ids.
        /// </summary>
        private void GetComment(PlayerProfile mSelfProfile, LorriTra.DataModel.MatchTacticCardClass.ContextTrigger trigger, out string commentIconId, out string commentId)
        {
            commentIconId = "ID_ICON_STAFF_DEFAULT_COMMENT";

            if (mSelfProfile != null && trigger != null && trigger.feedbackStaffCategory != 0) 
            {
                List<StaffInstance> targets = LorriTra.Internal.ListPool<StaffInstance>.Get();

                // The mask is read from its lowest bit upward. For each set bit, the value 1
                // shifted to that position is cast to StaffCategory. For example, mask 6 (binary
                // 110) tries category 2 and then category 4.
                int feedbackCategoriesBitMask = trigger.feedbackStaffCategory;
                int flag = 0; // start at the right-most bit
                while (feedbackCategoriesBitMask != 0)
                {
                    int next = 1 << flag; // set the enum flag at the location of the set bit
                    LorriTra.DataModel.StaffCategory feedbackStaffCategory = (LorriTra.DataModel.StaffCategory)next;

                    // The loop stops at the first category whose first hired staff member has a
                    // staff class. Lower bits take priority, and the remaining bits are not
                    // examined.
                    if ((feedbackCategoriesBitMask & 1) != 0)
                    {
                        PlayerProfile mSelfRef = mSelfProfile;

                        mSelfRef.inventory.GetStaffInstances(LorriTra.DataModel.StaffInstance.Status.Hired, feedbackStaffCategory, targets);
                        if (targets.Count > 0 && targets[0].staffClass != null)
                        {
                            commentIconId = targets[0].staffClass.portraitId;
                            break;
                        }
                    }

                    flag++;

                    feedbackCategoriesBitMask = feedbackCategoriesBitMask >> 1;
                }
            }

            if (trigger == null || trigger.feedbackTextId.Count == 0)
            {
                commentId = string.Empty;
            }
            else
            {
                // UnityEngine.Random.Range with int bounds excludes the upper bound, so the index
                // always falls in 0 to Count - 1.
                int randomFeedbackIndex = UnityEngine.Random.Range(0, trigger.feedbackTextId.Count);
                commentId = trigger.feedbackTextId[randomFeedbackIndex];
            }
        }

        /// <summary>
        /// Suffixes appended to tacticClassId to form modifier and FX source keys. Self and
        /// opponent changes from the same tactic never share a key.
        /// </summary>
        private const string TAG_SELF = "_SELF";
        private const string TAG_OTHER = "_OTHER";

        /// <summary>
        /// Ensures the context has a skill modifier keyed by source, tagged with the displayed
        /// tennis-level tags, and sets its input offset to tlDelta. Because an existing modifier
        /// for the source is reused, repeated calls for the same source touch a single modifier
        /// rather than adding another.
        /// </summary>
        private void UpdatePlayerContextWith(LorriTra.Tennis.PlayerContext context, float tlDelta, string source)
        {
            if (context == null)
            {
                UnityEngine.Debug.LogWarning("Invalid arguments");
                return;
            }

            if (IsValid() == false)
            {
                UnityEngine.Debug.LogWarning("Invalid state");
                return;
            }

            LorriTra.Tennis.SkillsModifier skillModifier = context.GetUniqueSkillModifier(source);

            if (skillModifier == null)
            {
                skillModifier = new LorriTra.Tennis.SkillsModifier();
                skillModifier.source = source;
                // The tags make CalculateTennisLevel include this modifier when it filters by the
                // displayed tennis-level tags.
                skillModifier.tags.UnionWith(SimulationProperties.CONTEXT_TAGS_DISPLAYED_INC_TENNISLEVEL);
                context.AddOrUpdateSkillModifier(skillModifier);
            }

            // The offset is applied to the entry keyed "0" for the tennis-level impact skills.
            skillModifier["0"].SetSkills(SimulationProperties.TennisLevelImpactSkills).SetInputOffset(tlDelta);
        }

        private delegate void ForeachEffectDelegate(LorriTra.DataModel.PlayerProfileId targetId, LorriTra.DataModel.MatchTacticCardClass.Effect effect);

        /// <summary>
        /// Splits an effect list into per-target totals. It resets every out value first, so an
        /// empty list gives zeros and false. Effects with other targets or types are ignored.
        /// </summary>
        private void CalculateImpact(List<Effect> effects, out float selfTLDelta, out float otherTLDelta, out float selfEnergyDelta, out float otherEnergyDelta, out bool selfFreezeEffect, out bool otherFreezeEffect)
        {
            selfTLDelta = 0.0f;
            otherTLDelta = 0.0f;
            selfEnergyDelta = 0.0f;
            otherEnergyDelta = 0.0f;
            selfFreezeEffect = false;
            otherFreezeEffect = false;
            for (int effectIndex = 0; effectIndex < effects.Count; ++effectIndex)
            {
                switch (effects[effectIndex].type)
                {
                    case EffectType.TennisLevel:
                        switch (effects[effectIndex].playerTarget)
                        {
                            case LorriTra.DataModel.MatchPlayerTarget.Self:
                                selfTLDelta += effects[effectIndex].tennisLevelOffset;
                                break;
                            case LorriTra.DataModel.MatchPlayerTarget.Other:
                                otherTLDelta += effects[effectIndex].tennisLevelOffset;
                                break;
                        }
                        break;
                    case EffectType.Energy:
                        switch (effects[effectIndex].playerTarget)
                        {
                            case LorriTra.DataModel.MatchPlayerTarget.Self:
                                selfEnergyDelta += effects[effectIndex].energy;
                                break;
                            case LorriTra.DataModel.MatchPlayerTarget.Other:
                                otherEnergyDelta += effects[effectIndex].energy;
                                break;
                        }
                        break;
                    case EffectType.FreezeEffect:
                        switch (effects[effectIndex].playerTarget)
                        {
                            case LorriTra.DataModel.MatchPlayerTarget.Self:
                                selfFreezeEffect |= effects[effectIndex].freezeEffect;
                                break;
                            case LorriTra.DataModel.MatchPlayerTarget.Other:
                                otherFreezeEffect |= effects[effectIndex].freezeEffect;
                                break;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// True when the source exists and has a sprite for its icon id. GetAllTacticsClasses uses
        /// this to hide tactics without artwork.
        /// </summary>
        public bool isTacticSpriteAvailable
        {
            get { return (m_Source != null && Sprites.HasSprite(m_Source.iconId)); }
        }

        /// <summary>
        /// Empty for an invalid source. This is also the prefix of the "_SELF" and "_OTHER"
        /// modifier keys.
        /// </summary>
        public string tacticClassId
        {
            get { return (IsValid() ? m_Source.matchTacticCardClassId : string.Empty); }
        }

        /// <summary>
        /// Returns null when the source is invalid or no sprite is registered for the icon id.
        /// </summary>
        public UnityEngine.Sprite icon
        {
            get 
            {
                if (IsValid() == false || Sprites.HasSprite(m_Source.iconId) == false)
                    return null;
                // Logs the icon id when HasSprite reports a sprite but GetSprite returns null, and
                // then still returns that null.
                if ( Sprites.GetSprite(m_Source.iconId) == null)
                {
                    UnityEngine.Debug.LogError("ICON ID " + m_Source.iconId);
                }
                return (IsValid() ? Sprites.GetSprite(m_Source.iconId) : null);
            }
        }

        /// <summary>
        /// Grey variant of the icon, looked up under the icon id plus "_GREY". It is null when the
        /// source is invalid or that sprite is missing.
        /// </summary>
        public UnityEngine.Sprite iconUnavailable
        {
            get
            {
                if (IsValid() == false || Sprites.HasSprite(m_Source.iconId + "_GREY") == false)
                    return null;
                return (IsValid() ? Sprites.GetSprite(m_Source.iconId + "_GREY") : null);
            }
        }

        public string skinId
        {            
            get { return (IsValid() ? m_Source.skinId : string.Empty); }
        }

        /// <summary>
        /// Localized through I18N.GetFormat. Unlike the id properties, title and description return
        /// null, not an empty string, for an invalid source.
        /// </summary>
        public string title
        {
            get { return (IsValid() ? I18N.GetFormat(m_Source.titleId) : null); }
        }

        public string description
        {
            get { return (IsValid() ? I18N.GetFormat(m_Source.descrId) : null); }
        }

        /// <summary>
        /// The card's own duration, separate from the duration on each ContextTrigger.
        /// </summary>
        public int baseDuration
        {
            get { return (IsValid() ? m_Source.duration : 0); }
        }

        /// <summary>
        /// Returns the list filled in the constructor itself, so changes made through it affect
        /// this tactic for every caller.
        /// </summary>
        public IList<TrainingClass> requiredTrainingClasses
        {
            get { return m_RequiredTrainingClasses; }
        }

        /// <summary>
        /// Logs an error when the frame sprite cannot be found. It returns null in that case or
        /// when the source is invalid.
        /// </summary>
        public UnityEngine.Sprite frameLevelSpriteId
        {
            get
            {
                if (Sprites.GetSprite(m_Source.frameLevelSpriteId) == null)
                {
                    UnityEngine.Debug.LogError("TacticClass> Error Could not get frameLevelSpriteId" + m_Source.frameLevelSpriteId);
                }
                return (IsValid() ? Sprites.GetSprite(m_Source.frameLevelSpriteId) : null);
            }
        }

        public UnityEngine.Sprite frameLevelUnavailableSpriteId
        {
            get
            {
                if (Sprites.GetSprite(m_Source.frameLevelSpriteId) == null)
                {
                    UnityEngine.Debug.LogError("TacticClass> Error Could not get frameLevelSpriteId" + m_Source.frameLevelSpriteId);
                }
                return (IsValid() ? Sprites.GetSprite(m_Source.frameLevelSpriteId + "_GREY") : null);
            }
        }

        /// <summary>
        /// Builds an analytics label from the chosen context. Base returns "None". Favorable joins
        /// "Favourable_", "player" or "opponent" from the target, then the trigger type name, or
        /// "Tired" or "Exhausted" for LowEnergy levels 1 and 2. A Surface trigger also appends the
        /// localized surface name, so a LowEnergy level 2 trigger on Other gives
        /// "Favourable_opponentExhausted".
        /// </summary>
        public string GetTriggerAnalyticsName(ContextTriggered contextTriggered)
        {
            string ret = string.Empty;
            switch (contextTriggered)
            {
                    // Fail and any unlisted value reach Base through the default label and produce
                    // "None".
                    default:
                case ContextTriggered.Base:
                    ret += "None";
                    break;
                case ContextTriggered.Favorable:
                    ret += "Favourable_";

                    if (_source.favorableTrigger.target == "Self")
                    {
                        ret += "player";
                    }
                    else if (_source.favorableTrigger.target == "Other")
                    {
                        ret += "opponent";
                    }
                    // LowEnergy levels other than 1 and 2 add nothing here, so the label ends
                    // after the target word.
                    if (_source.favorableTrigger.trigger == LorriTra.DataModel.MatchTacticCardClass.ContextTriggerType.LowEnergy)
                    {
                        if (_source.favorableTrigger.energyLevel == 1)
                        {
                            ret += "Tired";
                        }
                        else if (_source.favorableTrigger.energyLevel == 2)
                        {
                            ret += "Exhausted";
                        }
                    }
                    else
                    {
                        ret += _source.favorableTrigger.trigger.ToString();
                    }
                    // The surface name comes from I18N.GetFormat, so this part of the label
                    // depends on the active language.
                    if (_source.favorableTrigger.trigger == LorriTra.DataModel.MatchTacticCardClass.ContextTriggerType.Surface)
                    {
                        ret += I18N.GetFormat(_source.favorableTrigger.surfaceId); 
                    }
                    break;
                // Builds the label the same way as the favorable case, reading target, type,
                // energy level and surface from the unfavorable trigger.
                case ContextTriggered.Unfavorable:
                    ret += "Favourable_";

                    if (_source.unfavorableTrigger.target == "Self")
                    {
                        ret += "player";
                    }
                    else if (_source.unfavorableTrigger.target == "Other")
                    {
                        ret += "opponent";
                    }
                    if (_source.unfavorableTrigger.trigger == LorriTra.DataModel.MatchTacticCardClass.ContextTriggerType.LowEnergy)
                    {
                        if (_source.unfavorableTrigger.energyLevel == 1)
                        {
                            ret += "Tired";
                        }
                        else if (_source.unfavorableTrigger.energyLevel == 2)
                        {
                            ret += "Exhausted";
                        }
                    }
                    else
                    {
                        ret += _source.unfavorableTrigger.trigger.ToString();
                    }
                    if (_source.unfavorableTrigger.trigger == LorriTra.DataModel.MatchTacticCardClass.ContextTriggerType.Surface)
                    {
                        ret += I18N.GetFormat(_source.unfavorableTrigger.surfaceId); 
                    }
                   break;
            }
            return ret;
        }
    }
}
