using System;
using Infragistics.Win.UltraWinGrid;

namespace ZvitClientInterface
{
    /// <summary>
    /// A grid filter's condition on a date column that matches by the date part only (10:00 and 18:30 of one day
    /// both match the day); on other values it is the grid's own condition. The registers' filter rows put it in place
    /// of the conditions the user enters, as the template lists do with their DateFilterCondition.
    /// </summary>
    public class CustomFilterCondition : FilterCondition
    {
        public CustomFilterCondition(FilterCondition original)
            : base(original.Column, original.ComparisionOperator, original.CompareValue)
        {
        }

        /// <summary>An empty cell never matches a date; a compare value that is not a date takes the grid's rule.</summary>
        public override bool MeetsCriteria(UltraGridRow row)
        {
            if (!(CompareValue is DateTime))
                return base.MeetsCriteria(row);
            object value = row.Cells[Column].Value;
            return value is DateTime && ((DateTime)value).Date == ((DateTime)CompareValue).Date;
        }

        /// <summary>Puts a CustomFilterCondition in place of each condition of the new filter of a date column.</summary>
        public static void ReplaceFilterConditions(BeforeRowFilterChangedEventArgs e)
        {
            ColumnFilter filter = e.NewColumnFilter;
            if (filter.Column == null || filter.Column.DataType != typeof(DateTime))
                return;
            FilterCondition[] conditions = filter.FilterConditions.ToArray();
            filter.FilterConditions.Clear();
            foreach (FilterCondition condition in conditions)
                filter.FilterConditions.Add(condition is CustomFilterCondition ? condition : new CustomFilterCondition(condition));
        }
    }
}
