/*
 * Builds a full skill set for a rank from a step curve, and every listed skill gets the same
 * interpolated value. Past the last step, each skill takes the curve's value directly. Otherwise
 * Skills.Interpolate receives the current and next step values with a fraction t of the way
 * between their inputs. When asked, m_OptionalOffset is added to each skill afterwards.
 */
namespace LorriTra.Tennis
{
    using System;
    using LorriTra.DataModel;
    using UnityEngine;

    [Serializable]
    public class SkillInterpolation
    {
        [SerializeField]
        private SkillType[] m_SkillsList = new SkillType[0];

        [SerializeField]
        private StepCurve m_InterpolationCurve = new StepCurve();

        [SerializeField]
        private float m_OptionalOffset = 5;

        public Skills CreateSkillFor(int rank, bool addOffset = false)
        {
            Skills skills = new Skills();

            float interpolationValue = m_InterpolationCurve.Evaluate(rank);
            int stepid = m_InterpolationCurve.EvaluateStepIndex(rank);
            int min_step_id = stepid + 1;

            if(min_step_id >= m_InterpolationCurve.steps.Length)
            {
                // max
                Skills.Interpolate(m_SkillsList, interpolationValue, interpolationValue, 0.0f, skills);
                if (addOffset)
                {
                    for (int i = 0; i < skills.skills.Count; i++)
                        skills.skills[i].value += m_OptionalOffset;
                }
                return skills;
            }

            float min_value = m_InterpolationCurve.steps[stepid].stepValue;
            float max_value = m_InterpolationCurve.steps[min_step_id].stepValue;
            int max_inputvalue = (int)m_InterpolationCurve.steps[min_step_id].inputValue;
            int min_inputvalue = (int)m_InterpolationCurve.steps[stepid].inputValue + 1;

            // t is (rank - step input) / (next input - step input), using inputs truncated to int.
            // Inputs 10 and 20 with rank 15 give (16 - 11) / (21 - 11) = 0.5. Steps whose inputs
            // differ by one give t = 1, and rank 1 is forced to 0 on the next line.
            float step_t = (min_inputvalue == max_inputvalue) ? 1.0f : (float)(rank + 1 - min_inputvalue) / (float)(max_inputvalue + 1 - min_inputvalue);

            step_t = (rank == 1) ? 0 : step_t;

            

            Skills.Interpolate(m_SkillsList, min_value, max_value, step_t, skills);

            if (addOffset)
            {
                for (int i = 0; i < skills.skills.Count; i++)
                    skills.skills[i].value += m_OptionalOffset;
            }
            return skills;
        }
    }
}
