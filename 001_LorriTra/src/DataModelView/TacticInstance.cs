/*
 * Wraps a stored count of one tactic card class. Its add and consume operations leave an invalid
 * record untouched.
 */
using UnityEngine;

namespace LorriTra.DataModelView
{
    public class TacticInstance : DataModelViewBase<TacticInstance, LorriTra.DataModel.TacticInstance>
    {
        internal TacticInstance(LorriTra.DataModel.TacticInstance source) : base(source)
        {
        }

        public TacticClass tacticClass
        {
            get { return IsValid() ? TacticClass.GetById(m_Source.tacticCardClassId) : null; }
        }

        public int count
        {
            get { return IsValid() ? m_Source.count : 0; }
        }

        public bool CanConsume(int amount)
        {
            if (!IsValid())
            {
                return false;
            }
            return count >= amount;
        }

        /// <summary>
        /// Amounts of zero or below are ignored, so Add never lowers the count.
        /// </summary>
        public void Add(int amount)
        {
            if (!IsValid())
            {
                return;
            }
            if (amount <= 0)
            {
                return;
            }
            m_Source.count = m_Source.count + amount;
        }

        /// <summary>
        /// Consumes only when the full amount is available. With a count of 5, Consume(3) leaves 2
        /// and returns true, while Consume(6) returns false and keeps 5.
        /// </summary>
        public bool Consume(int amount)
        {
            if (!IsValid())
            {
                return false;
            }
            if (!CanConsume(amount))
            {
                return false;
            }
            m_Source.count = Mathf.Max(0, m_Source.count - amount);
            return true;
        }
    }
}
