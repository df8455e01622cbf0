namespace LorriTra.DataModelView
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Builds the static storage of a view type from configuration, with its indexes, and looks
    /// views up through those indexes.
    /// </summary>
    public static class DataModelViewAPIHelper
    {
        /// <summary>
        /// Makes one view per source entry, in order, and records its storage position in every
        /// index that takes it. A null source array adds nothing.
        /// </summary>
        public static void InitializeIndexes<TView, TModel>(Func<TModel[]> sources, Func<TModel, TView> createView, List<TView> storage, params IIndex[] indexes)
            where TView : class
            where TModel : class
        {
            TModel[] models = sources();
            if (models == null)
            {
                return;
            }

            for (int i = 0; i < models.Length; i++)
            {
                if (models[i] == null)
                {
                    continue;
                }

                TView view = createView(models[i]);
                storage.Add(view);
                int position = storage.Count - 1;

                for (int j = 0; j < indexes.Length; j++)
                {
                    if (indexes[j].HasKeyFor(view))
                    {
                        indexes[j].UpdateIndex(indexes[j].BuildKeyFor(view), position);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the view stored for the key, or null.
        /// </summary>
        public static TView FindByIndex<TKey, TView>(TKey key, Dictionary<TKey, int> index, List<TView> storage)
            where TView : class
        {
            int position;
            if (key == null || !index.TryGetValue(key, out position))
            {
                return null;
            }
            return storage[position];
        }

        /// <summary>
        /// Replaces the content of results with the views stored for the key.
        /// </summary>
        public static void FindByIndex<TKey, TView>(TKey key, Dictionary<TKey, List<int>> index, List<TView> storage, List<TView> results)
            where TView : class
        {
            if (results == null)
            {
                return;
            }

            results.Clear();
            List<int> positions;
            if (key == null || !index.TryGetValue(key, out positions))
            {
                return;
            }

            for (int i = 0; i < positions.Count; i++)
            {
                results.Add(storage[positions[i]]);
            }
        }
    }
}
