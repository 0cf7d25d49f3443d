// Stand-in for the Infragistics control suite (Infragistics.Win.ValidateCheckStateEventArgs): only the members the project calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public class ValidateCheckStateEventArgs : CancelEventArgs
    {
        public ValidateCheckStateEventArgs(CheckState currentCheckState, CheckState newCheckState)
        {
            CurrentCheckState = currentCheckState;
            NewCheckState = newCheckState;
        }

        public CheckState CurrentCheckState { get; private set; }
        public CheckState NewCheckState { get; set; }
    }
}
