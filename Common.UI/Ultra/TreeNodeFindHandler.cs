using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTree;

namespace Common.UI.Ultra
{
    /// <summary>
    /// Joins a search editor to a tree: Enter in the editor, or its "FindNext" button, selects the
    /// next node after the active one (in the order the tree shows them, from the top again after
    /// the last) whose text holds the editor's text, case aside.
    /// </summary>
    public class TreeNodeFindHandler : IDisposable
    {
        private const string FindNextKey = "FindNext";

        private readonly UltraTree _Tree;
        private readonly UltraTextEditor _Editor;

        public TreeNodeFindHandler(UltraTree tree, UltraTextEditor editor)
        {
            _Tree = tree;
            _Editor = editor;
            _Editor.EditorButtonClick += Editor_EditorButtonClick;
            _Editor.KeyDown += Editor_KeyDown;
        }

        /// <summary>
        /// Empties the search text, as when the tree has been filled anew.
        /// </summary>
        public void Clear()
        {
            _Editor.Text = string.Empty;
        }

        public void Dispose()
        {
            _Editor.EditorButtonClick -= Editor_EditorButtonClick;
            _Editor.KeyDown -= Editor_KeyDown;
        }

        private void Editor_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (e.Button != null && e.Button.Key == FindNextKey)
                FindNext();
        }

        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
                return;
            e.Handled = true;
            FindNext();
        }

        private void FindNext()
        {
            string text = _Editor.Text;
            if (string.IsNullOrEmpty(text))
                return;

            List<UltraTreeNode> nodes = new List<UltraTreeNode>();
            Collect(_Tree.Nodes, nodes);
            int start = _Tree.ActiveNode == null ? -1 : nodes.IndexOf(_Tree.ActiveNode);
            for (int i = 1; i <= nodes.Count; i++)
            {
                UltraTreeNode node = nodes[(start + i) % nodes.Count];
                if (node.Text == null || node.Text.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) < 0)
                    continue;
                _Tree.SelectedNodes.Clear();
                _Tree.ActiveNode = node;
                node.Selected = true;
                node.BringIntoView();
                return;
            }
        }

        private static void Collect(TreeNodesCollection nodes, List<UltraTreeNode> result)
        {
            foreach (UltraTreeNode node in nodes)
            {
                result.Add(node);
                Collect(node.Nodes, result);
            }
        }
    }
}
