// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.ErrorEventArgs): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    public class ErrorEventArgs : CancelEventArgs
    {
        public ErrorEventArgs(ErrorType errorType, DataErrorInfo dataErrorInfo, Exception exception)
        {
            ErrorType = errorType;
            DataErrorInfo = dataErrorInfo;
            Exception = exception;
        }

        public ErrorType ErrorType { get; private set; }
        public DataErrorInfo DataErrorInfo { get; private set; }
        public Exception Exception { get; private set; }
        public string ErrorText { get; set; }
    }
}
