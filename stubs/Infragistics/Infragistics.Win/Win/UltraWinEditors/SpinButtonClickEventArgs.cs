// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinEditors.SpinButtonClickEventArgs): only the members the project calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinEditors
{
    public class SpinButtonClickEventArgs : EventArgs
    {
        public SpinButtonClickEventArgs(SpinButtonItem buttonType, object context)
        {
            ButtonType = buttonType;
            Context = context;
        }

        public SpinButtonItem ButtonType { get; private set; }
        public object Context { get; private set; }
        public bool Cancel { get; set; }
    }
}
