/*
 * On each update, pushes its TournamentInstance value to every transform in the serialized array
 * through UIHelpers.SetViewValue.
 */
using UnityEngine;
using LorriTra.DataModel;
using LorriTra.UI;

namespace LorriTra.DataModelView
{
    public class TournamentInstanceView2 : ValueViewBase<TournamentInstance>
    {
        [SerializeField, RestrictWithComponent(typeof(IValueView<TournamentInstance>))]
        Transform[] m_TournamentInstances;


        public override void DoPerformUpdate()
        {
            UIHelpers.SetViewValue(m_TournamentInstances, value);
        }
    }
}
