// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.ColScrollRegion): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>A vertical part of the grid that scrolls its columns.</summary>
    public class ColScrollRegion
    {
        public ColScrollRegion(int width)
        {
            Width = width;
        }

        public int Width { get; set; }
        public int Position { get; set; }
        public bool Hidden { get; set; }
    }
}
