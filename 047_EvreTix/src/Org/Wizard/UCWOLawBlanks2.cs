/*
 * Implements a wizard page where the user picks which report forms make up the organization's set.
 * A tree on the left lists parts with their groups as tri-state checkboxes, and a grid on the
 * right shows the forms of the active node. All selection state lives in _SelInfo, a list of per
 * part/group records kept sorted by Part then Grp, each holding counts and a sorted list of
 * selected form codes. Tree checks, grid toggles and the find cursor all read or update that list.
 * CreateSheetSink must run before Activate, which loads the tree and then the grid; NextSheet
 * flattens _SelInfo into the organization's FormPRTUserTable on a worker thread and then moves to
 * the next page.
 */
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;

using MELVILIA.Config;
using System.Drawing.Design;
using Infragistics.Shared;

using Common.UI;

using ZvitInterface;
using ZvitClientInterface;
using ZvitData;
using static ZvitData.TmplDS;

namespace EvreTix.Org.Wizard
{
    using Utils = ZvitClientInterface.Utils;
    /// <summary>
    /// Serves as both provider and sink: CreateSheetSink returns this same instance, so the object
    /// that stores the wizard context is also the page that gets activated.
    /// </summary>
    public class UCWOLawBlanks2 : System.Windows.Forms.UserControl, ISheetSinkProvider, ISheetSink
    {
        /// <summary>
        /// Page to return to from PreviousSheet; set by CreateSheetSink and cleared by
        /// ReleaseResource.
        /// </summary>
        private ISheetSink _PreviousSheet = null;
        /// <summary>
        /// Wizard context shared with the other pages. It stays null until CreateSheetSink runs,
        /// and NextSheet does nothing while it is null.
        /// </summary>
        private ManageOrgInstance _OrgInstance = null;
        /// <summary>
        /// Set in Activate. SaveChanges dereferences it for the wait indicator, so SaveChanges
        /// needs Activate to have run first.
        /// </summary>
        private FormSheetMain _ParentForm = null;

        /// <summary>
        /// Tag stored on every tree node. A null Group marks a part node and a non-null Group marks
        /// a group node under that part.
        /// </summary>
        private class TreeNodeData
        {
            public long Part;
            public long? Group;

            public TreeNodeData(long part, long? group)
            {
                Part = part;
                Group = group;
            }
        }

        /// <summary>
        /// Nesting counter. While it is non-zero, LoadGrid returns at once, so code that changes
        /// check states in bulk does not reload the grid on every change.
        /// </summary>
        private int _LockLoadGrid = 0;
        /// <summary>
        /// Nesting counter. While it is non-zero, SetGridChecked only repaints the row and sets
        /// ISSELECTED, and twParts_AfterCheck skips propagating to parents or children and skips
        /// CheckForms.
        /// </summary>
        private int _LockUpdateCheck = 0;
        /// <summary>
        /// Selection model loaded from the repository. LoadData, SetupGridCheckcoxes and CheckForms
        /// scan it assuming order by Part then Grp, and each Selected list must stay sorted because
        /// BinarySearch is used on it.
        /// </summary>
        private List<SelFormsCountInfo> _SelInfo = null;

        private Infragistics.Win.Misc.UltraLabel ultraLabelFormParts;
        private System.Windows.Forms.HelpProvider hpLawBlanks;
        private Infragistics.Win.Misc.UltraPanel pnlCaption;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tbManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCWOLawBlanks_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCWOLawBlanks_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCWOLawBlanks_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCWOLawBlanks_Toolbars_Dock_Area_Top;
        private System.Windows.Forms.Panel panel3;
        private DevExpress.XtraEditors.SimpleButton btSelOnlyActive;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucheShowChecked;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraEditors.SimpleButton ultraBtChangePackageType;
        private Infragistics.Win.Misc.UltraLabel uLabelPackegeType;
        private System.Windows.Forms.Splitter splitter1;
        private Infragistics.Win.UltraWinTree.UltraTree twParts;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsFind;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugData;
        private BindingSource dsData;
        
        /// <summary>
        /// Last search options, kept so the find dialog opens prefilled with them.
        /// </summary>
        private bool _FindByCode = true;
        private string _FindKeyText = string.Empty;
        /// <summary>
        /// Search hits in the same shape as _SelInfo, where Selected holds the matching form codes.
        /// _FindPartIdx and _FindFormIdx form a cursor into it, and -1 means before the first hit.
        /// </summary>
        private List<SelFormsCountInfo> _FindInfo = null;
        private int _FindPartIdx = -1;
        private int _FindFormIdx = -1;
        private ToolStripButton tsFindNext;

        /// <summary>
        /// Buttons get the common style except in the OD interop mode. Find-next stays disabled
        /// until a search returns more than one hit.
        /// </summary>
        public UCWOLawBlanks2()
        {
            InitializeComponent();

            if (Client.Globals.InteropMode != PrgInteropMode.OD)
            {
                CustomControls.SetButtonsStyle(new DevExpress.XtraEditors.SimpleButton[] { btSelOnlyActive, ultraBtChangePackageType });
            }
            tsFindNext.Enabled = false;

            tsFind.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "find", 36);
            tsFindNext.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "find_next", 36);
        }

        public bool ShowCaptionPanel
        {
            get => pnlCaption.Visible;
            set => pnlCaption.Visible = value;
        }


        /// <summary>
        /// Only stores the context and the previous page; no data is loaded until Activate.
        /// </summary>
        public ISheetSink CreateSheetSink(ManageOrgInstance org_instance, ISheetSink prev_sheet)
        {
            _PreviousSheet = prev_sheet;
            _OrgInstance = org_instance;
            return this;
        }

        public ISheetSink PreviousSheet { get => _PreviousSheet; }

        /// <summary>
        /// Drops the wizard references before disposing the control.
        /// </summary>
        public void ReleaseResource()
        {
            _PreviousSheet = null;
            _OrgInstance = null;
            _ParentForm = null;
            Dispose();
        }

        /// <summary>
        /// Copies the current selection into FormPRTUserTable without writing to the database, then
        /// chooses the next page.
        /// </summary>
        public void NextSheet()
        {
            ISheetSink nextSheet = null;

            if (_OrgInstance == null)
            {
                return;
            }

            SaveChanges(false);


            // A mail-test page comes next only when the first mail-server row is fully filled in
            // (see CanSendTestMail).
            if (CanSendTestMail())
            {
                // Перейти на корректировку сетевых установок
                nextSheet = (new UCWOMailTest() as ISheetSinkProvider).CreateSheetSink(_OrgInstance, this);
            }
            else
            {
                // In the blanks-only modes no further page is activated; CanSave is set and the
                // method returns.
                if(_OrgInstance.OnlyBlanks || _OrgInstance.OnlyLicAndBlanks)
                {
                    _OrgInstance.CanSave = true;
                    return;
                }
                else
                {
                    // Перейти на завершение заполнения
                    nextSheet = (new UCWOFinal() as ISheetSinkProvider).CreateSheetSink(_OrgInstance, this);
                }
            }

            // nextSheet is assigned on every path that reaches this line, because the other branch
            // returns.
            nextSheet.Activate(Parent as FormSheetMain);
        }

        /// <summary>
        /// Implemented explicitly because the class already has a property with the same name. Does
        /// nothing when no previous page was given.
        /// </summary>
        void ISheetSink.PreviousSheet()
        {
            if (_PreviousSheet == null)
            {
                return;
            }


            _PreviousSheet.Activate(Parent as FormSheetMain);
        }


        /// <!-- публичные -->
        public void Activate(FormSheetMain parent_form)
        {
            // Detaches the first child of the form that is an ISheetSink but not an UltraPanel,
            // which removes the page currently shown before this one docks in its place.
            foreach (Control ctrl in parent_form.Controls)
            {
                if (!(ctrl is UltraPanel) && ctrl is ISheetSink)
                {
                    ctrl.Parent = null;
                    break;
                }
            }

            this.Parent = parent_form;
            this.Dock = DockStyle.Fill;

            _ParentForm = parent_form;
            // In blanks-only mode the next button gets a different caption and going back is
            // disabled.
            _ParentForm.SetEnableOperation(true, true);
            if(_OrgInstance.OnlyBlanks)
            {
                _ParentForm.NextButtonText = "Зберегти";
                _ParentForm.PrevButtonEnable = false;
            }
            else
            {
                _ParentForm.NextButtonText = "Далі >>";
            }
            // Loads the tree and the grid before the control is shown.
            LoadData();
            // After loading, the same mode that shows the change-package button calls
            // SetEnableOperation again with false as the second argument.
            if (_OrgInstance.OnlyBlanks && !_OrgInstance.OnlyLicAndBlanks)
            {
                _ParentForm.SetEnableOperation(true, false);
            }
            Show();

            ultraBtChangePackageType.Visible = _OrgInstance.OnlyBlanks && !_OrgInstance.OnlyLicAndBlanks;
        }

        /// <summary>
        /// Returns true only when the first MailTable row has a non-empty POP3 server, SMTP server
        /// and email, and non-zero POP3 and SMTP ports. It returns false in TELDANEXArm mode or
        /// when there is no context, no table or no rows.
        /// </summary>
        private bool CanSendTestMail()
        {
            // мы в этом режиме не отправляем почту
            if (Client.Globals.TELDANEXArm) return false;

            if (_OrgInstance == null || _OrgInstance.MailTable == null || _OrgInstance.MailTable.Rows.Count == 0)
            {
                return false;
            }

            // Only the first row is examined; any further rows are ignored.
            MailAddrBookDS.MAILSERVERSRow r = _OrgInstance.MailTable.Rows[0] as MailAddrBookDS.MAILSERVERSRow;

            if (r.IsPOP3_SERVERNull() || string.IsNullOrEmpty(r.POP3_SERVER))
            {
                return false;
            }
            if (r.IsPOP3_PORTNull() || r.POP3_PORT == 0)
            {
                return false;
            }
            if (r.IsSMTP_SERVERNull() || string.IsNullOrEmpty(r.SMTP_SERVER))
            {
                return false;
            }
            if (r.IsSMTP_PORTNull() || r.SMTP_PORT == 0)
            {
                return false;
            }
            if (r.IsEMAILNull() || string.IsNullOrEmpty(r.EMAIL))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rebuilds the tree from the FormPRT rows and reloads _SelInfo from the repository. Both
        /// locks are raised so that setting node check states neither runs selection bookkeeping
        /// nor reloads the grid; the grid is filled once at the end, after the locks are released.
        /// </summary>
        private void LoadData()
        {
            _LockLoadGrid++;
            _LockUpdateCheck++;
            try
            {
                IReps repsObj = MELVILIAEnvironment.GetObject<IReps>();

                twParts.Nodes.Clear();
                long part = -1;
                UltraTreeNode partNode = null;
                UltraTreeNode groupNode = null;
                
                // Replaces any in-memory selection with what the repository currently returns for
                // this table and firm.
                _SelInfo = repsObj.GetFomsCmplSelInfo(GetPrtTableName(), Client.Globals.CurrentFirm);
                int idxAll = 0;
                int idxPart = 0;
                // A new part node starts whenever PARTCODE differs from the previous row's, so the
                // rows must come grouped by part or the same part would get several nodes.
                foreach (FormPRTRow r in GetFormPtrTable())
                {
                    if (part != r.PARTCODE)
                    {
                        partNode = twParts.Nodes.Add();
                        partNode.Text = r.PARTNAME;
                        partNode.Tag = new TreeNodeData(r.PARTCODE, null);

                        partNode.Override.NodeAppearance.AlphaLevel = 180;
                        partNode.Override.NodeAppearance.ForegroundAlpha = Infragistics.Win.Alpha.UseAlphaLevel;

                        part = r.PARTCODE;
                        idxPart = 0;
                        // Moves idxPart to the first _SelInfo entry whose Part is not below the
                        // current part; this relies on _SelInfo being sorted by Part.
                        while (_SelInfo[idxPart].Part < r.PARTCODE)
                        {
                            idxPart++;
                        }
                    }
                    // A group node is skipped only when the entry left at idxAll by the previous
                    // search already matches this part and group and has CountAll equal to 0.
                    if (_SelInfo[idxAll].Part != r.PARTCODE || _SelInfo[idxAll].Grp != r.GROUPCODE || _SelInfo[idxAll].CountAll != 0)
                    {
                        groupNode = partNode.Nodes.Add();
                        groupNode.Text = r.GROUPNAME;
                        groupNode.Tag = new TreeNodeData(r.PARTCODE, r.GROUPCODE);

                        groupNode.Override.NodeAppearance.AlphaLevel = 180;
                        groupNode.Override.NodeAppearance.ForegroundAlpha = Infragistics.Win.Alpha.UseAlphaLevel;


                        // Scans forward from the part's first entry to the first entry of this
                        // part with Grp not below the row's group. Example: with entries
                        // (1,1),(1,3),(2,1), group 3 of part 1 stops at index 1 and matches, while
                        // group 2 also stops at index 1, does not match, and keeps the default
                        // check state.
                        idxAll = idxPart;
                        while (_SelInfo[idxAll].Part == r.PARTCODE && _SelInfo[idxAll].Grp < r.GROUPCODE)
                        {
                            idxAll++;
                        }

                        if (_SelInfo[idxAll].Part == r.PARTCODE && _SelInfo[idxAll].Grp == r.GROUPCODE)
                        {
                            // Tri-state mapping: all forms selected gives Checked, some gives
                            // Indeterminate, none gives Unchecked. For example, CountAll 5 with
                            // CountSelected 2 gives Indeterminate.
                            if (_SelInfo[idxAll].CountAll == _SelInfo[idxAll].CountSelected)
                            {
                                groupNode.CheckedState = CheckState.Checked;
                            }
                            else if (_SelInfo[idxAll].CountSelected != 0)
                            {
                                groupNode.CheckedState = CheckState.Indeterminate;
                            }
                            else
                            {
                                groupNode.CheckedState = CheckState.Unchecked;
                            }
                        }
                    }
                }

                // Part node states are derived from their group children only after every group
                // has been set.
                ActualizeTreeParentsChecked();

                // Any grid reload this selection leads to returns early because _LockLoadGrid is
                // still raised.
                if (twParts.Nodes.Count > 0)
                {
                    Utils.SetTreeSelection(twParts, twParts.Nodes[0]);
                }

                // The caption comes from the first package row, and is empty when the organization
                // has no package row.
                if (_OrgInstance.FormPackageTable.Count > 0)
                {
                    uLabelPackegeType.Text = _OrgInstance.FormPackageTable[0].PRTNAME;
                }
                else
                {
                    uLabelPackegeType.Text = string.Empty;
                }
            }
            finally
            {
                _LockLoadGrid--;
                _LockUpdateCheck--;
            }

            LoadGrid();
        }

        /// <summary>
        /// Recomputes each top-level part node from its children under the check lock, so the
        /// assignments do not feed back into _SelInfo.
        /// </summary>
        private void ActualizeTreeParentsChecked()
        {
            _LockUpdateCheck++;
            try
            {
                foreach (UltraTreeNode n in twParts.Nodes)
                {
                    ActualizeTreeParentChecked(n);
                }
            }
            finally
            {
                _LockUpdateCheck--;
            }
        }

        /// <summary>
        /// Rules: any Indeterminate child makes the parent Indeterminate; all children Checked
        /// gives Checked; some gives Indeterminate; none gives Unchecked. Example: 2 of 3 checked
        /// gives Indeterminate. A node with no children gives 0 == 0 and ends up Checked.
        /// </summary>
        private void ActualizeTreeParentChecked(UltraTreeNode parent)
        {
            _LockUpdateCheck++;
            try
            {
                int chkCount;
                CheckState chkState = CheckState.Unchecked;

                chkCount = 0;

                foreach (UltraTreeNode n in parent.Nodes)
                {
                    if (n.CheckedState == CheckState.Indeterminate)
                    {
                        chkState = CheckState.Indeterminate;
                        break;
                    }
                    else if (n.CheckedState == CheckState.Checked)
                    {
                        chkCount++;
                    }
                }

                if (chkState == CheckState.Indeterminate)
                {
                    parent.CheckedState = CheckState.Indeterminate;
                }
                else if (chkCount == parent.Nodes.Count)
                {
                    parent.CheckedState = CheckState.Checked;
                }
                else if (chkCount > 0)
                {
                    parent.CheckedState = CheckState.Indeterminate;
                }
                else
                {
                    parent.CheckedState = CheckState.Unchecked;
                }
            }
            finally
            {
                _LockUpdateCheck--;
            }
        }

        /// <summary>
        /// Shows an empty table when there is no active node or its tag is not a TreeNodeData. For
        /// a part node the null Group is passed on to GetFormsInCmpl, which queries the whole part.
        /// </summary>
        private void LoadGrid()
        {
            if (_LockLoadGrid != 0)
            {
                return;
            }

            TreeNodeData nodeData = Utils.GetTreeActiveNode(twParts)?.Tag as TreeNodeData;

            if (nodeData == null)
            {
                dsData.DataSource = new FORMPRTJOINDataTable();
            }
            else
            {
                IReps repsObj = MELVILIAEnvironment.GetObject<IReps>();
                dsData.DataSource = repsObj.GetFormsInCmpl(nodeData.Part, nodeData.Group, GetPrtTableName(), Client.Globals.CurrentFirm);

                // Fresh rows carry no selection from _SelInfo, so the checkboxes are synchronised
                // right after binding.
                SetupGridCheckcoxes();
            }
        }

        /// <summary>
        /// For each data row, finds the _SelInfo entry with the same two-stage scan as LoadData and
        /// marks the row checked when its FORMCODE is in Selected. idx carries over between rows
        /// and only moves forward. Both locks are held, so SetGridChecked only paints the row and
        /// sets ISSELECTED.
        /// </summary>
        private void SetupGridCheckcoxes()
        {
            int part;
            int idx = 0;
            _LockUpdateCheck++;
            _LockLoadGrid++;
            try
            {
                foreach (UltraGridRow r in ugData.DisplayLayout.Rows)
                {
                    if (r.IsDataRow)
                    {
                        FORMPRTJOINRow fr = (r.ListObject as DataRowView).Row as FORMPRTJOINRow;

                        while (_SelInfo[idx].Part < fr.PARTCODE)
                        {
                            idx++;
                        }

                        part = idx;
                        while (_SelInfo[part].Part == fr.PARTCODE && _SelInfo[part].Grp < fr.GROUPCODE)
                        {
                            part++;
                        }

                        if (_SelInfo[part].Part != fr.PARTCODE || _SelInfo[part].Grp != fr.GROUPCODE)
                        {
                            SetGridChecked(r, false);
                        }
                        else
                        {
                            SetGridChecked(r, _SelInfo[part].Selected.BinarySearch(fr.FORMCODE) >= 0);
                        }
                    }
                }
            }
            finally
            {
                _LockUpdateCheck--;
                _LockLoadGrid--;
            }
        }

        /// <summary>
        /// Sets ISSELECTED and paints the row opaque when checked or at alpha 180 when unchecked.
        /// With _LockUpdateCheck at 0 it also updates the matching _SelInfo entry and the group
        /// node's check state.
        /// </summary>
        private void SetGridChecked(UltraGridRow gridRow, bool chk)
        {
            FORMPRTJOINRow fr = (gridRow.ListObject as DataRowView).Row as FORMPRTJOINRow;
            fr.ISSELECTED = chk;

            SelFormsCountInfo selInfo = GetGridSelInfo(fr.PARTCODE, fr.GROUPCODE);
            UltraTreeNode treeNode = GetGridTreeNode(fr.PARTCODE, fr.GROUPCODE);

            int idx;

            if (chk)
            {
                gridRow.Appearance.AlphaLevel = 0;
                gridRow.Appearance.ForegroundAlpha = Infragistics.Win.Alpha.Opaque;

                // Adds a code only when the group is not already full and the code is absent. The
                // list is sorted again to keep BinarySearch valid. Example: CountAll 3 with
                // CountSelected going from 2 to 3 turns the group node Checked.
                if (_LockUpdateCheck == 0 && selInfo != null && selInfo.CountAll != selInfo.CountSelected)
                {
                    idx = selInfo.Selected.BinarySearch(fr.FORMCODE);
                    if (idx < 0)
                    {
                        selInfo.CountSelected++;
                        selInfo.Selected.Add(fr.FORMCODE);
                        selInfo.Selected.Sort();
                        if (treeNode != null)
                        {
                            if (selInfo.CountAll == selInfo.CountSelected)
                            {
                                treeNode.CheckedState = CheckState.Checked;
                            }
                            else
                            {
                                treeNode.CheckedState = CheckState.Indeterminate;
                            }
                        }
                    }
                }
            }
            else
            {
                gridRow.Appearance.AlphaLevel = 180;
                gridRow.Appearance.ForegroundAlpha = Infragistics.Win.Alpha.UseAlphaLevel;

                // RemoveAt keeps the list sorted. The group node turns Unchecked when the count
                // reaches 0 and Indeterminate otherwise.
                if (_LockUpdateCheck == 0 && selInfo != null && selInfo.CountSelected != 0)
                {
                    idx = selInfo.Selected.BinarySearch(fr.FORMCODE);
                    if (idx >= 0)
                    {
                        selInfo.CountSelected--;
                        selInfo.Selected.RemoveAt(idx);
                        if (treeNode != null)
                        {
                            if (selInfo.CountSelected == 0)
                            {
                                treeNode.CheckedState = CheckState.Unchecked;
                            }
                            else
                            {
                                treeNode.CheckedState = CheckState.Indeterminate;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Linear search of _SelInfo; returns null when the part and group have no entry.
        /// </summary>
        private SelFormsCountInfo GetGridSelInfo(int part, int grp)
        {
            foreach (SelFormsCountInfo i in _SelInfo)
            {
                if (i.Part == part && i.Grp == grp)
                {
                    return i;
                }
            }
            return null;
        }

        /// <summary>
        /// Finds the part node, then its child with the matching Group. It stops after the first
        /// matching part node and returns null when the part or group is absent.
        /// </summary>
        private UltraTreeNode GetGridTreeNode(int part, int grp)
        {
            foreach (UltraTreeNode sn in twParts.Nodes)
            {
                TreeNodeData nodeData = sn.Tag as TreeNodeData;
                if (nodeData != null && nodeData.Part == part)
                {
                    foreach (UltraTreeNode n in sn.Nodes)
                    {
                        nodeData = n.Tag as TreeNodeData;
                        if (nodeData != null && nodeData.Group != null && nodeData.Group.Value == grp)
                        {
                            return n;
                        }
                    }
                    break;
                }
            }

            return null;
        }

        /// <summary>
        /// Toggles the row relative to its current ISSELECTED value.
        /// </summary>
        private void GridCheckRequest(UltraGridRow gridRow)
        {
            FORMPRTJOINRow fr = (gridRow.ListObject as DataRowView).Row as FORMPRTJOINRow;

            SetGridChecked(gridRow, !(fr.ISSELECTED));
        }

        /// <summary>
        /// Updates _SelInfo after a tree node's check changes; an Indeterminate node changes
        /// nothing. Unchecking clears the node's group, or every group of the part when Group is
        /// null. Checking fetches every form code for the node from the repository and marks them
        /// all selected.
        /// </summary>
        private void CheckForms(UltraTreeNode node)
        {
            TreeNodeData nodeData = node.Tag as TreeNodeData;
            if (nodeData == null)
            {
                return;
            }

            if (node.CheckedState == CheckState.Unchecked)
            {
                foreach (SelFormsCountInfo i in _SelInfo)
                {
                    if (i.Part == nodeData.Part)
                    {
                        // A part node (null Group) matches every group of its part.
                        if ((nodeData.Group != null && nodeData.Group.Value == i.Grp) || nodeData.Group == null)
                        {
                            i.Selected.Clear();
                            i.CountSelected = 0;
                        }
                    }
                }
            }
            else if (node.CheckedState == CheckState.Checked)
            {
                IReps repsObj = MELVILIAEnvironment.GetObject<IReps>();
                // Each returned entry's Selected holds all form codes of that group, so CountAll
                // and CountSelected both take its count.
                List<SelFormsCountInfo> allDbForms = repsObj.GetFormCodesInCmpl(nodeData.Part, nodeData.Group, GetPrtTableName(), Client.Globals.CurrentFirm);

                // Merges each repository entry into _SelInfo while keeping the Part/Grp order: an
                // existing entry is replaced, otherwise the new one goes before the first larger
                // entry or at the end. Example: into (1,1),(1,4),(3,2), (1,2) goes at index 1,
                // (2,5) before (3,2), and (4,1) is appended.
                foreach (SelFormsCountInfo dbForms in allDbForms)
                {
                    int i = 0;
                    for (; i < _SelInfo.Count; ++i)
                    {
                        SelFormsCountInfo forms = _SelInfo[i];
                        if (forms.Part == dbForms.Part)
                        {
                            if (forms.Grp == dbForms.Grp)
                            {
                                forms.CountAll = dbForms.Selected.Count;
                                forms.CountSelected = dbForms.Selected.Count;
                                forms.Selected = dbForms.Selected;
                                break;
                            }
                            else if (forms.Grp > dbForms.Grp)
                            {
                                forms = new SelFormsCountInfo();
                                forms.Part = dbForms.Part;
                                forms.Grp = dbForms.Grp;
                                forms.CountAll = dbForms.Selected.Count;
                                forms.CountSelected = dbForms.Selected.Count;
                                forms.Selected = dbForms.Selected;
                                _SelInfo.Insert(i, forms);
                                break;
                            }
                        }
                        else if (forms.Part > dbForms.Part)
                        {
                            forms = new SelFormsCountInfo();
                            forms.Part = dbForms.Part;
                            forms.Grp = dbForms.Grp;
                            forms.CountAll = dbForms.Selected.Count;
                            forms.CountSelected = dbForms.Selected.Count;
                            forms.Selected = dbForms.Selected;
                            _SelInfo.Insert(i, forms);
                            break;
                        }
                    }
                    if (i == _SelInfo.Count)
                    {
                        SelFormsCountInfo added = new SelFormsCountInfo();
                        added.Part = dbForms.Part;
                        added.Grp = dbForms.Grp;
                        added.CountAll = dbForms.Selected.Count;
                        added.CountSelected = dbForms.Selected.Count;
                        added.Selected = dbForms.Selected;
                        _SelInfo.Add(added);
                    }
                }
            }
        }

        /// <summary>
        /// Uses the table named by the first package row, or the default table name when there is
        /// none.
        /// </summary>
        private string GetPrtTableName()
        {
            if (_OrgInstance.FormPackageTable.Count > 0)
            {
                return _OrgInstance.FormPackageTable[0].TBLNAME;
            }
            else
            {
                return "FORMPRT";
            }
        }

        /// <summary>
        /// Full list of parts, groups and forms for the current table and firm; LoadData builds the
        /// tree from it.
        /// </summary>
        private FormPRTDataTable GetFormPtrTable()
        {
            IReps repsObj = MELVILIAEnvironment.GetObject<IReps>();
            return repsObj.GetFormPRT(GetPrtTableName(), Client.Globals.CurrentFirm, null, false);
        }

        /// <summary>
        /// Runs the copy on a worker thread and polls Join every 10 ms, calling DoEvents so the
        /// wait indicator keeps repainting. The worker catches and logs its own exceptions, so this
        /// method returns normally even when the copy or the save fails.
        /// </summary>
        public void SaveChanges(bool saveToDB)
        {
            object cookie = _ParentForm.ShowWait(@"Зачекайте...", this);
            try
            {
                Thread thProc = new Thread(UpdateFormPRTUserThProc);
                thProc.Start(saveToDB);
                while (!thProc.Join(10))
                {
                    Application.DoEvents();
                }
            }
            finally
            {
                _ParentForm.HideWait(cookie, this);
            }
        }

        /// <summary>
        /// Orders keys by Part, then Group, then Form, so a sorted list of keys can be searched
        /// with BinarySearch to skip duplicates.
        /// </summary>
        private class FormPrtChkKey : IComparable, IComparable<FormPrtChkKey>
        {
            public long Part;
            public long Group;
            public long Form;

            public FormPrtChkKey(long part, long group, long form)
            {
                Part = part;
                Group = group;
                Form = form;
            }

            public int CompareTo(object obj)
            {
                return CompareTo(obj as FormPrtChkKey);
            }

            public int CompareTo(FormPrtChkKey other)
            {
                int cmp = Part.CompareTo(other.Part);
                if (cmp == 0)
                {
                    cmp = Group.CompareTo(other.Group);
                }
                if (cmp == 0)
                {
                    cmp = Form.CompareTo(other.Form);
                }
                return cmp;
            }
        }

        /// <summary>
        /// Rebuilds FormPRTUserTable from every selected form in _SelInfo, one row per distinct
        /// part/group/form. Rows get decreasing negative CODE values starting at -1; for example,
        /// forms 10 and 11 of group (1,2) become CODE -1 and -2. The argument is the boxed saveToDB
        /// flag; when it is true, the table is also passed to SaveFormPRTUser.
        /// </summary>
        private void UpdateFormPRTUserThProc(object p)
        {
            try
            {
                List<FormPrtChkKey> packKeys = new List<FormPrtChkKey>();

                long idx = -1;

                _OrgInstance.FormPRTUserTable.Clear();

                foreach (SelFormsCountInfo forms in _SelInfo)
                {
                    foreach (long form in forms.Selected)
                    {
                        FormPrtChkKey cmpl = new FormPrtChkKey(forms.Part, forms.Grp, form);
                        if (packKeys.BinarySearch(cmpl) < 0)
                        {
                            packKeys.Add(cmpl);
                            // Sorting after each insert keeps the next BinarySearch correct.
                            packKeys.Sort();

                            FORMPRTUSRRow row = _OrgInstance.FormPRTUserTable.NewFORMPRTUSRRow();
                            row.CODE = idx--;
                            row.FORM = cmpl.Form;
                            // Part and group are narrowed from long to int for the row columns.
                            row.GRP = (int)cmpl.Group;
                            row.PART = (int)cmpl.Part;
                            row.IDORG = Client.Globals.CurrentFirm; // на всякий случай переопределяем организацию
                            _OrgInstance.FormPRTUserTable.AddFORMPRTUSRRow(row);
                        }
                    }
                }

                if ((bool)p)
                {
                    // сохраняем в БД
                    IReps repsObj = MELVILIAEnvironment.GetObject<IReps>();
                    repsObj.SaveFormPRTUser(_OrgInstance.FormPRTUserTable, Client.Globals.CurrentFirm);
                }
            }
            catch (Exception exc)
            {
                Logger.LogException(exc);
            }
        }

        /// <summary>
        /// Opens the dialog prefilled with the last options. Cancel disables find-next; OK stores
        /// the options, runs the search and jumps to the first hit, or shows a message when nothing
        /// matches.
        /// </summary>
        private void DoFind()
        {
            using (FormFindBlank formFind = new FormFindBlank())
            {
                formFind.FindByCode = _FindByCode;
                formFind.FindKeyText = _FindKeyText;

                if (formFind.ShowDialog(this) != DialogResult.OK)
                {
                    tsFindNext.Enabled = false;
                    return;
                }

                _FindByCode = formFind.FindByCode;
                _FindKeyText = formFind.FindKeyText;
            }

            InitFind();
            if (_FindInfo.Count == 0)
            {
                MsgBox.Show(@"Не знайдено жодного запису");
                return;
            }

            DoFindNext();
        }
        /// <summary>
        /// Requires a non-empty _FindInfo, which DoFind guarantees before the first call. Find-next
        /// is enabled when there is more than one hit in total. Cursor trace from (-1,-1): part 0,
        /// form 0, first hit shown. If that group has one form, the next call moves to form 0 of
        /// part 1. Past the last group the user may wrap to the start; otherwise find-next is
        /// disabled.
        /// </summary>
        private void DoFindNext()
        {
            if(_FindInfo.Count > 1 || _FindInfo[0].Selected.Count > 1)
            { 
                tsFindNext.Enabled = true;
            }
            else
            {
                tsFindNext.Enabled = false;
            }

            if (_FindPartIdx == -1)
            {
                _FindPartIdx = 0;
            }


            if (_FindFormIdx < _FindInfo[_FindPartIdx].Selected.Count)
            {
                _FindFormIdx++;
            }

            if (_FindFormIdx >= _FindInfo[_FindPartIdx].Selected.Count)
            {
                _FindFormIdx = 0;
                _FindPartIdx++;
            }

            if (_FindPartIdx >= _FindInfo.Count)
            {
                if(MsgBox.Show(@"Знайдено останній запис, продовжити пошук спочатку?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    _FindPartIdx = -1;
                    _FindFormIdx = -1;

                    DoFindNext();
                    return;
                }
                tsFindNext.Enabled = false;
                return;
            }

            // Selects the part node and its group node matching the current hit. DoEvents then
            // processes pending messages before the grid rows are scanned for the hit's form code.
            // If the nodes are missing, nothing is selected.
            foreach (UltraTreeNode sn in twParts.Nodes)
            {
                TreeNodeData nodeData = sn.Tag as TreeNodeData;
                if (nodeData != null && nodeData.Part == _FindInfo[_FindPartIdx].Part)
                {
                    foreach (UltraTreeNode n in sn.Nodes)
                    {
                        nodeData = n.Tag as TreeNodeData;
                        if (nodeData != null && nodeData.Group != null && nodeData.Group == _FindInfo[_FindPartIdx].Grp)
                        {
                            Utils.SetTreeSelection(twParts, n);

                            Application.DoEvents();

                            foreach (UltraGridRow r in ugData.Rows)
                            {
                                if (r.IsDataRow)
                                {
                                    DataRowView dr = r.ListObject as DataRowView;
                                    if (dr != null)
                                    {
                                        FORMPRTJOINRow frr = dr.Row as FORMPRTJOINRow;
                                        if (frr != null && frr.FORMCODE == _FindInfo[_FindPartIdx].Selected[_FindFormIdx])
                                        {
                                            ugData.Selected.Cells.Clear();
                                            ugData.Selected.Rows.Clear();
                                            ugData.ActiveRow = r;
                                            return;
                                        }
                                    }
                                }
                            }

                            return;
                        }
                    }


                    return;
                }
            }
        }

        /// <summary>
        /// A new search always restarts the cursor before the first hit.
        /// </summary>
        private void InitFind()
        {
            IReps repsObj = MELVILIAEnvironment.GetObject<IReps>();
            _FindInfo = repsObj.FindFormCodesInCmpl(GetPrtTableName(), Client.Globals.CurrentFirm, null, _FindByCode, _FindKeyText, (short)0);
            _FindPartIdx = -1;
            _FindFormIdx = -1;
        }

        private void twParts_AfterActivate(object sender, NodeEventArgs e)
        {
            LoadGrid();
        }

        /// <summary>
        /// Repaints the node to match its state. Unless the check lock is held, a part node pushes
        /// its state to every child while a group node recomputes its parent, and then CheckForms
        /// updates _SelInfo. The grid is reloaded afterwards unless the grid lock is held.
        /// </summary>
        private void twParts_AfterCheck(object sender, Infragistics.Win.UltraWinTree.NodeEventArgs e)
        {
            if (e.TreeNode.CheckedState == CheckState.Unchecked)
            {
                e.TreeNode.Override.NodeAppearance.AlphaLevel = 180;
                e.TreeNode.Override.NodeAppearance.ForegroundAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            }
            else
            {
                e.TreeNode.Override.NodeAppearance.AlphaLevel = 0;
                e.TreeNode.Override.NodeAppearance.ForegroundAlpha = Infragistics.Win.Alpha.Opaque;
            }

            if (_LockUpdateCheck == 0)
            {
                _LockUpdateCheck++;
                try
                {
                    if (e.TreeNode.Parent == null)
                    {
                        foreach (UltraTreeNode n in e.TreeNode.Nodes)
                        {
                            n.CheckedState = e.TreeNode.CheckedState;
                        }
                    }
                    else
                    {
                        ActualizeTreeParentChecked(e.TreeNode.Parent);
                    }

                    CheckForms(e.TreeNode);
                }
                finally
                {
                    _LockUpdateCheck--;
                }
            }
            if (_LockLoadGrid == 0)
            {
                LoadGrid();
            }
        }

        /// <summary>
        /// The grid is read-only (AllowUpdate is False), so a click on the ISSELECTED cell is
        /// turned into a toggle here.
        /// </summary>
        private void ugData_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            if (e.Cell.Row.IsDataRow && e.Cell.Column.Key == "ISSELECTED")
            {
                GridCheckRequest(e.Cell.Row);
            }
        }

        /// <summary>
        /// Space toggles the active cell's row whatever column the active cell is in.
        /// </summary>
        private void ugData_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space && ugData.ActiveCell != null && ugData.ActiveCell.Row.IsDataRow)
            {
                GridCheckRequest(ugData.ActiveCell.Row);
            }
        }

        /// <summary>
        /// Unchecks rows in the current grid whose DATEEND is set and earlier than today. Rows with
        /// no DATEEND, or a DATEEND of today or later, are left as they are and are never checked.
        /// Only the grid lock is raised, so _SelInfo and the group node are still updated. Example:
        /// with today as the 10th, a DATEEND on the 9th is unchecked and one on the 10th is kept.
        /// </summary>
        private void btSelOnlyActive_Click(object sender, EventArgs e)
        {
            DateTime cur = DateTime.Now.Date;
            _LockLoadGrid++;
            try
            {
                foreach (UltraGridRow r in ugData.Rows)
                {
                    if (r.IsDataRow)
                    {
                        DataRowView dr = r.ListObject as DataRowView;
                        if (dr != null)
                        {
                            FORMPRTJOINRow frr = dr.Row as FORMPRTJOINRow;
                            if (frr != null && !frr.IsDATEENDNull() && !(frr.DATEEND >= cur))
                            {
                                SetGridChecked(r, false);
                            }
                        }
                    }
                }
            }
            finally
            {
                _LockLoadGrid--;
            }
        }

        /// <summary>
        /// When the context marks neither IsFiz nor IsJur, one is chosen from the current firm's
        /// IsCurrFirmJur flag before the package-type page is activated with this page as its
        /// previous page.
        /// </summary>
        private void ultraBtChangePackageType_Click(object sender, EventArgs e)
        {
            UCWOTypeLawBlanks uc = new UCWOTypeLawBlanks();

            if (_OrgInstance.IsFiz == false && _OrgInstance.IsJur == false)
            {
                if(Client.Globals.IsCurrFirmJur)
                {
                    _OrgInstance.IsJur = true;
                }
                else
                {
                    _OrgInstance.IsFiz = true;
                }
            }

            (uc as ISheetSinkProvider).CreateSheetSink(_OrgInstance, this).Activate(Parent as FormSheetMain);
            // Asks the parent form to refresh for the page that was just activated.
            _ParentForm.UpdateCurrentSheet();
        }

        private void tsFind_Click(object sender, System.EventArgs e)
        {
            DoFind();
        }

        private void tsFindNext_Click(object sender, System.EventArgs e)
        {
            DoFindNext();
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container and the components it tracks.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("FORMPRTJOIN", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FORMCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FORMNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FORMCHARCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GROUPCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GROUPNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PARTCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PARTNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FORMGRPCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ISSELECTED");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DATEBEG");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DATEEND");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.Override override1 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbtnSelect");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbtnDeselect");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuTool1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbtnSelect");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbtnDeselect");
            this.ultraLabelFormParts = new Infragistics.Win.Misc.UltraLabel();
            this.pnlCaption = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ugData = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dsData = new System.Windows.Forms.BindingSource(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsFind = new System.Windows.Forms.ToolStripButton();
            this.tsFindNext = new System.Windows.Forms.ToolStripButton();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.twParts = new Infragistics.Win.UltraWinTree.UltraTree();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ultraBtChangePackageType = new DevExpress.XtraEditors.SimpleButton();
            this.uLabelPackegeType = new Infragistics.Win.Misc.UltraLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btSelOnlyActive = new DevExpress.XtraEditors.SimpleButton();
            this.ucheShowChecked = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.hpLawBlanks = new System.Windows.Forms.HelpProvider();
            this._UCWOLawBlanks_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tbManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._UCWOLawBlanks_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UCWOLawBlanks_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UCWOLawBlanks_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.pnlCaption.ClientArea.SuspendLayout();
            this.pnlCaption.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsData)).BeginInit();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.twParts)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucheShowChecked)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabelFormParts
            // 
            this.ultraLabelFormParts.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ultraLabelFormParts.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabelFormParts.Location = new System.Drawing.Point(0, 13);
            this.ultraLabelFormParts.Name = "ultraLabelFormParts";
            this.hpLawBlanks.SetShowHelp(this.ultraLabelFormParts, true);
            this.ultraLabelFormParts.Size = new System.Drawing.Size(211, 14);
            this.ultraLabelFormParts.TabIndex = 18;
            this.ultraLabelFormParts.Text = "Тип комплекту бланків звітності:";
            // 
            // pnlCaption
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            this.pnlCaption.Appearance = appearance1;
            // 
            // pnlCaption.ClientArea
            // 
            this.pnlCaption.ClientArea.Controls.Add(this.ultraLabel1);
            this.hpLawBlanks.SetShowHelp(this.pnlCaption.ClientArea, true);
            this.pnlCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCaption.Location = new System.Drawing.Point(0, 0);
            this.pnlCaption.Name = "pnlCaption";
            this.hpLawBlanks.SetShowHelp(this.pnlCaption, true);
            this.pnlCaption.Size = new System.Drawing.Size(680, 65);
            this.pnlCaption.TabIndex = 55;
            // 
            // ultraLabel1
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.ultraLabel1.Appearance = appearance2;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.ultraLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel1.Location = new System.Drawing.Point(21, 21);
            this.ultraLabel1.Name = "ultraLabel1";
            this.hpLawBlanks.SetShowHelp(this.ultraLabel1, true);
            this.ultraLabel1.Size = new System.Drawing.Size(293, 21);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Налаштування комплектності форм";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ugData);
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Controls.Add(this.splitter1);
            this.panel1.Controls.Add(this.twParts);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 65);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(8, 0, 16, 44);
            this.hpLawBlanks.SetShowHelp(this.panel1, true);
            this.panel1.Size = new System.Drawing.Size(680, 415);
            this.panel1.TabIndex = 56;
            // 
            // ugData
            // 
            this.ugData.DataSource = this.dsData;
            this.ugData.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn1.Width = 32;
            ultraGridColumn2.Header.Caption = "Найменування";
            ultraGridColumn2.Header.VisiblePosition = 3;
            ultraGridColumn2.Width = 226;
            ultraGridColumn3.Header.Caption = "Код";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.MaxWidth = 60;
            ultraGridColumn3.MinWidth = 60;
            ultraGridColumn3.Width = 60;
            ultraGridColumn4.Header.VisiblePosition = 4;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn4.Width = 39;
            ultraGridColumn5.Header.VisiblePosition = 5;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn5.Width = 43;
            ultraGridColumn6.Header.VisiblePosition = 6;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn6.Width = 34;
            ultraGridColumn7.Header.VisiblePosition = 7;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn7.Width = 43;
            ultraGridColumn8.Header.VisiblePosition = 8;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn8.Width = 46;
            ultraGridColumn9.Header.Caption = "  Використовуюється";
            ultraGridColumn9.Header.VisiblePosition = 1;
            ultraGridColumn9.MaxWidth = 19;
            ultraGridColumn9.MinWidth = 19;
            ultraGridColumn9.Width = 19;
            ultraGridColumn10.Header.Caption = "Прийнято";
            ultraGridColumn10.Header.VisiblePosition = 9;
            ultraGridColumn10.MaxWidth = 70;
            ultraGridColumn10.MinWidth = 70;
            ultraGridColumn10.Width = 70;
            ultraGridColumn11.Header.Caption = "Скасовано";
            ultraGridColumn11.Header.VisiblePosition = 10;
            ultraGridColumn11.MaxWidth = 70;
            ultraGridColumn11.MinWidth = 70;
            ultraGridColumn11.Width = 70;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11});
            this.ugData.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugData.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ugData.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugData.DisplayLayout.MaxColScrollRegions = 1;
            this.ugData.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugData.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugData.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugData.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugData.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugData.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            appearance3.BorderColor = System.Drawing.Color.Silver;
            this.ugData.DisplayLayout.Override.RowAppearance = appearance3;
            this.ugData.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugData.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.ugData.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ugData.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugData.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ugData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ugData.Location = new System.Drawing.Point(219, 71);
            this.ugData.Name = "ugData";
            this.ugData.Size = new System.Drawing.Size(445, 261);
            this.ugData.TabIndex = 52;
            this.ugData.Text = "ultraGrid1";
            this.ugData.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.ugData_ClickCell);
            this.ugData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ugData_KeyDown);
            // 
            // dsData
            // 
            this.dsData.DataSource = typeof(ZvitData.TmplDS.FORMPRTJOINDataTable);
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsFind,
            this.tsFindNext});
            this.toolStrip1.Location = new System.Drawing.Point(219, 40);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(445, 31);
            this.toolStrip1.TabIndex = 51;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsFind
            // 
            this.tsFind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsFind.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsFind.Name = "tsFind";
            this.tsFind.Size = new System.Drawing.Size(28, 28);
            this.tsFind.Text = "Пошук";
            this.tsFind.Click += new System.EventHandler(this.tsFind_Click);
            // 
            // tsFindNext
            // 
            this.tsFindNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsFindNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsFindNext.Name = "tsFindNext";
            this.tsFindNext.Size = new System.Drawing.Size(28, 28);
            this.tsFindNext.Text = "Знайти далі";
            this.tsFindNext.Click += new System.EventHandler(this.tsFindNext_Click);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(216, 40);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 292);
            this.splitter1.TabIndex = 50;
            this.splitter1.TabStop = false;
            // 
            // twParts
            // 
            this.twParts.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.twParts.Dock = System.Windows.Forms.DockStyle.Left;
            this.twParts.Location = new System.Drawing.Point(8, 40);
            this.twParts.Name = "twParts";
            override1.AllowCopy = Infragistics.Win.DefaultableBoolean.False;
            override1.AllowCut = Infragistics.Win.DefaultableBoolean.False;
            override1.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            override1.AllowPaste = Infragistics.Win.DefaultableBoolean.False;
            override1.CellClickAction = Infragistics.Win.UltraWinTree.CellClickAction.SelectNodeOnly;
            override1.LabelEdit = Infragistics.Win.DefaultableBoolean.False;
            override1.NodeStyle = Infragistics.Win.UltraWinTree.NodeStyle.CheckBox;
            override1.SelectionType = Infragistics.Win.UltraWinTree.SelectType.None;
            override1.Sort = Infragistics.Win.UltraWinTree.SortType.Descending;
            this.twParts.Override = override1;
            this.twParts.Size = new System.Drawing.Size(208, 292);
            this.twParts.TabIndex = 48;
            this.twParts.AfterActivate += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.twParts_AfterActivate);
            this.twParts.AfterCheck += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.twParts_AfterCheck);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ultraLabelFormParts);
            this.panel2.Controls.Add(this.ultraBtChangePackageType);
            this.panel2.Controls.Add(this.uLabelPackegeType);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(8, 0);
            this.panel2.Name = "panel2";
            this.hpLawBlanks.SetShowHelp(this.panel2, true);
            this.panel2.Size = new System.Drawing.Size(656, 40);
            this.panel2.TabIndex = 46;
            // 
            // ultraBtChangePackageType
            // 
            this.ultraBtChangePackageType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraBtChangePackageType.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraBtChangePackageType.Appearance.Options.UseFont = true;
            this.ultraBtChangePackageType.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ultraBtChangePackageType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraBtChangePackageType.Location = new System.Drawing.Point(521, 8);
            this.ultraBtChangePackageType.Name = "ultraBtChangePackageType";
            this.hpLawBlanks.SetShowHelp(this.ultraBtChangePackageType, true);
            this.ultraBtChangePackageType.Size = new System.Drawing.Size(132, 23);
            this.ultraBtChangePackageType.TabIndex = 0;
            this.ultraBtChangePackageType.Text = "Змінити комплект";
            this.ultraBtChangePackageType.Click += new System.EventHandler(this.ultraBtChangePackageType_Click);
            // 
            // uLabelPackegeType
            // 
            this.uLabelPackegeType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))));
            this.uLabelPackegeType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.uLabelPackegeType.Location = new System.Drawing.Point(211, 11);
            this.uLabelPackegeType.Name = "uLabelPackegeType";
            this.hpLawBlanks.SetShowHelp(this.uLabelPackegeType, true);
            this.uLabelPackegeType.Size = new System.Drawing.Size(319, 17);
            this.uLabelPackegeType.TabIndex = 23;
            this.uLabelPackegeType.Text = "Комплект форм звітності";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btSelOnlyActive);
            this.panel3.Controls.Add(this.ucheShowChecked);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(8, 332);
            this.panel3.Name = "panel3";
            this.hpLawBlanks.SetShowHelp(this.panel3, true);
            this.panel3.Size = new System.Drawing.Size(656, 39);
            this.panel3.TabIndex = 47;
            // 
            // btSelOnlyActive
            // 
            this.btSelOnlyActive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btSelOnlyActive.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btSelOnlyActive.Appearance.Options.UseFont = true;
            this.btSelOnlyActive.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btSelOnlyActive.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btSelOnlyActive.Location = new System.Drawing.Point(472, 8);
            this.btSelOnlyActive.Name = "btSelOnlyActive";
            this.hpLawBlanks.SetShowHelp(this.btSelOnlyActive, true);
            this.btSelOnlyActive.Size = new System.Drawing.Size(184, 23);
            this.btSelOnlyActive.TabIndex = 13;
            this.btSelOnlyActive.Text = "Вибрати тільки діючі бланки";
            this.btSelOnlyActive.Click += new System.EventHandler(this.btSelOnlyActive_Click);
            // 
            // ucheShowChecked
            // 
            this.ucheShowChecked.Location = new System.Drawing.Point(16, 8);
            this.ucheShowChecked.Name = "ucheShowChecked";
            this.hpLawBlanks.SetShowHelp(this.ucheShowChecked, true);
            this.ucheShowChecked.Size = new System.Drawing.Size(288, 20);
            this.ucheShowChecked.TabIndex = 12;
            this.ucheShowChecked.Text = "Відображати тільки обрані бланки";
            this.ucheShowChecked.Visible = false;
            // 
            // hpLawBlanks
            // 
            this.hpLawBlanks.HelpNamespace = "";
            // 
            // _UCWOLawBlanks_Toolbars_Dock_Area_Top
            // 
            this._UCWOLawBlanks_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCWOLawBlanks_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._UCWOLawBlanks_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._UCWOLawBlanks_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCWOLawBlanks_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._UCWOLawBlanks_Toolbars_Dock_Area_Top.Name = "_UCWOLawBlanks_Toolbars_Dock_Area_Top";
            this.hpLawBlanks.SetShowHelp(this._UCWOLawBlanks_Toolbars_Dock_Area_Top, true);
            this._UCWOLawBlanks_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(680, 0);
            this._UCWOLawBlanks_Toolbars_Dock_Area_Top.ToolbarsManager = this.tbManager;
            // 
            // tbManager
            // 
            this.tbManager.DesignerFlags = 1;
            this.tbManager.DockWithinContainer = this;
            this.tbManager.ShowFullMenusDelay = 500;
            buttonTool1.SharedPropsInternal.Caption = "Встановити всі";
            buttonTool2.SharedPropsInternal.Caption = "Зняти всі";
            popupMenuTool1.SharedPropsInternal.Caption = "PopupMenuTool1";
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3,
            buttonTool4});
            this.tbManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            popupMenuTool1});
            // 
            // _UCWOLawBlanks_Toolbars_Dock_Area_Bottom
            // 
            this._UCWOLawBlanks_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCWOLawBlanks_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._UCWOLawBlanks_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._UCWOLawBlanks_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCWOLawBlanks_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 480);
            this._UCWOLawBlanks_Toolbars_Dock_Area_Bottom.Name = "_UCWOLawBlanks_Toolbars_Dock_Area_Bottom";
            this.hpLawBlanks.SetShowHelp(this._UCWOLawBlanks_Toolbars_Dock_Area_Bottom, true);
            this._UCWOLawBlanks_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(680, 0);
            this._UCWOLawBlanks_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tbManager;
            // 
            // _UCWOLawBlanks_Toolbars_Dock_Area_Left
            // 
            this._UCWOLawBlanks_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCWOLawBlanks_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._UCWOLawBlanks_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._UCWOLawBlanks_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCWOLawBlanks_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._UCWOLawBlanks_Toolbars_Dock_Area_Left.Name = "_UCWOLawBlanks_Toolbars_Dock_Area_Left";
            this.hpLawBlanks.SetShowHelp(this._UCWOLawBlanks_Toolbars_Dock_Area_Left, true);
            this._UCWOLawBlanks_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 480);
            this._UCWOLawBlanks_Toolbars_Dock_Area_Left.ToolbarsManager = this.tbManager;
            // 
            // _UCWOLawBlanks_Toolbars_Dock_Area_Right
            // 
            this._UCWOLawBlanks_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCWOLawBlanks_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._UCWOLawBlanks_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._UCWOLawBlanks_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCWOLawBlanks_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(680, 0);
            this._UCWOLawBlanks_Toolbars_Dock_Area_Right.Name = "_UCWOLawBlanks_Toolbars_Dock_Area_Right";
            this.hpLawBlanks.SetShowHelp(this._UCWOLawBlanks_Toolbars_Dock_Area_Right, true);
            this._UCWOLawBlanks_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 480);
            this._UCWOLawBlanks_Toolbars_Dock_Area_Right.ToolbarsManager = this.tbManager;
            // 
            // UCWOLawBlanks2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlCaption);
            this.Controls.Add(this._UCWOLawBlanks_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._UCWOLawBlanks_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._UCWOLawBlanks_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._UCWOLawBlanks_Toolbars_Dock_Area_Top);
            this.Name = "UCWOLawBlanks2";
            this.Size = new System.Drawing.Size(680, 480);
            this.pnlCaption.ClientArea.ResumeLayout(false);
            this.pnlCaption.ClientArea.PerformLayout();
            this.pnlCaption.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsData)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.twParts)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ucheShowChecked)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbManager)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
