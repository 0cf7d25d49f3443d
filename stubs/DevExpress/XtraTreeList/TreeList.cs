// A stand-in for the DevExpress library (DevExpress.XtraTreeList): only what the suite calls.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>
    /// A tree of nodes appended with their values and the number of their parent; with check boxes on, checking a node
    /// raises AfterCheckNode and, when recursive checking is allowed, checks its children alike.
    /// </summary>
    public class TreeList : TreeView, ISupportInitialize
    {
        private readonly List<TreeListNode> nodesById = new List<TreeListNode>();
        private BorderStyles borderStyle = BorderStyles.Default;
        private bool checking;

        public TreeList()
        {
            OptionsView.Changed += (sender, e) =>
            {
                CheckBoxes = OptionsView.CheckBoxStyle == DefaultNodeCheckBoxStyle.Check;
                ShowRootLines = OptionsView.ShowRoot;
            };
        }

        public event NodeEventHandler AfterCheckNode;

        public ItemCollection<TreeListColumn> Columns { get; } = new ItemCollection<TreeListColumn>();

        public Rectangle CustomizationFormBounds { get; set; }

        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();

        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();

        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();

        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D;
            }
        }

        /// <summary>Adds a node under the node with the given number (-1 for the top level); nodes are numbered in the order they come.</summary>
        public TreeListNode AppendNode(object nodeData, int parentNodeId, object tag)
        {
            TreeListNode node = new TreeListNode(nodesById.Count, nodeData as object[] ?? new[] { nodeData }) { Tag = tag };
            nodesById.Add(node);
            if (parentNodeId >= 0 && parentNodeId < nodesById.Count - 1)
                nodesById[parentNodeId].Nodes.Add(node);
            else
                Nodes.Add(node);
            return node;
        }

        public void BeginUnboundLoad()
        {
            BeginUpdate();
        }

        public void EndUnboundLoad()
        {
            EndUpdate();
            // Unlike the DevExpress TreeList, whose EndUnboundLoad leaves nodes collapsed, this
            // stub expands every node once the load ends.
            ExpandAll();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);
            if (checking)
                return;
            TreeListNode node = e.Node as TreeListNode;
            if (node == null)
                return;
            if (OptionsBehavior.AllowRecursiveNodeChecking)
            {
                checking = true;
                try
                {
                    CheckChildren(node, node.Checked);
                }
                finally
                {
                    checking = false;
                }
            }
            AfterCheckNode?.Invoke(this, new NodeEventArgs(node));
        }

        private static void CheckChildren(TreeNode node, bool value)
        {
            foreach (TreeNode child in node.Nodes)
            {
                child.Checked = value;
                CheckChildren(child, value);
            }
        }
    }
}
