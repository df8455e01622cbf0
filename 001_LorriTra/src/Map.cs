using System.Collections.Generic;

/// <summary>
/// Two-way dictionary: Forward looks values up by key, Reverse keys up by value. Keys and values
/// must each be unique.
/// </summary>
public class Map<TKey, TValue>
{
    private readonly Dictionary<TKey, TValue> m_Forward = new Dictionary<TKey, TValue>();
    private readonly Dictionary<TValue, TKey> m_Reverse = new Dictionary<TValue, TKey>();

    public Dictionary<TKey, TValue> Forward
    {
        get { return m_Forward; }
    }

    public Dictionary<TValue, TKey> Reverse
    {
        get { return m_Reverse; }
    }

    public int Count()
    {
        return m_Forward.Count;
    }

    public void Add(TKey key, TValue value)
    {
        m_Forward.Add(key, value);
        m_Reverse.Add(value, key);
    }

    public bool ContainsKey(TKey key)
    {
        return m_Forward.ContainsKey(key);
    }

    public bool ContainsKey(TValue value)
    {
        return m_Reverse.ContainsKey(value);
    }
}
