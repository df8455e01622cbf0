/*
 * Numbers the rally data kinds explicitly from 0 to 3, raw to final.
 */
namespace LorriTra
{
    public enum RallyDataType
    {
        RALLY_RAW = 0,
        RALLY_SERVE = 1,
        RALLY_TL = 2,
        RALLY_FINAL = 3,
    }
}
