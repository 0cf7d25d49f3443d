/*
 * Carries out the register's toolbar commands on the document grid: copying, printing, sending,
 * exporting, checking, filtering, searching and grouping. Several row commands read the selected
 * rows, split them with IsNaklDoc into ordinary documents and nakl documents, drop rows that
 * CheckForBlocking or a CanProcess check rejects, and report the rejected ones through
 * ShowBlockingListMsg. Copy, print, send, sendDPA and save_crypt_doc share one shape.
 * _lockReloadGrid is raised around the work and lowered in finally, and then the view is either
 * reloaded in full or repositioned on the last handled card code. Filtering and searching are
 * handed to _gridController and the ugRst layout.
 */
namespace EvreTix.RTFDoc {
    using ICSharpCode.SharpZipLib.Zip;
    using Infragistics.Shared;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinSchedule;
    using Infragistics.Win.UltraWinToolbars;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing.Printing;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Windows.Forms;
    using ZvitClientInterface;
    using ZvitData;
    using static ZvitData.RepDS;
    using static ZvitData.RTFDocDS;
    using static ZvitData.UsersDS;
    using EvreTix;
    using EvreTix.Doc;
    using EvreTix.Doc.DocProps;
    using EvreTix.Nakl;
    using EvreTix.Nakl.ExportSAP;
    using EvreTix.RTFDoc;
    using EvreTix.RTFDoc.RTFView;
    using ZvitInterface;
    using ZvitInterface.Adm;
    using ZvitInterface.RstCommon;
    using ZvitInterface.RTFDoc;
    using ZvitShared;
    using ZvitShared.Helpers;

    public partial class UCPDRst2 : UserControl, IRTFGalsaRix, ITabUserControl, ITabPropsDocEditAdapter, ITabUserClose {

        /// <summary>
        /// Copies each selected, unblocked document as a new document dated to the first of the
        /// current month, opens the last copy in UCDoc, and passes the nakl rows to NaklManager as
        /// a "Copy" action.
        /// </summary>
        public void copy_Execute(ToolBase t) {
            if (bsRst.Current == null) {
                return;
            }
            // cCode ends up holding the card code of the last row that passed the blocking check.
            // It stays null when no row passed, and that decides which refresh path runs after the
            // finally block.
            long? cCode = null;
            List<UltraGridRow> sgrows = this.SelectedGridRows;
            try {
                // The counter is raised inside try and lowered in finally, so it returns to its
                // earlier value even if a copy or a save throws.
                this._lockReloadGrid++;
                List<long> docs = new List<long>();
                List<RDRSTRow> naklDocs = new List<RDRSTRow>();
                List<string> lst = new List<string>();
                foreach (UltraGridRow ugRow in sgrows) {
                    RDRSTRow rdrstrow = ((DataRowView) ugRow.ListObject).Row as RDRSTRow;
                    // Blocked rows are skipped and described in lst by CheckForBlocking, then
                    // shown together in one ShowBlockingListMsg call.
                    if ((rdrstrow != null) && !this.CheckForBlocking(rdrstrow, "Copy", ref lst, true)) {
                        cCode = rdrstrow.CARDCODE;
                        if (this.IsNaklDoc(rdrstrow)) {
                            naklDocs.Add(rdrstrow);
                        }
                        else {
                            docs.Add(cCode.Value);
                        }
                    }
                }
                this.ShowBlockingListMsg("Copy", lst);
                // Only the new card code of the last copy is kept, so with three documents
                // selected only the third copy is opened afterwards.
                long newCCode = 0L;
                foreach (long naklCode in docs) {
                    EPeriodType periodType = EPeriodType.None;
                    // The copy's start date is the first day of the current month: run on 17
                    // March, nstDate is 1 March of the same year. The period type stays None.
                    DateTime nstDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                    ZDocumentImplData zdiNew = ObjHelper.GetReps.CopyDocument(new ZDocumentImplData { FCardCode = naklCode }, null, nstDate, periodType, (int) ZvitClientInterface.Client.Globals.UserID);
                    // zdiNew is disposed when this block ends, after SaveDocument, so every field
                    // must be set before that call.
                    using (zdiNew) {
                        MELVILIA.Document.VisualDocument nstDoc = zdiNew.GetDocumentInstance();
                        // The copy starts over at VERSION 1 with no OUTID. COMMENT is cleared and
                        // DOCDATE is set to the current time only when the template has those
                        // properties, and DOCDATE keeps any value it already has.
                        nstDoc.SetValue("VERSION", 1);
                        nstDoc.SetValue("OUTID", null);
                        if (nstDoc.GetPropertyInfoByName("COMMENT") != null) {
                            nstDoc.SetField("COMMENT", (string) null);
                        }
                        if (nstDoc.GetPropertyInfoByName("DOCDATE") != null) {
                            if (nstDoc.GetValue("DOCDATE") == null) {
                                nstDoc.SetValue("DOCDATE", DateTime.Now);
                            }
                        }
                        // The copy's RDCARD PCTPEXCFIO is filled from the FIO column of the
                        // current user's data. If the lookup returns no rows, the copied value
                        // stays.
                        UserDataTable userInfos = ObjHelper.GetUser.GetUserData((int) ZvitClientInterface.Client.Globals.UserID);
                        if (userInfos.Count > 0) {
                            ((ZRTFTemplateImplData) zdiNew.FTmpl).TmplDS.RDCARD[0].PCTPEXCFIO = userInfos[0]["FIO"].ToString();
                        }
                        // The new card code is taken before SaveDocument. If the loop never runs,
                        // newCCode stays 0 and the check below skips UCDoc.Run.
                        newCCode = zdiNew.FCardCode;
                        zdiNew.SaveDocument(ObjHelper.GetReps);
                    }
                }
                if (newCCode > 0L) {
                    UCDocRunParams param = new UCDocRunParams {
                        CardCode = newCCode,
                        RtfPartMode = this._RtfPartMode
                    };
                    UCDoc.Run(param);
                }
                // This is called even when naklDocs is empty. NaklManager receives the list
                // together with a "Copy" action argument.
                NaklManager.OnActionNaklDoc(naklDocs, new DocPropsActionEventArgs("Copy"));
            }
            finally {
                this._lockReloadGrid--;
            }
            // With no handled row the whole view reloads. Otherwise the cached _CurDocData is
            // dropped, the row-activate handler is rerun with null arguments, the position is
            // saved for cCode and filter stage 1 is applied, in that order.
            if (!cCode.HasValue) {
                this.RefreshView();
            }
            else {
                this._CurDocData = null;
                this.ugRst_AfterRowActivate(null, null);
                this.SaveNewDocPosition(new long?(cCode.Value));
                this.PerformFilterStage1(true);
            }
            // Row menu items and the import1DF menu state are refreshed only outside select mode.
            if (!this.SelectMode) {
                this.RefreshRowOpMenuItems();
                EvreTix.RTFDoc.RTFView.RTFDocMenus.UpdateMenuStatusVisible(false, new string[] { "import1DF" });
            }
        }

        /// <summary>
        /// Prints the selected, unblocked documents. Ordinary ones go to
        /// RtfRstManager.PrintDocumentList and nakl ones go through the extra-info form, after
        /// which the view is refreshed the same way as after a copy.
        /// </summary>
        public void print_Execute(ToolBase t) {
            if (bsRst.Current == null) {
                return;
            }
            long? cCode = null;
            List<UltraGridRow> sgrows = this.SelectedGridRows;
            try {
                this._lockReloadGrid++;
                List<long> docs = new List<long>();
                List<RDRSTRow> naklDocs = new List<RDRSTRow>();
                List<string> lst = new List<string>();
                foreach (UltraGridRow ugRow in sgrows) {
                    RDRSTRow rdrstrow = ((DataRowView) ugRow.ListObject).Row as RDRSTRow;
                    if ((rdrstrow != null) && !this.CheckForBlocking(rdrstrow, "Print", ref lst, true)) {
                        cCode = rdrstrow.CARDCODE;
                        if (this.IsNaklDoc(rdrstrow)) {
                            naklDocs.Add(rdrstrow);
                        }
                        else {
                            docs.Add(cCode.Value);
                        }
                    }
                }
                this.ShowBlockingListMsg("Print", lst);
                // This is called with the list even if it is empty. _PropsTabViewer and the part
                // mode are handed on as they are.
                RtfRstManager.PrintDocumentList(docs, this._PropsTabViewer, this._RtfPartMode, false, true, false);
                if (naklDocs.Count > 0) {
                    bool showform = false;
                    PrintDocAddInfo ideaFileOrTvos = PrintDocAddInfo.None;
                    // The form sets showform and ideaFileOrTvos. Nothing more is printed for nakl
                    // rows if it returns false, or if it returns true with showform off and None
                    // chosen.
                    if (EvreTix.Doc.FormPrintOtherDocInfo.CallFormPrintOtherDocInfo(ref showform, ref ideaFileOrTvos)) {
                        if (showform) {
                            // With showform set, printing is left to NaklManager together with the
                            // chosen extra info.
                            NaklManager.OnActionNaklDoc(naklDocs, new PrintDocPropsActionEventArgs(ideaFileOrTvos));
                        }
                        else if (ideaFileOrTvos != PrintDocAddInfo.None) {
                            // Only the first row goes through the PrintOtherDocInfo overload with
                            // the leading true argument, and each later row uses the two-argument
                            // form. All calls share one DogPrint, which is disposed at the end.
                            using (ZvitClientInterface.DogPrint dogPrint = new ZvitClientInterface.DogPrint()) {
                                bool first = true;
                                foreach (RDRSTRow row in naklDocs) {
                                    if (first) {
                                        dogPrint.PrintOtherDocInfo(true, row.CARDCODE, ideaFileOrTvos);
                                        first = false;
                                    }
                                    else {
                                        dogPrint.PrintOtherDocInfo(row.CARDCODE, ideaFileOrTvos);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            finally {
                this._lockReloadGrid--;
            }
            if (!cCode.HasValue) {
                this.RefreshView();
            }
            else {
                this._CurDocData = null;
                this.ugRst_AfterRowActivate(null, null);
                this.SaveNewDocPosition(new long?(cCode.Value));
                this.PerformFilterStage1(true);
            }
            if (!this.SelectMode) {
                this.RefreshRowOpMenuItems();
                EvreTix.RTFDoc.RTFView.RTFDocMenus.UpdateMenuStatusVisible(false, new string[] { "import1DF" });
            }
        }

        /// <summary>
        /// Prints the grid itself rather than documents. The current display layout is copied
        /// first, so settings applied to myLayout leave the on-screen grid unchanged.
        /// </summary>
        public void print_doc_Execute(ToolBase tool) {
            try {
                UltraGridLayout myLayout = new UltraGridLayout();
                myLayout.CopyFrom(this.ugRst.DisplayLayout);
                PrintDocument pdNakl = new PrintDocument();
                pdNakl.DefaultPageSettings.Landscape = true;
                // PrintDocument margins are in hundredths of an inch, so these are 0.15 inch left
                // and right and 0.2 inch top and bottom on a landscape page.
                pdNakl.DefaultPageSettings.Margins = new Margins(15, 15, 20, 20);
                PrintDialog printDlg = new PrintDialog {
                    UseEXDialog = true,
                    Document = pdNakl,
                    AllowCurrentPage = true,
                    AllowSomePages = true
                };
                // Printing happens only when the dialog is confirmed and does nothing on cancel.
                // Any exception from the layout, the dialog or the print is shown in a message
                // box.
                if (printDlg.ShowDialog() == DialogResult.OK) {
                    this.ugRst.Print(myLayout, pdNakl);
                }
            }
            catch (Exception err) {
                MsgBox.Show("Під час друку виникла помилка\n" + err.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        // Надіслати контрагенту, which RefreshRowOpMenuItems shows in place of send
        public void sendPartner_Execute(ToolBase t) { send_Execute(t); }
        /// <summary>
        /// Sends the selected documents that pass CanProcessSendOperation. Ordinary documents go to
        /// RtfRstManager.Shared.SendDocumentList, and the shared refresh then follows.
        /// </summary>
        public void send_Execute(ToolBase t) {
            if (bsRst.Current != null) {
                long? cCode = null;
                List<UltraGridRow> sgrows = this.SelectedGridRows;
                try {
                    this._lockReloadGrid++;
                    List<long> docs = new List<long>();
                    List<long> naklDocs = new List<long>();
                    List<string> lst = new List<string>();
                    foreach (UltraGridRow ugRow in sgrows) {
                        // CanProcessSendOperation decides per grid row and adds rejected rows to
                        // lst. Unlike in copy and print, this check runs before the row is cast to
                        // RDRSTRow.
                        if (this.CanProcessSendOperation(ugRow, ref lst)) {
                            RDRSTRow rdrstrow = ((DataRowView) ugRow.ListObject).Row as RDRSTRow;
                            if (rdrstrow != null) {
                                cCode = rdrstrow.CARDCODE;
                                if (this.IsNaklDoc(rdrstrow)) {
                                    naklDocs.Add(cCode.Value);
                                }
                                else {
                                    docs.Add(cCode.Value);
                                }
                            }
                        }
                    }
                    // Rejected rows are reported under the "Send" heading before the send starts.
                    this.ShowBlockingListMsg("Send", lst);
                    RtfRstManager.Shared.SendDocumentList(docs);
                }
                finally {
                    this._lockReloadGrid--;
                }
                if (!cCode.HasValue) {
                    this.RefreshView();
                }
                else {
                    this._CurDocData = null;
                    this.ugRst_AfterRowActivate(null, null);
                    this.SaveNewDocPosition(new long?(cCode.Value));
                    this.PerformFilterStage1(true);
                }
                if (!this.SelectMode) {
                    this.RefreshRowOpMenuItems();
                    EvreTix.RTFDoc.RTFView.RTFDocMenus.UpdateMenuStatusVisible(false, new string[] { "import1DF" });
                }
            }
        }

        /// <summary>
        /// Runs the row checks for a DPA send. Each row passing CanProcessSendToDPAOperation sets
        /// cCode, and rejected rows go to lst and are reported under "Send". The shared refresh
        /// then repositions on the last accepted card code.
        /// </summary>
        public void sendDPA_Execute(ToolBase t) {
            if (bsRst.Current != null) {
                long? cCode = null;
                List<UltraGridRow> sgrows = this.SelectedGridRows;
                try {
                    this._lockReloadGrid++;
                    List<long> naklDocs = new List<long>();
                    List<string> lst = new List<string>();
                    foreach (UltraGridRow ugRow in sgrows) {
                        if (this.CanProcessSendToDPAOperation(ugRow, ref lst)) {
                            RDRSTRow rdrstrow = ((DataRowView) ugRow.ListObject).Row as RDRSTRow;
                            if (rdrstrow != null) {
                                cCode = rdrstrow.CARDCODE;
                                naklDocs.Add(cCode.Value);
                            }
                        }
                    }
                    this.ShowBlockingListMsg("Send", lst);
                }
                finally {
                    this._lockReloadGrid--;
                }
                if (!cCode.HasValue) {
                    this.RefreshView();
                }
                else {
                    this._CurDocData = null;
                    this.ugRst_AfterRowActivate(null, null);
                    this.SaveNewDocPosition(new long?(cCode.Value));
                    this.PerformFilterStage1(true);
                }
                if (!this.SelectMode) {
                    this.RefreshRowOpMenuItems();
                    EvreTix.RTFDoc.RTFView.RTFDocMenus.UpdateMenuStatusVisible(false, new string[] { "import1DF" });
                }
            }
        }

        public void exportKVT1RTF_Execute(ToolBase tb) {
        }

        /// <summary>
        /// Exports each selected data row to ERP through ExportERP, then applies filter stage 1
        /// once for the whole batch.
        /// </summary>
        public virtual void exportERP_Execute(ToolBase tool) {
            object[] rows = null;
            PDNavFltrItem curStateFilter = this.CurStateFilter;
            rows = GridController.GetSelectedRows(this.ugRst, false);
            if ((rows != null) && (rows.Length != 0)) {
                for (int i = 0; i < rows.Length; i++) {
                    long docCODE;
                    int docTYPE;
                    // Group-by rows are skipped without a message, and so are rows whose CARDCODE
                    // or SDOCTYPE cell text does not parse as a number.
                    if ((!(rows[i] is UltraGridGroupByRow) && long.TryParse((((UltraGridRow) rows[i]).Cells["CARDCODE"].Value).ToString(), out docCODE)) && int.TryParse((((UltraGridRow) rows[i]).Cells["SDOCTYPE"].Value).ToString(), out docTYPE)) {
                        // The route defaults to the current state filter's route. A ROUTE cell
                        // that IndexOf finds at a position above 0 overrides it for that row.
                        RTFDocRoute route = curStateFilter.Route;
                        if (((UltraGridRow) rows[i]).Cells.IndexOf("ROUTE") > 0) {
                            route = (RTFDocRoute) Convert.ToInt32(((UltraGridRow) rows[i]).Cells["ROUTE"].Value);
                        }
                        // DPA rows pass a fixed DocSendStt value to ExportERP, and every other
                        // route passes null.
                        this.ExportERP(docCODE, docTYPE, (route == RTFDocRoute.DPA) ? new DocSendStt?((DocSendStt) 13) : null);
                    }
                }
                this.PerformFilterStage1(true);
            }
        }

        /// <summary>
        /// Collects the card codes of the selected nakl rows and hands them to ExportSAP. With
        /// nothing selected it returns without creating the exporter.
        /// </summary>
        public void exportSAP_Execute(ToolBase tool) {
            List<UltraGridRow> ugRows = this.SelectedGridRows;
            if (ugRows != null && ugRows.Count != 0) {
                List<long> docs = new List<long>();
                foreach (UltraGridRow ugRow in ugRows) {
                    if (ugRow.ListObject != null) {
                        RDRSTRow rdrstrow = ((DataRowView) ugRow.ListObject).Row as RDRSTRow;
                        // Non-nakl rows and rows without a ListObject are left out, so the list
                        // handed to Export can be empty when only other documents are selected.
                        if ((rdrstrow != null) && this.IsNaklDoc(rdrstrow)) {
                            docs.Add(rdrstrow.CARDCODE);
                        }
                    }
                }
                ExportSAP sAP = new ExportSAP();
                sAP.Export(docs);
            }
            else {
                return;
            }
        }

        /// <summary>
        /// Asks which nakl documents to check, gathers their card codes and passes them to
        /// DocManager.CheckNaklInDPA with the reloadInf flag the form returned.
        /// </summary>
        public void check_Nakl_Execute(ToolBase tool) {
            CheckNaklType selType = CheckNaklType.None;
            bool reloadInf;
            if (FormSelectTypeCheckNakl.CallFormSelectTypeCheckNakl(GalsaRixTypes.PerDoc, ref selType, out reloadInf)) {
                List<long> docst = new List<long>();
                // The blink timer's state is saved and the timer is switched off while rows are
                // walked. In finally it is restored to what it was, on or off.
                bool isTimerBlinkNewActive = this.timerBlinkNew.Enabled;
                try {
                    this.timerBlinkNew.Enabled = false;
                    // OnlySelected reads the selected rows. All walks every top-level row and
                    // expands group-by rows through FillRowsForGroup. Any other choice collects
                    // nothing, so no check runs.
                    switch (selType) {
                        case CheckNaklType.OnlySelected:
                            foreach (UltraGridRow ugRow in this.SelectedGridRows) {
                                if (ugRow.ListObject != null) {
                                    RDRSTRow rdrstrow = ((DataRowView) ugRow.ListObject).Row as RDRSTRow;
                                    if ((rdrstrow != null) && this.IsNaklDoc(rdrstrow)) {
                                        docst.Add(rdrstrow.CARDCODE);
                                    }
                                }
                            }
                            break;
                        case CheckNaklType.All:
                            foreach (UltraGridRow ugRow in this.ugRst.Rows) {
                                if (ugRow is UltraGridGroupByRow ugGrpRow) {
                                    List<UltraGridRow> rows = null;
                                    this.FillRowsForGroup(ugGrpRow, ref rows);
                                    foreach (var row2 in rows) {
                                        RDRSTRow rdrstrow = ((RDRSTRow) ((DataRowView) row2.ListObject).Row);
                                        if (this.IsNaklDoc(rdrstrow)) {
                                            docst.Add(rdrstrow.CARDCODE);
                                        }
                                    }
                                }
                                else {
                                    RDRSTRow rdrstrow = ((RDRSTRow) ((DataRowView) ugRow.ListObject).Row);
                                    if (this.IsNaklDoc(rdrstrow)) {
                                        docst.Add(rdrstrow.CARDCODE);
                                    }
                                }
                            }
                            break;
                    }
                }
                finally {
                    this.timerBlinkNew.Enabled = isTimerBlinkNewActive;
                }
                // An empty list skips the check.
                if (docst.Count > 0) {
                    DocManager.CheckNaklInDPA(docst, reloadInf, SubSystems.OPZ);
                }
            }
        }

        /// <summary>
        /// Imports through DocManager, then reloads the whole view.
        /// </summary>
        public void Import(ImportKind kind) {
            DocManager.ImportDocumentList(kind);
            this.RefreshView();
        }

        public void ExportGridToExcel(ToolBase tool) {
            new ExportUltraGridToExcel(this.ugRst).Export();
        }

        /// <summary>
        /// Exports the selected documents. Each one is opened for its properties and its card data
        /// is copied into a REPRST2Row. The rows are split into nakl and other lists and passed to
        /// DocManager.ExportDocumentList.
        /// </summary>
        public void export_Execute(ToolBase tool) {
            List<UltraGridRow> gridRows = this.SelectedGridRows;
            if (gridRows.Count != 0) {
                List<DataRow> listOPZ = new List<DataRow>();
                REPRST2DataTable dtOther = new REPRST2DataTable();
                List<DataRow> listOtherModule = new List<DataRow>();

                foreach (UltraGridRow ugRow in gridRows) {
                    if (ugRow.ListObject != null) {
                        RDRSTRow dr = (RDRSTRow) ((DataRowView) ugRow.ListObject).Row;
                        // The opened document is disposed right after CODE, CHARCODE, PERTYPE,
                        // PERDATE and FORM are copied, and SENDSTTNAME is set to 0 for each row.
                        ZDocumentImplData zdi = ObjHelper.GetReps.OpenDocumentForProp(dr.CARDCODE);
                        REPRST2Row row = dtOther.NewREPRST2Row();
                        row.CODE = zdi.FCardCode;
                        row["CHARCODE"] = ((DataRow) zdi.FCardData)["CHARCODE"];
                        row.PERTYPE = zdi.FCardData.PERTYPE;
                        row.PERDATE = zdi.FCardData.PERDATE;
                        row.SENDSTTNAME = 0;
                        row.FORM = (long) zdi.FormCode;
                        zdi.Dispose();
                        if (!this.IsNaklDoc(dr)) {
                            listOtherModule.Add(row);
                        }
                        else {
                            listOPZ.Add(row);
                        }
                    }
                }
                object wndWaiting = null;
                try {
                    try {
                        // The wait window is refreshed at once so it paints before the export
                        // runs. Once the window has been shown, HideWait runs in finally on every
                        // exit path.
                        wndWaiting = ZvitClientInterface.Client.Globals.MainWindow.ShowWait(ZvitShared.Resource.NaklResource.Waiting);
                        (wndWaiting as UserControl).Refresh();
                        // Both lists are exported with the same subsystem flags, and each call is
                        // made only when its list has rows.
                        if (listOPZ.Count > 0) {
                            DocManager.ExportDocumentList(listOPZ, SubSystems.OPZ | SubSystems.KVT1outXML, true, null);
                        }
                        if (listOtherModule.Count > 0) {
                            DocManager.ExportDocumentList(listOtherModule, SubSystems.OPZ | SubSystems.KVT1outXML, true, null);
                        }
                    }
                    catch (Exception err) {
                        // Unwraps up to two InnerException levels, so an ExportZDocXMlException
                        // inside two wrappers reaches the handlers below. If either inner level is
                        // null, the original exception is rethrown.
                        throw err?.InnerException?.InnerException ?? err;
                    }
                }
                catch (ExportZDocXMlException ex) {
                    // Export error code 10 is passed on to the caller. Any other export error, or
                    // any other exception, is shown in a message box and ends the method.
                    if (ex.ExportErrorCode == 10) {
                        throw ex;
                    }
                    MsgBox.Show(ex.Message, ZvitClientInterface.Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                catch (Exception ex) {
                    MsgBox.Show(ex.Message);
                    return;
                }
                finally {
                    if (wndWaiting != null) {
                        ZvitClientInterface.Client.Globals.MainWindow.HideWait(wndWaiting);
                    }
                }
            }
        }

        /// <summary>
        /// Collects the selected rows that pass CanProcessCryptAndSaveAction and hands their card
        /// codes to NaklManager.SaveCryptNaklAction through GetNaklMainTableList, then runs the
        /// shared refresh.
        /// </summary>
        public void save_crypt_doc_Execute(ToolBase tool) {
            if (bsRst.Current == null) {
                return;
            }
            long? cCode = null;
            List<UltraGridRow> sgrows = this.SelectedGridRows;
            try {
                this._lockReloadGrid++;
                List<long> docs = new List<long>();
                List<string> lst = new List<string>();
                foreach (UltraGridRow ugRow in sgrows) {
                    if (this.CanProcessCryptAndSaveAction(ugRow, ref lst)) {
                        RDRSTRow rdrstrow = ((DataRowView) ugRow.ListObject).Row as RDRSTRow;
                        if (rdrstrow != null) {
                            cCode = rdrstrow.CARDCODE;
                            docs.Add(cCode.Value);
                        }
                    }
                }
                // Rejected rows are reported under the "Send" heading, the same heading the send
                // commands use.
                this.ShowBlockingListMsg("Send", lst);
                // Only a non-empty list reaches NaklManager. The refresh below still runs either
                // way.
                if (docs.Count > 0) {
                    NaklManager.SaveCryptNaklAction(NaklManager.GetNaklMainTableList(docs));
                }
            }
            finally {
                this._lockReloadGrid--;
            }
            if (!cCode.HasValue) {
                this.RefreshView();
            }
            else {
                this._CurDocData = null;
                this.ugRst_AfterRowActivate(null, null);
                this.SaveNewDocPosition(new long?(cCode.Value));
                this.PerformFilterStage1(true);
            }
            if (!this.SelectMode) {
                this.RefreshRowOpMenuItems();
                EvreTix.RTFDoc.RTFView.RTFDocMenus.UpdateMenuStatusVisible(false, new string[] { "import1DF" });
            }
        }

        /// <summary>
        /// Search and search-next are both handed to the shared _gridController.
        /// </summary>
        public void find_Execute(ToolBase tool) {
            this._gridController.Search();
        }

        public void find_next_Execute(ToolBase tool) {
            this._gridController.SearchNext();
        }

        /// <summary>
        /// Turns on column filtering and sets up each band-0 column filter. Date and numeric
        /// columns get one operator set and default, all other columns get another, and existing
        /// conditions are cleared.
        /// </summary>
        public virtual void filter_on_Execute(ToolBase tool) {
            this._gridController.FilterOn();
            this._CurFilterBtn = true;
            // Commits a row still being edited before the filter settings change.
            this.ugRst.PerformAction(UltraGridAction.CommitRow);
            foreach (ColumnFilter columnFilter in this.ugRst.DisplayLayout.Bands[0].ColumnFilters) {
                System.Type columnType = columnFilter.Column.DataType;
                // DateTime, double, int, long, decimal and float columns take the first branch.
                // Everything else, strings included, takes the second.
                if ((columnType == typeof(DateTime)) || (((((columnType == typeof(double)) || (columnType == typeof(int))) || (columnType == typeof(long))) || (columnType == typeof(decimal))) || (columnType == typeof(float)))) {
                    columnFilter.Column.FilterOperatorDropDownItems = (FilterOperatorDropDownItems) 126;
                    columnFilter.Column.FilterOperatorLocation = FilterOperatorLocation.Default;
                    columnFilter.Column.FilterOperandStyle = (FilterOperandStyle) 6;
                    columnFilter.Column.FilterComparisonStyle = (FilterComparisonStyle) 2;
                    columnFilter.Column.FilterOperatorLocation = FilterOperatorLocation.Hidden;
                    columnFilter.Column.FilterOperatorDefaultValue = (FilterOperatorDefaultValue) 1;
                }
                else {
                    columnFilter.Column.FilterOperatorDropDownItems = (FilterOperatorDropDownItems) 640;
                    columnFilter.Column.FilterOperatorLocation = FilterOperatorLocation.Default;
                    columnFilter.Column.FilterOperandStyle = (FilterOperandStyle) 6;
                    columnFilter.Column.FilterComparisonStyle = (FilterComparisonStyle) 2;
                    columnFilter.Column.FilterOperatorLocation = FilterOperatorLocation.Hidden;
                    columnFilter.Column.FilterOperatorDefaultValue = (FilterOperatorDefaultValue) 7;
                }
                // Both kinds of column share the same evaluation trigger. Earlier conditions are
                // removed, so filtering starts empty.
                columnFilter.Column.FilterEvaluationTrigger = (FilterEvaluationTrigger) 5;
                columnFilter.FilterConditions.Clear();
                // The DOCTYPE, STAN and NNSTAN columns are kept out of row filtering altogether.
                if (columnFilter.Column.Key == new List<string>() { "DOCTYPE", "STAN", "NNSTAN" }[0] || columnFilter.Column.Key == new List<string>() { "DOCTYPE", "STAN", "NNSTAN" }[1] || columnFilter.Column.Key == new List<string>() { "DOCTYPE", "STAN", "NNSTAN" }[2]) {
                    columnFilter.Column.AllowRowFiltering = DefaultableBoolean.False;
                }
            }
        }

        /// <summary>
        /// Clears the conditions on every band-0 column and in _FilterConditionList before the
        /// controller switches filtering off, and only then runs filter stage 3.
        /// </summary>
        public virtual void filter_off_Execute(ToolBase tool) {
            this._CurFilterBtn = false;
            foreach (ColumnFilter columnFilter in this.ugRst.DisplayLayout.Bands[0].ColumnFilters) {
                columnFilter.FilterConditions.Clear();
            }
            this._FilterConditionList.Clear();
            this._gridController.FilterOff();
            this.PerformFilterStage3(true);
        }

        public void ShowGridController_Execute(ToolBase tool) {
            this._gridController.Show();
        }

        public void restore_from_trash_Execute(ToolBase tool) {
            this.OnTrashActionExecute(false);
        }

        /// <summary>
        /// The Checked state of the StateButtonTool shows or hides the group-by box.
        /// </summary>
        public void groupby_action_Execute(ToolBase tool) {
            bool isvisible = (tool as StateButtonTool).Checked;
            this.ugRst.DisplayLayout.GroupByBox.Hidden = !isvisible;
            // Hiding the box also removes all sorting from band 0. The loop ends only because
            // clearing a column's sort indicator takes that column out of SortedColumns.
            if (!isvisible) {
                UltraGridBand band = this.ugRst.DisplayLayout.Bands[0];
                while (band.SortedColumns.Count > 0) {
                    band.SortedColumns[0].SortIndicator = SortIndicator.None;
                }
            }
        }

        /// <summary>
        /// After confirming access to the check_doc setting of KVT1outXML, checks the selected
        /// documents that have no signing data. It then shows the errors found or a no-errors
        /// message.
        /// </summary>
        public void check_doc_Execute(ToolBase tool) {
            if (SubSystemAccess.IsAccess(SubSystems.KVT1outXML, SettingsType.check_doc, true)) {
                List<long> cardCodes = new List<long>();
                List<UltraGridRow> gridRows = GetSelectedRows(this.ugRst);
                if (gridRows.Count != 0) {
                    foreach (UltraGridRow ugRow in gridRows) {
                        // Rows with a null or DBNull CARDCODE are skipped. A card code is queued
                        // only when GetDocumentSigningData returns null or no rows, and only once
                        // even if it appears in two selected rows.
                        object cardCode = ugRow.Cells["CARDCODE"].Value;
                        if (cardCode != null && cardCode != DBNull.Value) {
                            long crdCode = Convert.ToInt64(cardCode);
                            DOCSIGNDataTable sgDt = ObjHelper.GetReps.GetDocumentSigningData(crdCode, null);
                            if (sgDt == null || sgDt.Rows.Count <= 0) {
                                if (!cardCodes.Contains(crdCode)) {
                                    cardCodes.Add(crdCode);
                                }
                            }
                        }
                    }

                    List<DocErrorInfo> checkResults = new List<DocErrorInfo>();
                    if (cardCodes.Count > 0) {
                        object wndWaiting = null;
                        try {
                            // The cursor and the wait window are reset in finally, so a failing
                            // check still restores them before the exception moves on.
                            wndWaiting = ZvitClientInterface.Client.Globals.MainWindow.ShowWait(EvreTix.Properties.Resources.WaitCheckDoc);
                            UserControl i = wndWaiting as UserControl;
                            this.Cursor = Cursors.WaitCursor;
                            i.Refresh();
                            checkResults = ZvitInterface.ObjHelper.GetReps.CheckDocumentList(cardCodes, true);
                        }
                        finally {
                            this.Cursor = Cursors.Default;
                            ZvitClientInterface.Client.Globals.MainWindow.HideWait(wndWaiting);
                        }
                        if (checkResults.Count > 0) {
                            long lastCardCode = 0;
                            StringBuilder log = new StringBuilder();
                            // Results are written in order, and a blank line plus the document
                            // name start a new section whenever cardCode differs from the previous
                            // entry. Results for one document must therefore come together to
                            // share one heading: codes 5,5,7 give two headings, while 5,7,5 give
                            // three.
                            foreach (DocErrorInfo check in checkResults) {
                                if (lastCardCode != check.cardCode) {
                                    log.Append(Environment.NewLine + Environment.NewLine);
                                    log.Append(check.docName + Environment.NewLine);
                                }
                                log.Append(string.Format("\t- {0} : {1}", check.line > 0 ? "рядок " + check.line.ToString() + " " : string.Empty, check.errorMessage + Environment.NewLine));
                                lastCardCode = check.cardCode;
                            }
                            // The report form receives the year of _params.PerDate, the collected
                            // log and the result caption.
                            FormTextPrm.CallFormTextPrm(int.Parse(this._params.PerDate.Year.ToString()), log.ToString(), EvreTix.Properties.Resources.CheckResult);
                        }
                        else {
                            MsgBox.Show(EvreTix.Properties.Resources.NoErrors, MessageBoxButtons.OK);
                        }
                        // The main window is refreshed after every check run, whether errors were
                        // found or not.
                        ZvitClientInterface.Client.Globals.MainWindow.RefreshView(true);
                    }
                }
            }
        }
    }
}
