// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.FilterConditionsCollection): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    public class FilterConditionsCollection : List<FilterCondition>
    {
        private readonly ColumnFilter owner;

        internal FilterConditionsCollection(ColumnFilter owner)
        {
            this.owner = owner;
        }

        public new int Add(FilterCondition condition)
        {
            condition.Column = owner.Column;
            base.Add(condition);
            owner.Changed();
            return Count - 1;
        }

        public FilterCondition Add(FilterComparisionOperator comparisionOperator, object compareValue)
        {
            FilterCondition condition = new FilterCondition(comparisionOperator, compareValue);
            Add(condition);
            return condition;
        }

        public new void Clear()
        {
            base.Clear();
            owner.Changed();
        }

        public object[] All { get { return ToArray(); } }
    }
}
