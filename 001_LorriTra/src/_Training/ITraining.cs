/*
 * Declares one operation that fills a caller-supplied PlayerContext from a view-model player
 * profile's trainings, writing into that object since the method returns void.
 */
using LorriTra.DataModelView;
using LorriTra.DataModel;
using LorriTra._GameConfiguration;
using LorriTra.Tennis;
using UnityEngine;
using UnityEngine.Profiling;

namespace LorriTra._Training
{
    public interface ITraining
    {
        void FillPlayerContextWithTrainings(DataModelView.PlayerProfile playerProfile, PlayerContext playerContext);
    }
}
