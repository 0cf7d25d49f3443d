// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinDataSource.CellDataUpdatingEventArgs): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinDataSource
{
    public class CellDataUpdatingEventArgs : CancelEventArgs
    {
        public CellDataUpdatingEventArgs(UltraDataRow row, UltraDataColumn column, object newValue)
        {
            Row = row;
            Column = column;
            NewValue = newValue;
        }

        public UltraDataRow Row { get; private set; }
        public UltraDataColumn Column { get; private set; }
        public object NewValue { get; set; }
    }
}
