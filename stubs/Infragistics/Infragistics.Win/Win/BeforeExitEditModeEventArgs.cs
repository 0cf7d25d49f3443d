// Stand-in for the Infragistics control suite (Infragistics.Win.BeforeExitEditModeEventArgs): only the members the project calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public class BeforeExitEditModeEventArgs : CancelEventArgs
    {
        public BeforeExitEditModeEventArgs(bool forceExit, bool applyChanges)
        {
            ForceExit = forceExit;
            ApplyChanges = applyChanges;
        }

        public bool ForceExit { get; private set; }
        public bool IsForcingExit { get { return ForceExit; } }
        public bool ApplyChanges { get; set; }
    }
}
