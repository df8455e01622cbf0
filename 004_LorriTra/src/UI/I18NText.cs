/*
 * Keeps a UI Text filled with the I18N.Format result for formatId and up to five arguments.
 * Refreshes go through Scheduler: the component schedules itself on Start, on OnEnable and when
 * formatId is set. Scheduler is handed this IUpdatable, and PerformUpdate writes the text. The
 * argument setters do not schedule anything, so callers who change arguments then call
 * ScheduleUpdate.
 */
using LorriTra._I18N;
using LorriTra._Scheduler;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace LorriTra.UI
{
    [RequireComponent(typeof(Text))]
    public class I18NText : UIBehaviour, IUpdatable
    {
        /// <summary>
        /// Holds the five format arguments as objects, so numbers set here are boxed.
        /// </summary>
        private struct ArgFormat
        {
            public object arg0;
            public object arg1;
            public object arg2;
            public object arg3;
            public object arg4;

            /// <summary>
            /// Adds the hash of each non-null argument to the struct's base hash.
            /// </summary>
            public override int GetHashCode()
            {
                return
                    base.GetHashCode()
                    + (arg0 != null ? arg0.GetHashCode() : 0)
                    + (arg1 != null ? arg1.GetHashCode() : 0)
                    + (arg2 != null ? arg2.GetHashCode() : 0)
                    + (arg3 != null ? arg3.GetHashCode() : 0)
                    + (arg4 != null ? arg4.GetHashCode() : 0);
            }
        }

        private Text        m_Text;

        #region Serialized Fields
        [SerializeField]
        private string      m_FormatId = string.Empty;
        private ArgFormat   m_ArgFormat = new ArgFormat();
        #endregion

        private int         m_LastFormatHash;
        private int         m_LastArgHash;
        private bool        m_ForceUpdate;

        public string       formatId
        {
            get { return m_FormatId; }
            // Setting the id schedules a refresh. The arg properties and SetArg methods below do
            // not.
            set { m_FormatId = value; Scheduler.Schedule(this); }
        }

        public object       arg0            { get { return m_ArgFormat.arg0; } set { m_ArgFormat.arg0 = value; } }
        public object       arg1            { get { return m_ArgFormat.arg1; } set { m_ArgFormat.arg1 = value; } }
        public object       arg2            { get { return m_ArgFormat.arg2; } set { m_ArgFormat.arg2 = value; } }
        public object       arg3            { get { return m_ArgFormat.arg3; } set { m_ArgFormat.arg3 = value; } }
        public object       arg4            { get { return m_ArgFormat.arg4; } set { m_ArgFormat.arg4 = value; } }
        
        /// <summary>
        /// The float overloads store the value boxed, and it is formatted like the object setters'
        /// values.
        /// </summary>
        public void   SetArg0(float value)   { m_ArgFormat.arg0 = value; }
        public void   SetArg1(float value)   { m_ArgFormat.arg1 = value; }
        public void   SetArg2(float value)   { m_ArgFormat.arg2 = value; }
        public void   SetArg3(float value)   { m_ArgFormat.arg3 = value; }
        public void   SetArg4(float value)   { m_ArgFormat.arg4 = value; }

        public override bool IsActive()
        {
            // Also needs the Text cached in Awake.
            return base.IsActive() && m_Text;
        }

        public void ScheduleUpdate()
        {
            Scheduler.Schedule(this);
        }

        public void PerformUpdate(bool forceUpdate)
        {
            // The flag stays set, so a later call to PerformUpdate() with no arguments behaves as
            // forced or not, as this call set it.
            m_ForceUpdate = forceUpdate;
            PerformUpdate();
        }

        public void PerformUpdate()
        {
            // A forced update runs even when the component is not active, as long as a Text
            // exists.
            if(m_ForceUpdate)
            {
                if(m_Text == null)
                    return;
            }
            else if(!IsActive())
            {
                return;
            }
            
            // An empty or null id blanks the text instead of looking anything up.
            if(string.IsNullOrEmpty(m_FormatId))
            {
                m_Text.text = string.Empty;
                return;
            }

            int formatHash  = m_FormatId.GetHashCode();
            int argHash     = m_ArgFormat.GetHashCode();

            m_LastArgHash   = argHash;
            m_LastFormatHash= formatHash;

            string   formattedValue  =   I18N.Format(m_FormatId
                                                   , m_ArgFormat.arg0
                                                   , m_ArgFormat.arg1
                                                   , m_ArgFormat.arg2
                                                   , m_ArgFormat.arg3
                                                   , m_ArgFormat.arg4);
            
            m_Text.text = formattedValue;
        }

        protected override void Awake()
        {
            base.Awake();
            m_Text  = GetComponent<Text>();
            // Turns the component off when the object has no Text, using Unity's object-to-bool
            // conversion.
            enabled = m_Text;
        }

        protected override void Start()
        {
            base.Start();

            Scheduler.Schedule(this);
        }

        private void OnEnable()
        {
            Scheduler.Schedule(this);
        }
    }
}
