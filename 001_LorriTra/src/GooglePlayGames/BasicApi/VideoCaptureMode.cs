/*
 * Lists video capture modes; Unknown is -1, so an unassigned value, 0, reads as File.
 */
namespace GooglePlayGames.BasicApi
{
    public enum VideoCaptureMode
    {
      Unknown = -1,
      File = 0,
      Stream = 1
    }
}
