/*
 * Exposes a match-context condition as read-only data: comparison operator and value, condition
 * type, key moment, min and max counts, player target and state id.
 */
using LorriTra.DataModel;

namespace LorriTra
{
    public interface IContextCondition
    {
        ComparisonOperator comparisonOperator { get; }
        int comparisonValue { get; }
        MatchTacticCardClass.ConditionType conditionType { get; }
        MatchKeyMoment keyMoment { get; }
        int maxCount { get; }
        int minCount { get; }
        MatchPlayerTarget player1 { get; }
        string stateId { get; }
    }
}
