using System;
using LorriTra;
using LorriTra.DataModel;
using LorriTra.DataModelView;
using UnityEngine;
using UnityEngine.Events;
