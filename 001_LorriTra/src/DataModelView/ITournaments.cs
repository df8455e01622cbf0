namespace LorriTra.DataModelView
{
    /// <summary>
    /// The tournaments part of the game state view. Callers only test it for null; tournament data
    /// is read through the Tournaments service.
    /// </summary>
    public interface ITournaments
    {
    }
}
