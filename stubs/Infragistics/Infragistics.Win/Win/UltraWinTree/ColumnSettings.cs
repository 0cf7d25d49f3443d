// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTree.ColumnSettings): only the members the project calls.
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
    /// <summary>The column sets of a tree.</summary>
    public class ColumnSettings
    {
        public UltraTreeColumnSet RootColumnSet { get; set; } = new UltraTreeColumnSet("Root");
        public ColumnSetsCollection ColumnSets { get; } = new ColumnSetsCollection();
        public AutoFitColumns AutoFitColumns { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleColumnHeader { get; set; }
        public DefaultableBoolean AllowSorting { get; set; }
        public ShowBandNodes ShowBandNodes { get; set; }
        public ColumnAutoSizeMode ColumnAutoSizeMode { get; set; }
        public Appearance ColumnHeaderAppearance { get; set; } = new Appearance();

        public NodeLayoutLabelPosition LabelPosition { get; set; }
        public AllowCellEdit AllowCellEdit { get; set; }
        public DefaultableBoolean CellWrapText { get; set; }
        public LayoutSizing AllowCellSizing { get; set; }
        public LayoutSizing AllowLabelSizing { get; set; }
        public Infragistics.Win.Layout.GridBagLayoutAllowMoving AllowColMoving { get; set; }
        public TipStyleCell TipStyleCell { get; set; }
    }
}
