// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinListView
{
    /// <summary>A column of the details view; each item has a sub-item under its key.</summary>
    public class UltraListViewSubItemColumn : KeyedSubObjectBase
    {
        private string text;
        private int width = 100;

        public UltraListViewSubItemColumn() { }

        public UltraListViewSubItemColumn(string key)
        {
            Key = key;
        }

        internal UltraListView Owner;
        internal ColumnHeader Header;

        public string Text { get { return text ?? Key; } set { text = value; if (Header != null) Header.Text = Text; } }
        public int Width { get { return width; } set { width = value; if (Header != null) Header.Width = value; } }
        public Type DataType { get; set; } = typeof(string);
        public DefaultableBoolean VisibleInDetailsView { get; set; }
        public DefaultableBoolean VisibleInToolTip { get; set; }
        public int VisiblePositionInDetailsView { get; set; }
        public Sorting Sorting { get; set; }
        public string Format { get; set; }
        public Appearance HeaderAppearance { get; set; } = new Appearance();
        public Appearance SubItemAppearance { get; set; } = new Appearance();
        public ColumnAutoSizeMode AutoSizeMode { get; set; }
        public ValueList ValueList { get; set; }
        public int Index { get { return Owner == null ? -1 : Owner.SubItemColumns.IndexOf(this); } }

        public void PerformAutoResize(ColumnAutoSizeMode mode)
        {
            // The mode argument is ignored, so every call sizes the column the same way, while the
            // Infragistics method sizes by the mode it is given.
            if (Header != null) Header.Width = -2;
        }

        public void PerformAutoResize() { PerformAutoResize(ColumnAutoSizeMode.AllItemsAndHeader); }

        public DefaultableBoolean VisibleInTilesView { get; set; }
        public int VisiblePositionInTilesView { get; set; }
        public object EditorComponent { get; set; }
        public DefaultableBoolean AllowSorting { get; set; }
    }
}
