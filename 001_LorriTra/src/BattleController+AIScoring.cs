using System;
using LorriTra.DataModel;
using LorriTra.DataModelView;
using UnityEngine;
using UnityEngine.Events;

namespace LorriTra
{
}
