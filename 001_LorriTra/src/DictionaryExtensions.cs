using System.Collections.Generic;

namespace LorriTra
{
    /// <summary>
    /// Helpers on dictionaries, such as the server posts built from several parameter sets.
    /// </summary>
    public static class DictionaryExtensions
    {
        /// <summary>
        /// Copies every pair of source into target; a key already in target takes the value from
        /// source.
        /// </summary>
        public static void AddAllKVPFrom<TKey, TValue>(this Dictionary<TKey, TValue> target, Dictionary<TKey, TValue> source)
        {
            foreach (KeyValuePair<TKey, TValue> pair in source)
            {
                target[pair.Key] = pair.Value;
            }
        }
    }
}
