// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.GridKeyActionMapping): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>A key that performs a grid action in a state.</summary>
    public class GridKeyActionMapping
    {
        public GridKeyActionMapping(System.Windows.Forms.Keys keyCode, UltraGridAction actionCode, UltraGridState stateDisallowed, UltraGridState stateRequired, SpecialKeys specialKeysDisallowed, SpecialKeys specialKeysRequired)
        {
            KeyCode = keyCode;
            ActionCode = actionCode;
        }

        public System.Windows.Forms.Keys KeyCode { get; set; }
        public UltraGridAction ActionCode { get; set; }
    }
}
