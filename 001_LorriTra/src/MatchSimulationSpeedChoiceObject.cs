/*
 * A ScriptableObject asset of imported simulation speed choices, looked up by id. GetSpeedById
 * turns a row's multiplier into its reciprocal, and GetAnalyticsInformationByCurrentSpeed maps
 * such a value back to a row and an analytics label. All three lookups return their fallback while
 * GameConfiguration is unavailable, while the array is null, or while Game.gameState is null.
 */
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra
{
    public class MatchSimulationSpeedChoiceObject : ScriptableObject
    {
        [CSVImporter("MatchSimulationSpeedChoices")][SerializeField]
        MatchSimulationSpeedChoice[] m_Definitions = new MatchSimulationSpeedChoice[0];

        public MatchSimulationSpeedChoice[] definitions
        {
            get
            {
                return m_Definitions;
            }
        }

        /// <summary>
        /// Returns the first row with a matching id, or the type's default value when nothing
        /// matches.
        /// </summary>
        public MatchSimulationSpeedChoice GetById(string speedId)
        {
            var result = default(MatchSimulationSpeedChoice);

            if(GameConfiguration.isAvailable && m_Definitions != null && Game.gameState != null )
            {
                for (var i = 0; i < m_Definitions.Length; ++i)
                {
                    if(m_Definitions[i].matchSimulationSpeedChoiceId == speedId)
                    {
                        return m_Definitions[i];
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns 1 / speedMultiplier for the first matching row; for example, a multiplier of 2
        /// gives 0.5 and a multiplier of 0.5 gives 2. A zero multiplier, an unknown id or
        /// unavailable configuration gives 1.
        /// </summary>
        public float GetSpeedById(string speedId)
        {
            if (GameConfiguration.isAvailable && m_Definitions != null && Game.gameState != null)
            {
                for (var i = 0; i < m_Definitions.Length; ++i)
                {
                    if (m_Definitions[i].matchSimulationSpeedChoiceId == speedId)
                    {
                        if(m_Definitions[i].speedMultiplier != 0.0f)
                        {
                            return 1.0f / m_Definitions[i].speedMultiplier;
                        }
                        else
                        {
                            return 1.0f;
                        }
                    }
                }
            }

            return 1.0f;
        }

        /// <summary>
        /// Expects a value produced by GetSpeedById, because matching uses exact float equality
        /// against each row's recomputed reciprocal. The three known localization ids map to Slow,
        /// Default and Fast.
        /// </summary>
        public string GetAnalyticsInformationByCurrentSpeed(float speed)
        {
            var result = "NotFound";
            if (GameConfiguration.isAvailable && m_Definitions != null && Game.gameState != null)
            {
                for (var i = 0; i < m_Definitions.Length; ++i)
                {
                    // Rows that share a multiplier all match the first of them. The scan stops at
                    // the first match, even when its localization id is none of the three, which
                    // leaves NotFound.
                    if (speed == GetSpeedById(m_Definitions[i].matchSimulationSpeedChoiceId))
                    {
                        if (m_Definitions[i].localizationId == "ID_SETTINGS_SIMU_SPEED_SLOW")
                        {
                            result = "Slow";
                        }
                        else if (m_Definitions[i].localizationId == "ID_SETTINGS_SIMU_SPEED_NORMAL")
                        {
                            result = "Default";
                        }
                        else if (m_Definitions[i].localizationId == "ID_SETTINGS_SIMU_SPEED_FAST")
                        {
                            result = "Fast";
                        }
                        break;
                    }
                }
            }

            return result;
        }
    }
}
