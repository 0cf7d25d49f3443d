// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinListView.ListViewHost): only the members the project calls.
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
    /// <summary>The Windows Forms list view inside an UltraListView; it hands its item events, and its items' drawing when the UltraListView has a draw filter, to the UltraListView.</summary>
    internal class ListViewHost : ListView
    {
        private readonly UltraListView owner;

        public ListViewHost(UltraListView owner)
        {
            this.owner = owner;
        }

        protected override void OnItemChecked(ItemCheckedEventArgs e) { base.OnItemChecked(e); owner.HostItemChecked(e); }
        protected override void OnSelectedIndexChanged(EventArgs e) { base.OnSelectedIndexChanged(e); owner.HostSelectedIndexChanged(e); }
        protected override void OnMouseDoubleClick(MouseEventArgs e) { base.OnMouseDoubleClick(e); owner.HostMouseDoubleClick(e); }
        protected override void OnDrawItem(DrawListViewItemEventArgs e) { base.OnDrawItem(e); owner.HostDrawItem(e); }
        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e) { e.DrawDefault = true; base.OnDrawColumnHeader(e); }
    }
}
