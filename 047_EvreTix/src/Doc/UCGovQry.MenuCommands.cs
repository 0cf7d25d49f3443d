/*
 * Handles the toolbar and menu commands of a grid of government query documents. Grid rows carry
 * CARDCODE, QRYTYPE, FORMCODE, IDPARENT, CODE and READONLYBLNK cells, and the commands read these
 * to pick documents and pass them to DocManager, OnlineManager, ObjHelper repositories or the
 * govQry store. Most commands that change data call UpdateGrid afterwards, and UpdateMenu
 * recomputes tool state whenever the active row or period changes. A worker procedure also runs a
 * document script that exports to Excel, one document at a time. It is driven by a controlling
 * thread through a shared ExcelExportTaskParams: a card code, a wait event, a lock object and a
 * completion flag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;

using MELVILIA.Document;
using MELVILIA.Document.Script;
using MELVILIA.Report.Control;
using ICSharpCode.SharpZipLib.Zip;

using ZvitData;
using static ZvitData.TmplDS;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.ExeCryptor;
using ZvitClientInterface;

using EvreTix;
using ZvitShared.Resource;

using ZvitDocFlowInterface;
using EvreTix.Properties;
using ZvitShared.Helpers;
using MELVILIA.Config;
using MELVILIA.VbScript;
using NPOI.HPSF;

namespace EvreTix.Doc
{
    public partial class UCGovQry : UserControl, ITabUserControl2, ICustomToolCaption, ISubSysFilter
    {
        #region excel thread for >1
        /// <summary>
        /// Worker loop that processes one document per signal until CurrentCardCode is zero or
        /// less. The controlling thread must set CurrentCardCode and then signal
        /// StartNewDocumentProcessingEvent for each document; setting it to zero or less and
        /// signalling ends the loop. Any exception is stored in par.Ex instead of escaping the
        /// thread, so the controller has to inspect Ex to learn about failures.
        /// </summary>
        private void ExportDocThProc(object thParam)
        {
            var par = thParam as ExcelExportTaskParams;
            try
            {
                while (par.CurrentCardCode > 0)
                {
                    par.StartNewDocumentProcessingEvent.WaitOne();
                    // Checked again after waking because the signal may only be a request to stop.
                    if (par.CurrentCardCode <= 0) return;
                    var doc = ObjHelper.GetReps.OpenDocument(par.CurrentCardCode, true);
                    if (doc != null)
                    {
                        try
                        {
                            var docInst = doc.GetDocumentInstance();
                            par.VisualDoc = docInst;
                            // RecCount is the combined row count of tables TAB1 and TAB2,
                            // published on the shared parameters before the script runs.
                            par.RecCount = docInst.GetTableRowCount("TAB1") + docInst.GetTableRowCount("TAB2");
                            // Each of these checks returns from the whole thread procedure, not
                            // just from this document, so later documents are not processed; the
                            // finally block still closes the document.
                            if (docInst.Script == null) return;
                            if (!(docInst.Script is VBDocumentScript)) return;
                            if (String.IsNullOrEmpty((docInst.Script as VBDocumentScript).UBSScript)) return;
                            // The match is an ordinal, case-sensitive substring search, so the
                            // script must contain exactly "SUB EXPORTXLS1()" in upper case.
                            if (!(docInst.Script as VBDocumentScript).UBSScript.Contains("SUB EXPORTXLS1()")) return;


                            CellInfo param = new CellInfo();
                            // The current file name is passed to the script as the FILENAME
                            // global; if the script changes that global, the value read back below
                            // becomes par.FileName and is handed to the next document.
                            if (!String.IsNullOrEmpty(par.FileName))
                            {
                                docInst.GlobalVar.Add("FILENAME", par.FileName);
                            }
                            (docInst.Script as VBDocumentScript).RunFunction("EXPORTXLS1", param);

                            object fl = docInst.GetGlobalVar("FILENAME");
                            if (fl != null)
                            {
                                par.FileName = Convert.ToString(fl);
                            }
                        }
                        finally
                        {
                            // Closing happens in finally so the repository releases the document
                            // even when the script throws.
                            ObjHelper.GetReps.CloseDocument(doc.FCardCode);
                        }

                        // VisualDoc is cleared under par.Sync so any reader taking the same lock
                        // sees either the instance or null, not a document that is being closed.
                        lock (par.Sync)
                        {
                            par.VisualDoc = null;
                        }
                        // Set only after VisualDoc is cleared. When OpenDocument returns null, the
                        // loop goes back to waiting without setting this flag.
                        par.CurrentDocProcessCompleted = true;
                    }
                }
            }
            catch (Exception ex)
            {
                par.Ex = ex;
            }

        }
        #endregion

        public void importXMLPCKZVBZDI_Execute(ToolBase tool)
        {
            // Import runs only when the DOC subsystem grants Import rights to the user.
            if (!SubSystemAccess.IsAccess(SubSystems.DOC, SettingsType.Import, true))
                return;
            Import(ImportKind.XmlPckZvbZdi);
        }

        /// <summary>
        /// Imports documents of the given kind, then reloads the grid so the new documents appear.
        /// </summary>
        void Import(ImportKind kind)
        {
            DocManager.ImportDocumentList(kind);
            UpdateGrid();
        }

        /// <summary>
        /// Keeps a single instance per main window. Each tab control and its chain of parents is
        /// searched for an existing UCGovQry, and the first one found is reused; a new one is
        /// created and linked only when none exists. The control is then activated and given the
        /// DOC subsystem colour.
        /// </summary>
        public static void Run(IMainWindow w)
        {
            UCGovQry uc = null;
            foreach (UserControl ctrl in w.TabUserControls)
            {
                Control parent = ctrl;
                do
                {
                    if (parent is UCGovQry)
                    {
                        uc = parent as UCGovQry;
                        break;
                    }
                    parent = parent.Parent;
                } while (parent != null);

                if (uc != null)
                    break;
            }
            if (uc == null)
            {
                uc = new UCGovQry(w);
                w.LinkControl(uc);
            }

            w.ActivateControl(uc);
            w.ApplySubSysSubColor(SubSystems.DOC, uc);
        }
        /// <summary>
        /// Recomputes the enabled and visible state of the tools from the active row, the row
        /// count, the current status filter and the licence module check. Steps run in order and
        /// later ones override earlier ones. The read-only block must stay after EnableCopy,
        /// EnablePrint and the export block, or it would no longer win over what they set.
        /// </summary>
        public void UpdateMenu()
        {
            bool readOnly = false;
            // A null READONLYBLNK cell means the row is treated as editable.
            UltraGridRow activeRow = GetActiveRow(this.grData);
            if (activeRow != null && activeRow.Cells["READONLYBLNK"].Value != DBNull.Value)
                readOnly = Convert.ToBoolean(activeRow.Cells["READONLYBLNK"].Value);

            ButtonTool butEdit = (ButtonTool)_MainWindow.GetButtonToolByName("edit");
            if (butEdit != null)
            {
                // The grid's filter row is not a document, so edit and delete are disabled on it
                // as they are with no active row.
                if (activeRow == null)
                    butEdit.SharedProps.Enabled = false;
                else
                    butEdit.SharedProps.Enabled = !activeRow.IsFilterRow;
            }

            butEdit = (ButtonTool)_MainWindow.GetButtonToolByName("del");
            if (butEdit != null)
            {
                if (activeRow == null)
                    butEdit.SharedProps.Enabled = false;
                else
                {
                    butEdit.SharedProps.Enabled = !activeRow.IsFilterRow;
                }
            }

            bool isRows = grData.Rows.Count > 0;
            ToolBase butCur = Client.Globals.MainWindow.GetMenuItemByName("restore_from_trash");
            if (butCur != null)
            {
                // Restore from trash only makes sense while the trash filter is selected and it
                // shows at least one row.
                butCur.SharedProps.Enabled = CurFltr == DocSttFilterVal.InTrash && isRows;
            }
            butCur = Client.Globals.MainWindow.GetMenuItemByName("select");
            if (butCur != null)
            {
                butCur.SharedProps.Visible = false;
            }
            butCur = Client.Globals.MainWindow.GetMenuItemByName("exportRst");
            if (butCur != null)
            {
                butCur.SharedProps.Visible = butCur.SharedProps.Enabled = true;
            }

            EnableSend();
            EnableCopy();
            EnablePrint();

            UpdateAccessButtonTool();

            butCur = Client.Globals.MainWindow.GetMenuItemByName("consolidate_mnthPers");
            if (butCur != null)
            {
                butCur.SharedProps.Visible = false;
                butCur.SharedProps.Enabled = false;
                // Consolidation is shown only when the protection service allows the CONSOLIDATION
                // module for the current firm. It is hidden again on the filter row and for
                // invoice requests (QRY_NAKL or QRY_NAKL2).
                if (MELVILIAEnvironment.GetObject<IProtect>().CanRunModule(Client.Globals.CurrentFirm, SubSystems.CONSOLIDATION))
                {
                    butCur.SharedProps.Visible = true;
                    butCur.SharedProps.Enabled = true;
                }

                if (activeRow == null)
                    butEdit.SharedProps.Enabled = false;
                else
                {
                    if (activeRow.IsFilterRow)
                    {
                        butCur.SharedProps.Visible = false;
                        butCur.SharedProps.Enabled = false;
                    }
                    else
                    {
                        // The code tested here comes from the QRYTYPE cell; a null cell gives 0.
                        long formCode = activeRow.Cells["QRYTYPE"].Value != DBNull.Value ? Convert.ToInt64(activeRow.Cells["QRYTYPE"].Value) : 0;
                        if (NaklFunction.isRequestGovQry(GovQryType.QRY_NAKL, formCode)
                            || NaklFunction.isRequestGovQry(GovQryType.QRY_NAKL2, formCode)
                            )
                        {
                            butCur.SharedProps.Visible = false;
                            butCur.SharedProps.Enabled = false;
                        }
                    }
                }
            }

            //выделение
            butCur = Client.Globals.MainWindow.GetMenuItemByName("select_all");
            if (butCur != null)
            {
                butCur.SharedProps.Enabled = isRows;
            }
            butCur = Client.Globals.MainWindow.GetMenuItemByName("deselect");
            if (butCur != null)
            {
                butCur.SharedProps.Enabled = isRows;
            }
            butCur = Client.Globals.MainWindow.GetMenuItemByName("export");
            if (butCur != null)
            {
                if (activeRow != null)
                {
                    if (activeRow.IsFilterRow)
                    {
                        butCur.SharedProps.Enabled = false;
                    }
                    else
                    {
                        butCur.SharedProps.Enabled = true;
                    }
                }
                else
                {
                    butCur.SharedProps.Enabled = false;
                }

            }

            // Find is enabled only when the grid has rows.
            butCur = Client.Globals.MainWindow.GetMenuItemByName("find");
            if (butCur != null)
            {
                if (grData.Rows.Count == 0)
                {
                    butCur.SharedProps.Enabled = false;
                }
                else
                {
                    butCur.SharedProps.Enabled = true;
                }
            }

            // Read-only rows turn off every tool that copies, deletes, prints, exports, saves
            // encrypted, signs or sends, whatever earlier steps decided.
            if (readOnly)
            {
                List<string> dis = new List<string>();
                dis.Add("copy");
                dis.Add("del");
                dis.Add("print");
                dis.Add("export");
                dis.Add("save_crypt_doc");
                dis.Add("sign_reestr");
                dis.Add("send_reestr");
                foreach (string butname in dis)
                {
                    butCur = Client.Globals.MainWindow.GetMenuItemByName(butname);
                    if (butCur != null)
                    {
                        butCur.SharedProps.Enabled = false;
                    }
                }
            }

            // The plain add tool is hidden; new queries are added through the addgovqry popup
            // instead.
            butCur = Client.Globals.MainWindow.GetMenuItemByName("add");
            if (butCur != null)
            {
                butCur.SharedProps.Enabled = butCur.SharedProps.Visible = false;
            }


            PopupMenuTool pm = (PopupMenuTool)Client.Globals.MainWindow.GetPopupMenuToolByName("addgovqry");
            if (pm != null)
                pm.SharedProps.Enabled = pm.SharedProps.Visible = true;

            // Each request type key maps to a tool named AddGovQry plus the key, so key 2 sets the
            // caption of tool "AddGovQry2". Keys with no matching tool are skipped.
            foreach (KeyValuePair<int, string> item in ObjHelper.GetGovQry.GetGovQryReqTypes(false))
            {
                butCur = Client.Globals.MainWindow.GetMenuItemByName(String.Format("AddGovQry{0}", item.Key));
                if (butCur != null)
                    butCur.SharedProps.Caption = item.Value;
            }

            butCur = Client.Globals.MainWindow.GetMenuItemByName("sent_document_to_site");
            if (butCur != null)
            {
                // Sending to the site is shown only when no firm department is selected, that is,
                // when CurrentFirmDept is an empty string.
                butCur.SharedProps.Visible = Client.Globals.CurrentFirmDept.Length == 0;
                butCur.SharedProps.Enabled = true;
            }

            _GridController.ActualizeFilterState();
        }

        /// <summary>
        /// Lets the user pick a request type in a dialog; a query is added only when the dialog
        /// closes with OK.
        /// </summary>
        private void addgovqry_Execute(ToolBase tool)
        {
            using (FormChooseReqType form = new FormChooseReqType())
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    AddGovQry(form.ReqType);
                }
            }
        }

        /// <summary>
        /// Handlers for fixed request types 1 to 4, matching the AddGovQry tool names captioned in
        /// UpdateMenu.
        /// </summary>
        private void AddGovQry1_Execute(ToolBase tool)
        {
            AddGovQry(1);
        }

        private void AddGovQry2_Execute(ToolBase tool)
        {
            AddGovQry(2);
        }

        private void AddGovQry3_Execute(ToolBase tool)
        {
            AddGovQry(3);
        }
        private void AddGovQry4_Execute(ToolBase tool)
        {
            AddGovQry(4);
        }
        private void select_all_Execute(ToolBase tool)
        {
            // Only rows that pass the current filter are selected, and group-by header rows are
            // skipped.
            grData.Selected.Rows.AddRange(grData.Rows.GetFilteredInNonGroupByRows());
        }
        private void deselect_Execute(ToolBase tool)
        {
            // Rows and cells are both cleared because cell selections are kept apart from row
            // selections.
            grData.Selected.Rows.Clear();
            grData.Selected.Cells.Clear();
        }
        private void filter_on_Execute(ToolBase tool)
        {
            _GridController.FilterOn();
        }

        private void filter_off_Execute(ToolBase tool)
        {
            _GridController.FilterOff();
        }

        #region IBaseTabUserControl Members
        /// <summary>
        /// Saves the grid view and the configuration, then always returns true, so closing the tab
        /// is never refused.
        /// </summary>
        public bool CloseQuery()
        {
            _GridController.SaveView(false, false, true);
            SaveConfig();
            return true;
        }

        public string Caption
        {
	        // The setter ignores assigned values, so the caption always comes from the GovQry
	        // resources.
	        get { return EvreTix.Properties.GovQry.Caption; }
            set { }
        }
        /// <summary>
        /// Reloads the grid and the send and access tool states. When the properties panel is
        /// hidden, it shrinks so only the tab headers remain: with a panel height of 300 and a tab
        /// page height of 250, the client height becomes 50.
        /// </summary>
        public void RefreshView()
        {
            UpdateGrid();
            EnableSend();
            UpdateAccessButtonTool();
            if (!_PropsTabParams.PropsVisible)
            {
                pnlProps.ClientSize = new Size(pnlProps.ClientSize.Width, pnlProps.Height - tcProps.TabPageSize.Height);
            }
        }
        /// <summary>
        /// Shows the row-dependent tools only when the grid has rows and hides them otherwise.
        /// </summary>
        private void ActualizeButtons()
        {
            _GridController.ActualizeFilterState();

            ToolBase butCur;
            bool isRows = grData.Rows.Count > 0;

            List<string> bts = new List<string>();
            bts.AddRange(new List<string>() { "edit", "del", "save_crypt_doc", "send_reestr", "exportAll", "print" });

            foreach (string bt in bts)
            {
                butCur = Client.Globals.MainWindow.GetMenuItemByName(bt);
                if (butCur != null) butCur.SharedProps.Enabled = butCur.SharedProps.Visible = isRows;
            }

            butCur = Client.Globals.MainWindow.GetMenuItemByName("copy");
            if (butCur != null)
            {
                // With no rows, copy is forced off; with rows, its current enabled state is kept.
                butCur.SharedProps.Enabled = !isRows ? isRows : butCur.SharedProps.Enabled;
            }

        }

        #endregion

        private void grData_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            // Double-clicking a cell edits the active row, just as the edit tool does.
            edit_Execute(null);
        }

        private void UCGovQry_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            
        }

        /// <summary>
        /// Collects the positive CARDCODE values of the selected rows and sends them to the site.
        /// Nothing is sent when no rows are selected. Rows with an empty or non-positive code are
        /// skipped, so the list handed on may be empty.
        /// </summary>
        public void sent_document_to_site_Execute(ToolBase tool)
        {
            

            List<long> codesOfDocs = new List<long>();
            var selRows = GridController.GetSelectedRows(grData, false);
            if (selRows == null || selRows.Length == 0) return;
            foreach (UltraGridRow row in selRows)
            {
                if (row.Cells["CARDCODE"].Value != DBNull.Value)
                {
                    long sCode = Convert.ToInt64(row.Cells["CARDCODE"].Value);
                    if (sCode > 0)
                    {
                        codesOfDocs.Add(sCode);
                    }
                }
            }


            OnlineManager.SendDocuments(codesOfDocs);
        }



        /// <summary>
        /// Sends from the active row after the DOC send-rights check. The document is opened for a
        /// licence check, and its send status decides whether to ask for confirmation or refuse.
        /// The query type then picks the route: the active document alone, or a signed batch of all
        /// qualifying selected rows.
        /// </summary>
        private void send_reestr_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.DOC, SettingsType.Send, true))
                return;

            UltraGridRow gr = GetActiveRow(grData);
            if (gr != null)
            {
                if (gr.Cells["CARDCODE"].Value != DBNull.Value)
                {
                    long docCode = Convert.ToInt64(Convert.ToInt64(gr.Cells["CARDCODE"].Value));
                    if (docCode > 0)
                    {
                        KeyChkResult accCheck = KeyChkResult.Ok;

                        var protector = MELVILIAEnvironment.GetObject<IProtect>();

                        ZDocumentImplData doc = null;
                      
                        try
                        {
                            // The inner catch rethrows the base exception so that a
                            // DocOperationException wrapped by the repository still reaches the
                            // outer handler. Any other exception type leaves the method.
                            try
                            {
                                doc = ObjHelper.GetReps.OpenDocument(docCode, true);
                            }
                            catch (Exception sysEx)
                            {
                                throw sysEx.GetBaseException();
                            }
                        }
                        catch (DocOperationException opEx)
                        {
                            MsgBox.Show(opEx.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        if (doc != null)
                        {
                            // A registered document in demo mode for its organisation and form
                            // skips the licence check; every other opened document goes through
                            // CanOperate for the Send action.
                            if (doc.FStatus == DocStatus.Registred
                                && DocManager.IsSubSysDemoMode(doc.FCardData.IDORG, doc.FormCode))
                            {
                                accCheck = KeyChkResult.Ok;
                            }
                            else
                            {
                                accCheck = CustomizedLicBehaviour.CanOperate(DocActions.Send, ZvitInterface.SubSystems.DOC
                                    , Client.Globals.CurrentFirm, doc.FCardData.PERDATE,
                                            (EPeriodType)doc.FCardData.PERTYPE, doc.FCardData.CHARCODE
                                    , ZvitShared.Client.ResourceLifeTimeManager.IsNetRealization
                                    , Client.Globals.InteropMode == PrgInteropMode.GovQry);
                            }
                        }

                        if (accCheck != KeyChkResult.Ok)
                        {
                            MsgBox.Show(LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        // Send status 4 or 34 asks the user to confirm with the query name, and
                        // any other status proceeds as Yes. Statuses 6 to 10 are refused with a
                        // message before anything is sent.
                        int docST = ObjHelper.GetReps.GetDocSendStt(docCode);
                        DialogResult res = DialogResult.Yes;

                        if (docST == 4 || docST == 34)
                        {
                            res = MsgBox.Show(String.Format(ZvitInterface.Doc.DocEdit.SendResMessWithName,
                                gr.Cells["QRYNM"].Value),
                                    Client.Globals.PrgName,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question);
                        }
                        





                        if (docST == 6 || docST == 7 || docST == 8 || docST == 9 || docST == 10)
                        {
                            MsgBox.Show(String.Format(ZvitInterface.Doc.DocEdit.NoSendMess, gr.Cells["QRYNM"].Value), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        if (res == DialogResult.Yes)
                        {
                            object wdrd = null;

                            try
                            {
                                // show waiting for sending
                                wdrd = Client.Globals.MainWindow.ShowWait(NaklResource.Waiting);
                                (wdrd as UserControl).Refresh();

                                // Enum.Parse on the QRYTYPE text needs a filled cell; an empty
                                // cell gives an empty string, which makes Parse throw.
                                GovQryType qT = (GovQryType)System.Enum.Parse(typeof(GovQryType), gr.Cells["QRYTYPE"].Value.ToString());
                                long frmCode = gr.Cells["FORMCODE"].Value != DBNull.Value ? Convert.ToInt64(gr.Cells["FORMCODE"].Value) : 0;

                                // A QTM_RESPONSE_1C query with no parent is sent alone through the
                                // general document send.
                                if ((qT == GovQryType.QTM_RESPONSE_1C && (gr.Cells["IDPARENT"].Value == null || gr.Cells["IDPARENT"].Value == DBNull.Value)))
                                {
                                    DocManager.SendDocumentList(new List<long>() { docCode }, SubSystems.DOC);
                                }
                                else if (NaklFunction.isRequestGovQry(GovQryType.QRY_NAKL, frmCode) ||
                                         NaklFunction.isRequestGovQry(GovQryType.QRY_NAKL2, frmCode) ||
                                         qT == GovQryType.QRY_FILES ||
                                         qT == GovQryType.QTM_TEMPLATE
                                    )
                                {
                                    // For invoice requests, file queries and templates, every
                                    // selected row of those kinds is gathered. Rows whose send
                                    // status is 6 to 10 are left out, and a card code is added
                                    // only once.
                                    List<long> codesOfDocs = new List<long>();
                                    var selRows = GridController.GetSelectedRows(grData, false);
                                    foreach (UltraGridRow row in selRows)
                                    {
                                        GovQryType qT1 = (GovQryType)System.Enum.Parse(typeof(GovQryType), row.Cells["QRYTYPE"].Value.ToString());
                                        long frmCode1 = row.Cells["FORMCODE"].Value != DBNull.Value ? Convert.ToInt64(row.Cells["FORMCODE"].Value) : 0;
                                        if (NaklFunction.isRequestGovQry(GovQryType.QRY_NAKL, frmCode1) ||
                                            NaklFunction.isRequestGovQry(GovQryType.QRY_NAKL2, frmCode1) ||
                                            qT1 == GovQryType.QRY_FILES ||
                                            qT1 == GovQryType.QTM_TEMPLATE
                                        )
                                        {
                                            if (row.Cells["CARDCODE"].Value != DBNull.Value)
                                            {
                                                long sCode = Convert.ToInt64(row.Cells["CARDCODE"].Value);
                                                if (sCode > 0)
                                                {
                                                    int cST = ObjHelper.GetReps.GetDocSendStt(sCode);
                                                    if (cST != 6 &&
                                                        cST != 7 &&
                                                        cST != 8 &&
                                                        cST != 9 &&
                                                        cST != 10
                                                        )
                                                    {
                                                        if (!codesOfDocs.Contains(sCode))
                                                            codesOfDocs.Add(sCode);
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // When signing and sending fails, the method returns early:
                                    // the finally block still runs, but no log events are written
                                    // and the grid is not reloaded.
                                    if (!DocManager.SignAndSendNNRequest(codesOfDocs, SubSystems.DOC))
                                        return;

                                    foreach (long cardCode2 in codesOfDocs)
                                    {
                                        AddLogEvent(LogEnum.SEND_REQUEST1, cardCode2);
                                    }
                                }
                            }
                            finally
                            {
                                // Runs whether sending succeeded or not. It releases the
                                // document's resource lock if the current user still holds it,
                                // then closes the wait window.
                                if (ObjHelper.GetReps.GetRstDocPropInfo(docCode, (int)Client.Globals.UserID).IsBlocked)
                                {
                                    MELVILIAEnvironment.GetObject<ZvitInterface.IBlockResource>().ReleaseResource(doc.DocResourceID);
                                }
                                if (wdrd != null)
                                    Client.Globals.MainWindow.HideWait(wdrd);
                            }
                        }

                        // The grid is reloaded only when sending went ahead, either confirmed by
                        // the user or needing no confirmation.
                        if (res == DialogResult.Yes)
                            UpdateGrid();
                    }
                }
            }
        }

        /// <summary>
        /// Saves encrypted copies of the qualifying selected rows after the DOC send-rights check,
        /// then records the output file name against each query.
        /// </summary>
        void save_crypt_doc_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.DOC, SettingsType.Send, true))
                return;

            List<long> codesOfDocs = new List<long>();
            foreach (UltraGridRow row in GridController.GetSelectedRows(grData, false))
            {
                if (row != null && row.Cells["CARDCODE"].Value != DBNull.Value)
                {
                    int qT1 = Convert.ToInt32(row.Cells["QRYTYPE"].Value);
                    long frmCode1 = row.Cells["FORMCODE"].Value != DBNull.Value ? Convert.ToInt64(row.Cells["FORMCODE"].Value) : 0;
                    // Because && binds tighter than ||, the condition reads as invoice request, or
                    // QTM_RESPONSE_1C without a parent, or QRY_FILES.
                    if (NaklFunction.isRequestGovQry(GovQryType.QRY_NAKL, frmCode1) ||
                        NaklFunction.isRequestGovQry(GovQryType.QRY_NAKL2, frmCode1)
                        || (qT1 == (int)GovQryType.QTM_RESPONSE_1C && row.Cells["IDPARENT"].Value == DBNull.Value ||
                            qT1 == (int)GovQryType.QRY_FILES))
                    {
                        long sCode = Convert.ToInt64(Convert.ToInt64(row.Cells["CARDCODE"].Value));
                        if (sCode > 0)
                        {
                            codesOfDocs.Add(sCode);
                        }
                    }
                }
            }

            if (codesOfDocs.Count > 0)
            {
                List<string> fFiles = new List<string>();
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    try
                    {
                        string fFile = String.Empty;
                        Dictionary<long, string> outs = new Dictionary<long, string>();
                        // outs is filled with card code to output path, and only the file name
                        // part of each path is used below.
                        DocManager.SaveCryptedDoc(codesOfDocs, ref outs, SubSystems.DOC);
                        foreach (KeyValuePair<long, string> item in outs)
                        {
                            fFile = Path.GetFileName(item.Value);
                            FormPropertyDataTable fp = ObjHelper.GetReps.GetFormPropertyByCardCode(item.Key);
                            if (fp.Rows.Count > 0)
                            {
                                // AfterSendQry is called only when a form property row exists for
                                // the card code.
                                ObjHelper.GetGovQry.AfterSendQry(Client.Globals.CurrentFirm, item.Key, fp[0].FORM, fFile);
                            }

                            if (Convert.ToInt32(grData.ActiveRow.Cells["QRYTYPE"].Value) == (int)GovQryType.QTM_RESPONSE_1C &&
                                grData.ActiveRow.Cells["IDPARENT"].Value == DBNull.Value)
                            {
                                govQry.UpdateFileNameByCardCode(item.Key, fFile);
                            }
                        }
                    }
                    catch (Exception exX)
                    {
                        // Unwraps two levels when possible: a wrapper around an inner exception
                        // around a real one yields the real one, while a wrapper whose inner has
                        // no inner of its own is kept as is. Throwing the chosen exception again
                        // starts a new stack trace.
                        Exception ex1 = exX.InnerException != null ? exX.InnerException.InnerException ?? exX : exX;
                        throw ex1;
                    }
                }
                catch (ExportZDocXMlException exportEx)
                {
                    // Export error code 10 is rethrown to the caller; every other export error is
                    // shown to the user.
                    if (exportEx.ExportErrorCode == 10)
                        throw;
                    MsgBox.Show(exportEx.Message, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    MsgBox.Show(ex.Message);
                }
                finally
                {
                    // The cursor is restored even when an exception is rethrown.
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Builds one request per day over an interval the user picks. The dialog defaults to the
        /// four days before now up to now. It registers each created card as a QRY_NAKL query, then
        /// signs and sends them all together, and rolls every created card back if sending fails.
        /// </summary>
        void RequestForThePeriod_Execute(ToolBase tool)
        {
            long cardCode = 0;
            string mess = string.Empty;
            SubSystems subSys = SubSystems.DOC;
            DateTime dateBegin;
            DateTime dateEnd;
            DateTime startDate = DateTime.Now;
            DateTime defaultDate = startDate.AddDays(-4);
            DateTime endDate = DateTime.Now;

            bool ogrBechPdv;

            bool ogrChIpn;

            bool ogrChVES;

            if (!FormSelectInterval.Run(defaultDate, endDate, out dateBegin, out dateEnd, out ogrBechPdv, out ogrChIpn, out ogrChVES))
                return;

            List<DateTime> dtForRequest = new List<DateTime>();
            // Dates step one day at a time and include the end: a start and end two days apart
            // with the same time of day give three dates.
            for (DateTime i = dateBegin; i <= dateEnd; i = i.AddDays(1))
            {
                dtForRequest.Add(i);
            }

            List<long> listCode = new List<long>();
            object wd = Client.Globals.MainWindow.ShowProgress("Зачекайте, формуються запити...", 100);
            try
            {
                int cnt = 0;
                int allcnt = dtForRequest.Count;
                Client.Globals.MainWindow.UpdateStatusProgress(allcnt, 0);
                foreach (DateTime d in dtForRequest)
                {
                    (cardCode, mess) = ObjHelper.GetReps.GetRequestByDate(d, Client.Globals.CurrentFirm, Client.Globals.UserID, Client.Globals.IsCurrFirmJur, ogrBechPdv, ogrChIpn, ogrChVES, ref mess);
                    if (cardCode > 0) listCode.Add(cardCode);
                    Client.Globals.MainWindow.UpdateProgress(wd, allcnt, cnt++);
                }


                // The form code is looked up once, for QRY_NAKL and the firm's legal or individual
                // flag, and is shared by every generated query.
                long formCode = govQry.GetCurrentFormCodeForType((int)GovQryType.QRY_NAKL, Client.Globals.IsCurrFirmJur);

                foreach (long cCode in listCode)
                {
                    govQry.InsertQry((int)Client.Globals.CurrentFirm, ZFormPart.Request, DateTime.Now, DateTime.Now, null, null, cCode, null, formCode);
                    govQry.UpdateNaklAccDateReqInGovQry(cCode);
                }


            }
            finally
            {
                // The progress window is closed even if creating requests throws.
                Client.Globals.MainWindow.HideProgress(wd);
            }

            // When signing and sending fails, each created card is removed: its lock is released
            // if blocked, then the document, its query row and its journal events are deleted.
            // Errors while releasing are ignored so the deletions still run.
            if (!DocManager.SignAndSendNNRequest(listCode, subSys))
            {
                foreach (long cdd in listCode)
                {
                    try
                    {
                        if (ObjHelper.GetReps.GetRstDocPropInfo(cdd, (int)Client.Globals.UserID).IsBlocked)
                        {
                            MELVILIAEnvironment.GetObject<ZvitInterface.IBlockResource>().ReleaseResource(ObjHelper.GetBlockedResource.GetDocResourceID(cdd));
                        }
                    }
                    catch { }

                    ObjHelper.GetReps.DeleteDocument(cdd);
                    ObjHelper.GetGovQry.DeleteQryByCardcode(cdd);
                    ObjHelper.GetJournalEvents.DeleteEventsByCode(cdd);
                }
            }
        }

        /// <summary>
        /// Ctrl+Alt+S saves the stored DATA of the active query row to a file. It does nothing on
        /// the filter row or when no data is stored.
        /// </summary>
        void grData_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.Alt && e.Control)
            {
                if (e.KeyCode == Keys.S)
                {
                    if (grData.ActiveRow == null || grData.ActiveRow.IsFilterRow) return;

                    DataTable tbl = govQry.GetData(Convert.ToInt64(grData.ActiveRow.Cells["CODE"].Value));
                    if (tbl == null || tbl.Rows.Count == 0 || tbl.Rows[0]["DATA"] == DBNull.Value) return;

                    byte[] data = GovMailFilterHelper.GetNakedData((byte[])tbl.Rows[0]["DATA"]);
                    using (SaveFileDialog dlg = new SaveFileDialog())
                    {
                        if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            // ChangeExtension replaces whatever extension the user typed with
                            // .xml.
                            File.WriteAllBytes(Path.ChangeExtension(dlg.FileName, ".xml"), data);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reloads the grid for the selected period. If the grid is empty, the properties tab is
        /// disabled and the menu is refreshed here, because no row activation follows to do it.
        /// Filters are updated last.
        /// </summary>
        private void tsComboPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateGrid();

            if (grData.Rows.Count == 0)
            {
                DisablePropsTab();
                UpdateMenu();
            }
            updateFilters();
        }

    

        private void grData_AfterRowActivate(object sender, EventArgs e)
        {
            // While _LockCurTab is set, row activation neither updates the menu nor reloads the
            // property tabs.
            if (_LockCurTab)
                return;
            UpdateMenu();
            LoadPropsTabs();
        }
    }
}
