using Infragistics.Win.UltraWinGrid;
using ZvitInterface.RstCommon;

namespace ZvitClientInterface
{
    /// <summary>
    /// Turns the filter conditions of a grid into the conditions of a register query.
    /// </summary>
    public static class FilterUtils
    {
        /// <summary>
        /// The query condition of a grid's comparison operator; null when the query has no such
        /// condition and the filter stays on the grid alone.
        /// </summary>
        public static ConditionType? GetFilterConditionOperation(FilterComparisionOperator comparisionOperator)
        {
            switch (comparisionOperator)
            {
                case FilterComparisionOperator.Equals:
                    return ConditionType.Equal;
                case FilterComparisionOperator.NotEquals:
                    return ConditionType.NOT_EQUAL;
                case FilterComparisionOperator.LessThan:
                    return ConditionType.Less;
                case FilterComparisionOperator.LessThanOrEqualTo:
                    return ConditionType.LessOrEqual;
                case FilterComparisionOperator.GreaterThanOrEqualTo:
                    return ConditionType.GreaterOrEqual;
                case FilterComparisionOperator.Like:
                    return ConditionType.Like;
                case FilterComparisionOperator.StartsWith:
                    return ConditionType.CONTAINS_BEGIN;
                case FilterComparisionOperator.Contains:
                    return ConditionType.CONTAINS;
                default:
                    return null;
            }
        }
    }
}
