/*
 * Exposes configured staff class records as a read-only lookup built lazily from
 * GameConfiguration.staffClasses. On the first query, InitializeIfNecessary fills one shared
 * storage list and two indexes: id to entry, and category plus level to a list of entries.
 * GetById, GetAllStaffClasses and GetByTypeAndLevel then answer through DataModelViewAPIHelper,
 * and once the build completes, later calls reuse the same static state. Accessors return defaults
 * whenever IsValid() fails.
 */
using System.Collections.Generic;

using LorriTra.DataModel;

namespace LorriTra.DataModelView
{
    public sealed class StaffClass : DataModelViewBase<StaffClass, LorriTra.DataModel.StaffClass>
    {
        /// <summary>
        /// Set only after a completed build, so if building throws, the next query clears
        /// everything and tries again.
        /// </summary>
        static bool s_IsInitialized = false;

        static Dictionary<string, int> s_StaffClassIdIndex = new Dictionary<string, int>();
        /// <summary>
        /// Several staff classes can share a category and level, so each key maps to a list rather
        /// than a single entry.
        /// </summary>
        static Dictionary<_2Key<StaffCategory, int>, List<int>> s_StaffClassCategoryAndLevelIndex = new Dictionary<_2Key<StaffCategory, int>, List<int>>();

        static List<StaffClass> s_StaffClassStorage = new List<StaffClass>();

        /// <summary>
        /// Members are distinct powers of two, so they combine as a bit mask, e.g. Seen | SeenFx
        /// gives 5.
        /// </summary>
        public enum Seen
        {
            Seen = 1 << 0,
            SeenWarning = 1 << 1,
            SeenFx = 1 << 2,
        }

        internal StaffClass(DataModel.StaffClass source) : base(source) { }

        public static StaffClass GetById(string staffClassId)
        {
            InitializeIfNecessary();
            return DataModelViewAPIHelper.FindByIndex(staffClassId, s_StaffClassIdIndex, s_StaffClassStorage);
        }

        public static void GetAllStaffClasses(List<StaffClass> mAllStaffClass)
        {
            InitializeIfNecessary();

            // Initialization runs before this check, so even a null list triggers the index build.
            if (mAllStaffClass == null) return;
            mAllStaffClass.Clear();
            // Walks the id index and resolves each key through GetById, so the list follows
            // Dictionary enumeration order, which is not guaranteed to match configuration order.
            foreach (var KeyValue in s_StaffClassIdIndex)
            {
                mAllStaffClass.Add(GetById(KeyValue.Key));
            }
        }

        public static void GetByTypeAndLevel(StaffCategory staffCategory, int level, List<StaffClass> mStaffClasses)
        {
            InitializeIfNecessary();
            DataModelViewAPIHelper.FindByIndex(new _2Key<StaffCategory, int>(staffCategory, level), s_StaffClassCategoryAndLevelIndex, s_StaffClassStorage, mStaffClasses);
        }

        static void InitializeIfNecessary()
        {
            if (s_IsInitialized) { return; }

            // Clearing first keeps a retried build from stacking entries left by an earlier failed
            // attempt.
            s_StaffClassStorage.Clear();
            s_StaffClassIdIndex.Clear();
            s_StaffClassCategoryAndLevelIndex.Clear();

            // Configuration is read through a delegate, so the source is taken at build time
            // rather than when the type loads.
            DataModelViewAPIHelper.InitializeIndexes(() => GameConfiguration.staffClasses,
                                                     (source) => { return new StaffClass(source); },
                                                     s_StaffClassStorage,
                                                     new OneOneIndex<string, StaffClass>(s_StaffClassIdIndex, m => m.staffClassId),
                                                     new OneManyIndex<_2Key<StaffCategory, int>, StaffClass>(s_StaffClassCategoryAndLevelIndex, m => new _2Key<StaffCategory, int>(m.category, m.level)));

            s_IsInitialized = true;
        }

        /// <summary>
        /// Every accessor returns a default when IsValid() fails: empty string, 0, false, or
        /// StaffCategory.NONE. The two bonus ids return null instead.
        /// </summary>
        public string staffClassId { get { return IsValid() ? m_Source.staffClassId : string.Empty; } }
        public int level { get { return IsValid() ? m_Source.level : 0; } }
        public StaffCategory category { get { return IsValid() ? m_Source.category : StaffCategory.NONE; } }
        /// <summary>
        /// Exposes the source's negociationTime under a different name, as contractSCCost below
        /// does with softCurrencyCost.
        /// </summary>
        public int hiringDuration { get { return IsValid() ? m_Source.negociationTime : 0; } }
        public int contractWeekDuration { get { return IsValid() ? m_Source.contractWeekDuration : 0; } }
        public int contractSCCost { get { return IsValid() ? m_Source.softCurrencyCost : 0; } }
        public int requiredRank { get { return IsValid() ? m_Source.requiredRank : 0; } }
        public int requiredExperienceLevel { get { return IsValid() ? m_Source.requiredExperienceLevel : 0; } }
        public float salaryPercent { get { return IsValid() ? m_Source.salaryPercent : 0f; } }
        public int contractEndingWarningBeforeWeek { get { return IsValid() ? m_Source.contractEndingWarningBeforeWeek : 0; } }
        public string portraitId { get { return IsValid() ? m_Source.portraitId : string.Empty; } }
        /// <summary>
        /// Unlike the other string accessors, the two bonus ids return null rather than empty, so
        /// callers must check for null.
        /// </summary>
        public string uniqueBonusDescriptionID { get { return IsValid() ? m_Source.uniqueBonusDescriptionID : null; } }
        public string uniqueBonusIconID { get { return IsValid() ? m_Source.uniqueBonusIconID : null; } }
        public bool isHirable { get { return IsValid() ? m_Source.isHirable : false; } }
        public bool canRenewTerminate { get { return IsValid() ? m_Source.canRenewTerminate : false; } }
    }
}
