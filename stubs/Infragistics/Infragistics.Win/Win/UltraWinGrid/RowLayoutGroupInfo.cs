// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.RowLayoutGroupInfo): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    public class RowLayoutGroupInfo
    {
        public int OriginX { get; set; }
        public int OriginY { get; set; }
        public int SpanX { get; set; }
        public int SpanY { get; set; }
        public UltraGridGroup ParentGroup { get; set; }
        public LabelPosition LabelPosition { get; set; }
        public Size PreferredCellSize { get; set; }
        public Size PreferredLabelSize { get; set; }
        public Size MinimumLabelSize { get; set; }
        public Size MinimumCellSize { get; set; }
        public int WeightX { get; set; }
        public int WeightY { get; set; }
        public int LabelSpan { get; set; }

        public int ParentGroupIndex { get; set; } = -1;
        public string ParentGroupKey { get; set; }
        public RowLayoutSizing AllowLabelSizing { get; set; }
    }
}
