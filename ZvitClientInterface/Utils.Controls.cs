using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;

namespace ZvitClientInterface
{
    public partial class Utils
    {
        private readonly UltraToolbarsManager _Manager;
        private readonly string _FilterOnKey;
        private readonly string _FilterOffKey;

        /// <summary>
        /// Sets the main window's tools of the given keys, each enabled and shown as its state says, all in one
        /// call (the receiving's start and stop buttons, which swap); a key with no tool is passed over.
        /// </summary>
        public static void SetButtonStatesSimultaneously(ZButtonState[] states)
        {
            foreach (ZButtonState state in states)
            {
                ToolBase tool = Client.Globals.MainWindow.GetMenuItemByName(state.Key);
                if (tool == null)
                    continue;
                tool.SharedProps.Enabled = state.Enabled;
                tool.SharedProps.Visible = state.Visible;
            }
        }

        /// <summary>
        /// Helpers of a view whose toolbar has buttons to turn the filter on and off (keys may be
        /// null when the toolbar has no such button).
        /// </summary>
        public Utils(UltraToolbarsManager manager, string filterOnKey = null, string filterOffKey = null)
        {
            _Manager = manager;
            _FilterOnKey = filterOnKey;
            _FilterOffKey = filterOffKey;
        }

        /// <summary>
        /// Enables the buttons that turn the filter on and off.
        /// </summary>
        public void SwitchPanelFilterButtons(bool filterOnEnabled, bool filterOffEnabled)
        {
            EnableTool(_FilterOnKey, filterOnEnabled);
            EnableTool(_FilterOffKey, filterOffEnabled);
        }

        private void EnableTool(string key, bool enabled)
        {
            if (_Manager != null && !string.IsNullOrEmpty(key) && _Manager.Tools.Exists(key))
                _Manager.Tools[key].SharedProps.Enabled = enabled;
        }

        /// <summary>
        /// The data rows behind all the rows of the grid's first band, filtered out or not.
        /// </summary>
        public static IEnumerable<DataRow> GetAllGridRows(UltraGrid grid)
        {
            foreach (UltraGridRow row in grid.Rows)
            {
                DataRowView view = row.ListObject as DataRowView;
                if (view != null)
                    yield return view.Row;
            }
        }

        /// <summary>The data rows behind the grid's selected rows (or its active row when none is selected).</summary>
        public static IEnumerable<DataRow> GetGridSelectedRows(UltraGrid grid)
        {
            return grid.GetGridSelectedRows();
        }

        /// <summary>The active item of the list, or else its first selected one; null when none.</summary>
        public static UltraListViewItem GetListActiveItem(UltraListView list)
        {
            return list.ActiveItem ?? list.SelectedItems.Cast<UltraListViewItem>().FirstOrDefault();
        }

        /// <summary>Makes the item the only selected and the active one of the list.</summary>
        public static void SetListSelection(UltraListView list, UltraListViewItem item)
        {
            list.SelectedItems.Clear();
            if (item == null)
                return;
            item.Selected = true;
            list.ActiveItem = item;
        }

        /// <summary>The active node of the tree, or else its first selected one; null when none.</summary>
        public static UltraTreeNode GetTreeActiveNode(UltraTree tree)
        {
            return tree.ActiveNode ?? tree.SelectedNodes.Cast<UltraTreeNode>().FirstOrDefault();
        }

        /// <summary>The selected nodes of the tree, in the order they were selected.</summary>
        public static UltraTreeNode[] GetTreeSelection(UltraTree tree)
        {
            return tree.SelectedNodes.Cast<UltraTreeNode>().ToArray();
        }

        /// <summary>Makes the node the only selected and the active one of the tree, and shows it.</summary>
        public static void SetTreeSelection(UltraTree tree, UltraTreeNode node)
        {
            tree.SelectedNodes.Clear();
            if (node == null)
                return;
            node.Selected = true;
            tree.ActiveNode = node;
            node.BringIntoView();
        }

        /// <summary>
        /// F4 in an editor of the container (at any depth) that opens a reference book by its "show" button
        /// presses that button, as a click on it would.
        /// </summary>
        public void InitF4Spr(Control container)
        {
            foreach (Control control in container.Controls)
            {
                EditorButtonControlBase editor = control as EditorButtonControlBase;
                if (editor != null && editor.ButtonsRight.Exists("show"))
                {
                    editor.KeyDown += delegate (object sender, KeyEventArgs e)
                    {
                        if (e.KeyCode == Keys.F4)
                            editor.PerformClick(editor.ButtonsRight["show"]);
                    };
                }
                InitF4Spr(control);
            }
        }
    }
}
