// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.FilterCondition): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>A test of a cell's value against a compare value.</summary>
    public class FilterCondition
    {
        public FilterCondition() { }

        public FilterCondition(FilterComparisionOperator comparisionOperator, object compareValue)
        {
            ComparisionOperator = comparisionOperator;
            CompareValue = compareValue;
        }

        public FilterCondition(UltraGridColumn column, FilterComparisionOperator comparisionOperator, object compareValue)
            : this(comparisionOperator, compareValue)
        {
            Column = column;
        }

        public UltraGridColumn Column { get; internal set; }
        public FilterComparisionOperator ComparisionOperator { get; set; }
        public object CompareValue { get; set; }

        /// <summary>True when the row's value in the column meets this condition.</summary>
        public virtual bool MeetsCriteria(UltraGridRow row)
        {
            object value = row.GetCellValue(Column);
            object compare = CompareValue;
            if (compare is BlanksClass) return value == null || value is DBNull || value.ToString().Length == 0;
            if (compare is NonBlanksClass) return !(value == null || value is DBNull || value.ToString().Length == 0);
            string text = value == null || value is DBNull ? string.Empty : row.Cells[Column].Text;
            string compareText = compare == null ? string.Empty : compare.ToString();
            int order = RowsCollection.CompareValues(value, ConvertTo(compare, value));
            switch (ComparisionOperator)
            {
                case FilterComparisionOperator.Equals: return order == 0 || string.Equals(text, compareText, StringComparison.CurrentCultureIgnoreCase);
                case FilterComparisionOperator.NotEquals: return order != 0 && !string.Equals(text, compareText, StringComparison.CurrentCultureIgnoreCase);
                case FilterComparisionOperator.LessThan: return order < 0;
                case FilterComparisionOperator.LessThanOrEqualTo: return order <= 0;
                case FilterComparisionOperator.GreaterThan: return order > 0;
                case FilterComparisionOperator.GreaterThanOrEqualTo: return order >= 0;
                case FilterComparisionOperator.Contains: return text.IndexOf(compareText, StringComparison.CurrentCultureIgnoreCase) >= 0;
                case FilterComparisionOperator.DoesNotContain: return text.IndexOf(compareText, StringComparison.CurrentCultureIgnoreCase) < 0;
                case FilterComparisionOperator.StartsWith: return text.StartsWith(compareText, StringComparison.CurrentCultureIgnoreCase);
                case FilterComparisionOperator.EndsWith: return text.EndsWith(compareText, StringComparison.CurrentCultureIgnoreCase);
                case FilterComparisionOperator.Like: return System.Text.RegularExpressions.Regex.IsMatch(text, "^" + System.Text.RegularExpressions.Regex.Escape(compareText).Replace("\\*", ".*").Replace("\\?", ".") + "$", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                case FilterComparisionOperator.Match: return System.Text.RegularExpressions.Regex.IsMatch(text, compareText);
            }
            // NotLike, DoesNotMatch, DoesNotStartWith and DoesNotEndWith reach this line, so in
            // this stub they pass every row, whereas Infragistics evaluates each of them as the
            // negation of its matching operator.
            return true;
        }

        private static object ConvertTo(object compare, object value)
        {
            if (compare == null || value == null || value is DBNull || compare.GetType() == value.GetType()) return compare;
            try { return Convert.ChangeType(compare, value.GetType(), CultureInfo.CurrentCulture); }
            catch (Exception) { return compare; }
        }

        public static readonly BlanksClass BlankCellValue = BlanksClass.Value;
        public static readonly NonBlanksClass NonBlankCellValue = NonBlanksClass.Value;
    }
}
