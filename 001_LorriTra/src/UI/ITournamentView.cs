/*
 * A view that holds a settable tournament from the data model.
 */
namespace LorriTra.UI
{
    public interface ITournamentView
    {
        DataModel.Tournament tournament { get; set; }
    }
}
