// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.UltraDropDownBase): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>A grid used as a list of values: the value member's value shows as the display member's text.</summary>
    public abstract class UltraDropDownBase : UltraGridBase, IValueList
    {
        public string ValueMember { get; set; }
        public string DisplayMember { get; set; }
        public int MaxDropDownItems { get; set; } = 8;
        public int DropDownWidth { get; set; }

        /// <summary>The first row whose value member equals the value, or null.</summary>
        public UltraGridRow FindRow(object value)
        {
            UltraGridColumn column = Column(ValueMember);
            if (column == null) return null;
            foreach (UltraGridRow row in Rows)
                if (ValueList.SameValue(row.GetCellValue(column), value)) return row;
            return null;
        }

        protected UltraGridColumn Column(string key)
        {
            if (Rows.Band == null || Rows.Band.Columns.Count == 0) return null;
            if (string.IsNullOrEmpty(key)) return Rows.Band.Columns[0];
            return Rows.Band.Columns.Exists(key) ? Rows.Band.Columns[key] : null;
        }

        public string GetText(object dataValue)
        {
            UltraGridRow row = FindRow(dataValue);
            UltraGridColumn display = Column(DisplayMember ?? ValueMember);
            if (row == null || display == null) return dataValue == null || dataValue is DBNull ? string.Empty : dataValue.ToString();
            return row.Cells[display].Text;
        }

        public object GetValue(string text)
        {
            UltraGridColumn display = Column(DisplayMember ?? ValueMember), value = Column(ValueMember);
            if (display != null && value != null)
                foreach (UltraGridRow row in Rows)
                    if (string.Equals(row.Cells[display].Text, text, StringComparison.CurrentCultureIgnoreCase)) return row.GetCellValue(value);
            return text;
        }

        /// <summary>The value of the row at the index, none when there is no such row.</summary>
        public object GetValue(int index)
        {
            UltraGridColumn value = Column(ValueMember);
            return value != null && index >= 0 && index < Rows.Count ? Rows[index].GetCellValue(value) : null;
        }

        IList IValueList.Items { get { return new List<UltraGridRow>(Rows); } }

        public int SelectedItemIndex { get { return ActiveRow == null ? -1 : ActiveRow.Index; } set { ActiveRow = value >= 0 && value < Rows.Count ? Rows[value] : null; } }
        public Size PreferredDropDownSize { get; set; }
        public CheckedListSettings CheckedListSettings { get; } = new CheckedListSettings();
    }
}
