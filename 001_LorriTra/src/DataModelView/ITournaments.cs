/// <summary>
/// The tournaments part of the game state view. Callers only test it for null; tournament data is
/// read through the Tournaments service. It is in the global namespace, where the view finds it and
/// where it does not hide LorriTra._Tournaments.ITournaments from the files that import both.
/// </summary>
public interface ITournaments
{
}
