// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.AfterRowFilterDropDownPopulateEventArgs): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    public class AfterRowFilterDropDownPopulateEventArgs : EventArgs
    {
        public AfterRowFilterDropDownPopulateEventArgs(UltraGridColumn column, RowsCollection rows, ValueList valueList)
        {
            Column = column;
            Rows = rows;
            ValueList = valueList;
        }

        public UltraGridColumn Column { get; private set; }
        public RowsCollection Rows { get; private set; }
        public ValueList ValueList { get; private set; }
    }
}
