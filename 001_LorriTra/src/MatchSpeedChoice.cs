/*
 * Lets the player pick the match simulation speed with a group of toggles. Each choice has a speed
 * id. When its toggle turns on, it writes the configured multiplier into the game settings and
 * shows that choice's localized description. The container first makes sure settings exist and
 * decides whether to hide itself. Then it initializes each choice and switches on the toggle whose
 * speed equals the stored multiplier.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using LorriTra;
namespace LorriTra
{
    public class MatchSpeedChoice : MonoBehaviour
    {
        [SerializeField]
        private string m_SpeedId;
        public string SpeedId { get { return m_SpeedId; } }

        private Text m_DetailedText;
        /// <summary>
        /// Initialize keeps "NA" when the source it receives is null or empty.
        /// </summary>
        string m_Source = "NA";
        public void Initialize(Text detailText, string source)
        {
            m_DetailedText = detailText;
            if (!string.IsNullOrEmpty(source))
                m_Source = source;
        }
        /// <summary>
        /// Changes settings only when the toggle turns on and the game and configuration are
        /// available. Turning a toggle off changes only its graphic.
        /// </summary>
        public void OnSpeedChoice(bool toggleValue)
        {
            if (toggleValue
                && Game.isAvailable
                && Game.currentGameState != null
                && Game.currentGameState.settings != null
                && GameConfiguration.isAvailable
                && GameConfiguration.matchSimulationSpeedChoiceObject != null)
            {

                var theChoiceSpeed = GameConfiguration.matchSimulationSpeedChoiceObject.GetSpeedById(SpeedId);
                var currentSpeed = Game.currentGameState.settings.simulationSpeedMultiplier;
                DataModel.MatchSimulationSpeedChoice concernedChoice = GameConfiguration.matchSimulationSpeedChoiceObject.GetById(SpeedId);
                // The multiplier is rewritten only when the chosen speed differs from the stored
                // one.
                if (currentSpeed != theChoiceSpeed)
                {
                    Game.currentGameState.settings.simulationSpeedMultiplier
                        = GameConfiguration.matchSimulationSpeedChoiceObject.GetSpeedById(SpeedId);
                }
                //for detailed text
                if(concernedChoice != null && m_DetailedText != null)
                {
                    m_DetailedText.text = I18N.GetFormat(concernedChoice.localizationId);
                }
            }
            var toggle = GetComponent<Toggle>();
            //redundant with toggle, but this cannot hurt
            if (toggle != null && toggle.graphic != null)
                toggle.graphic.gameObject.SetActive(toggleValue);
        }
    }
public class MatchSpeedChoiceContainer : MonoBehaviour
{
    [SerializeField]
    List<MatchSpeedChoice> m_MatchSpeeds = new List<MatchSpeedChoice>();

        /// <summary>
        /// With dontHide = true, a failed check does not return. The active state is left
        /// unchanged, and the loop still runs with the multiplier reset to 1.0.
        /// </summary>
        public void Initialize(bool dontHide, Text detailedText = null, string source = null)
        {
            // A new career has no settings until they are first needed, as here.
            PlayerPreferences.SetPlayerSettingsIfNull();
            if (!GameConfiguration.isAvailable
                || GameConfiguration.matchSimulationSpeedChoiceObject == null
                || GameConfiguration.sectionUnlockPlaythrough == null
                || !Game.isAvailable
                || Game.currentGameState == null
                || Game.currentGameState.settings == null
                || !GameConfiguration.sectionUnlockPlaythrough.IsUnlocked("ID_MATCH_SPEED_POSSIBLE")
            )
            {
                // This line runs when any check fails; without a game it throws.
                Game.currentGameState.settings.simulationSpeedMultiplier = 1.0f;
                if (!dontHide)
                {
                    gameObject.SetActive(false);
                    return;
                }
            }
            else
                gameObject.SetActive(true);

            // For example, with a stored multiplier of 2 and choices whose speeds are 1, 2 and 4,
            // only the second toggle is switched on.
            foreach (var speedChoice in m_MatchSpeeds)
            {
                //for detailed text & source
                speedChoice.Initialize(detailedText, source);
                var toggle = speedChoice.GetComponent<Toggle>();
                if (toggle != null)
                {
                    // Equality is exact on floats, so a toggle turns on only when its speed
                    // matches the stored multiplier exactly.
                    var isOn = GameConfiguration.matchSimulationSpeedChoiceObject != null && Game.currentGameState.settings.simulationSpeedMultiplier == GameConfiguration.matchSimulationSpeedChoiceObject.GetSpeedById(speedChoice.SpeedId);
                    toggle.isOn = isOn;
                    speedChoice.OnSpeedChoice(isOn);
                }
            }
        }
}
}
