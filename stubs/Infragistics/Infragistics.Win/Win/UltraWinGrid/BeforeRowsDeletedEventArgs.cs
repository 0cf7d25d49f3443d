// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    public class BeforeRowsDeletedEventArgs : CancelEventArgs
    {
        public BeforeRowsDeletedEventArgs(UltraGridRow[] rows)
        {
            Rows = rows;
        }

        public UltraGridRow[] Rows { get; private set; }
        public bool DisplayPromptMsg { get; set; }
    }
}
