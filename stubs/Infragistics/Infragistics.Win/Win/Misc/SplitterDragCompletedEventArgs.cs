// Stand-in for the Infragistics control suite (Infragistics.Win.Misc.SplitterDragCompletedEventArgs): only the members the project calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.Misc
{
    public class SplitterDragCompletedEventArgs : EventArgs
    {

        public Control TargetControl { get; internal set; }
    }
}
