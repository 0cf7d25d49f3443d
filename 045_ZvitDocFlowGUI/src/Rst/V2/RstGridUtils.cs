namespace ZvitDocFlowGUI.Rst.V2
{
    using System;
    using System.Resources;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using ZvitInterface;
    using ZvitInterface.RstCommon;

    /// <summary>
    /// Binds a V2 register's grid to the register's config: the columns the config shows, the grid
    /// filter's drop-downs, and the grid filter's conditions turned into the server query's conditions.
    /// </summary>
    public class RstGridUtils
    {
        private readonly UltraGrid _Grid;
        private readonly ResourceManager _Resources;

        public RstGridUtils(UltraGrid grid, RstCommonConfig cfg, ResourceManager resources)
        {
            _Grid = grid;
            Cfg = cfg;
            _Resources = resources;
        }

        public RstCommonConfig Cfg { get; private set; }

        /// <summary>
        /// Hides the columns of the fields the config leaves out or does not show, and captions the rest from
        /// the resources where they name the field.
        /// </summary>
        public void ApplyParams()
        {
            if (_Grid == null || Cfg == null || _Grid.DisplayLayout.Bands.Count == 0)
                return;
            foreach (UltraGridColumn column in _Grid.DisplayLayout.Bands[0].Columns)
            {
                FieldDescription field = Cfg.Fields[column.Key];
                if (field == null)
                    continue;
                column.Hidden = field.Excluded || !field.Visual;
                string caption = _Resources?.GetString(field.Name);
                if (!string.IsNullOrEmpty(caption))
                    column.Header.Caption = caption;
            }
        }

        /// <summary>
        /// A column with its own list of values offers that list in its filter's drop-down.
        /// </summary>
        public void FillDropDownList(BeforeRowFilterDropDownPopulateEventArgs e)
        {
            ValueList list = e.Column?.ValueList as ValueList;
            if (list == null || e.ValueList == null)
                return;
            foreach (ValueListItem item in list.ValueListItems)
                e.ValueList.ValueListItems.Add(item.DataValue, item.DisplayText);
            e.Handled = true;
        }

        /// <summary>
        /// Adds the grid filter's condition on a field; conditions joined by Or on one column share a group.
        /// </summary>
        public void AddFilterCondition(FilteringConditions conditions, Type columnType, ConditionType operation,
            string fieldName, object value, bool anyOf)
        {
            conditions.AddCond(columnType, operation, fieldName, value, anyOf);
        }

        /// <summary>
        /// Puts the grid filter's conditions into the query's conditions, in place of those the user's filter set before.
        /// </summary>
        public void MergeFilterConditions(FilteringConditions filter, ConditionsCollection conditions)
        {
            if (conditions == null)
                return;
            conditions.RemoveAll(c => c.UserFilterCond);
            if (filter != null)
            {
                int group = 0;
                string groupField = null;
                foreach (FilteringCondition fc in filter)
                {
                    conditions.Add(new Condition
                    {
                        Name = fc.FldName,
                        Type = fc.Operation,
                        Value = fc.Val,
                        Value2 = fc.Val2,
                        DataType = fc.DataType == FilteringConditionDataType.INT ? typeof(long) : typeof(string),
                        UserFilterCond = true,
                        GrpId = fc.AnyOf ? (fc.FldName == groupField ? group : ++group) : 0,
                    });
                    groupField = fc.AnyOf ? fc.FldName : null;
                }
            }
            conditions.Renew();
        }

        /// <summary>
        /// A date column filtered from one day to another (a greater-or-equal and a less-or-equal condition)
        /// goes to the query as one range condition. Answers whether the column's conditions were taken so.
        /// </summary>
        public static bool ReplaseConditionsDateTimeRange(ColumnFilter filter, ConditionType operation, ref FilteringConditions conditions)
        {
            if (filter?.Column == null || filter.Column.DataType != typeof(DateTime) && filter.Column.DataType != typeof(DateTime?))
                return false;
            if (filter.LogicalOperator != FilterLogicalOperator.And || filter.FilterConditions.Count != 2)
                return false;
            object from = null, to = null;
            foreach (FilterCondition fc in filter.FilterConditions)
            {
                switch (fc.ComparisionOperator)
                {
                    case FilterComparisionOperator.GreaterThan:
                    case FilterComparisionOperator.GreaterThanOrEqualTo:
                        from = fc.CompareValue;
                        break;
                    case FilterComparisionOperator.LessThan:
                    case FilterComparisionOperator.LessThanOrEqualTo:
                        to = fc.CompareValue;
                        break;
                }
            }
            if (from == null || to == null)
                return false;
            string name = filter.Column.Key;
            if (conditions.Exists(c => c.FldName == name && c.Operation == ConditionType.RANGE_VAL))
                return true;
            conditions.Add(new FilteringCondition
            {
                FldName = name,
                DataType = FilteringConditionDataType.String,
                Operation = ConditionType.RANGE_VAL,
                Val = from,
                Val2 = to,
            });
            conditions.FilterChanged = true;
            return true;
        }

        /// <summary>
        /// Whether a column's filter conditions are joined by Or (any of them) rather than And.
        /// </summary>
        public static bool GetLogicalOperation(FilterLogicalOperator logicalOperator)
        {
            return logicalOperator == FilterLogicalOperator.Or;
        }
    }
}
