// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.InitializeRowsCollectionEventArgs): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    public class InitializeRowsCollectionEventArgs : EventArgs
    {
        public InitializeRowsCollectionEventArgs(RowsCollection rows)
        {
            Rows = rows;
        }

        public RowsCollection Rows { get; private set; }
    }
}
