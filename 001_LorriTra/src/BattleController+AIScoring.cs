using System;
using LorriTra.DataModel;
using LorriTra.Services;
using LorriTra._BattleController;
using LorriTra._Serialization.Undo;
using LorriTra.DataModelView;
using UnityEngine;
using UnityEngine.Events;
using ModuleGuid = System.Guid;

namespace LorriTra
{
}
