namespace LorriTra.DataModelView
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Index from a key to one storage position. The filter, when given, decides which views are
    /// indexed; the first view found for a key keeps it.
    /// </summary>
    public class OneOneIndex<TKey, TValue> : IndexBase<TKey, TValue> where TValue : class
    {
        private readonly Dictionary<TKey, int> m_Index;

        public OneOneIndex(Dictionary<TKey, int> index, Func<TValue, TKey> keyBuilder, Func<TValue, bool> filter = null)
            : base(keyBuilder, filter)
        {
            m_Index = index;
        }

        public override void UpdateIndex(TKey key, int index)
        {
            if (!m_Index.ContainsKey(key))
            {
                m_Index.Add(key, index);
            }
        }
    }
}
