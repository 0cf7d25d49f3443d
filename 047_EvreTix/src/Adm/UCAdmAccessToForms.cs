/*
 * Shows, for one role, a checkable tree of organisations, their form parts and their form groups,
 * and records the user's check changes as access edits. On load it reads the organisation list,
 * the forms selected for each organisation, the role's (org, group, part) entries and the part and
 * group names, then sorts those entries so each group node can be looked up by binary search: a
 * group found there starts unchecked. CreateNodes builds part and group nodes and derives part
 * states from their groups. After all organisations are added, organisation states are derived
 * from their parts, and only then is the AfterCheck handler attached. Each later check spreads up
 * to the parent, down to the children and across to matching nodes, and changes to group nodes are
 * written into the dictionary exposed by GetAccess.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;

using ZvitData;

using ZvitInterface;
using ZvitInterface.Adm;
using ZvitShared;

namespace EvreTix.Adm
{
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public partial class UCAdmAccessToForms : UserControl
    {
        /// <summary>
        /// Role whose form access is loaded in the Load handler.
        /// </summary>
        private readonly int _role;

        /// <summary>
        /// Collects the access edits made through ModifyAccess; only group nodes ever reach it,
        /// since ModifyAccess skips keys without CodeGroup.
        /// </summary>
        private readonly DictionaryAccess<string> _access = new DictionaryAccess<string>();
        public DictionaryAccess<string> GetAccess => _access;

        private OrgDS.OrgShortListDataTable _dtOrgShortList;
        private AccessDS.SelectedFormsForOrgDataTable _dtSelectedFormsForOrg;
        private AccessDS.AccessToFormsDataTable _dtAccessToForms;
        private Dictionary<int, string> _allGroupForms;
        private Dictionary<int, string> _allPartForms;
        /// <summary>
        /// Keys built from _dtAccessToForms and sorted by Keys.CompareTo; a group whose (org,
        /// group, part) is found here starts unchecked, and any other group starts checked.
        /// </summary>
        private Keys[] _offKeys;
        /// <summary>
        /// Cleared while SetChildrenNodeAfterCheck sets child states, so the AfterCheck handler
        /// ignores those programmatic changes.
        /// </summary>
        private bool _afterCheck = true;
        /// <summary>
        /// Holds the first part node of each organisation; one child per organisation is enough,
        /// because VerifyParentNodeCheckState scans all of that child's siblings.
        /// </summary>
        private readonly List<UltraTreeNode> _nodeForCheckParent = new List<UltraTreeNode>();

        /// <summary>
        /// Node identity: organisation and part nodes set only CodeOrg, while group nodes set all
        /// three fields.
        /// </summary>
        private class Keys : IComparable
        {
            public int? CodeOrg;
            public int? CodeGroup;
            public int? Part;

            /// <summary>
            /// Orders keys field by field (CodeOrg, then CodeGroup, then Part), with a null field
            /// sorting before any value; e.g. (1,5,null) is less than (1,5,2), and (1,4,9) is less
            /// than (1,5,0). GetArrayOffKeys sorts by this order and CreateNodes searches by it, so
            /// both depend on the same rule.
            /// </summary>
            public int CompareTo(object obj)
            {
                Keys keys = obj as Keys;
                int result;
                if (CodeOrg.HasValue && keys.CodeOrg.HasValue)
                {
                    result = CodeOrg.Value - keys.CodeOrg.Value;
                }
                else if (CodeOrg.HasValue && !keys.CodeOrg.HasValue)
                {
                    result = 1;
                }
                else if (!CodeOrg.HasValue && keys.CodeOrg.HasValue)
                {
                    result = -1;
                }
                else
                {
                    result = 0;
                }
                // Later fields are compared only when all earlier ones tie.
                if (result == 0)
                {
                    if (CodeGroup.HasValue && keys.CodeGroup.HasValue)
                    {
                        result = CodeGroup.Value - keys.CodeGroup.Value;
                    }
                    else if (CodeGroup.HasValue && !keys.CodeGroup.HasValue)
                    {
                        result = 1;
                    }
                    else if (!CodeGroup.HasValue && keys.CodeGroup.HasValue)
                    {
                        result = -1;
                    }
                    else
                    {
                        result = 0;
                    }
                }
                if (result == 0)
                {
                    if (Part.HasValue && keys.Part.HasValue)
                    {
                        result = Part.Value - keys.Part.Value;
                    }
                    else if (Part.HasValue && !keys.Part.HasValue)
                    {
                        result = 1;
                    }
                    else if (!Part.HasValue && keys.Part.HasValue)
                    {
                        result = -1;
                    }
                    else
                    {
                        result = 0;
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// The tree is filled in the Load handler, not here; the constructor only stores the role.
        /// </summary>
        public UCAdmAccessToForms(int role)
        {
            InitializeComponent();
            _role = role;
        }

        private void UCAdmAccessToForms_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                _dtOrgShortList = ObjHelper.GetOrg.GetOrgListForLogin().OrgShortList;
                _dtSelectedFormsForOrg = ObjHelper.GetAccessToForms.GetAllSelectedFormsForOrg();
                _dtAccessToForms = ObjHelper.GetAccessToForms.GetAccessToFormsForRole(_role);
                _allGroupForms = ObjHelper.GetAccessToForms.GetAllGroupForms();
                _allPartForms = ObjHelper.GetAccessToForms.GetAllPartForms();
                // Must run after _dtAccessToForms is read, since it builds the keys from that
                // table.
                _offKeys = GetArrayOffKeys();

                // All organisations, sorted by EDRPOU and then DEPT, which gives the order of the
                // root nodes.
                foreach (OrgDS.OrgShortListRow orgShortListRow in (OrgDS.OrgShortListRow[]) _dtOrgShortList.Select(string.Empty, "EDRPOU, DEPT"))
                {
                    // DEPT is read through the untyped indexer first because the typed DEPT
                    // property throws on a DBNull value.
                    object objDept = orgShortListRow["DEPT"];
                    string strDept = string.Empty;
                    if (objDept != DBNull.Value)
                    {
                        strDept = orgShortListRow.DEPT;
                    }
                    int iOrgCode = Convert.ToInt32(orgShortListRow.CODE);
                    // Text pads EDRPOU right-aligned to 10 characters and the department to 5,
                    // then adds the name; e.g. EDRPOU 12345678, DEPT 01 and NAME Acme give '
                    // 12345678   01 Acme'.
                    UltraTreeNode ultraTreeNodeOrg = new UltraTreeNode(iOrgCode.ToString(),
                        string.Format("{0,10}{1,5} {2}", orgShortListRow.EDRPOU, string.IsNullOrEmpty(strDept) ? string.Empty : string.Format("{0}", strDept), orgShortListRow.NAME));
                    ultraTreeNodeOrg.Tag = new Keys {CodeOrg = iOrgCode};

                    AccessDS.SelectedFormsForOrgRow[] seleckedRowsForOrg =
                        (AccessDS.SelectedFormsForOrgRow[]) _dtSelectedFormsForOrg.Select(string.Format("ORGCODE={0}", iOrgCode));
                    // Organisations with no selected forms get no node at all.
                    if (seleckedRowsForOrg.Length > 0)
                    {
                        CreateNodes(iOrgCode, ultraTreeNodeOrg, seleckedRowsForOrg);
                        utreeAccessToForms.Nodes.Add(ultraTreeNodeOrg);
                    }
                }

                // Derives each organisation node's state from its part nodes; modifyOn is false,
                // so loading records no access edits.
                foreach (var parentNode in _nodeForCheckParent)
                {
                    VerifyParentNodeCheckState(parentNode, false);
                }
                    
                // Attached only now, so the check states set while building the tree do not reach
                // the handler.
                utreeAccessToForms.AfterCheck += utreeAccessToForms_AfterCheck;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Rows are taken in the order given and grouped by runs of equal PARTCODE: each change of
        /// PARTCODE closes the previous part node and opens a new one, so a part that reappears
        /// after another part starts a new part node. The two counters track the checked and total
        /// group nodes of the current part for CheckedParentNodeOpt.
        /// </summary>
        private void CreateNodes(int codeOrg, UltraTreeNode nodeOrg, IEnumerable<AccessDS.SelectedFormsForOrgRow> rows)
        {
            int cheсkedNodesCount = 0;
            int imdNodesCount = 0;

            int checkPartCode = -1;
            UltraTreeNode nodePart = null;
            foreach (AccessDS.SelectedFormsForOrgRow row in rows)
            {
                if (checkPartCode != row.PARTCODE)
                {
                    //підрахунок і встановлення стану
                    CheckedParentNodeOpt(nodePart, cheсkedNodesCount, imdNodesCount);

                    // Part and group names come from dictionary indexers, which throw if a code
                    // has no entry.
                    nodePart = new UltraTreeNode(string.Format("{0}:{1}", codeOrg, row.PARTCODE), _allPartForms[row.PARTCODE]);
                    nodePart.Override.NodeAppearance.FontData.Name = "Arial";

                    // Part nodes carry only CodeOrg, so ModifyAccess ignores them.
                    Keys keysPart = new Keys{CodeOrg = codeOrg};
                    nodePart.Tag = keysPart;
                    nodeOrg.Nodes.Add(nodePart);

                    // True only on the first row, so only the organisation's first part node is
                    // queued.
                    if (checkPartCode == -1)
                    {
                        _nodeForCheckParent.Add(nodePart);
                    }
                        
                    cheсkedNodesCount = 0;
                    imdNodesCount = 0;
                }

                UltraTreeNode nodeGroupForm = new UltraTreeNode(string.Format("{0}:{1}:{2}", codeOrg,row.PARTCODE, row.GROUPCODE), _allGroupForms[row.GROUPCODE]);
                nodeGroupForm.Override.NodeAppearance.FontData.Name = "Arial";
                Keys keysGF = new Keys { CodeOrg = codeOrg, CodeGroup = row.GROUPCODE, Part = row.PARTCODE };
                nodeGroupForm.Tag = keysGF;

                // A negative BinarySearch result means the key is not among the role's entries, so
                // the group starts checked.
                bool isEnabled = Array.BinarySearch(_offKeys, keysGF) < 0;
                nodeGroupForm.CheckedState = isEnabled ? CheckState.Checked : CheckState.Unchecked;

                if (isEnabled)
                    cheсkedNodesCount++;

                imdNodesCount++;

                nodePart.Nodes.Add(nodeGroupForm);
                checkPartCode = row.PARTCODE;
            }
            //підрахунок і встановлення стану
            CheckedParentNodeOpt(nodePart, cheсkedNodesCount, imdNodesCount);
        }

        /// <summary>
        /// Sets a part node from its group counts: all checked gives Checked, none gives Unchecked,
        /// and anything between gives Indeterminate (e.g. 2 of 3). A null node, as on the call
        /// before the first part, or a zero total leaves everything unchanged.
        /// </summary>
        private void CheckedParentNodeOpt(UltraTreeNode nodePart, int checkedNodesCount, int imdNodesCount)
        {
            if (nodePart != null)
            {
                if (imdNodesCount != 0)
                {
                    if (checkedNodesCount == imdNodesCount)
                    {
                        nodePart.CheckedState = CheckState.Checked;
                    }
                    else if (checkedNodesCount == 0)
                    {
                        nodePart.CheckedState = CheckState.Unchecked;
                    }
                    else
                    {
                        nodePart.CheckedState = CheckState.Indeterminate;
                    }
                }
            }
        }


        /// <summary>
        /// Builds one key per role row and sorts the array so CreateNodes can use
        /// Array.BinarySearch; an empty table gives an empty array, and then every group starts
        /// checked.
        /// </summary>
        private Keys[] GetArrayOffKeys()
        {
            Keys[] keys = new Keys[_dtAccessToForms.Rows.Count];
            int i = 0;
            foreach (AccessDS.AccessToFormsRow row in _dtAccessToForms)
            {
                keys[i] = new Keys { CodeOrg = row.IDORG, CodeGroup = row.IDGROUP, Part = row.PART };
                i++;
            }
            Array.Sort(keys);
            return keys;
        }

        /// <summary>
        /// Sets the parent of descendantNode from all of its siblings, itself included: all Checked
        /// gives Checked, no Checked and no Indeterminate gives Unchecked, and anything else gives
        /// Indeterminate. Only the direct parent is updated. With modifyOn, the parent's state is
        /// also passed to ModifyAccess, with Indeterminate counting as true.
        /// </summary>
        private void VerifyParentNodeCheckState(UltraTreeNode descendantNode, bool modifyOn)
        {
            UltraTreeNode parentNode = descendantNode.Parent;
            if (parentNode != null)
            {
                TreeNodesCollection siblingCollection = descendantNode.ParentNodesCollection;
                int countCheck = 0;
                int countIndeterminate = 0;
                for (int i = 0; i < siblingCollection.Count; i++)
                {
                    UltraTreeNode node = siblingCollection[i];
                    if (node.CheckedState == CheckState.Checked)
                        countCheck++;
                    if (node.CheckedState == CheckState.Indeterminate)
                        countIndeterminate++;
                }
                if (countCheck == siblingCollection.Count)
                {
                    parentNode.CheckedState = CheckState.Checked;
                    if (modifyOn)
                    {
                        ModifyAccess(parentNode.Tag as Keys, true);
                    }
                }
                else if (countCheck == 0 && countIndeterminate == 0)
                {
                    parentNode.CheckedState = CheckState.Unchecked;
                    if (modifyOn)
                    {
                        ModifyAccess(parentNode.Tag as Keys, false);
                    }
                        
                }
                else
                {
                    parentNode.CheckedState = CheckState.Indeterminate;
                    if (modifyOn)
                    {
                        ModifyAccess(parentNode.Tag as Keys, true);
                    }
                }
            }
        }

        /// <summary>
        /// Records a change only for keys that have both CodeGroup and CodeOrg, which are the group
        /// nodes; e.g. checking org 12, group 5, part 3 calls ModifyAccess("12", "5;3", true).
        /// </summary>
        private void ModifyAccess(Keys keys, bool checkState)
        {
            if (!keys.CodeGroup.HasValue)
            {
                return;
            }
            if (!keys.CodeOrg.HasValue)
            {
                return;
            }
            _access.ModifyAccess(keys.CodeOrg.ToString(), string.Format("{0};{1}", keys.CodeGroup, keys.Part), checkState);
        }

        /// <summary>
        /// Order of work: the parent first, then the node's own access, then its children, then
        /// matching nodes elsewhere in the same organisation.
        /// </summary>
        private void utreeAccessToForms_AfterCheck(object sender, NodeEventArgs e)
        {
            if (!_afterCheck)
                return;

            UltraTreeNode selectedNode = e.TreeNode;
            VerifyParentNodeCheckState(selectedNode, true);
            // An Indeterminate node has no single state to record or to push down to its children.
            if (selectedNode.CheckedState == CheckState.Indeterminate)
            {
                return;
            }
            Keys keysSelNode = selectedNode.Tag as Keys;
            bool checkState = selectedNode.CheckedState == CheckState.Checked;
            ModifyAccess(keysSelNode, checkState);
            SetChildrenNodeAfterCheck(selectedNode, checkState);
            SyncCheck(selectedNode);
        }

        /// <summary>
        /// Only children whose state differs are changed and recursed into; each is set with the
        /// handler suppressed and has its access recorded with nodeCheckState.
        /// </summary>
        private void SetChildrenNodeAfterCheck(UltraTreeNode nodeSelected, bool nodeCheckState)
        {
            if (nodeSelected.HasNodes)
            {
                foreach (UltraTreeNode node in nodeSelected.Nodes)
                {
                    if (node.CheckedState != nodeSelected.CheckedState)
                    {
                        // Cleared just around the assignment so the handler does not run again for
                        // this child, and restored before recursing.
                        _afterCheck = false;
                        node.CheckedState = nodeSelected.CheckedState;
                        ModifyAccess(node.Tag as Keys, nodeCheckState);
                        _afterCheck = true;
                        if (node.HasNodes)
                        {
                            SetChildrenNodeAfterCheck(node, nodeCheckState);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Applies only to determinate group nodes; organisation and part nodes have no CodeGroup
        /// and return at once.
        /// </summary>
        private void SyncCheck(UltraTreeNode nodeSelected)
        {
            if(nodeSelected.CheckedState == CheckState.Indeterminate)
            {
                return;
            }
            Keys nodeKey = nodeSelected.Tag as Keys;
            if (nodeKey == null || !nodeKey.CodeGroup.HasValue)
            {
                return;
            }
            foreach (UltraTreeNode node in utreeAccessToForms.Nodes)
            {
                SyncCheck(nodeSelected, nodeKey, node);
            }
        }

        /// <summary>
        /// Copies the selected state to any node whose org, group and part all equal nodeKey; the
        /// selected node itself matches but already has that state. Recursion enters only nodes
        /// with the same CodeOrg, so among the roots only the selected node's organisation is
        /// searched, and within it every part node.
        /// </summary>
        private static void SyncCheck(UltraTreeNode nodeSelected, Keys nodeKey, UltraTreeNode node)
        {
            if(nodeKey?.CodeGroup == (node.Tag as Keys)?.CodeGroup)
            {
                if(nodeKey?.CodeOrg == (node.Tag as Keys)?.CodeOrg)
                {
                    if (nodeKey?.Part == (node.Tag as Keys)?.Part)
                    {
                        if (node.CheckedState != nodeSelected.CheckedState)
                        {
                            node.CheckedState = nodeSelected.CheckedState;
                        }
                    }
                }
            }

            if (node.HasNodes)
            {
                if (nodeKey?.CodeOrg == (node.Tag as Keys)?.CodeOrg)
                {
                    foreach (UltraTreeNode node1 in node.Nodes)
                    {
                        SyncCheck(nodeSelected, nodeKey, node1);
                    }
                }
            }

        }
    }
}
