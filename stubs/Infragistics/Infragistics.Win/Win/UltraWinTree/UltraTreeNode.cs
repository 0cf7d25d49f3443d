// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTree.UltraTreeNode): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinTree
{
    /// <summary>A node of a tree: its key, text, children, check state and cells.</summary>
    public class UltraTreeNode : KeyedSubObjectBase, ISelectableItem
    {
        public bool IsSelected { get { return Selected; } }

        private string text;
        private bool expanded, visible = true, enabled = true;
        private CheckState checkedState;
        private Override nodeOverride;
        internal readonly TreeNode View = new TreeNode();

        public UltraTreeNode()
        {
            View.Tag = this;
            Nodes = new TreeNodesCollection(null, this);
            Cells = new UltraTreeNodeCellsCollection(this);
        }

        public UltraTreeNode(string key) : this()
        {
            Key = key;
        }

        public UltraTreeNode(string key, string text) : this(key)
        {
            Text = text;
        }

        public TreeNodesCollection Nodes { get; private set; }
        public UltraTreeNodeCellsCollection Cells { get; private set; }
        public UltraTreeNode Parent { get; internal set; }
        public TreeNodesCollection ParentNodesCollection { get; internal set; }
        public UltraTree Control { get { return ParentNodesCollection == null ? null : ParentNodesCollection.Tree; } }
        public object DataKey { get; set; }
        public object ListObject { get; set; }
        /// <summary>
        /// LeftImages and RightImages are only kept here and never drawn, whereas Infragistics
        /// draws them to the left and right of the node's text.
        /// </summary>
        public ImagesCollection LeftImages { get; } = new ImagesCollection();
        public ImagesCollection RightImages { get; } = new ImagesCollection();
        public string ToolTipText { get { return View.ToolTipText; } set { View.ToolTipText = value; } }
        public Appearance Appearance { get { return Override.NodeAppearance; } }
        public bool HasNodes { get { return Nodes.Count > 0; } }
        public bool HasOverride { get { return nodeOverride != null; } }
        public int Index { get { return ParentNodesCollection == null ? -1 : ParentNodesCollection.IndexOf(this); } }
        public bool IsRootLevelNode { get { return Parent == null; } }
        public UltraTreeNode FirstChild { get { return Nodes.Count > 0 ? Nodes[0] : null; } }
        public bool IsActive { get { return Control != null && Control.ActiveNode == this; } }
        public UltraTreeColumnSet ColumnSet { get; set; }

        public int Level
        {
            get { int level = 0; for (UltraTreeNode p = Parent; p != null; p = p.Parent) level++; return level; }
        }

        public string FullPath
        {
            get { return Parent == null ? Text : Parent.FullPath + "\\" + Text; }
        }

        public Override Override
        {
            get
            {
                if (nodeOverride == null)
                {
                    nodeOverride = new Override();
                    nodeOverride.NodeAppearance.Changed += delegate { ApplyLook(); };
                }
                return nodeOverride;
            }
        }

        public string Text
        {
            get { return text ?? string.Empty; }
            set { text = value; View.Text = value; }
        }

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                expanded = value;
                if (value) View.Expand(); else View.Collapse();
            }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; if (ParentNodesCollection != null) ParentNodesCollection.Sync(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; View.ForeColor = value ? Color.Empty : SystemColors.GrayText; }
        }

        /// <summary>The check state; changing it raises the tree's BeforeCheck and AfterCheck.</summary>
        public CheckState CheckedState
        {
            get { return checkedState; }
            set
            {
                if (checkedState == value) return;
                UltraTree tree = Control;
                if (tree != null && !tree.RaiseBeforeCheck(this)) return;
                checkedState = value;
                tree?.SetViewChecked(this, value == CheckState.Checked);
                tree?.RaiseAfterCheck(this);
            }
        }

        public bool Selected
        {
            get { return Control != null && Control.SelectedNodes.Contains(this); }
            set
            {
                UltraTree tree = Control;
                if (tree == null) return;
                if (value) tree.SelectedNodes.Add(this); else tree.SelectedNodes.Remove(this);
            }
        }

        public void Select() { Selected = true; }

        public void ExpandAll()
        {
            Expanded = true;
            foreach (UltraTreeNode child in Nodes) child.ExpandAll();
        }

        public void ExpandAll(ExpandAllType type) { ExpandAll(); }

        public void CollapseAll()
        {
            foreach (UltraTreeNode child in Nodes) child.CollapseAll();
            Expanded = false;
        }

        public void BringIntoView()
        {
            View.EnsureVisible();
        }

        public void BringIntoView(bool scrollToTop)
        {
            // The argument is ignored, so the node is only scrolled far enough to be seen, whereas
            // Infragistics scrolls it to the top of the tree when the argument is true.
            View.EnsureVisible();
        }

        public void Remove()
        {
            if (ParentNodesCollection != null) ParentNodesCollection.Remove(this);
        }

        public bool IsAncestorOf(UltraTreeNode node)
        {
            for (UltraTreeNode p = node.Parent; p != null; p = p.Parent) if (p == this) return true;
            return false;
        }

        public UltraTreeNode GetSibling(NodePosition position)
        {
            if (ParentNodesCollection == null) return null;
            int index = Index + (position == NodePosition.Next ? 1 : position == NodePosition.Previous ? -1 : 0);
            if (position == NodePosition.First) index = 0;
            if (position == NodePosition.Last) index = ParentNodesCollection.Count - 1;
            return index >= 0 && index < ParentNodesCollection.Count ? ParentNodesCollection[index] : null;
        }

        public UltraTreeNode NextVisibleNode { get { return View.NextVisibleNode == null ? null : (UltraTreeNode)View.NextVisibleNode.Tag; } }
        public UltraTreeNode PrevVisibleNode { get { return View.PrevVisibleNode == null ? null : (UltraTreeNode)View.PrevVisibleNode.Tag; } }

        internal void ApplyLook()
        {
            if (nodeOverride == null) return;
            Appearance look = nodeOverride.NodeAppearance;
            if (!look.ForeColor.IsEmpty) View.ForeColor = look.ForeColor;
            if (!look.BackColor.IsEmpty) View.BackColor = look.BackColor;
            if (look.FontData.ShouldApply) View.NodeFont = look.FontData.CreateFont(Control != null ? Control.Font : System.Windows.Forms.Control.DefaultFont);
        }

        /// <summary>A node with no text of its own (a row of the tree's columns) shows its cells' texts.</summary>
        internal void ShowCells()
        {
            if (string.IsNullOrEmpty(text)) View.Text = string.Join("  ", Cells.Cast<UltraTreeNodeCell>().Select(c => c.Text).Where(t => t.Length > 0));
        }

        public override string ToString()
        {
            return Text;
        }

        public UltraTreeNode RootNode { get { UltraTreeNode node = this; while (node.Parent != null) node = node.Parent; return node; } }
        public void SetCellValue(UltraTreeNodeColumn column, object value) { Cells[column.Key].Value = value; }
        public object GetCellValue(UltraTreeNodeColumn column) { return Cells[column.Key].Value; }
        public void Dispose() { Remove(); }
    }
}
