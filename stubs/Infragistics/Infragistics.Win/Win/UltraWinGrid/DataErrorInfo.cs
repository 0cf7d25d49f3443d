// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.DataErrorInfo): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>What went wrong when a value was written to the data source.</summary>
    public class DataErrorInfo
    {
        public DataErrorInfo(Exception exception, object invalidValue, UltraGridRow row, UltraGridCell cell, string errorText)
        {
            Exception = exception;
            InvalidValue = invalidValue;
            Row = row;
            Cell = cell;
            ErrorText = errorText;
        }

        public Exception Exception { get; private set; }
        public object InvalidValue { get; private set; }
        public UltraGridRow Row { get; private set; }
        public UltraGridCell Cell { get; private set; }
        public string ErrorText { get; set; }

        public DataErrorSource Source { get; set; } = DataErrorSource.CellUpdate;
    }
}
