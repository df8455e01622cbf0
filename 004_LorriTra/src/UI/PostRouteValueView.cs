/*
 * Pushes the view's value to linked views: on each update it calls SetPost with the fixed key and
 * current value on every serialized transform's IHasRequestPostValues, through
 * UIHelpers.ApplyToType.
 */
using LorriTra._Router;
using UnityEngine;

namespace LorriTra.UI
{
    public class PostRouteValueView<TType> : ValueViewBase<TType>
    {
        [SerializeField]
        private string m_Key = string.Empty;

        [SerializeField, RestrictWithComponent(typeof(IHasRequestPostValues))]
        private Transform[] m_RequestPostValuesViews = new Transform[0];

        public override void DoPerformUpdate()
        {
            UIHelpers.ApplyToType<IHasRequestPostValues>(m_RequestPostValuesViews, (v) => v.SetPost(m_Key, value));
        }
    }

    public class StringPostRouteValueView : PostRouteValueView<string>
    {
    }
}
