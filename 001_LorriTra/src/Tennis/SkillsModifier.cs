/*
 * Holds named modifiers, each an offset, a scale and an input offset tied to a set of skill types,
 * and folds them into one adjustment per skill. The indexer creates a neutral entry on first use,
 * and callers configure it through the chained setters. GetModifierFor then combines every entry
 * that lists the skill. The source and tags properties are only stored here.
 */
namespace LorriTra.Tennis
{
    using LorriTra.DataModel;
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public class SkillsModifier
    {
        public interface IModifier
        {
            IModifier SetSkills(params SkillType[] value);
            IModifier SetScale(float value);
            IModifier SetOffset(float value);
            IModifier SetInputOffset(float value);
        }

        private class Modifier : IModifier
        {
            private float m_Offset          = 0.0f;
            private float m_InputOffset     = 0.0f;
            private HashSet<SkillType> m_Skills = new HashSet<SkillType>();
            private float m_Scale           = 1.0f;

            internal float scale            { get { return m_Scale; } }
            internal float offset           { get { return m_Offset; } }
            internal float inputOffset      { get { return m_InputOffset; } }

            /// <summary>
            /// Replaces the skill set rather than adding to it.
            /// </summary>
            public IModifier SetSkills(params SkillType[] value)
            {
                m_Skills.Clear();

                for (int i = 0; i < value.Length; ++i)
                {
                    m_Skills.Add(value[i]);
                }

                return this;
            }
            public IModifier SetScale(float value)
            {
                m_Scale = value;
                return this;
            }
            public IModifier SetOffset(float value)
            {
                m_Offset = value;
                return this;
            }
            public IModifier SetInputOffset(float value)
            {
                m_InputOffset = value;
                return this;
            }

            internal bool HasSkill(SkillType skill)
            {
                return m_Skills.Contains(skill);
            }
        }

        private string m_Source;
        private HashSet<string> m_Tags = new HashSet<string>();
        private Dictionary<string, Modifier> m_Modifiers = new Dictionary<string, Modifier>();

        public string source            { get { return m_Source; } set { m_Source = value; } }
        public HashSet<string> tags     { get { return m_Tags; } }

        public SkillsModifier()
        {

        }

        /// <summary>
        /// Reading an unknown name adds a neutral entry (offset 0, scale 1, input offset 0), so
        /// Contains is true for that name after any read.
        /// </summary>
        public IModifier this[string name]
        {
            get
            {
                if (m_Modifiers.ContainsKey(name) == false)
                {
                    m_Modifiers.Add(name, new Modifier());
                }
                return m_Modifiers[name];
            }
        }

        /// <summary>
        /// Dropping all entries means later indexer reads start again from neutral values.
        /// </summary>
        public void Clear()
        {
            m_Modifiers.Clear();
        }

        public bool Contains(string name)
        {
            return m_Modifiers.ContainsKey(name);
        }

        /// <summary>
        /// Across matching entries, offsets and input offsets add up and scales multiply. Entries
        /// with offset 1, scale 1.5 and offset 2, scale 2 give offset 3 and scale 3. A skill listed
        /// in no entry gets 0, 1 and 0.
        /// </summary>
        public void GetModifierFor(SkillType skillName, out float offset, out float scale, out float inputOffset)
        {
            offset = 0.0f;
            scale = 1.0f;
            inputOffset = 0.0f;

            if (m_Modifiers != null)
            {
                foreach (Modifier modifier in m_Modifiers.Values)
                {
                    if (modifier.HasSkill(skillName))
                    {
                        offset += modifier.offset;
                        scale *= modifier.scale;
                        inputOffset += modifier.inputOffset;
                    }
                }
            }
        }
    }
}
