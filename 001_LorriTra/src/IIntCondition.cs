/*
 * Pairs a comparison operator with the integer value it compares against.
 */
using LorriTra.DataModel;

namespace LorriTra
{
    public interface IIntCondition
    {
        ComparisonOperator @operator { get; }
        int comparedValue { get; }
    }
}
