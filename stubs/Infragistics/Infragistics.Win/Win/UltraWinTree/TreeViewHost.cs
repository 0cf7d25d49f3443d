// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTree.TreeViewHost): only the members the project calls.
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
    /// <summary>The Windows Forms tree inside an UltraTree; it hands its node events to the UltraTree.</summary>
    internal class TreeViewHost : TreeView
    {
        private readonly UltraTree owner;

        public TreeViewHost(UltraTree owner)
        {
            this.owner = owner;
        }

        protected override void OnAfterSelect(TreeViewEventArgs e) { base.OnAfterSelect(e); owner.ViewAfterSelect(e); }
        protected override void OnAfterCheck(TreeViewEventArgs e) { base.OnAfterCheck(e); owner.ViewAfterCheck(e); }
        protected override void OnBeforeExpand(TreeViewCancelEventArgs e) { base.OnBeforeExpand(e); owner.ViewBeforeExpand(e); }
        protected override void OnAfterExpand(TreeViewEventArgs e) { base.OnAfterExpand(e); owner.ViewAfterExpand(e); }
        protected override void OnAfterCollapse(TreeViewEventArgs e) { base.OnAfterCollapse(e); owner.ViewAfterCollapse(e); }
        protected override void OnNodeMouseDoubleClick(TreeNodeMouseClickEventArgs e) { base.OnNodeMouseDoubleClick(e); owner.ViewNodeMouseDoubleClick(e); }
    }
}
