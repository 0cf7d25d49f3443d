/*
 * Builds a modal dialog that shows the firm's forms as a tree and returns the chosen one. The
 * constructor lays out the controls and calls FillTree, which queries the parts and their forms
 * and preselects a node. CallFormTreeBlank then shows the dialog and reads the FormNodeData from
 * the selected node. Part and group nodes carry no tag, so choosing one of them returns nulls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitData;
using ZvitInterface;

namespace EvreTix.Blnk
{
    /// <summary>
    /// The choice of a consolidation's main form (the blank's properties, "main form"): the firm's forms as a tree of
    /// parts, groups and forms (IReps.GetFormPRT's parts, IReps.GetFormsInCmpl's forms), the current main form and its
    /// part and group selected; the chosen form's code and its text come back.
    /// </summary>
    public class FormTreeBlank : FormZBase
    {
        private readonly TreeView treeForms = new TreeView();

        /// <summary>
        /// Only form nodes get this as their Tag, and its presence is what marks a node as a form.
        /// </summary>
        private sealed class FormNodeData
        {
            public long Code;
            public string Text;
        }

        private FormTreeBlank(string partCmpl, string groupCmpl, long oldValue)
        {
            Text = "Вибір головної форми";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(560, 480);
            treeForms.Dock = DockStyle.Fill;
            // Keeps the preselected form highlighted while the tree does not have focus.
            treeForms.HideSelection = false;
            // Double-clicking a part or group node does not close the dialog.
            treeForms.NodeMouseDoubleClick += (s, e) => { if (e.Node.Tag is FormNodeData) DialogResult = DialogResult.OK; };
            Button btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button btnCancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel };
            // With right-to-left flow, Cancel (added first) sits at the right edge and OK sits to
            // its left.
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            Controls.Add(treeForms);
            Controls.Add(buttons);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            // The tree is filled before ShowDialog, so the preselection is already visible when
            // the dialog opens.
            FillTree(partCmpl, groupCmpl, oldValue);
        }

        private void FillTree(string partCmpl, string groupCmpl, long oldValue)
        {
            IReps reps = ObjHelper.GetReps;
            // Parts with a null code, or a code already seen, are skipped, so each part code gets
            // only one node.
            HashSet<long> parts = new HashSet<long>();
            foreach (TmplDS.FormPRTRow prt in reps.GetFormPRT(true, Client.Globals.CurrentFirm, Client.Globals.UserID, Client.Globals.InZvit))
            {
                if (prt.IsPARTCODENull() || !parts.Add(prt.PARTCODE))
                    continue;
                TreeNode partNode = treeForms.Nodes.Add(prt.IsPARTNAMENull() ? prt.PARTCODE.ToString() : prt.PARTNAME);
                // If the result is not a DataTable, the part node stays empty.
                DataTable forms = reps.GetFormsInCmpl(prt.PARTCODE, null, null, Client.Globals.CurrentFirm) as DataTable;
                if (forms == null)
                    continue;
                // Groups are keyed by name within each part; a null GROUPNAME becomes an empty
                // string, so all such forms share one group node with blank text.
                Dictionary<string, TreeNode> groups = new Dictionary<string, TreeNode>();
                foreach (DataRow row in forms.Rows)
                {
                    string groupName = row.IsNull("GROUPNAME") ? string.Empty : row["GROUPNAME"].ToString();
                    TreeNode groupNode;
                    if (!groups.TryGetValue(groupName, out groupNode))
                        groups.Add(groupName, groupNode = partNode.Nodes.Add(groupName));
                    FormNodeData data = new FormNodeData
                    {
                        Code = Convert.ToInt64(row["FORMCODE"]),
                        Text = (row.IsNull("FORMCHARCODE") ? string.Empty : row["FORMCHARCODE"] + " ") + (row.IsNull("FORMNAME") ? string.Empty : row["FORMNAME"].ToString())
                    };
                    TreeNode formNode = groupNode.Nodes.Add(data.Text);
                    formNode.Tag = data;
                    // A code equal to oldValue always takes the selection, even from an earlier
                    // fallback. When oldValue is 0, the first form whose part node text and group
                    // name match partCmpl and groupCmpl is selected.
                    if (data.Code == oldValue || (oldValue == 0 && treeForms.SelectedNode == null && partNode.Text == partCmpl && groupName == groupCmpl))
                        treeForms.SelectedNode = formNode;
                }
            }
        }

        /// <summary>Asks for the main form; form is its code and text its code and name, both null when none is chosen.</summary>
        public static void CallFormTreeBlank(string partCmpl, string groupCmpl, long oldValue, out object form, out string text)
        {
            form = null;
            text = null;
            using (FormTreeBlank dialog = new FormTreeBlank(partCmpl, groupCmpl, oldValue))
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                // Pressing OK with a part or group node selected also leaves both outputs null.
                FormNodeData data = dialog.treeForms.SelectedNode?.Tag as FormNodeData;
                if (data == null)
                    return;
                form = data.Code;
                text = data.Text;
            }
        }
    }
}
