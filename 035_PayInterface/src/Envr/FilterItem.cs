/*
 * Turns filter settings into checks and into a filter string for a DataTable. AsString walks the
 * rows of _TabFld and keeps only those whose field code falls in the requested groups, whose
 * COL_SRC names a column of the target table and whose OPERATION is non-zero. Each kept row
 * becomes one clause, and clauses are joined in row order. IsFiltered applies one condition to a
 * pair of values through the shared _Operation instance. Both methods use the same field-code
 * bands: below 500, 500–999, 1000–1999 and 2000 and above.
 */
namespace PayInterface.Envr
{
    using System;
	using System.Collections.Generic;


	/// <summary>
	/// Представление представление элемента фильтра
	/// </summary>
    [Serializable()]
    public class FilterItem
    {
        #region ==================== Поля =============================================

        /// <summary>
        /// Set by the constructors; no method in this class reads them.
        /// </summary>
        public long _Code = 0;
        public string _Name = String.Empty;
        public short _ScType = 0;

        /// <summary>
        /// The filter condition rows that AsString reads; null makes AsString return an empty
        /// string.
        /// </summary>
        public PayData.View.FILTERFLDDataTable _TabFld;
        /// <summary>
        /// Both constructors create it, so IsFiltered can call it without a null check.
        /// </summary>
        Operations _Operation;

        #endregion

        #region ==================== Конструкторы =====================================

        /// <summary>
        /// Starts with an empty condition table, so AsString returns an empty string until rows are
        /// added.
        /// </summary>
        public FilterItem()
        {
            _Code = 0;
            _Name = String.Empty;
            _ScType = 0;
            _TabFld = new PayData.View.FILTERFLDDataTable();
            _Operation = new Operations();
        }

        /// <summary>
        /// Keeps a reference to the caller's table rather than copying it, so later edits to its
        /// rows change the output of AsString.
        /// </summary>
        public FilterItem(PayData.View.FILTERFLDDataTable tab, long code, string name, short sctype)
        {
            _Code = code;
            _Name = name;
            _ScType = sctype;
            _TabFld = tab;

            _Operation = new Operations();
        }
        #endregion

        #region ==================== Методы ===========================================

        /// <summary>
        /// Возвращает, есть ли группа пoля в группе filter_group
        /// </summary>
        /// <param name="num"></param>
        /// <param name="group"></param>
        /// <returns></returns>
        public bool IsFiltered(int num, int group, int oper, object val1, object val2)
        {
            // Operation 0 means no condition, so the value always passes.
            if (oper == 0)
                return true;
            // The value is tested only when num lies in the band that the group selects. For
            // example, group 1 with num 750 is tested, while group 1 with num 1200 falls through
            // and passes. Unlike GroupByNum, group 0 here also covers num 0 and negative codes.
            switch (group)
            {
                case 0:
                    if (num < 500) return _Operation.IsExecute(oper, val1, val2);
                    break;
                case 1:
                    if (num >= 500 && num < 1000)
                        return _Operation.IsExecute(oper, val1, val2);
                    break;
                case 2:
                    if (num >= 1000 && num < 2000) return _Operation.IsExecute(oper, val1, val2);
                    break;
                case 3:
                    if (num >= 2000) return _Operation.IsExecute(oper, val1, val2);
                    break;
            }
            // A code outside the selected band, or a group other than 0–3, passes without a test.
            return true;
        }

        public int GroupByNum(int num)
        {
            int result = -1;
            // Codes of 0 or less keep -1, so AsString drops rows with a null NUM unless the
            // caller's group list contains -1.
            if (num > 0 && num < 500) result = 0;
            if (num >= 500 && num < 1000) result = 1;
            if (num >= 1000 && num < 2000) result = 2;
            if (num >= 2000) result = 3;
            return result;
        }

        /// <summary>
        /// group lists the band numbers that GroupByNum returns, and tab supplies the column names
        /// and types used to accept a condition.
        /// </summary>
        public string AsString(System.Data.DataTable tab, List<int> group)
        {
            string result = string.Empty;
            if (_TabFld == null || tab == null)
                return result;


            int _num, _oper;
            string _col_src, _val, _cond, _op;
            short _part_sort, _col_type;
            // Clauses are chained left to right, and each new one wraps everything before it in
            // parentheses. Rows A = 1 and then B = 2 with COND 1 give "(A = 1) or B = 2". The
            // first kept row's COND never appears.
            foreach (PayData.View.FILTERFLDRow dr in _TabFld.Rows)
            {
                // Each nullable column is checked for DBNull first because the typed row property
                // throws on a null value.
                _num = (dr[_TabFld.NUMColumn.ColumnName] == DBNull.Value) ? 0 : dr.NUM;
                if (group.Contains(GroupByNum(_num)))
                {
                    _col_src = (dr[_TabFld.COL_SRCColumn.ColumnName] == DBNull.Value) ? string.Empty : dr.COL_SRC;
                    // A condition on a column that the target table lacks is skipped rather than
                    // left in the string.
                    if (tab.Columns.Contains(_col_src))
                    {
                        _oper = (dr[_TabFld.OPERATIONColumn.ColumnName] == DBNull.Value) ? 0 : dr.OPERATION;
                        if (_oper != 0)
                        {
                            // COND picks the connective; 0 means "and", and any other value means
                            // "or".
                            _part_sort = (dr[_TabFld.CONDColumn.ColumnName] == DBNull.Value) ? (short)0 : dr.COND;
                            _col_type = (dr[_TabFld.COL_TYPEColumn.ColumnName] == DBNull.Value) ? (short)0 : dr.COL_TYPE;
                            _cond = ConditionStr(_part_sort);
                            _op = OperationStr(_oper);
                            _val = (dr[_TabFld.VALColumn.ColumnName] == DBNull.Value) ? string.Empty : dr.VAL;
                            // The value is cleared when the declared type code does not match the
                            // column's DataType, and a condition with no value is then dropped.
                            // Type codes outside 1–6 keep the raw text unquoted.
                            if (!string.IsNullOrEmpty(_val))
                            {
                                switch (_col_type)
                                {
                                    case 1:
                                        if (tab.Columns[_col_src].DataType != typeof(int))
                                        {
                                            _val = string.Empty;
                                        }
                                        break;
                                    case 5:
                                        if (tab.Columns[_col_src].DataType != typeof(Int16))
                                        {
                                            _val = string.Empty;
                                        }
                                        break;
                                    case 6:
                                        if (tab.Columns[_col_src].DataType != typeof(Boolean))
                                        {
                                            _val = string.Empty;
                                        }
                                        break;
                                    case 2:
                                        if (tab.Columns[_col_src].DataType != typeof(Double))
                                        {
                                            _val = string.Empty;
                                        }
                                        break;
                                    case 3:
                                        if (tab.Columns[_col_src].DataType != typeof(string))
                                        {
                                            _val = string.Empty;
                                        }
                                        else
                                        {
                                            // Text and dates are put in single quotes with any
                                            // embedded quote doubled, so O'Brien becomes
                                            // 'O''Brien'.
                                            _val = "'" + _val.Replace("'", "''") + "'";
                                        }
                                        break;
                                    case 4:
                                        if (tab.Columns[_col_src].DataType != typeof(DateTime))
                                        {
                                            _val = string.Empty;
                                        }
                                        else
                                        {
                                            _val = "'" + _val.Replace("'", "''") + "'";
                                        }
                                        break;
                                }
                            }

                            // Operations 76 and 77 need no value, so a null check is added even
                            // when VAL is empty or cleared by the type check.
                            if (_oper == 76)
                            { /*set*/
                                if (string.IsNullOrEmpty(result))
                                {
                                    result = _col_src + " is not null";
                                }
                                else
                                {
                                    result = "(" + result + ") " + _cond + " " + _col_src + " is not null";
                                }
                            }
                            else if (_oper == 77)
                            { /*not set*/
                                if (string.IsNullOrEmpty(result))
                                {
                                    result = _col_src + " is null";
                                }
                                else
                                {
                                    result = "(" + result + ") " + _cond + " " + _col_src + " is null";
                                }
                            }
                            else

                                if (!string.IsNullOrEmpty(_val))
                                {
                                    // Any other operation adds a clause only when a value survived
                                    // the type check.
                                    if (string.IsNullOrEmpty(result))
                                    {
                                        result = _col_src + " " + _op + " " + _val;
                                    }
                                    else
                                    {
                                        result = "(" + result + ") " + _cond + " " + _col_src + " " + _op + " " + _val;
                                    }
                                }
                        }
                    }
                }

            }
            return result;

        }

        /// <summary>
        /// Zero gives "and"; every other value, including negatives, gives "or".
        /// </summary>
        public string ConditionStr(int cond)
        {
            if (cond == 0) return "and";
            return "or";
        }

        /// <summary>
        /// Operation codes with no mapping give an empty string.
        /// </summary>
        public string OperationStr(int oper)
        {
            string result = string.Empty;

            switch ((TOperation)oper)
            {
                case TOperation.EQUALLY:
                    result = "=";
                    break;
                case TOperation.NOT_EQUALLY:
                    result = "<>";
                    break;
                case TOperation.ABOVE:
                    result = ">";
                    break;
                case TOperation.ABOVE_EQ:
                    result = ">=";
                    break;
                case TOperation.LESS:
                    result = "<";
                    break;
                case TOperation.LESS_EQ:
                    result = "<=";
                    break;
                case TOperation.SET:
                    result = "is not null";
                    break;
                case TOperation.NOT_SET:
                    result = "is null";
                    break;
            }
            return result;
        }
        #endregion
    }
}
