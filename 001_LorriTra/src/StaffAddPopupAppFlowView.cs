/*
 * Popup view for hiring staff. A pager shows one page per hirable staff class, while a pagination
 * view and category views show the current level filter and category. Buttons are found by name
 * inside the pager's current page, so the buttons returned change as the player swipes.
 * SetStaffItems keeps only hirable classes. When none remain, it shows an out-of-stock popup and
 * pushes an event, then sets the category from the first class given, or from the argument when
 * the list is empty.
 */
using LorriTra.DataModel;
using LorriTra.DataModelView;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using LorriTra.Internal;
using System;

namespace LorriTra
{
    /// <summary>
    /// Staff add popup app flow view.
    /// </summary>
    public class StaffAddPopupAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
    {
        [Header("GUI")]
        [SerializeField]
        Transform m_PopupBody = null;

        /// <summary>
        /// Names searched for among all Button children of the current pager page, inactive ones
        /// included.
        /// </summary>
        [SerializeField]
        string m_DismissButtonName = "Button Dismiss";

        [SerializeField]
        string m_HireButtonName = "Button Hire";

        [SerializeField]
        PopupOutOfStockStaff m_PopupOutOfStock = null;

        [SerializeField]
        LorriTra.UI.Pager m_StaffPager = null;

        [SerializeField]
        LorriTra.UI.PaginationView m_PaginationView;

        /// <summary>
        /// Views that receive the category. The array may be null, and SetStaffCategory then does
        /// nothing.
        /// </summary>
        [SerializeField, RestrictWithComponent(typeof(UI.IValueView<StaffCategory>))]
        Transform[] m_StaffCategory = null;

        [Header("Hire Button Transform")]
        [SerializeField]
        Transform m_hireButtonTransform = null;

        internal Transform popupBody
        {
            get { return m_PopupBody; }
        }

        public Transform hireButtonTransform
        {
            get { return m_hireButtonTransform; }
        }

        internal Button dismissButton
        {
            get { return ExtractButtonFromInstanceWithName(m_DismissButtonName); }
        }

        internal Button hireButton
        {
            get { return ExtractButtonFromInstanceWithName(m_HireButtonName); }
        }

        internal DataModel.StaffClass displayedClass
        {
            // Null when no pager is assigned or when its current data is not a data-model
            // StaffClass.
            get { return m_StaffPager ? m_StaffPager.currentData as DataModel.StaffClass : null; }
        }

        /// <summary>
        /// Returns the first Button whose GameObject name equals name, or null; the pooled list is
        /// released before returning.
        /// </summary>
        Button ExtractButtonFromInstanceWithName(string name)
        {
            Button result = null;

            if (m_StaffPager)
            {
                Transform instance = m_StaffPager.currentInstance;

                if (instance)
                {
                    var buttons = ListPool<Button>.Get();
                    instance.GetComponentsInChildren<Button>(true, buttons);

                    for (int i = 0; i < buttons.Count; i++)
                    {
                        if (buttons[i].name == name)
                        {
                            result = buttons[i];
                            break;
                        }
                    }
                    ListPool<Button>.Release(buttons);
                }
            }
            return result;
        }

        public void ExitFlow(bool exitStatus = true)
        {
            // Only an owner that is an AppFlow<bool> is exited; any other owner is ignored.
            if (this.owner is AppFlow<bool>) ((AppFlow<bool>)this.owner).ExitFlow(exitStatus);
        }

        internal void SetLevelFilter(int levelFilter)
        {
            if (m_PaginationView)
            {
                // Pages start at zero while levels start at 1, e.g. level 1 shows page 0.
                m_PaginationView.ShowPage(levelFilter - 1);
            }
        }


        internal void SetStaffItems(List<DataModelView.StaffClass> staffClasses, StaffCategory staffCategory, int staffLevel)
        {
            List<DataModel.StaffClass> sources = new List<DataModel.StaffClass>(staffClasses.Count);

            // Until the StaffHiringNegociationStarted FTUE step has been performed, the loop stops
            // after the first class, so at most one hirable class is listed.
            for (int i = 0; i < staffClasses.Count; ++i)
            {
                if (staffClasses[i].isHirable)
                {
                    sources.Add(staffClasses[i]._source);
                }

                // If you are in the FTUE and the user is now unlocking a staff and you are in the tutorial scene
                if (!PlayerHelpers.WasFtuePerformed(LorriTra.DataModel.AppStatistics.FTUE.FTUEType.StaffHiringNegociationStarted))
                {
                    break;
                }
            }

            if (m_StaffPager)
            {
                // The pager returns to the first page each time items are set, and a swipe in
                // either direction plays the same sound.
                m_StaffPager.SetItems(sources);
                m_StaffPager.TeleportTo(0);
                m_StaffPager.SetActionsWhenSwipe(() =>
                {
                    Audio.Play("ID_AUDIO_SFX_STAFF_LIST_SWITCH");
                },
                () =>
                {
                    Audio.Play("ID_AUDIO_SFX_STAFF_LIST_SWITCH");
                });

                // Dragging is enabled only when there are two or more pages.
                if (sources.Count > 1)
                {
                    m_StaffPager.SetDraggable(true);
                }
                else
                {
                    m_StaffPager.SetDraggable(false);
                }

                // With no hirable class, the out-of-stock popup appears and an event carries the
                // category name and the level as text, e.g. level 2 becomes "2".
                if (sources.Count == 0)
                {
                    m_PopupOutOfStock.Show();

                    string categoryName = PlayerHelpers.GetStaffNameByCategory(staffCategory);
                    string levelName = staffLevel.ToString();
                    PopupOutOfStockStaff.StaffOutOfStockData staffOutOfStockData = new PopupOutOfStockStaff.StaffOutOfStockData(categoryName, levelName);
                    GlobalEvents.PushEvent<PopupOutOfStockStaff.StaffOutOfStockData>(GlobalEventsIds.GEVENT_STAFF_OUT_OF_STOCK, staffOutOfStockData);
                }
                else
                {
                    m_PopupOutOfStock.Hide();
                }
            }

            // The category comes from the first class given, hirable or not; the argument is used
            // only when the list is empty.
            if (staffClasses == null || staffClasses.Count == 0)
            {

                SetStaffCategory(staffCategory);
            }
            else
            {
                StaffCategory theStaffCategory = staffClasses[0].category;

                SetStaffCategory(theStaffCategory);
            }
        }

        internal void SetStaffCategory(StaffCategory mStaffCategory)
        {
            if (m_StaffCategory == null) return;
            UIHelpers.SetViewValue(m_StaffCategory, mStaffCategory);
        }
    }
}
