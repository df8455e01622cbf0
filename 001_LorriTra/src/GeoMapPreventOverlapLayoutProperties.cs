using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// Placed on a geo map item to fix the quadrant around its city where GeoMapList lays it
    /// out, instead of the first free one.
    /// </summary>
    public class GeoMapPreventOverlapLayoutProperties : MonoBehaviour
    {
        [SerializeField]
        private bool m_OverrideQuadrant = false;

        /// <summary>
        /// 0 up-right, 1 up-left, 2 down-left, 3 down-right.
        /// </summary>
        [SerializeField]
        private int m_OverridenQuadrant = 0;

        public bool overrideQuadrant
        {
            get { return m_OverrideQuadrant; }
            set { m_OverrideQuadrant = value; }
        }

        public int overridenQuadrant
        {
            get { return m_OverridenQuadrant; }
            set { m_OverridenQuadrant = value; }
        }
    }
}
