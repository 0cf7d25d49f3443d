using System;
using System.Collections.Generic;
using Infragistics.Win.UltraWinGrid;

namespace ZvitClientInterface
{
    /// <summary>
    /// Keeps a grid's selection across reloads: the values of the key column of the selected rows, saved when the
    /// selection changes and selected again once the rows are loaded anew.
    /// </summary>
    public class UGridSelRows<T>
    {
        private readonly UltraGridBase _Grid;
        private readonly string _KeyColumn;

        public UGridSelRows(UltraGridBase grid, string keyColumn)
        {
            _Grid = grid;
            _KeyColumn = keyColumn;
            RowKeyValues = new List<T>();
        }

        /// <summary>The key values of the rows selected when last saved.</summary>
        public List<T> RowKeyValues { get; private set; }

        public void SaveSelectedRows()
        {
            List<T> keys = new List<T>();
            foreach (UltraGridRow row in _Grid.Selected.Rows)
            {
                object value = row.Cells[_KeyColumn].Value;
                if (value != null && value != DBNull.Value)
                    keys.Add((T)Convert.ChangeType(value, typeof(T)));
            }
            RowKeyValues = keys;
        }

        /// <summary>Selects the rows whose keys were saved, those that are still there.</summary>
        public void LoadSelectedRows()
        {
            if (RowKeyValues.Count == 0)
                return;
            foreach (UltraGridRow row in _Grid.Rows.GetRowEnumerator(GridRowType.DataRow))
            {
                object value = row.Cells[_KeyColumn].Value;
                row.Selected = value != null && value != DBNull.Value && RowKeyValues.Contains((T)Convert.ChangeType(value, typeof(T)));
            }
        }
    }
}
