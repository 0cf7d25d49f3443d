/*
 * Runs the toolbar commands of a partner dictionary control that shows groups in ugGroup and
 * partners in ugPartner, and keeps its buttons in step with the data. Tool clicks arrive at one
 * dispatcher, which turns _IsSpr off while a handler runs. The move handler suppresses refreshes
 * through _RefreshingTemporaryDisabled, sends the chosen partner codes to the selected group, then
 * reselects that group and refreshes. The update handler gathers partner info from the chosen rows
 * and sends it in one call. List changes and entering the group grid set the local tools and the
 * main window tools from list emptiness, focus and access rights.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using gridController = ZvitClientInterface.GridController;
using DevExpress.XtraEditors;
using ZvitInterface;
using ZvitInterface.Adm;
using ObjHelper = ZvitInterface.ObjHelper;
using RefHelper = ZvitInterface.RefHelper;
using RefResult = ZvitInterface.RefResult;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System.Linq;
using ZvitClientInterface;

namespace EvreTix.Spr
{
    using Utils = ZvitClientInterface.Utils;
    public partial class UCPartnerRst : UserControl, ITabUserControl2, ITabUserControl, IZvitSprWindow, IDisposable, ICustomToolCaption, IInteractiveDictionary
    {
        #region custom_tools
        /// <summary>
        /// Needs the partners licence and an active data row in ugPartner; the first return happens
        /// before any state is changed. The group table gets its markers only once, because Add on
        /// an ExtendedProperties key that already exists throws.
        /// </summary>
        private void move_to_another_group_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            // Passed to FormZvitSpr.GetRecordRow together with the current group code.
            const int lrelId = 2009;
            if (!SubSystemAccess.IsAccess(SubSystems.DictPartners, SettingsType.Licenses, true)) return;
            if (ugPartner.ActiveRow == null || !ugPartner.ActiveRow.IsDataRow)
                return;
            // Suppresses refreshing while the group is picked and partners are moved; cleared
            // again below, before RefreshGrid runs.
            _RefreshingTemporaryDisabled = true;
            if (false == partnerDS1.HBPARTNERGRP.ExtendedProperties.Contains("dtreadonly"))
            {
                partnerDS1.HBPARTNERGRP.ExtendedProperties.Add("dtreadonly", true);
                partnerDS1.HBPARTNERGRP.Columns[CODE].ExtendedProperties.Add("invisible", 1);
                partnerDS1.HBPARTNERGRP.Columns["NUM"].ExtendedProperties.Add("invisible", 1);
                partnerDS1.HBPARTNERGRP.Columns["IDORG"].ExtendedProperties.Add("invisible", 1);
                partnerDS1.HBPARTNERGRP.Columns["NAME"].Caption = "Найменування";
            }
            // Current group code, used to ignore a pick of the group the partners already belong
            // to.
            long grpCode = Convert.ToInt64(((DataRowView)this.bsGrp.Current).Row[CODE]);
            var recRow = FormZvitSpr.GetRecordRow(lrelId, grpCode);
            long grpId = -1;
            // Nothing is moved when no record comes back or the same group is chosen, yet the flag
            // reset, button update and grid refresh at the end still run.
            if (recRow != null && Convert.ToInt64(recRow[CODE]) != grpCode)
            {
                List<long> movingPartners = new List<long>();
                grpId = Convert.ToInt64(recRow[CODE]);
                // The partners to move are taken, in order of priority, from selected cells, then
                // selected rows, then the active row alone.
                if (ugPartner.Selected.Cells.Count > 0)
                {
                    // currCode is updated only when exactly one cell is selected; with three
                    // selected cells it keeps its old value.
                    bool firstItem = (ugPartner.Selected.Cells.Count == 1);
                    ZvitData.PartnerDS.HBPARTNERRow lastPartner = null;
                    foreach (var selCell in ugPartner.Selected.Cells)
                    {
                        var partner = (selCell.Row.ListObject as DataRowView).Row as ZvitData.PartnerDS.HBPARTNERRow;
                        // Several selected cells of one row give the same row object, so an
                        // immediate repeat is skipped; only adjacent repeats are caught.
                        if (partner == lastPartner) continue;
                        lastPartner = partner;
                        movingPartners.Add(partner.CODE);
                        if (firstItem)
                        {
                            currCode = (int)partner.CODE;

                            firstItem = false;
                        }
                    }
                }
                else
                {
                    if (ugPartner.Selected.Rows is not null && ugPartner.Selected.Rows.Count > 0)
                    {
                        // As with cells, currCode changes only for a single selected row.
                        bool firstItem = ugPartner.Selected.Rows.Count == 1;
                        foreach (var sr in ugPartner.Selected.Rows)
                        {
                            var partner = (sr.ListObject as DataRowView).Row as ZvitData.PartnerDS.HBPARTNERRow;
                            movingPartners.Add(partner.CODE);
                            if (firstItem)
                            {
                                currCode = (int)partner.CODE;

                                firstItem = false;
                            }
                        }
                    }
                    else
                    {
                        // With no selection, the active row, checked non-null on entry, is always
                        // moved and always becomes currCode.
                        ZvitData.PartnerDS.HBPARTNERRow prt = (ugPartner.ActiveRow.ListObject as DataRowView).Row as ZvitData.PartnerDS.HBPARTNERRow;
                        currCode = (int)prt.CODE;
                        movingPartners.Add(currCode);
                    }
                }
                // Holds only when the chosen record's code is not negative.
                if (grpId > -1)
                {

                    if (movingPartners.Count > 0)
                    {

                        // Passes the current firm, the target group id and the partner codes to
                        // Utils.RunInThread with the MOVE_PARTNER_GROUP action.
                        Utils.RunInThread(() =>
                            ObjHelper.GetPartner.ExecPartnerAction(Client.Globals.CurrentFirm, grpId, movingPartners
                                , PartnerAction.MOVE_PARTNER_GROUP));
                    }

                    // Makes the target group the active and only selected row in ugGroup; the
                    // first row with a matching code wins.
                    foreach (UltraGridRow gr in this.ugGroup.Rows)
                    {
                        long gCode = Convert.ToInt64(gr.Cells[CODE].Value);
                        if (gCode == grpId)
                        {
                            this.ugGroup.Selected.Rows.Clear();
                            this.ugGroup.ActiveRow = gr;
                            this.ugGroup.Selected.Rows.Add(gr);
                            break;
                        }
                    }
                }
                // Focus moves to the group grid whenever a different group was chosen.
                this.ugGroup.Focus();
            }
            // Cleared before UpdateAccessButtonTool and RefreshGrid, so both run with refreshing
            // allowed again.
            _RefreshingTemporaryDisabled = false;
            UpdateAccessButtonTool();
            this.RefreshGrid();
        }

        /// <summary>
        /// When the group grid does not have focus, a dialog asks whether to update all partners or
        /// only the selected ones, and Cancel stops here. With the group grid focused, every
        /// partner row is used without asking. Partner info is collected per data row and sent in
        /// one UpdatePartnerInfo call.
        /// </summary>
        private void check_contragent_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            IEnumerable<UltraGridRow> rows;
            if (!ugGroup.Focused)
            {
                using Spr.Partner.FormChPartnerInfoUpd dlg = new Spr.Partner.FormChPartnerInfoUpd(true);
                
                if (dlg.ShowDialog() == DialogResult.Cancel)
                    return;
                if (dlg.IsAllItemsUpdating)
                {
                    rows = ugPartner.Rows;

                }
                else
                {
                    rows = UCPartnerRst.GetSelectedRowsExt(this.ugPartner);
                }

            }
            else
            {
                rows = ugPartner.Rows;
            }
            List<PartnerInfo> partners = new List<PartnerInfo>();
            // Starts true and is passed to each GetPartnerInfo call; after the first null result,
            // every later row is read with false.
            bool isFiltredData=true;
            foreach (var row in rows)
            {
                // Rows that are not data rows, such as group-by rows, are skipped.
                if (row.IsDataRow)
                {
                    PartnerInfo partner = PartnerUtils.GetPartnerInfo((row.ListObject as DataRowView).Row,isFiltredData);
                    if (partner is null)
                    {
                        isFiltredData = false;
                    }
                    else
                    { 
                    partners.Add(partner);
                    }
                }
            }
            // With no partner info collected, nothing is sent and the grid is not refreshed.
            if (partners.Count > 0)
            {
                PartnerUtils pu = new PartnerUtils(null);

                pu.UpdatePartnerInfo(partners, null);
                RefreshGrid();
            }
            
        }

        #endregion

        /// <summary>
        /// Routes a tool key to its handler with null arguments; keys not listed are ignored.
        /// _IsSpr is false while the handler runs and is put back in finally, even when the handler
        /// throws.
        /// </summary>
        private void uToolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            bool isSpr = _IsSpr;
            _IsSpr = false;
            try
            {
                switch (e.Tool.Key)
                {
                    case "addGrp":
                        GrpAdd_ToolStripMenuItem_Click(null, null);
                        break;
                    case "editGrp":
                        GrpEdit_toolStripMenuItem_Click(null, null);
                        break;
                    case "delGrp":
                        GrpDeleteToolStripMenuItem_Click(null, null);
                        break;
                    case "add_rec":
                        PartnerAdd_ToolStripMenuItem_Click(null, null);
                        break;
                    case "edit_rec":
                        EditPartner();
                        break;
                    case "del_rec":
                        PartnerDel_ToolStripMenuItem_Click(null, null);
                        break;
                    case "filter_on":
                        this.filter_on_Execute(null);
                        break;
                    case "filter_off":
                        this.filter_off_Execute(null);
                        break;
                    case "find":
                        this.find_Execute(null);
                        break;
                    case "find_next":
                        this.find_next_Execute(null);
                        break;
                    case "move_to_another_group":
                        this.move_to_another_group_Execute(null);
                        break;
                    case "add_addrbook":
                        this.add_addrbook_Execute(null);
                        break;
                    case "bnSendDocumentLink":
                        this.send_document_link_Execute(null);
                        break;
                    case "bnSetDFDenied":
                        this.dfdenied_set_for_partners_Execute(null);
                        break;
                    case "btUpdPartnInfo":
                        this.check_contragent_Execute(null);
                        break;
                }

            } finally
            {
                _IsSpr = isSpr;
            }
        }

        /// <summary>
        /// The same dictionary goes to ButtonStatesBackup with false before the dialog and with
        /// true after it, for the add, delete and edit buttons. Pending messages are processed, the
        /// wait screen is shown, then the dialog opens. The wait screen is hidden in finally
        /// whatever the dialog does, and the using block disposes the dialog. Returns the dialog
        /// result.
        /// </summary>
        private DialogResult ShowModalPartner(long Code, bool IsNew)
        {
            Dictionary<string, bool> btBackup = new Dictionary<string, bool> {
                { "add_rec", false },
                { "del_rec", false },
                { "edit_rec", false }
            };
            this.ButtonStatesBackup(btBackup, false);

            object screen = null;
            DialogResult dr = DialogResult.OK;
            using (var f = new UCPartnerDlg(Client.Globals.MainWindow, Code, IsNew)) {
                try {
                    Application.DoEvents();
                    screen = Client.Globals.MainWindow.ShowWaitScreen();
                    dr = f.ShowDialog(this);
                }
                finally {
                    if (screen != null)
                        Client.Globals.MainWindow.HideWait(screen);
                }
            }

            this.ButtonStatesBackup(btBackup, true);
            return dr;
        }

        /// <summary>
        /// Write-only; the handler is only stored in selectEvent.
        /// </summary>
        public EventHandler SelectEvent
        {
            set => selectEvent = value;
        }

        /// <summary>
        /// Write-only; hideSelectEvent is called from bsPartner_ListChanged with the empty flag.
        /// </summary>
        public HideSelectBtnHandler HideSelectEvent
        {
            set => hideSelectEvent = value;
        }

        /// <summary>
        /// Reflects partner list emptiness as last recorded by bsPartner_ListChanged.
        /// </summary>
        public bool isEmptyDict => isemptydict;

        /// <summary>
        /// Recomputes button states after each change to the partner list: an empty list disables
        /// record tools, a non-empty one enables them. Which tools change depends on which grid has
        /// focus, and main window tools are touched only when _MainWindow is set.
        /// </summary>
        private void bsPartner_ListChanged(object sender, ListChangedEventArgs e)
        {
            ToolBase butTool = null;
            try
            {
                // Popup menu whose items are enabled or disabled in both branches below.
                var stripTool = this.uToolbarsManager.Tools["PopupMenuToolPtn"] as PopupMenuTool;
                if (bsPartner.List.Count == 0)
                {
                    isemptydict = true;
                    if (ugGroup.Focused)
                    {
                        // Tools at positions 4 and 5 of the first toolbar are switched by index,
                        // so their order on the toolbar matters.
                        this.uToolbarsManager.Toolbars[0].Tools[4].SharedProps.Enabled = false;
                        this.uToolbarsManager.Toolbars[0].Tools[5].SharedProps.Enabled = false;
                        if (_MainWindow != null)
                        {
                            Client.Globals.MainWindow.GetButtonToolByName("edit_rec").SharedProps.Enabled = false;
                            Client.Globals.MainWindow.GetButtonToolByName("del_rec").SharedProps.Enabled = false;
                        }
                    }
                    else if (ugPartner.Focused)
                    {
                        this.uToolbarsManager.Toolbars[0].Tools[4].SharedProps.Enabled = false;
                        this.uToolbarsManager.Toolbars[0].Tools[5].SharedProps.Enabled = false;
                        this.uToolbarsManager.Toolbars[0].Tools["find"].SharedProps.Enabled = false;
                        // Both filter buttons are off while the list is empty.
                        this._FilterMgr.SwitchPanelFilterButtons(false, false);
                        if (_MainWindow != null)
                        {
                            Client.Globals.MainWindow.GetButtonToolByName("edit_rec").SharedProps.Enabled = false;
                            Client.Globals.MainWindow.GetButtonToolByName("del_rec").SharedProps.Enabled = false;
                            // The same rule appears in the non-empty branch: a hidden filter row
                            // gives (true, false), a visible one gives (false, true).
                            if (ugPartner.Rows.FilterRow.Hidden)
                                GridController.SetActiveFilterOperation(true, false);
                            else
                                GridController.SetActiveFilterOperation(false, true);
                            Client.Globals.MainWindow.GetButtonToolByName("find").SharedProps.Enabled = false;
                            Client.Globals.MainWindow.GetButtonToolByName("move_to_another_group").SharedProps.Enabled = false;
                            butTool = Client.Globals.MainWindow.GetButtonToolByName("add_addrbook");
                            if (butTool != null)
                                butTool.SharedProps.Enabled = false;
                            butTool = Client.Globals.MainWindow.GetMenuItemByName("refresh_partn_cert_per");
                            if (butTool != null)
                                butTool.SharedProps.Enabled = false;
                            stripTool.Tools["bnSetDFDenied"].SharedProps.Enabled = false;
                            butTool = Client.Globals.MainWindow.GetButtonToolByName("dfdenied_set_for_partners");
                            if (butTool != null)
                                butTool.SharedProps.Enabled = false;
                        }
                    }
                    // Disabled for an empty list whichever grid has focus.
                    stripTool.Tools["btUpdPtnDFInfo"].SharedProps.Enabled = false;
                }
                else
                {
                    isemptydict = false;
                    // Access rights are read only when the list has rows; they decide the
                    // DF-denied and certificate refresh tools below.
                    bool systemButtonEnaled = SubSystemAccess.IsAccess(SubSystems.DictPartners
                   , SettingsType.DFGetNonExisted, false);
                    bool refreshCertButtonEnaled = SubSystemAccess.IsAccess(SubSystems.DictPartners
                   , SettingsType.RefreshPartnerCertificates, false);
                    if (ugPartner.Focused)
                    {
                        this.uToolbarsManager.Toolbars[0].Tools[4].SharedProps.Enabled = true;
                        this.uToolbarsManager.Toolbars[0].Tools[5].SharedProps.Enabled = true;
                        this.uToolbarsManager.Toolbars[0].Tools["find"].SharedProps.Enabled = true;
                        if (ugPartner.Rows.FilterRow.Hidden)
                            this._FilterMgr.SwitchPanelFilterButtons(true, false);
                        else
                            this._FilterMgr.SwitchPanelFilterButtons(false, true);
                        if (_MainWindow != null)
                        {
                            Client.Globals.MainWindow.GetButtonToolByName("edit_rec").SharedProps.Enabled = true;
                            Client.Globals.MainWindow.GetButtonToolByName("del_rec").SharedProps.Enabled = true;
                            Client.Globals.MainWindow.GetButtonToolByName("move_to_another_group").SharedProps.Enabled = true;
                            // The address book tool is enabled only when both a group and a
                            // partner are current.
                            if (bsGrp.Current != null && bsPartner.Current != null)
                            {
                                butTool = Client.Globals.MainWindow.GetButtonToolByName("add_addrbook");
                                if (butTool != null)
                                    butTool.SharedProps.Enabled = true;
                            }
                            Client.Globals.MainWindow.GetButtonToolByName("find").SharedProps.Enabled = true;
                            if (ugPartner.Rows.FilterRow.Hidden)
                                GridController.SetActiveFilterOperation(true, false);
                            else
                                GridController.SetActiveFilterOperation(false, true);
                            butTool = Client.Globals.MainWindow.GetMenuItemByName("refresh_partn_cert_per");
                            if (butTool != null)
                                butTool.SharedProps.Enabled = refreshCertButtonEnaled;
                            butTool = Client.Globals.MainWindow.GetButtonToolByName("dfdenied_set_for_partners");
                            if (butTool != null)
                                butTool.SharedProps.Enabled = systemButtonEnaled;
                        }
                    }
                    // Enabled for a non-empty list whichever grid has focus.
                    stripTool.Tools["bnSendDocumentLink"].SharedProps.Enabled = true;
                    stripTool.Tools["bnSetDFDenied"].SharedProps.Enabled = true;
                    stripTool.Tools["btUpdPtnDFInfo"].SharedProps.Enabled = true;
                }
                if (_MainWindow != null)
                {
                    butTool = Client.Globals.MainWindow.GetMenuItemByName("show_partner_df_history");
                    if (butTool != null)
                        butTool.SharedProps.Enabled = butTool.SharedProps.Visible = true;
                    butTool = Client.Globals.MainWindow.GetButtonToolByName("export");
                    // Export tools follow the count: one row or more enables them, zero disables
                    // them.
                    if (butTool != null)
                        butTool.SharedProps.Enabled = bsPartner.Count != 0;
                    butTool = Client.Globals.MainWindow.GetButtonToolByName("exportXML");
                    if (butTool != null)
                        butTool.SharedProps.Enabled = bsPartner.Count != 0;
                }
                // Subscribers learn after every list change whether the list is empty.
                if (hideSelectEvent != null)
                    hideSelectEvent(isemptydict);
                // Hides the DF-denied display column when CheckDTControllerVisState returns false
                // for it.
                if (gridController != null)
                    if (!gridController.CheckDTControllerVisState(STRC_DFDENIED_DISP))
                        ugPartner.DisplayLayout.Bands[0].Columns[STRC_DFDENIED_DISP].Hidden = true;
                // Called last, after all the states above are set.
                UpdateAccessButtonTool();
            }
            finally
            {

            }
        }

        /// <summary>
        /// Entering the group grid turns off every partner record tool, locally and on the main
        /// window. Group edit and delete are then enabled only if groups exist. Main window buttons
        /// are changed only when the host form is not modal.
        /// </summary>
        private void ugGroup_Enter(object sender, EventArgs e)
        {
            /// disable tools ...
            uToolbarsManager.Toolbars[0].Tools["add_rec"].SharedProps.Enabled = false;
            uToolbarsManager.Toolbars[0].Tools["edit_rec"].SharedProps.Enabled = false;
            uToolbarsManager.Toolbars[0].Tools["del_rec"].SharedProps.Enabled = false;
            uToolbarsManager.Tools["move_to_another_group"].SharedProps.Enabled = false;
            uToolbarsManager.Tools["add_addrbook"].SharedProps.Enabled = false;
            if (Client.Globals.MainWindow != null)
            {
                if (!ParentForm.Modal)
                {
                    Client.Globals.MainWindow.GetButtonToolByName("add_rec").SharedProps.Enabled = false;
                    Client.Globals.MainWindow.GetButtonToolByName("edit_rec").SharedProps.Enabled = false;
                    Client.Globals.MainWindow.GetButtonToolByName("del_rec").SharedProps.Enabled = false;
                    Client.Globals.MainWindow.GetButtonToolByName("move_to_another_group").SharedProps.Enabled = false;
                    var butTool = Client.Globals.MainWindow.GetButtonToolByName("add_addrbook");
                    if (butTool != null) butTool.SharedProps.Enabled = false;
                    // The main window add button stays enabled, since adding a group remains
                    // possible from here.
                    Client.Globals.MainWindow.GetButtonToolByName("add").SharedProps.Enabled = true;
                }
                // The first tool on the first toolbar is enabled by position whenever a main
                // window exists, modal or not.
                uToolbarsManager.Toolbars[0].Tools[0].SharedProps.Enabled = true;
            }

            // Group edit and delete depend on whether any group is listed; with none, both are
            // disabled.
            if (bsGrp.List.Count > 0)
            {
                if (Client.Globals.MainWindow != null)
                {
                    uToolbarsManager.Toolbars[0].Tools["editGrp"].SharedProps.Enabled = true;
                    uToolbarsManager.Toolbars[0].Tools["delGrp"].SharedProps.Enabled = true;

                    if (!ParentForm.Modal)
                    {
                        Client.Globals.MainWindow.GetButtonToolByName("edit").SharedProps.Enabled = true;
                        Client.Globals.MainWindow.GetButtonToolByName("del").SharedProps.Enabled = true;
                    }
                }
            }
            else // если справочник без элементов то ...
            {
                if (Client.Globals.MainWindow != null)
                {
                    uToolbarsManager.Toolbars[0].Tools["editGrp"].SharedProps.Enabled = false;
                    uToolbarsManager.Toolbars[0].Tools["delGrp"].SharedProps.Enabled = false;

                    if (!ParentForm.Modal)
                    {
                        Client.Globals.MainWindow.GetButtonToolByName("edit").SharedProps.Enabled = false;
                        Client.Globals.MainWindow.GetButtonToolByName("del").SharedProps.Enabled = false;
                    }
                }
            }
            // Called at the end, after this handler's own settings.
            UpdateAccessButtonTool();
        }
    }
}
