/*
 * Binds the generic post-route value view to training instances for use as a component.
 */
using LorriTra.DataModel;
using UnityEngine;
using UnityEngine.UI;
using LorriTra.DataModelView;

namespace LorriTra
{
    public class TrainingInstancePostRouteValueView : LorriTra.UI.PostRouteValueView<LorriTra.DataModel.TrainingInstance>
    {
    }
}
