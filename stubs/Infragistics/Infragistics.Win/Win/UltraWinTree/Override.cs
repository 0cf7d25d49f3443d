// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTree.Override): only the members the project calls.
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
    /// <summary>The look and behaviour of a tree's nodes.</summary>
    public class Override
    {
        public Appearance NodeAppearance { get; set; } = new Appearance();
        public Appearance ActiveNodeAppearance { get; set; } = new Appearance();
        public Appearance SelectedNodeAppearance { get; set; } = new Appearance();
        public Appearance ExpandedNodeAppearance { get; set; } = new Appearance();
        public Appearance HotTrackingNodeAppearance { get; set; } = new Appearance();
        public NodeStyle NodeStyle { get; set; }
        public SelectType SelectionType { get; set; }
        public DefaultableBoolean ShowColumns { get; set; }
        public int ItemHeight { get; set; }
        public NodeDoubleClickAction NodeDoubleClickAction { get; set; }
        public SortType Sort { get; set; }
        public ShowExpansionIndicator ShowExpansionIndicator { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public DefaultableBoolean HotTracking { get; set; }
        public DefaultableBoolean ShowEditorButtons { get; set; }
        public TipStyleCell TipStyleNode { get; set; }
        /// <summary>
        /// HasNodeAppearance and HasActiveNodeAppearance are true from the start here, because both
        /// appearances are created up front. In Infragistics they stay false until the appearance
        /// has been read or assigned.
        /// </summary>
        public bool HasNodeAppearance { get { return NodeAppearance != null; } }
        public bool HasActiveNodeAppearance { get { return ActiveNodeAppearance != null; } }
        public DefaultableBoolean LabelEdit { get; set; }
        public UltraTreeColumnSet ColumnSet { get; set; }

        public DefaultableBoolean AllowDelete { get; set; }
        public DefaultableBoolean AllowPaste { get; set; }
        public DefaultableBoolean AllowCopy { get; set; }
        public DefaultableBoolean AllowCut { get; set; }
        public DefaultableBoolean ReserveCheckBoxSpace { get; set; }
        public int NodeSpacingAfter { get; set; }
        public int NodeSpacingBefore { get; set; }
        public Size ImageSize { get; set; }
    }
}
