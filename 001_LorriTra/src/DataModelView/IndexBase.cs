namespace LorriTra.DataModelView
{
    using System;

    /// <summary>
    /// What every index shares: the key of a view, and the filter that decides which views are
    /// indexed. How a key maps to storage positions is the subclass's.
    /// </summary>
    public abstract class IndexBase<TKey, TValue> : IIndex<TKey, TValue> where TValue : class
    {
        private readonly Func<TValue, TKey> m_KeyBuilder;
        private readonly Func<TValue, bool> m_Filter;

        protected IndexBase(Func<TValue, TKey> keyBuilder, Func<TValue, bool> filter)
        {
            m_KeyBuilder = keyBuilder;
            m_Filter = filter;
        }

        public abstract void UpdateIndex(TKey key, int index);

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
