/*
 * Gathers the four imported ad-unit tables into one asset and answers lookups by AdsUnitType. The
 * Get methods scan their table and return the first row whose idField matches, or null.
 * SegmentationIsActive reports whether a segmentation id exists for a type and remembers each
 * answer, and GetSegmentationData returns every segmentation row of a type.
 */
using LorriTra.DataModel;
using System.Collections.Generic;
using UnityEngine;

namespace LorriTra
{
    [CreateAssetMenu(fileName = "AdsUnitObject", menuName = "Dorrobex/Ads Unit Object", order = 10000)]
    public class AdsUnitObject : ScriptableObject
    {
        #region Inspector
        [SerializeField]
        private AdsUnitConfigObject m_AdsUnitConfigVideos;
        [SerializeField]
        private AdsUnitSkipTimeObject m_AdsUnitSkipTime;
        [SerializeField]
        private AdsUnitSegmentationObject m_AdsUnitSegmentation;
        [SerializeField]
        private AdsUnitCurrencyGrantedObject m_AdsUnitCurrencyGranted;
        #endregion

        #region Assets

        /// <summary>
        /// Lazily built cache keyed by type, then by segmentation id, holding whether a matching
        /// row exists. Unity does not serialize it, and nothing in this class clears it.
        /// </summary>
        private Dictionary<AdsUnitType, Dictionary<string, bool>> m_SegmentationState = null;

        #endregion

        #region Getters
        /// <summary>
        /// Linear scan: when several rows share a type, only the first is ever returned, and
        /// callers must handle null.
        /// </summary>
        public AdsUnitConfig GetConfigVideos(AdsUnitType type)
        {
            for (int i = 0; i < m_AdsUnitConfigVideos.definitions.Length; i++)
            {
                if (m_AdsUnitConfigVideos.definitions[i].idField == type)
                {
                    return m_AdsUnitConfigVideos.definitions[i];
                }
            }
            return null;
        }

        public AdsUnitCurrencyGranted GetConfigCurrencyGranted(AdsUnitType type)
        {
            for (int i = 0; i < m_AdsUnitCurrencyGranted.definitions.Length; i++)
            {
                if (m_AdsUnitCurrencyGranted.definitions[i].idField == type)
                {
                    return m_AdsUnitCurrencyGranted.definitions[i];
                }
            }
            return null;
        }

        public AdsUnitSkipTime GetConfigSkipTime(AdsUnitType type)
        {
            for (int i = 0; i < m_AdsUnitSkipTime.definitions.Length; i++)
            {
                if (m_AdsUnitSkipTime.definitions[i].idField == type)
                {
                    return m_AdsUnitSkipTime.definitions[i];
                }
            }
            return null;
        }

        /// <summary>
        /// The first query for a type and id pair scans the segmentation rows and stores the
        /// result; later queries return the stored value, so this instance does not see rows
        /// changed afterwards.
        /// </summary>
        public bool SegmentationIsActive(string segmentation, AdsUnitType type)
        {
            if (m_SegmentationState == null)
            {
                // One dictionary by type
                m_SegmentationState = new Dictionary<AdsUnitType, Dictionary<string, bool>>();
            }

            if (!m_SegmentationState.ContainsKey(type))
            {
                // Each segmentation need a bool to know if player is in the segmentation
                m_SegmentationState.Add(type, new Dictionary<string, bool>());
            }

            Dictionary<string, bool> segmentationByTypeDictionary = m_SegmentationState[type];
            if (segmentationByTypeDictionary.ContainsKey(segmentation))
            {
                return segmentationByTypeDictionary[segmentation];
            }

            // Matches only when both the id string and the type agree; string.Equals compares
            // ordinally and is case-sensitive.
            for (int i = 0; i < m_AdsUnitSegmentation.definitions.Length; i++)
            {
                if (m_AdsUnitSegmentation.definitions[i].segmentationID.Equals(segmentation) && m_AdsUnitSegmentation.definitions[i].idField == type)
                {
                    segmentationByTypeDictionary.Add(segmentation, true);
                    return true;
                }
            }

            segmentationByTypeDictionary.Add(segmentation, false);
            return false;

        }

        /// <summary>
        /// Builds a new list on each call and skips null rows; an empty list means the type has no
        /// rows.
        /// </summary>
        public List<AdsUnitSegmentation> GetSegmentationData(AdsUnitType type)
        {
            // Search in all files the segmentation that correspond to the inputted type
            List<AdsUnitSegmentation> currentSegmentationList = new List<AdsUnitSegmentation>();
            for (int i = 0; i < m_AdsUnitSegmentation.definitions.Length; i++)
            {
                if (m_AdsUnitSegmentation.definitions[i] != null)
                {
                    if (m_AdsUnitSegmentation.definitions[i].idField == type)
                    {
                        currentSegmentationList.Add(m_AdsUnitSegmentation.definitions[i]);
                    }
                }
            }

            return currentSegmentationList;
        }

        #endregion
    }
}
