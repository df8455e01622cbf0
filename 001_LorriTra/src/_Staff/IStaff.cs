/*
 * Declares one staff operation: advancing a week for a view-model player profile.
 */
using LorriTra.DataModelView;
using LorriTra.DataModel;
using LorriTra._GameConfiguration;
using LorriTra.Tennis;

namespace LorriTra._Staff
{
    public interface IStaff
    {
        void IncreaseWeekFor(DataModelView.PlayerProfile playerProfile);
    }
}
