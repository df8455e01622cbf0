// Stand-in for DeltaDNA SDK's DeltaDNA.GameEvent: a named analytics event with its parameters.
using System.Collections.Generic;

namespace DeltaDNA
{
    public class GameEvent
    {
        readonly Dictionary<string, object> m_Parameters = new Dictionary<string, object>();

        public GameEvent(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        internal Dictionary<string, object> Parameters
        {
            get { return m_Parameters; }
        }

        /// <summary>Sets the parameter (a later value for the same key replaces the earlier one).</summary>
        public GameEvent AddParam(string key, object value)
        {
            m_Parameters[key] = value;
            return this;
        }
    }
}
