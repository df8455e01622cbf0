// Stand-in for the Unity engine's UnityEngine.UI.Dropdown: a choice among text options.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Dropdown : Selectable
    {
        [Serializable]
        public class OptionData
        {
            public string text { get; set; }
        }

        [Serializable]
        public class DropdownEvent : UnityEvent<int>
        {
        }

        int m_Value;

        public List<OptionData> options { get; set; } = new List<OptionData>();

        public DropdownEvent onValueChanged { get; set; } = new DropdownEvent();

        /// <summary>The chosen option's index, kept within the options; a change fires onValueChanged.</summary>
        public int value
        {
            get { return m_Value; }
            set
            {
                int v = Mathf.Clamp(value, 0, Math.Max(0, options.Count - 1));
                if (v != m_Value)
                {
                    m_Value = v;
                    onValueChanged.Invoke(v);
                }
            }
        }

        public void AddOptions(List<string> options)
        {
            foreach (string text in options)
            {
                this.options.Add(new OptionData { text = text });
            }
        }

        public void AddOptions(List<OptionData> options)
        {
            this.options.AddRange(options);
        }

        public void ClearOptions()
        {
            options.Clear();
            // Going through value fires onValueChanged when the index was not 0; Unity's
            // ClearOptions resets it with no event.
            value = 0;
        }
    }
}
