/*
 * Raises m_OnTrue or m_OnFalse each time the bool value is applied, so any behaviour can be wired
 * to it.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Serialization;

namespace LorriTra.UI
{
    public class EventBoolView : ValueViewBase<bool>
    {
        /// <summary>
        /// FormerlySerializedAs keeps event wiring saved under the older field names.
        /// </summary>
        [FormerlySerializedAs("m_OnDataMissing")]
        [SerializeField]
        private UnityEvent m_OnFalse = new UnityEvent();

        [FormerlySerializedAs("m_OnDataExisting")]
        [SerializeField]
        private UnityEvent m_OnTrue = new UnityEvent();

        public override void DoPerformUpdate()
        {
            if (value)
            {
                m_OnTrue.Invoke();
            }
            else
            {
                m_OnFalse.Invoke();
            }
        }
    }
}
