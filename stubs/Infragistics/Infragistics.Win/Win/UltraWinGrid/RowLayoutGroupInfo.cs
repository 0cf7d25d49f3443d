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
        private UltraGridGroup parentGroup;
        /// <summary>The group set, else (a column's layout) the band's group that ParentGroupKey or ParentGroupIndex
        /// names, as the designers set them.</summary>
        public UltraGridGroup ParentGroup
        {
            get
            {
                UltraGridBand band = (this as RowLayoutColumnInfo)?.Column?.Band;
                if (parentGroup != null || band == null)
                    return parentGroup;
                int i = ParentGroupKey != null ? band.Groups.IndexOf(ParentGroupKey) : ParentGroupIndex;
                return i >= 0 && i < band.Groups.Count ? band.Groups[i] : null;
            }
            set { parentGroup = value; }
        }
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
