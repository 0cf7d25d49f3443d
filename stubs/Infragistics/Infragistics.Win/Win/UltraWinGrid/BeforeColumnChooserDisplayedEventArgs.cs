// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventArgs): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    public class BeforeColumnChooserDisplayedEventArgs : CancelEventArgs
    {
        public BeforeColumnChooserDisplayedEventArgs() { }

        public Form Dialog { get; set; } = new Form();
    }
}
