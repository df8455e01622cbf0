namespace LorriTra.Internal
{
    using System.Collections.Generic;

    /// <summary>
    /// Reuses lists of T: Get hands out an empty list, Release empties it and keeps it for the
    /// next Get.
    /// </summary>
    public static class ListPool<T>
    {
        private static readonly Stack<List<T>> s_Pool = new Stack<List<T>>();

        public static List<T> Get()
        {
            return s_Pool.Count > 0 ? s_Pool.Pop() : new List<T>();
        }

        /// <summary>
        /// The list must not be used after it is released.
        /// </summary>
        public static void Release(List<T> list)
        {
            if (list == null)
            {
                return;
            }
            list.Clear();
            s_Pool.Push(list);
        }
    }
}
