/*
 * Declares an index from keys to integer positions; the generic form adds typed overloads of the
 * object-based members.
 */
namespace LorriTra.DataModelView
{
    public interface IIndex
    {
        void UpdateIndex(object key, int index);
        object BuildKeyFor(object value);
        bool HasKeyFor(object mInstance);
    }

    public interface IIndex<TKey, TValue> : IIndex where TValue : class
    {
        void UpdateIndex(TKey key, int index);
        TKey BuildKeyFor(TValue value);
        bool HasKeyFor(TValue mInstance);
    }
}
