namespace LorriTra.Internal
{
    using System.Collections.Generic;

    /// <summary>
    /// Reuses dictionaries: Get hands out an empty one, Release empties it and keeps it for the
    /// next Get.
    /// </summary>
    public static class DictionaryPool<TKey, TValue>
    {
        private static readonly Stack<Dictionary<TKey, TValue>> s_Pool = new Stack<Dictionary<TKey, TValue>>();

        public static Dictionary<TKey, TValue> Get()
        {
            return s_Pool.Count > 0 ? s_Pool.Pop() : new Dictionary<TKey, TValue>();
        }

        /// <summary>
        /// The dictionary must not be used after it is released.
        /// </summary>
        public static void Release(Dictionary<TKey, TValue> dictionary)
        {
            if (dictionary == null)
            {
                return;
            }
            dictionary.Clear();
            s_Pool.Push(dictionary);
        }
    }
}
