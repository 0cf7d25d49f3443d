// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.RowScrollRegion): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>A horizontal part of the grid that scrolls its rows.</summary>
    public class RowScrollRegion
    {
        public int Height { get; set; }
        public int ScrollPosition { get; set; }
    }
}
