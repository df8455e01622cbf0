/*
 * Energy recovery service, initialized with the game-state flow and player database, taking
 * application pause events and a separate recovery pause flag.
 */
using LorriTra.DataModel;
using LorriTra.DataModelView;
using LorriTra.Tennis;
using UnityEngine;
using GameState = LorriTra.DataModel.GameState;

namespace LorriTra._EnergyRecovery
{
    public interface IEnergyRecovery
    {
        void Init(GameState.Flow flow, PlayerProfileDB playerDB);
        void OnApplicationPause(bool pauseStatus);
        void PauseRecovery(bool pauseStatus);
    }
}
