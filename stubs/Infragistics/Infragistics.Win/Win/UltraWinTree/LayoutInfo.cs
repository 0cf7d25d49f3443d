// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTree.LayoutInfo): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinTree
{
    /// <summary>Where a column sits in a node's layout.</summary>
    public class LayoutInfo
    {
        public int OriginX { get; set; }
        public int OriginY { get; set; }
        public int SpanX { get; set; }
        public int SpanY { get; set; }
        public Size PreferredCellSize { get; set; }
        public Size PreferredLabelSize { get; set; }
        public Size MinimumCellSize { get; set; }
        public Size MinimumLabelSize { get; set; }
        public NodeLayoutLabelPosition LabelPosition { get; set; }
        public int WeightX { get; set; }
        public int WeightY { get; set; }

        public LayoutSizing AllowCellSizing { get; set; }
        public LayoutSizing AllowLabelSizing { get; set; }
    }
}
