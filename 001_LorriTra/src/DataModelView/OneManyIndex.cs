namespace LorriTra.DataModelView
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Index from a key to every storage position holding a view with that key, in storage order.
    /// The filter, when given, decides which views are indexed.
    /// </summary>
    public class OneManyIndex<TKey, TValue> : IIndex<TKey, TValue> where TValue : class
    {
        private readonly Dictionary<TKey, List<int>> m_Index;
        private readonly Func<TValue, TKey> m_KeyBuilder;
        private readonly Func<TValue, bool> m_Filter;

        public OneManyIndex(Dictionary<TKey, List<int>> index, Func<TValue, TKey> keyBuilder, Func<TValue, bool> filter = null)
        {
            m_Index = index;
            m_KeyBuilder = keyBuilder;
            m_Filter = filter;
        }

        public void UpdateIndex(TKey key, int index)
        {
            List<int> positions;
            if (!m_Index.TryGetValue(key, out positions))
            {
                positions = new List<int>();
                m_Index.Add(key, positions);
            }
            positions.Add(index);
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
