/*
 * Handles the toolbar commands of the incoming register grid `ugRst`. These send selected
 * documents up a reporting channel, receive mail on behalf of a chosen organization, import XML,
 * and switch grid filtering and expansion, while saving and restoring the user's view settings.
 * The send-for-owner and receive commands temporarily replace the current firm in `Client.Globals`
 * and restore it in a `finally` block. `RefreshNavList` reloads a shared count table and rebuilds
 * `lvNav`, then calls `RefreshStatusList`, which rebuilds `lvStatus` from that table and can go on
 * to `RefreshPartsList`. Each rebuild raises `_LockRefresh` while it changes list selection.
 * `LoadSettings` reads the keys that `SaveSettings` writes under the control's type name, and its
 * "First…" values are consumed once by the refresh methods.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Report;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Security;
using System.Security.Permissions;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitCorpGUI.Org;
using ZvitCorpGUI.Properties;
using Resources = ZvitCorpGUI.Properties.Resources;
using static ZvitData.RepDS;
using EvreTix;
using EvreTix.Doc;
using EvreTix.Mail;
using EvreTix.galsarix;
using ZvitInterface;
using ZvitInterface.Adm;
using Infragistics.Win;
using Infragistics.Win.Layout;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using System.Data.Common;
using Infragistics.Win.UltraWinDataSource;

namespace ZvitCorpGUI.GalsaRix
{
    public partial class UCIncRst : UserControl, ITabUserControl, ITabUserControl2, ITabUserControl5, ITabUserRefresh, ITabUserControlSubSystem
    {
        #region Отделения


        /// <summary>
        /// Registers every selected document whose send status allows it in the signing register
        /// for the current firm, then sends the selection over a channel picked from global flags.
        /// With `SendRepsToMain`, a dialog chooses email (`SendToMain`) or the government channel
        /// (`SendToGov`). With `RcvRepsFromChild`, a dialog chooses `SendToDept` or `SendToGov`.
        /// With neither flag, it goes straight to `SendToGov`.
        /// </summary>
        public void sendfrommain_Execute(ToolBase tool)
        {
            try
            {
                if (!ZvitClientInterface.SubSystemAccess.IsAccess(SubSystems.SubSysCorpGalsaRix, SettingsType.View, true))
                {
                    return;
                }

                // A null result means there is nothing to send, so the command stops before any
                // registration.
                List<UltraGridRow> selected = GetSelectedRowsWithPacks(ugRst, true, false);
                if (selected == null)
                {
                    return;
                }

                // These accumulators start null and are passed by `ref` to every
                // `SetDocumentToSigningReestrEx` call in the loop, so the results gather across
                // all registered rows.
                List<ExpItemInfo> sendedlst = null;
                DOCSIGNDataTable dt = null;
                bool updateTreews = false;
                List<ExportZDocXMLValidationException> xmlErros = null;
                XMLServerExportStreams xmlServerExportEntry = null;
                foreach (UltraGridRow gridRow in selected)
                {
                    // Rows the user may not send are skipped here, but the send calls below still
                    // receive the whole `selected` list.
                    if (CheckUserPermForDoc((gridRow.ListObject as DataRowView).Row, EAccessTypeMess.Send))
                    {
                        var docCode = gridRow.Cells["CODE"].Value;
                        if (docCode != null && docCode != DBNull.Value)
                        {
                            // A non-numeric CODE makes `Convert.ToInt64` throw, which ends up in
                            // the general catch and its error message.
                            long docID = Convert.ToInt64(docCode);
                            int sendStatus = ObjHelper.GetReps.GetDocSendStt(docID);
                            // Only send statuses 0 and 14 are registered; documents with any other
                            // status are sent without this step.
                            if (sendStatus == 0 || sendStatus == 14)
                            {
                                // A single attribute ties the registration to the current firm as
                                // text; for example, firm code 1024 gives IDORG = "1024".
                                DocAttributes attributes = new DocAttributes()
                                {
                                    {
                                        "IDORG",
                                        Client.Globals.CurrentFirm.ToString()
                                    }
                                };
                                ObjHelper.GetReps.SetDocumentToSigningReestrEx(docID, null, false, ref sendedlst, ref dt, ref updateTreews, ref xmlErros, false, ref xmlServerExportEntry, attributes);
                            }
                        }
                    }

                }

                object wait = null;
                try
                {
                    // Refresh forces the wait panel to paint at once, before the synchronous
                    // sending below keeps the UI thread busy.
                    wait = ZvitClientInterface.Client.Globals.MainWindow.ShowWait(Resources.Wait);
                    (wait as UserControl).Refresh();
                    //// відрпавляєм документ по потрібному каналу вверх++++++++++++++++++++++++
                    if (ZvitClientInterface.Client.Globals.SendRepsToMain == true)
                    {
                        bool isEmail;
                        // Cancelling the dialog returns from inside the `try`, so the `finally`
                        // still hides the wait panel, but `RefreshView` below is skipped.
                        if (!FormSelectRcvType.ShowDlg(this, out isEmail))
                            return;

                        if (isEmail)
                        {
                            SendToMain(selected);
                        }
                        else
                        {
                            SendToGov(selected);
                        }
                    }
                    else if (ZvitClientInterface.Client.Globals.RcvRepsFromChild == true)
                    {
                        bool isEmail;
                        if (!FormSelectRcvTypeMain.ShowDlg(this, out isEmail))
                            return;

                        if (isEmail)
                        {
                            SendToDept(selected);
                        }
                        else
                        {
                            SendToGov(selected);
                        }
                    }
                    else
                    {
                        SendToGov(selected);
                    }
                    // відрпавляєм документ по потрібному каналу вверх--------------------------

                }
                finally
                {
                    // `wait` stays null if `ShowWait` threw, so `HideWait` is only called for a
                    // panel that was actually shown.
                    if (wait != null)
                    {
                        ZvitClientInterface.Client.Globals.MainWindow.HideWait(wait);
                    }
                }
                RefreshView();
            }
            catch (ExpItemInfoException ex)
            {
                // `RowIndex` is zero-based, so it is shifted for the user; `RowIndex` 4 is
                // reported as "(рядок 5)".
                string msg = string.Format("{0} (рядок {1}).", ex.Message, (ex.RowIndex + 1).ToString());
                Format.ShowOkMess(this, msg);
            }
            catch (Exception ex)
            {
                // Developers see every nested exception message; other users get the shorter
                // message set.
                string msg = !VerDesinCore.IsDeveloper() ? ZvitUtils.GetExceptionMessages(ex) : ZvitUtils.GetExceptionAllMessages(ex);
                Format.ShowErrMess(this, msg);
            }
        }

        /// <summary>
        /// Sends the selection on behalf of the organization stored in the ORG cell of one selected
        /// row. The current firm's code, EDRPOU and department are swapped for that organization's
        /// values during sending. There is no signing-register step and no catch, so exceptions
        /// reach the caller after the globals are restored.
        /// </summary>
        public void sendfromovner_Execute(ToolBase tool)
        {
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(SubSystems.SubSysCorpGalsaRix, SettingsType.View, true))
                return;

            List<UltraGridRow> selected = GetSelectedRows(ugRst);
            // Exactly one selected row is required; none or several rows end the command.
            if (selected == null || selected.Count != 1)
                return;

            long submitted = -1;
            var orgValue = selected[0].Cells["ORG"].Value;
            if (orgValue == DBNull.Value)
                return;

            submitted = Convert.ToInt64(orgValue);

            if (!CheckOrgLic(submitted))
                return;

            string edrpou; string dept; byte[] logo; string address;
            IOrg org = MELVILIAEnvironment.GetObject<ZvitInterface.IOrg>();
            // Fills `edrpou` and `dept` for the chosen organization; these become the current-firm
            // globals while sending.
            org.GetFirmData(submitted, out edrpou, out dept, out logo, out address);

            // The current identity is captured before any change so the `finally` can put it back
            // after a normal finish, a cancelled dialog or an exception.
            long currentFirm = Client.Globals.CurrentFirm;
            string currentFirmEDRPOU = Client.Globals.CurrentFirmEDRPOU;
            string currentFirmDept = Client.Globals.CurrentFirmDept;

            // The selection is read again through `GetSelectedRowsWithPacks`, so the list sent can
            // differ from the single row used to pick the organization.
            selected = GetSelectedRowsWithPacks(ugRst, true, false);
            object wait = null;
            try
            {
                // The globals are switched inside the `try`, so every path that leaves it runs the
                // restore below.
                Client.Globals.CurrentFirm = submitted;
                Client.Globals.CurrentFirmEDRPOU = edrpou;
                Client.Globals.CurrentFirmDept = dept;

                wait = Client.Globals.MainWindow.ShowWait(Resources.Wait);
                (wait as UserControl).Refresh();

                //// відрпавляєм документ по потрібному каналу вверх++++++++++++++++++++++++
                if (ZvitClientInterface.Client.Globals.SendRepsToMain == true)
                {
                    bool isEmail;
                    if (!FormSelectRcvType.ShowDlg(this, out isEmail))
                        return;

                    if (isEmail)
                    {
                        SendToMain(selected);
                    }
                    else
                    {
                        SendToGov(selected);
                    }
                }
                else if (ZvitClientInterface.Client.Globals.RcvRepsFromChild == true)
                {
                    bool isEmail;
                    if (!FormSelectRcvTypeMain.ShowDlg(this, out isEmail))
                        return;

                    if (isEmail)
                    {
                        SendToDept(selected);
                    }
                    else
                    {
                        SendToGov(selected);
                    }
                }
                else
                {
                    SendToGov(selected);
                }
                // відрпавляєм документ по потрібному каналу вверх--------------------------

            }
            finally
            {
                // Restoring here keeps the rest of the application working with the real current
                // firm whatever happened while sending.
                Client.Globals.CurrentFirm = currentFirm;
                Client.Globals.CurrentFirmEDRPOU = currentFirmEDRPOU;
                Client.Globals.CurrentFirmDept = currentFirmDept;
                if (wait != null)
                {
                    ZvitClientInterface.Client.Globals.MainWindow.HideWait(wait);
                }
            }
            // Reached only when sending completes normally; a cancelled channel dialog returns
            // before this.
            RefreshView();
        }

        /// <summary>
        /// Lets the user pick an organization, then receives mail as that organization. Its
        /// identity is put into the current-firm globals, the mailer runs on a worker thread while
        /// the UI keeps processing messages, and the globals are restored before any receive error
        /// is rethrown.
        /// </summary>
        public void receivebydept_Execute(ToolBase tool)
        {
            long org = -1;
            OrgNodeData nodedata = OrgFilter;
            DataRow row = null;
            // The picker is preset from the organization tree filter. A folder node or no filter
            // passes 0; an organization node with code 57 passes 57.
            row = FormOrgSpr.GetRecordRow(nodedata == null || nodedata.Kind == OrgNodeKind.Folder ? 0 : nodedata.Code, false, false);
            if (row != null)
            { org = Convert.ToInt64(row["CODE"]); }

            // Codes below 1 mean no usable organization was chosen, so nothing happens.
            if (org < 1)
                return;

            if (!CheckOrgLic(org))
                return;

            string edrpou; string dept; byte[] logo; string address;
            IOrg org2 = MELVILIAEnvironment.GetObject<ZvitInterface.IOrg>();
            org2.GetFirmData(org, out edrpou, out dept, out logo, out address);

            long currentFirm = Client.Globals.CurrentFirm;
            string currentFirmEDRPOU = Client.Globals.CurrentFirmEDRPOU;
            string currentFirmDept = Client.Globals.CurrentFirmDept;

            object wait = null;
            try
            {
                Client.Globals.CurrentFirm = org;
                Client.Globals.CurrentFirmEDRPOU = edrpou;
                Client.Globals.CurrentFirmDept = dept;
                
                wait = Client.Globals.MainWindow.ShowWait(Resources.Wait);
                (wait as UserControl).Refresh();

                // The worker stores its exception here instead of letting it end the thread
                // unhandled, so the error can be raised on the UI thread.
                Exception receiveError = null;
                Thread thr = new Thread(() =>
                {
                    try { Utils.GetMailer().ReceiveNoThread(); }
                    catch (Exception ex) { receiveError = ex; }
                });
                thr.Start();
                // `Join(200)` polls every 200 ms; between polls `DoEvents` processes pending
                // window messages, so the wait panel repaints while mail is received.
                while (!thr.Join(200))
                {
                    Application.DoEvents();
                }
                // Reading `receiveError` is done only after `Join` has returned true, so the
                // worker has finished writing it.
                if (receiveError != null)
                {
                    // Rethrowing inside the `try` makes the `finally` restore the globals first;
                    // `RefreshView` is then skipped.
                    throw receiveError;
                }
            }
            finally
            {
                Client.Globals.CurrentFirm = currentFirm;
                Client.Globals.CurrentFirmEDRPOU = currentFirmEDRPOU;
                Client.Globals.CurrentFirmDept = currentFirmDept;
                
                if (wait != null)
                { Client.Globals.MainWindow.HideWait(wait); }
            }

            RefreshView();
        }

        private void importXML_Execute(ToolBase tool)
        {
            if (_SubSys == 0 && !isAccEditDocumentShowMsg) { return; } //звіти документообігу тільки для документообігу (_SubSys>0) або якщо є права на редактуру документуу
            // `Import` applies its own `CanProcess` check after this subsystem and rights gate.
            Import(ImportKind.XML);
        }

        #endregion


        #region Методы

        /// <summary>
        /// Imports a document list of the given kind as incoming documents, then refreshes the main
        /// window so the new documents appear.
        /// </summary>
        private void Import(ImportKind kind)
        {
            if (!CanProcess())
                return;

            DocManager.ImportDocumentList(kind, DocMoveType.Incoming, true);
            Client.Globals.MainWindow.RefreshView(true);
        }

        private void filter_on_Execute(ToolBase tool)
        {
            this.gridController.FilterOn();
        }

        private void filter_off_Execute(ToolBase tool)
        {
            this.gridController.FilterOff();
        }

        /// <summary>
        /// Shows the grid column controller, then widens the "Звіт" group of band 0 to the total
        /// width of the visible columns. For example, visible columns 100, 80 and 120 wide give
        /// 300.
        /// </summary>
        public void show_grid_controller_Execute(ToolBase tool)
        {
            this.gridController.Show();
            // The controller is already shown, and any exception while resizing the group is
            // ignored, so a layout without that group only loses the resize.
            try
            {
                int fullwidth = 0;
                foreach (UltraGridColumn col in ((UltraGridBase)this.ugRst).DisplayLayout.Bands[0].Columns)
                {
                    if (!col.Hidden)
                    {
                        fullwidth += col.Width;
                    }
                }
                ((UltraGridBase)this.ugRst).DisplayLayout.Bands[0].Groups["Звіт"].Width = fullwidth;
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Toggles the part filter panel from the state button. Checking it resets the part list to
        /// its first item and reloads parts and grid. Unchecking hides the panel and rebuilds the
        /// navigation list and grid without parts.
        /// </summary>
        public void show_parts_Execute(ToolBase tool)
        {
            StateButtonTool btn = tool as StateButtonTool;
            if (btn != null)
            {
                PartFilterEnable = btn.Checked;

                if (btn.Checked)
                {
                    // The counter is raised around the activation, the same way the rebuild
                    // methods raise it while they change list selection.
                    _LockRefresh++;
                    lvPart.ActiveItem = null;
                    if (lvPart.Items.Count > 0)
                    {
                        lvPart.Items[0].Activate();
                    }
                    _LockRefresh--;
                    panel4.Visible = true;
                    RefreshPartsList();

                    RefreshGrid();
                }
                else
                {
                    panel4.Visible = false;
                    // `PartFilterEnable` is already false here, so `RefreshNavList` turns the
                    // `true` argument into `false` and the parts list is not reloaded.
                    RefreshNavList(true);
                    RefreshGrid();
                }
            }
        }


        /// <summary>
        /// Expands every row at every level, since the `true` argument makes the expansion
        /// recursive.
        /// </summary>
        private void expandAll_Execute(ToolBase tool)
        {
            (this.ugRst as UltraGridBase).Rows.ExpandAll(true);
        }

        private void collapseAll_Execute(ToolBase tool)
        {
            (this.ugRst as UltraGridBase).Rows.CollapseAll(true);
        }


        /// <summary>
        /// Reads the user's stored view settings. The period type (default `Day`), the period date
        /// (default today) and the part key (default -1) are returned through out parameters.
        /// Splitter height, first filters, organization, tree columns, part flag and collapsed rows
        /// are set directly on fields.
        /// </summary>
        private void LoadSettings(out EPeriodType perType, out DateTime perDate, out int PartKey)
        {
            try
            {
                Dictionary<string, string> conf = UserConfig.GetConfig(this.GetType().Name);
                // `PartKey` is assigned up front so each successful path leaves it set; only a
                // stored valid number replaces the -1.
                PartKey = -1;

                string val;
                if (UserConfig.GetParam(conf, SETK_PERTYPE, out val))
                {
                    try
                    {
                        perType = (EPeriodType)Enum.Parse(typeof(EPeriodType), val);
                    }
                    catch
                    {
                        perType = EPeriodType.Day;
                    }
                }
                else
                {
                    perType = EPeriodType.Day;
                }

                if (UserConfig.GetParam(conf, SETK_PERDATE, out val))
                {
                    // Parsing uses the current culture, matching the culture-dependent `ToString`
                    // that `SaveSettings` uses for the date.
                    if (!DateTime.TryParse(val, out perDate))
                    {
                        perDate = DateTime.Now.Date;
                    }
                }
                else
                {
                    perDate = DateTime.Now.Date;
                }

                int nval;
                if (UserConfig.GetParam(conf, SETK_SPLPROPS, out val) && int.TryParse(val, out nval))
                {
                    this._PropsTabParams.PropsHeight = nval;
                }

                if (UserConfig.GetParam(conf, SETK_RST_STAN, out val))
                {
                    // Unlike the period type, a bad value here is not caught locally. `Enum.Parse`
                    // throws to the outer catch, which skips all the settings after it.
                    this.FirstFilterKind = (CorpGalsaRixFilterKind)Enum.Parse(typeof(CorpGalsaRixFilterKind), val);
                }

                if (UserConfig.GetParam(conf, SETK_RST_ROZDIL, out val))
                {
                    this.FirstFilterPart = (CorpGalsaRixFilterKind)Enum.Parse(typeof(CorpGalsaRixFilterKind), val);
                }

                long lval;
                if (UserConfig.GetParam(conf, SETK_RST_ORG, out val) && long.TryParse(val, out lval))
                {
                    this.FirstOrg = lval;
                }


                // Column layouts are stored as comma-separated triples of key, OriginX and width;
                // for example "Name,0,150,Code,1,80" sets two columns.
                UserConfig.GetParam(conf, SETK_ORGCOLUMNS, out val);
                if (!string.IsNullOrEmpty(val))
                {
                    var columns = val.Split(',');
                    // A value whose item count is not a multiple of three is ignored entirely.
                    if (columns != null && columns.Length > 0 && (columns.Length % 3) == 0)
                    {
                        for (int i = 0; i < columns.Length; i = i + 3)
                        {
                            int n = this.twOrg.ColumnSettings.RootColumnSet.Columns.IndexOf(columns[i]);
                            int nx, ncellsize;
                            // A triple with an unknown column key or a non-numeric number is
                            // skipped, and the other triples still apply.
                            if ((n >= 0) && int.TryParse(columns[i + 1], out nx) && int.TryParse(columns[i + 2], out ncellsize))
                            {
                                UltraTreeNodeColumn col = this.twOrg.ColumnSettings.RootColumnSet.Columns[n];
                                // `SpanX` is forced to 1, so each restored column takes one layout
                                // slot at its saved origin.
                                col.LayoutInfo.SpanX = 1;
                                col.LayoutInfo.OriginX = nx;
                                col.LayoutInfo.PreferredCellSize = new Size { Width = ncellsize };
                                col.LayoutInfo.PreferredLabelSize = new Size { Width = ncellsize };
                            }
                        }
                    }
                }

                bool bval;
                if (UserConfig.GetParam(conf, SETK_RST_PART_ENABLE, out val) && bool.TryParse(val, out bval))
                {
                    this.PartFilterEnable = bval;
                }

                if (UserConfig.GetParam(conf, SETK_RST_PART_KEY, out val) && int.TryParse(val, out nval))
                {
                    PartKey = nval;
                }

                // Collapsed card keys are semicolon-separated. The set is replaced only when a
                // non-empty value is stored, so an empty value keeps the current contents.
                if (UserConfig.GetParam(conf, SET_COLLAPSE, out val) && !string.IsNullOrEmpty(val))
                {
                    this.collapseCards.Clear();
                    var arr = val.Split(';');
                    for (int i = 0; i < arr.Length; i++)
                    {
                        this.collapseCards.Add(arr[i]);
                    }
                }

                if (UserConfig.GetParam(conf, SET_COLLAPSEGROUPS, out val) && !string.IsNullOrEmpty(val))
                {
                    this._GroupRowsCollapsed.Clear();
                    var arr = val.Split(';');
                    for (int i = 0; i < arr.Length; i++)
                    {
                        this._GroupRowsCollapsed.Add(arr[i]);
                    }
                }
            }
            catch
            {
                // Any failure falls back to the three defaults, but fields already assigned before
                // the exception keep their loaded values.
                perType = EPeriodType.Day;
                perDate = DateTime.Now.Date;
                PartKey = -1;
            }
        }

        /// <summary>
        /// Saves the grid view, then writes each setting into the config dictionary named after the
        /// control type and stores it. `SaveConfig` is reached only if every earlier step succeeds,
        /// because any exception goes to the empty catch.
        /// </summary>
        private void SaveSettings()
        {
            try
            {
                // The grid view is saved through its own call before the dictionary is built, so
                // it does not depend on the steps after it.
                this.gridController.SaveView(true, true, false);

                Dictionary<string, string> conf = UserConfig.GetConfig(this.GetType().Name);

                UserConfig.SetParam(conf, SETK_PERTYPE, _PerCombo.PerType.ToString());
                UserConfig.SetParam(conf, SETK_PERDATE, _PerCombo.PerDate.Date.ToString());

                UltraListViewItem listItem = Utils.GetListActiveItem(lvStatus);
                CorpGalsaRixFilter filter = listItem == null ? null : listItem.Value as CorpGalsaRixFilter;
                // The state filter's kind is stored for `LoadSettings`, which applies it once
                // through `FirstFilterKind`.
                UserConfig.SetParam(conf, SETK_RST_STAN, filter.Kind.ToString());

                listItem = Utils.GetListActiveItem(lvNav);
                filter = listItem == null ? null : listItem.Value as CorpGalsaRixFilter;
                UserConfig.SetParam(conf, SETK_RST_ROZDIL, filter.Kind.ToString());

                // A visible properties panel stores its live height; a hidden one keeps the last
                // remembered height.
                if (this._PropsTabParams.PropsVisible)
                { UserConfig.SetParam(conf, SETK_SPLPROPS, this.pnlProps.Height); }
                else
                { UserConfig.SetParam(conf, SETK_SPLPROPS, this._PropsTabParams.PropsHeight); }

                // Builds the key,OriginX,width triples that `LoadSettings` parses. Columns A at
                // origin 0, width 150 and B at origin 1, width 80 give "A,0,150,B,1,80".
                StringBuilder sb = new StringBuilder();
                foreach (var item in this.twOrg.ColumnSettings.RootColumnSet.Columns)
                {
                    if (sb.Length > 0) sb.Append(",");
                    sb.Append(item.Key);
                    sb.Append(",");
                    sb.Append(item.LayoutInfo.OriginX.ToString());
                    sb.Append(",");
                    sb.Append(item.LayoutInfo.PreferredCellSize.Width.ToString());
                }
                UserConfig.SetParam(conf, SETK_ORGCOLUMNS, sb.ToString());

                UltraTreeNode node = Utils.GetTreeActiveNode(twOrg);
                OrgNodeData nodedata = node == null ? null : node.DataKey as OrgNodeData;
                // The active organization node's code is read back into `FirstOrg` on the next
                // load.
                UserConfig.SetParam(conf, SETK_RST_ORG, nodedata.Code);

                UserConfig.SetParam(conf, SETK_RST_PART_ENABLE, this.PartFilterEnable);
                UserConfig.SetParam(conf, SETK_RST_PART_KEY, this.PartFilter);

                // Both collapse values are read back by splitting on ';' in `LoadSettings`.
                UserConfig.SetParam(conf, SET_COLLAPSE, this.CollapseRows);

                UserConfig.SetParam(conf, SET_COLLAPSEGROUPS, this.CollapseGroupsRows);

                UserConfig.SaveConfig(this.GetType().Name, conf);
            }
            catch
            {
            }
        }
        #endregion

        #region Внутренние методы - методы обновления данных

        /// <summary>
        /// Rebuilds the section list `lvNav` from a freshly loaded count table, then rebuilds the
        /// status list from the same table. When the part filter is off, the `refreshPart` request
        /// is dropped.
        /// </summary>
        private void RefreshNavList(bool refreshPart)
        {
            if (!PartFilterEnable)
            {
                refreshPart = false;
            }

            // The lock counter and `BeginUpdate` cover the whole rebuild; clearing and re-adding
            // items changes selection in the middle of it.
            _LockRefresh++;
            lvNav.BeginUpdate();
            try
            {
                UltraListViewItem item = Utils.GetListActiveItem(lvNav);
                CorpGalsaRixFilter filter = item == null ? null : item.Value as CorpGalsaRixFilter;

                OrgNodeData nodedata = OrgFilter;

                this._UreadDates = null;

                // `cntTable` is shared with `RefreshStatusList`, so it must be reloaded here
                // before that call. The org filter passes a folder flag plus the node code, or
                // null code when no node is chosen.
                this.cntTable = CorpIntf.GetCntTable(Client.Globals.UserID, Client.Globals.CurrentFirm, isadm, _PerCombo.PerType, _PerCombo.PerDate, nodedata != null && nodedata.Kind == OrgNodeKind.Folder, nodedata == null ? (long?)null : nodedata.Code, _SubSys, this.PartFilter);

                this._NavParams.CalcCount(cntTable, false);
                lvNav.Items.Clear();
                int nSelect = -1;
                foreach (CorpGalsaRixFilter part in this._NavParams.PartItems)
                {
                    // Sections with a zero count are hidden, except the `Part` kind, which is
                    // always listed.
                    if (part.Count != 0 || part.Kind == CorpGalsaRixFilterKind.Part)
                    {
                        item = lvNav.Items.Add(part.Name, part);
                        item.Appearance.Image = Resources.empty16x16;
                        // The previously active filter is matched against the new items with `==`;
                        // with no match, the first item is selected.
                        if (filter != null && nSelect == -1 && filter == part)
                        {
                            nSelect = item.Index;
                        }
                    }
                }
                if (nSelect < 0 || nSelect >= lvNav.Items.Count)
                {
                    nSelect = (lvNav.Items.Count == 0) ? -1 : 0;
                }

                // `FirstFilterPart` is a one-shot request from `LoadSettings`, with `Part` meaning
                // none pending. The last matching item wins, and it is reset so later refreshes
                // keep the user's choice.
                if (FirstFilterPart != CorpGalsaRixFilterKind.Part)
                {
                    foreach (UltraListViewItem loopItem in lvNav.Items)
                    {
                        if (((CorpGalsaRixFilter)loopItem.Value).Kind == FirstFilterPart)
                        {
                            nSelect = loopItem.Index;
                        }
                    }
                    FirstFilterPart = CorpGalsaRixFilterKind.Part;
                }

                if (nSelect >= 0)
                {
                    Utils.SetListSelection(lvNav, lvNav.Items[nSelect]);
                }
            }
            finally
            {
                lvNav.EndUpdate();
                _LockRefresh--;
            }
            // Runs after the lock is lowered, so `NavFilter` already reflects the section selected
            // above.
            RefreshStatusList(this._NavParams.StatusItems, refreshPart);
        }

        /// <summary>
        /// Recounts the given status items for the selected section and rebuilds `lvStatus`,
        /// keeping the previous choice or applying the stored first kind. It reloads the parts list
        /// when asked and the part filter is on.
        /// </summary>
        private void RefreshStatusList(CorpGalsaRixFilter[] items, bool refreshPart)
        {
            _LockRefresh++;
            lvStatus.BeginUpdate();

            if (!PartFilterEnable)
            {
                refreshPart = false;
            }
            try
            {
                UltraListViewItem item = Utils.GetListActiveItem(lvStatus);
                CorpGalsaRixFilter filter = item == null ? null : item.Value as CorpGalsaRixFilter;

                // Counts are recalculated from the shared `cntTable` for the current `NavFilter`,
                // so `RefreshNavList` must have loaded it first.
                this._NavParams.CalcCount(cntTable, NavFilter);
                lvStatus.Items.Clear();
                int nSelect = -1;

                foreach (CorpGalsaRixFilter part in items)
                {
                    // An item is hidden in subsystems listed in `HideInSubSys`. For example, {2,3}
                    // with `_SubSys` 3 hides it, while a null array shows it everywhere.
                    if (part.HideInSubSys == null || Array.IndexOf(part.HideInSubSys, this._SubSys) < 0)
                    {
                        if (part.Count != 0 || part.Kind == CorpGalsaRixFilterKind.All) // Завжди показуємо "Усі"
                        {
                            item = lvStatus.Items.Add(part.Name, part);
                            item.Appearance.Image = Resources.empty16x16;
                            if (filter != null && nSelect == -1 && filter == part)
                            {
                                nSelect = item.Index;
                            }
                        }
                    }
                }
                if (nSelect < 0 || nSelect >= lvStatus.Items.Count)
                {
                    nSelect = (lvStatus.Items.Count == 0) ? -1 : 0;
                }
                
                // `FirstFilterKind` works like `FirstFilterPart`, with `All` meaning no pending
                // request; it is consumed on first use.
                if (this.FirstFilterKind != CorpGalsaRixFilterKind.All)
                {
                    foreach (UltraListViewItem loopItem in lvStatus.Items)
                    {
                        if (((CorpGalsaRixFilter)loopItem.Value).Kind == this.FirstFilterKind)
                        {
                            nSelect = loopItem.Index;
                        }
                    }
                    this.FirstFilterKind = CorpGalsaRixFilterKind.All;
                }

                if (nSelect >= 0)
                {
                    Utils.SetListSelection(lvStatus, lvStatus.Items[nSelect]);
                }
            }
            finally
            {
                lvStatus.EndUpdate();
                _LockRefresh--;
            }
            // The parts list is rebuilt only after the status selection is final, because its
            // query uses `StatusFilter`.
            if (refreshPart)
            {
                RefreshPartsList();
            }
        }

        /// <summary>
        /// Reloads the part list with counts for the current user, firm, period, organization node,
        /// subsystem, section and status. It keeps the previously active part when it still exists,
        /// otherwise it selects the first one.
        /// </summary>
        private void RefreshPartsList()
        {
            _LockRefresh++;
            lvPart.BeginUpdate();

            try
            {
                ICorpGalsaRix corpintf = MELVILIAEnvironment.GetObject<ICorpGalsaRix>();

                int activeItemKey = -1;

                // The key to restore is the active item's, else the first selected item's. Only an
                // empty list falls back to `FirstPartKey` from the settings.
                if (lvPart.Items.Count > 0)
                {
                    if (lvPart.ActiveItem != null)
                    {
                        // Item keys are the part numbers written as text, so a key of "7" converts
                        // back to 7.
                        activeItemKey = Convert.ToInt32(lvPart.ActiveItem.Key);
                    }
                    else if (lvPart.SelectedItems.Count > 0)
                    {
                        activeItemKey = Convert.ToInt32(lvPart.SelectedItems[0].Key);
                    }
                }
                else
                {
                    activeItemKey = this.FirstPartKey;
                }

                OrgNodeData nodedata = OrgFilter;
                Dictionary<int, string> partlst = corpintf.GetDocsPartCntDict(new CorpGalsaRixDSParams
                                                                                                                            {
                                                                                                                                userId = Client.Globals.UserID,
                                                                                                                                currentorg = Client.Globals.CurrentFirm,
                                                                                                                                isAdm = isadm,
                                                                                                                                perType = _PerCombo.PerType,
                                                                                                                                perDate = _PerCombo.PerDate,
                                                                                                                                isFolder = nodedata != null && nodedata.Kind == OrgNodeKind.Folder,
                                                                                                                                code = nodedata == null ? (long?)null : nodedata.Code,
                                                                                                                                subSys = this._SubSys
                                                                                                                            }, NavFilter, StatusFilter);

                UltraListViewItem selectItem = null;
                lvPart.Items.Clear();

                foreach (var item in partlst)
                {
                    int itemkey = item.Key;
                    // The dictionary key becomes the item key as text and its value becomes the
                    // displayed text.
                    var newItem = lvPart.Items.Add(Convert.ToString(itemkey), item.Value);

                    if (itemkey == activeItemKey)
                    {
                        selectItem = newItem;
                    }
                }
                // With no match, or a key of -1, the first part is selected whenever the list is
                // not empty.
                if (selectItem == null && lvPart.Items.Count > 0) { selectItem = lvPart.Items[0]; }
                if (selectItem != null && lvPart.Items.Contains(selectItem))
                {
                    lvPart.SelectedItems.Add(selectItem);
                    selectItem.Activate();
                }
            }
            finally
            {
                lvPart.EndUpdate();
                _LockRefresh--;
            }

            // On the first load with a stored part key, the activation handler is called directly
            // once the lock is lowered, then the key is cleared so this happens only once.
            if (FirstPartKey != -1)
            {
                lvPart_ItemActivated(lvPart, null);
                FirstPartKey = -1;
            }
        }
        #endregion

    }
}
