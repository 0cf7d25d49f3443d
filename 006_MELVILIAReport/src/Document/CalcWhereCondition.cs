/*
 * Tests one value against a field condition: both sides reduce to one comparison result, which the
 * operator then reads.
 */
using System;

namespace MELVILIA.Report.Document
{
    /// <summary>One condition of a calculation's WHERE list: a field compared with a value.</summary>
    public class CalcWhereCondition
    {
        public string FieldName { get; set; }

        public ConditionOperator ConditionOperator { get; set; }

        public object ConditionValue { get; set; }

        /// <summary>Whether the field's value (val) stands to ConditionValue as the operator says.</summary>
        public bool IsMatchCondition(object val)
        {
            // Convertible non-string values compare as decimals (5 equals 5.0); anything else
            // compares ordinally as text ("10" before "9").
            int cmp;
            // Null and DBNull both count as missing: two missing sides give 0, one gives 1, so
            // e.g. Equals fails.
            if (val == null || val is DBNull || ConditionValue == null)
                cmp = (val == null || val is DBNull) == (ConditionValue == null) ? 0 : 1;
            else if (val is IConvertible && ConditionValue is IConvertible && !(val is string) && !(ConditionValue is string))
                cmp = Convert.ToDecimal(val).CompareTo(Convert.ToDecimal(ConditionValue));
            else
                cmp = string.CompareOrdinal(val.ToString(), ConditionValue.ToString());
            switch (ConditionOperator)
            {
                case ConditionOperator.Equals: return cmp == 0;
                case ConditionOperator.NotEquals: return cmp != 0;
                case ConditionOperator.LessThan: return cmp < 0;
                case ConditionOperator.LessThanOrEqualTo: return cmp <= 0;
                case ConditionOperator.GreaterThan: return cmp > 0;
                // Unlisted operators act as greater-or-equal.
                default: return cmp >= 0;
            }
        }
    }
}
