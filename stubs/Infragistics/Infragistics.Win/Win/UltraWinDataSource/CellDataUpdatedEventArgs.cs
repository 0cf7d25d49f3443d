// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinDataSource.CellDataUpdatedEventArgs): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinDataSource
{
    public class CellDataUpdatedEventArgs : EventArgs
    {
        public CellDataUpdatedEventArgs(UltraDataRow row, UltraDataColumn column)
        {
            Row = row;
            Column = column;
        }

        public UltraDataRow Row { get; private set; }
        public UltraDataColumn Column { get; private set; }
    }
}
