using LorriTra;
using LorriTra.DataModel;
using LorriTra.Services;
using LorriTra._BattleController;
using LorriTra._Serialization.Undo;
using LorriTra.DataModelView;
using UnityEngine;
using UnityEngine.Events;
