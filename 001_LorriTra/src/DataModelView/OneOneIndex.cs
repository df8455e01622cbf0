namespace LorriTra.DataModelView
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Index from a key to one storage position. The filter, when given, decides which views are
    /// indexed; the first view found for a key keeps it.
    /// </summary>
    public class OneOneIndex<TKey, TValue> : IIndex<TKey, TValue> where TValue : class
    {
        private readonly Dictionary<TKey, int> m_Index;
        private readonly Func<TValue, TKey> m_KeyBuilder;
        private readonly Func<TValue, bool> m_Filter;

        public OneOneIndex(Dictionary<TKey, int> index, Func<TValue, TKey> keyBuilder, Func<TValue, bool> filter = null)
        {
            m_Index = index;
            m_KeyBuilder = keyBuilder;
            m_Filter = filter;
        }

        public void UpdateIndex(TKey key, int index)
        {
            if (!m_Index.ContainsKey(key))
            {
                m_Index.Add(key, index);
            }
        }

        public TKey BuildKeyFor(TValue value)
        {
            return m_KeyBuilder(value);
        }

        public bool HasKeyFor(TValue mInstance)
        {
            return mInstance != null && (m_Filter == null || m_Filter(mInstance));
        }

        void IIndex.UpdateIndex(object key, int index)
        {
            UpdateIndex((TKey)key, index);
        }

        object IIndex.BuildKeyFor(object value)
        {
            return BuildKeyFor((TValue)value);
        }

        bool IIndex.HasKeyFor(object mInstance)
        {
            return HasKeyFor(mInstance as TValue);
        }
    }
}
