namespace LorriTra.DataModelView
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Index from a key to every storage position holding a view with that key, in storage order.
    /// The filter, when given, decides which views are indexed.
    /// </summary>
    public class OneManyIndex<TKey, TValue> : IndexBase<TKey, TValue> where TValue : class
    {
        private readonly Dictionary<TKey, List<int>> m_Index;

        public OneManyIndex(Dictionary<TKey, List<int>> index, Func<TValue, TKey> keyBuilder, Func<TValue, bool> filter = null)
            : base(keyBuilder, filter)
        {
            m_Index = index;
        }

        public override void UpdateIndex(TKey key, int index)
        {
            List<int> positions;
            if (!m_Index.TryGetValue(key, out positions))
            {
                positions = new List<int>();
                m_Index.Add(key, positions);
            }
            positions.Add(index);
        }
    }
}
