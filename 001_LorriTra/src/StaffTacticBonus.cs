/*
 * Defines whether a staff tactic bonus affects energy, and which side's TL it affects.
 */
namespace LorriTra
{
    public enum StaffTacticBonusAffectEnergy
    {
        None = 0,
        Player = 1,
    }

    public enum StaffTacticBonusAffectTL
    {
        None = 0,
        Both = 1,
        OnlyPlayer = 2,
        OnlyAI = 3,
    }
}
