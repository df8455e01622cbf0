/*
 * Defines a data-backed UI list and its alignment modes. Insert, remove and read report success as
 * a bool, and teleport or scroll take an anchor that defaults to 0.
 */
namespace LorriTra.UI
{
    public enum MustBeAligned { NONE, TOP_TO_BOT, BOT_TO_TOP, LEFT_TO_RIGHT, RIGHT_TO_LEFT }

    public interface IUIList
    {
        int dataCount { get; }
        void Clear();
        bool TryInsertAt(int index, object data);
        bool TryRemoveAt(int index);
        bool TryGetData(int index, out object data);
        void TeleportTo(int dataIndex, float anchor = 0);
        void ScrollTo(int dataIndex, float anchor = 0);
    }
}
