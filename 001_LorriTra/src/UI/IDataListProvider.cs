/*
 * Supplies the data count and fills or resets item GameObjects by data index.
 */
using UnityEngine;

namespace LorriTra.UI
{
    internal interface IDataListProvider
    {
        int GetDataCount();
        void UpdateItem(GameObject item, int dataIndex);
        void ResetItem(GameObject item);
    }
}
