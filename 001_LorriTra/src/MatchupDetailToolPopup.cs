/*
 * Fills a side-by-side comparison popup for the two participants of a tournament match. SetItems
 * resolves both profiles from the current save and reads their tennis levels. It computes an
 * auto-balancing boost for any side whose opponent is PLAYABLE, then calls SetInfos once per side
 * with that side's serialized widgets. SetInfos splits one player's level into base, staff,
 * surface and balancing parts for display. OnClickQuit only hides the popup, so a later SetItems
 * call can refill the same instance.
 */
using LorriTra.DataModel;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
public class MatchupDetailToolPopup : MonoBehaviour
{
    [Header("Player 1")]
    [SerializeField]
    Text m_Name1 = null;
    /// <summary>
    /// SetInfos looks up a PortraitCreation among this object's children on every call and passes
    /// it the profile id.
    /// </summary>
    [SerializeField]
    UI.UILimitedListNoData m_Portrait1 = null;
    [SerializeField]
    Image m_Flag1 = null;
    [SerializeField]
    Text m_Seed1 = null;
    [SerializeField]
    Text m_Rank1 = null;
    [SerializeField]
    Text m_TL1 = null;
    [SerializeField]
    Text m_Staff1 = null;
    [SerializeField]
    Text m_StaffSurface1 = null;
    [SerializeField]
    Text m_AutoBalancing1 = null;
    [SerializeField]
    Text m_FinalTL1 = null;

    [Header("Player 2")]
    [SerializeField]
    Text m_Name2 = null;
    [SerializeField]
    UI.UILimitedListNoData m_Portrait2 = null;
    [SerializeField]
    Image m_Flag2 = null;
    [SerializeField]
    Text m_Seed2 = null;
    [SerializeField]
    Text m_Rank2 = null;
    [SerializeField]
    Text m_TL2 = null;
    [SerializeField]
    Text m_Staff2 = null;
    [SerializeField]
    Text m_StaffSurface2 = null;
    [SerializeField]
    Text m_AutoBalancing2 = null;
    [SerializeField]
    Text m_FinalTL2 = null;

    public void OnClickQuit()
    {
        // Deactivating the object instead of destroying it keeps the serialized widget references
        // for the next SetItems call.
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Writes one player's data into the given widgets. tennisLevel is treated as a total that
    /// already includes staff and surface bonuses, and bonusTennisLevelAutoBalancing is added on
    /// top of it for the final value.
    /// </summary>
    public void SetInfos(PlayerProfile player, Tournament tournament, Text nameText, UI.UILimitedListNoData portrait, Image flag, Text seedText, Text rankText, Text tlText,
        Text staffText, Text staffSurfaceText, Text autoBLText, Text finalTLText, float tennisLevel, float bonusTennisLevelAutoBalancing)
    {
        nameText.text = PlayerHelpers.GetNameToDisplayWithSeed(player, true);
        portrait.GetComponentInChildren<PortraitCreation>().SetNewSpritesNPC(player.id.id);
        flag.sprite = Sprites.GetSprite(player.personal.countryCode);

        int seed = PlayerHelpers.GetSeedForPlayer(tournament, player, true);
        // A seed of zero or below is shown as unseeded.
        if (seed > 0)
        {
            seedText.text = seed.ToString();
        }
        else
        {
            seedText.text = "UNSEEDED";
        }

        rankText.text = player.gameplay.rank.ToString();
        float surfaceTaskForceBonusTennisLevel = 0f;
        // NONPLAYABLE profiles and runs with unique bonuses switched off get no staff bonus, so the displayed
        // base level equals tennisLevel.
        if (player.id.type == ProfileType.NONPLAYABLE || !TournamentSimulationToolSimulator.Instance.CachedChoices.UseUniqueBonus)
        {
            staffText.text = "0";
            staffSurfaceText.text = "0";
        }
        else
        {
            surfaceTaskForceBonusTennisLevel += UniqueBonusManager.Instance.GetTennisLevelBonusForSurface(tournament.definition.surfaceId);
            staffSurfaceText.text = "+" + surfaceTaskForceBonusTennisLevel;

            float staffBonusTennisLevel = UniqueBonusManager.Instance.GetTotalValueForUniqueBonus(UniqueBonusCategory.TENNIS_LEVEL_ALL_COURTS);
            staffText.text = "+" + staffBonusTennisLevel;
            surfaceTaskForceBonusTennisLevel += staffBonusTennisLevel;
        }
        // Example: tennisLevel 50 with a surface bonus of 2 and a staff bonus of 3 shows a base
        // level of 45. Without staff bonuses the base equals tennisLevel, rounded to two decimals.
        tlText.text = Math.Round(tennisLevel - surfaceTaskForceBonusTennisLevel, 2).ToString();

        if (bonusTennisLevelAutoBalancing <= 0)
        {
            autoBLText.text = "0";
        }
        else
        {
            // The percentage is relative to the level before the boost and is not rounded, so a
            // boost of 5 on a level of 50 shows "+5 (10 %)".
            float percentBonus = (bonusTennisLevelAutoBalancing / tennisLevel) * 100f;
            autoBLText.text = "+" + bonusTennisLevelAutoBalancing + " (" + percentBonus + " %)";
        }

        // The final value is the total level plus the boost, so 50 + 5 shows 55.
        finalTLText.text = Math.Round(tennisLevel + bonusTennisLevelAutoBalancing, 2).ToString();
    }

    public void SetItems(TournamentMatch match)
    {
        // Only the first two participants are read, and with fewer than two the popup is left
        // unchanged.
        if (match.participants.Count < 2)
        {
            Debug.LogError("Not enough participants");
            return;
        }

        // Profiles are resolved from the loaded save's profile database, so without one nothing is
        // shown.
        if (Game.currentGameState == null ||
            Game.currentGameState.playerProfileDB == null)
        {
            Debug.LogError("No save");
            return;
        }

        Tournament currentTournament = TournamentSimulationToolSimulator.Instance.GetCurrentTournament();
        var profile1 = Game.currentGameState.playerProfileDB.GetPlayerProfile(match.participants[0].profileId);
        var profile2 = Game.currentGameState.playerProfileDB.GetPlayerProfile(match.participants[1].profileId);

        float tennisLevelPlayer1 = PlayerHelpers.GetPlayersTennisLevel(profile1);
        float tennisLevelPlayer2 = PlayerHelpers.GetPlayersTennisLevel(profile2);

        float boostTL1 = 0f;
        float boostTL2 = 0f;
        // A side gets the balancing boost only when its opponent is of type PLAYABLE, so the boost
        // is computed for the side facing the player.
        if (profile2.id.type == ProfileType.PLAYABLE)
        {
            // Boosts are rounded to two decimals here, so the value shown and the percentage
            // computed in SetInfos both use the rounded figure.
            boostTL1 = (float)Math.Round(TournamentSimulationToolSimulator.Instance.GetTennisLevelBonusAutoBalancingIfNeeded(tennisLevelPlayer1, tennisLevelPlayer2), 2);
        }
        if (profile1.id.type == ProfileType.PLAYABLE)
        {
            boostTL2 = (float)Math.Round(TournamentSimulationToolSimulator.Instance.GetTennisLevelBonusAutoBalancingIfNeeded(tennisLevelPlayer2, tennisLevelPlayer1), 2);
        }

        // Both levels and both boosts are computed before either side is filled, because each
        // boost depends on both levels.
        SetInfos(profile1, currentTournament, m_Name1, m_Portrait1, m_Flag1, m_Seed1, m_Rank1, m_TL1,
            m_Staff1, m_StaffSurface1, m_AutoBalancing1, m_FinalTL1, tennisLevelPlayer1, boostTL1);
        SetInfos(profile2, currentTournament, m_Name2, m_Portrait2, m_Flag2, m_Seed2, m_Rank2, m_TL2,
            m_Staff2, m_StaffSurface2, m_AutoBalancing2, m_FinalTL2, tennisLevelPlayer2, boostTL2);
    }
}
}
