/*
 * Static front for whichever IEconomics service is registered. Each method forwards to the current
 * instance; when none is set, it logs a warning and returns a neutral value (null, false or 0).
 * The instance is set by Register and cleared by Unregister, which the Unity component calls from
 * OnEnable and OnDisable. Calls made before that component is enabled, or after it is disabled,
 * take the fallback path, so callers see null earnings and zero amounts.
 */
namespace LorriTra {
    using UnityEngine;
    using _Economics;
    using DataModel;

    public class Economics {
        public static IEconomics instance { get; private set; }

        /// <summary>
        /// True only while a service is registered. Checking it first lets a caller tell a real
        /// zero from the fallback value.
        /// </summary>
        public static bool isAvailable {
            get { return instance != null; }
        }

        public static PlayerProfile.PlayerEarning CalculateAndLogMatchExperience(PlayerProfile playerProfile, TournamentMatch match, Tournament tournament) {
            if (instance != null) {
                return instance.CalculateAndLogMatchExperience(playerProfile, match, tournament);
            }
            Debug.LogWarning("Access to unavailable service: Economics");
            return null;
        }

        public static bool CanLevelUp(PlayerProfile playerProfile) {
            if (instance != null) {
                return instance.CanLevelUp(playerProfile);
            }
            Debug.LogWarning("Access to unavailable service: Economics");
            return false;
        }

        public static PlayerProfile.PlayerEarning LevelUp(PlayerProfile playerProfile) {
            if (instance != null) {
                return instance.LevelUp(playerProfile);
            }
            Debug.LogWarning("Access to unavailable service: Economics");
            return null;
        }

        /// <summary>
        /// When unavailable this returns 0, while the implementation returns -1 for a missing
        /// profile or configuration. These two "no answer" values differ.
        /// </summary>
        public static int GetRequiredExperienceToLevelUp(PlayerProfile playerProfile) {
            if (instance != null) {
                return instance.GetRequiredExperienceToLevelUp(playerProfile);
            }
            Debug.LogWarning("Access to unavailable service: Economics");
            return 0;
        }

        public static int GetRequiredExperienceToNextLevelUpStep(PlayerProfile playerProfile) {
            if (instance != null) {
                return instance.GetRequiredExperienceToNextLevelUpStep(playerProfile);
            }
            Debug.LogWarning("Access to unavailable service: Economics");
            return 0;
        }

        public static PlayerProfile.PlayerEarning CalculateAndLogMatchSoftCurrencyReward(RankingEntry playerRanking, Tournament tournament, TournamentMatch match) {
            if (instance != null) {
                return instance.CalculateAndLogMatchSoftCurrencyReward(playerRanking, tournament, match);
            }
            Debug.LogWarning("Access to unavailable service: Economics");
            return null;
        }

        /// <summary>
        /// Returns the interpolated currency amount for a duration, or 0 when no service is
        /// registered.
        /// </summary>
        public static int CalculateTime2Currency(int seconds, Time2CurrencyConfigurationType context) {
            if(instance != null) {
                return instance.CalculateTime2Currency(seconds, context);
            }
            Debug.LogWarning("Access to unavailable service: Economics");
            return 0;
        }

        public static float CalculateFloat2Float(float inputValue, Float2FloatConfigurationType context)
        {
            if (instance != null)
            {
                return instance.CalculateFloat2Float(inputValue, context);
            }
            Debug.LogWarning("Access to unavailable service: Economics");
            return 0f;
        }

        public static int CalculateStaffContractCost(int totalWeeks, int remainingWeeks, int initialSCCost, StaffContractEconomicsType context) {
            if(instance != null) {
                return instance.CalculateStaffContractCost(totalWeeks, remainingWeeks, initialSCCost, context);
            }
            Debug.LogWarning("Access to unavailable service: Economics");
            return 0;
        }

        /// <summary>
        /// Replaces any earlier registration, so only the latest value is kept.
        /// </summary>
        internal static void Register(IEconomics value) {
            instance = value;
        }

        /// <summary>
        /// Clears the instance without comparing it to the argument. Unregistering any value
        /// therefore also removes a service registered after it.
        /// </summary>
        internal static void Unregister(IEconomics value) {
            instance = null;
        }
    }
}
