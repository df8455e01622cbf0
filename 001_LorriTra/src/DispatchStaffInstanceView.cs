/*
 * Holds a StaffInstance as both a value view and list-item data, and sends it to a route as a post
 * attribute under a configurable key.
 */
using LorriTra.DataModel;
using LorriTra.UI;
using UnityEngine;

namespace LorriTra
{
    public class DispatchStaffInstanceView : MonoBehaviour, IValueView<StaffInstance>, LorriTra.UI.IListItem
    {
        [SerializeField]
        string m_AttributeKey  = "staffInstance";
        [SerializeField]
        bool m_RecordInHistory = true;

        public StaffInstance value
        {
            get
            {
                return m_Value;
            }
            set
            {
                m_Value = value;
            }
        }

        StaffInstance m_Value;

        public void DispatchTo(string route)
        {
            // m_RecordInHistory decides whether the router records this navigation in its history.
            Router.DispatchTo(new _Router.Request(route).SetPost(m_AttributeKey, value), m_RecordInHistory);
        }

        public object data 
        {
            get
            {
                return value;
            }
            set
            {   
                // Data that is not a StaffInstance becomes null through the as cast.
                this.value = value as StaffInstance;    
            }
        }

        public bool isEven { get; set; }
    }
}
