/*
 * Lists overlay states; no member is 0, so an unassigned value matches none of them.
 */
namespace GooglePlayGames.BasicApi
{
    public enum VideoCaptureOverlayState
    {
      Unknown = -1,
      Shown = 1,
      Started = 2,
      Stopped = 3,
      Dismissed = 4
    }
}
