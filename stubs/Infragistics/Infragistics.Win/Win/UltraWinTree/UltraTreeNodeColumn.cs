// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTree.UltraTreeNodeColumn): only the members the project calls.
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
    /// <summary>A column of a column set: a value each node has under its key.</summary>
    public class UltraTreeNodeColumn : KeyedSubObjectBase
    {
        public UltraTreeNodeColumn() { }

        public UltraTreeNodeColumn(string key)
        {
            Key = key;
        }

        public string Text { get; set; }
        public Type DataType { get; set; } = typeof(string);
        public bool Visible { get; set; } = true;
        public int Width { get; set; }
        public int MinWidth { get; set; }
        public AllowCellEdit AllowCellEdit { get; set; }
        public Appearance CellAppearance { get; set; } = new Appearance();
        public Appearance HeaderAppearance { get; set; } = new Appearance();
        public Appearance ActiveCellAppearance { get; set; } = new Appearance();
        public ValueList ValueList { get; set; }
        public string Format { get; set; }
        public object EditorComponent { get; set; }
        public NodeLayoutLabelPosition LabelPosition { get; set; }
        public bool IsChaptered { get; set; }
        public ColumnAutoSizeMode AutoSizeMode { get; set; }
        public SortType SortType { get; set; }
        public UltraTreeColumnSet ColumnSet { get; internal set; }
        public int Index { get { return ColumnSet == null ? -1 : ColumnSet.Columns.IndexOf(this); } }

        /// <summary>
        /// Does nothing in this stub, so Width keeps whatever value it was given; the Infragistics
        /// column instead changes its width to fit its content, as the given mode says.
        /// </summary>
        public void PerformAutoResize(ColumnAutoSizeMode mode) { }

        public LayoutInfo LayoutInfo { get; } = new LayoutInfo();
        public ButtonDisplayStyle ButtonDisplayStyle { get; set; }
        public DefaultableBoolean CanShowExpansionIndicator { get; set; }
        public TipStyleCell TipStyleCell { get; set; }
        public int MaxLength { get; set; }
        public Nullable Nullable { get; set; }
    }
}
