/*
 * Fills a popup listing hired staff whose unique bonus applies to the current match surface, with
 * a title showing the total tennis level bonus. The surface comes from the grinding partner or the
 * active tournament. Staff are sorted by descending bonus, the list and scroll content are
 * resized, the scroll is reset to the top, and the total is reported to analytics.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LorriTra.DataModel;
using LorriTra.UI;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    public class StaffUniqueBonusPrematchFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
    {
        [SerializeField] private UILimitedListNoData m_StaffContainer;
        [SerializeField] private Text m_Title;
        [SerializeField] private ScrollRect m_ScrollableBody;

        public override void Show()
        {
            base.Show();

            InitStaffBonus();
        }

        private void InitStaffBonus()
        {
            // The -1 is always overwritten by the lookup below.
            float tennisLevelBonus = -1;
            string surfaceId = string.Empty;

            if (PersistentData.Instance.GrindingMatchStarted)
            {
                surfaceId = PersistentData.Instance.GrindingPartners[PersistentData.Instance.GrindingPlayerIndex].TrainingSurfaceId;
            }
            else if (Game.hasActiveTournament)
            {
                surfaceId = Tournaments.GetActiveTournament().definition.surfaceId;
            }
            else
            {
                // Without either source surfaceId stays empty and is still used for the lookups.
                Debug.LogError("No grinding nor active tournament");
            }

            tennisLevelBonus = UniqueBonusManager.Instance.GetTennisLevelBonusForSurfaceAndAllSurfaces(surfaceId);

            m_Title.text = I18N.Format("ID_UNIQUE_BONUS_POPUP_TITLE_POPUP", new object[]
            {
                tennisLevelBonus.ToString()
            });

            var list = UniqueBonusManager.Instance.GetIDsHiredStaffsWithBonusOnSurface(surfaceId);
            List<StaffClass> staffClasses = new List<StaffClass>();
            for (int i = 0; i < list.Count; i++)
            {
                staffClasses.Add(UniqueBonusManager.Instance.GetStaffFromID(list[i]));
            }

            // OrderBy followed by Reverse gives descending bonus order; staff with equal bonuses
            // end up in reverse of their input order.
            staffClasses = staffClasses.OrderBy(a => a.uniqueBonusValue).Reverse().ToList();

            for (int i = 0; i < staffClasses.Count; i++)
            {
                // Instances are fetched by data index before itemCapacity is set to the staff
                // count.
                m_StaffContainer.GetInstanceAtDataIndex(i).GetComponent<StaffBonusDisplayer>().SetStaff(staffClasses[i]);
            }

            m_StaffContainer.itemCapacity = list.Count;
            m_StaffContainer.Resize(false);
            // Content height is the staff list plus the title plus 10 units; 300 and 60 give 370.
            m_ScrollableBody.content.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, m_StaffContainer.GetComponent<RectTransform>().rect.size.y + m_Title.GetComponent<RectTransform>().rect.size.y + 10);
            // A normalized position of 1 is the top of the vertical scroll.
            if(m_ScrollableBody.verticalNormalizedPosition != 1)
                m_ScrollableBody.verticalNormalizedPosition = 1;

            AppAnalytics.UniqueBonusScreenPopupDisplayed(tennisLevelBonus);
        }
    }
}
