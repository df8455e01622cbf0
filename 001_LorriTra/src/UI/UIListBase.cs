/*
 * Declares the contract for a data-backed list component: insert, remove, read and replace by
 * index through Try methods that report out-of-range indices, jump or animate to a data index, and
 * look up a data index's displayed transform.
 */
namespace LorriTra.UI
{
    using UnityEngine;
    using UnityEngine.EventSystems;

    public abstract class UIListBase : UIBehaviour, IUIList
    {
        public abstract int dataCount { get; }

        public abstract void Clear();

        public abstract bool TryInsertAt( int index, object data );

        public abstract bool TryRemoveAt( int index );

        public abstract bool TryGetData( int index, out object data );

        public abstract void TeleportTo( int dataIndex, float anchor = 0 );

        public abstract void ScrollTo( int dataIndex, float anchor = 0 );

        public abstract bool TrySetDataAt( int dataIndex, object data );

        internal abstract Transform GetInstanceAtDataIndex( int index );
    }
}
