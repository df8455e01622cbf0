/*
 * Provides the IPlayers service behind the static Players facade. PlayersImpl passes each
 * calculation to GameConfiguration.playerProfileConfiguration with fixed extra flags, and returns
 * 0 when that configuration is missing. UnityPlayers registers its serialized PlayersImpl while
 * the component is enabled, so Players calls reach it only during that time.
 */
using LorriTra.DataModel;
using UnityEngine;
using LorriTra.Tennis;

/// \addtogroup Player LorriTra Modules
/// @{
namespace LorriTra._Players
{

    /// <summary>
    /// Concrete implementation for IPlayers.
    /// </summary>
    public class PlayersImpl : IPlayers
    {
        public float CalculateTennisLevel(PlayerProfile player, PlayerContext playerContext = null, string[] includedTags = null, string[] excluded = null)
        {
            if (GameConfiguration.playerProfileConfiguration == null)
            {
                return 0;
            }

            return GameConfiguration.playerProfileConfiguration.CalculateTennisLevel(player, playerContext, true, includedTags, excluded, false);
        }

        public float CalculateTennisLevelForCategory(PlayerProfile player, TrainingCategory category, PlayerContext playerContext = null, string[] includedTags = null, string[] excluded = null)
        {
            if (GameConfiguration.playerProfileConfiguration == null)
            {
                return 0;
            }

            return GameConfiguration.playerProfileConfiguration.CalculateTennisLevelForCategory(player, category, playerContext, true, includedTags, excluded, false);
        }
    }

    /// <summary>
    /// Players MonoBehaviour Service Provider.
    /// </summary>
    [ScriptOrder(-200)]
    public class UnityPlayers : MonoBehaviour
    {
        [SerializeField]
        PlayersImpl m_Instance = new PlayersImpl();

        PlayersImpl service { get { return m_Instance; } }

        void OnEnable()
        {
            // When the component is disabled, the service is unregistered and Players calls go
            // back to returning 0.
            Players.Register(service);
        }

        void OnDisable()
        {
            Players.Unregister(service);
        }
    }
}
/// @}
