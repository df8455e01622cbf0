/*
 * Keeps a world map gift list in sync with the active community gifts. It registers for the
 * world-map-shown event once and unregisters on destroy. Each time the map is shown, it rebuilds
 * the sibling UILimitedListNoData, one instance per gift, in the order set by
 * CompareGiftByEndDate.
 */
using System;
using UnityEngine;
using LorriTra.DataModel;
using LorriTra.DataModelView;
using LorriTra.UI;

namespace LorriTra
{
    using System.Collections.Generic;

    public class CommunityGiftsWorldMap : MonoBehaviour
    {
        /// <summary>
        /// Lets OnDestroy remove the listener only if Start actually added it, and stops a second
        /// Start from adding a duplicate.
        /// </summary>
        bool m_Registered = false;

        public void Start()
        {
            if ( !m_Registered )
            {
                GlobalEvents.AddListener<WorldMapFlowView>(GlobalEventsIds.GEVENT_WORLDMAP_SHOWED, OnWorldMapShowed);
                m_Registered = true;
            }
        }

        void OnDestroy()
        {
            if (m_Registered)
            {
                GlobalEvents.RemoveListener<WorldMapFlowView>(GlobalEventsIds.GEVENT_WORLDMAP_SHOWED, OnWorldMapShowed);
            }
        }

        public void OnWorldMapShowed(WorldMapFlowView worldMapFlowView)
        {
            UILimitedListNoData uiLimitedListNoData = GetComponent<UILimitedListNoData>();

            // Without a UILimitedListNoData on the same GameObject, the event is ignored.
            if (uiLimitedListNoData != null )
            {
                // Clearing first hides entries left over from an earlier show, for example when
                // fewer gifts are active now.
                uiLimitedListNoData.DeactivateAllInstances();

                int dataIndex = 0;
                List<CommunityGift> allCommunityGifts = CommunityGiftManager.Instance.GetAllActiveGifts( CommunityGift.CommunityGiftType.Any, true);
                allCommunityGifts.Sort(CommunityGiftManager.CompareGiftByEndDate);

                foreach (CommunityGift currentWorldMapCommunityGift in allCommunityGifts )
                {
                    // dataIndex follows the sorted position, so the instance at index 0 shows the
                    // first gift after sorting.
                    Transform currentInstance = uiLimitedListNoData.GetInstanceAtDataIndex(dataIndex);
                    currentInstance.gameObject.SetActive(true);

                    CommunityGiftView currentLimitedListElement = currentInstance.GetComponent<CommunityGiftView>();
                    // An instance without a CommunityGiftView stays active but keeps whatever it
                    // showed before.
                    if (currentLimitedListElement != null)
                    {
                        currentLimitedListElement.value = currentWorldMapCommunityGift.communityGiftId;
                    }

                    dataIndex++;
                }
            }
        }
    }
}
