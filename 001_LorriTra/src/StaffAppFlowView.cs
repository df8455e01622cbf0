/*
 * Displays the staff screen as a limited list with one row per staff category. Callers can fetch
 * the transform of a category row, or of one staff entry inside it, for example to point FTUE at
 * it. Lookups turn a category into a list index through this view's own category array. The array
 * must therefore list categories in the same order the flow passed them to SetCategories, or
 * indices will point at the wrong rows.
 */
namespace LorriTra
{
    using LorriTra.DataModel;
    using LorriTra.UI;
    using UnityEngine;
	using UnityEngine.Serialization;

    public class StaffAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
    {
        // --------------- INSPECTOR LINKED ---------------

        [SerializeField] private UILimitedList m_StaffCategoriesList;

        [SerializeField] private StaffCategory[] m_StaffCategories = new StaffCategory[0];

		/// <summary>
		/// Returns the row built for data index 0, or null when no list is linked.
		/// </summary>
		public Transform GetFTUEFirstStaffLayout()
        {
            if (m_StaffCategoriesList == null)
            {
                return null;
            }
            return this.m_StaffCategoriesList.GetInstanceAtDataIndex(0).transform;
        }

        internal void SetCategories(StaffCategory[] staffCategories)
        {
            if (staffCategories == null || m_StaffCategoriesList == null)
            {
                return;
            }
            // Inserts entry i at position i, so each list data index equals its index in the given
            // array. For example, three categories land at 0, 1 and 2.
            for (int i = 0; i < staffCategories.Length; ++i)
            {
                m_StaffCategoriesList.TryInsertAt(i, staffCategories[i]);
            }
        }

        internal Transform GetStaffRibbonGUIInstance(StaffCategory staffCategory)
        {
            if (m_StaffCategoriesList == null)
            {
                return null;
            }

            int categoryIndex = GetCategoryIndex(staffCategory);
            if (categoryIndex == -1)
            {
                return null;
            }

            return m_StaffCategoriesList.GetInstanceAtDataIndex(categoryIndex);
        }

        /// <summary>
        /// Returns null when the instance fails its truth test, when its category is not in this
        /// view's array, or when the row has no InventoryStaffCategoryView.
        /// </summary>
        internal Transform GetTransformOfStaffInstance(StaffInstance staffInstance)
        {
            if (!staffInstance)
            {
                return null;
            }
            int categoryIndex = GetCategoryIndex(staffInstance.category);
            if (categoryIndex == -1)
            {
                return null;
            }

            Transform sectionInstance = this.m_StaffCategoriesList.GetInstanceAtDataIndex(categoryIndex);
            InventoryStaffCategoryView inventoryStaffCategoryView = sectionInstance.GetComponent<InventoryStaffCategoryView>();
            if (inventoryStaffCategoryView == null)
            {
                return null;
            }

            // The category row is asked to display the instance before its transform is read, so
            // the returned transform belongs to a displayed entry.
            inventoryStaffCategoryView.DisplayStaffInstance(staffInstance);

            return inventoryStaffCategoryView.GetTransformFor(staffInstance);
        }

        /// <summary>
        /// Linear search for the first equal entry, returning -1 when none is equal. With [A, B,
        /// C], B gives 1 and D gives -1.
        /// </summary>
        private int GetCategoryIndex(StaffCategory staffCagegory)
        {
            int categoryIndex = -1;
            for (int i = 0; i < m_StaffCategories.Length; ++i)
            {
                if (m_StaffCategories[i] == staffCagegory)
                {
                    categoryIndex = i;
                    break;
                }
            }
            return categoryIndex;
        }
    }
}
