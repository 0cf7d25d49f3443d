/*
 * Handles the editor's toolbar commands and runs text search over the document's fields. Most
 * command handlers pass straight to methods of this control, the document manager or the 1C
 * interop. Search uses one modeless window kept in frm. DoSearch first checks the whole document
 * with FindAtLeastOneField and stores the result in prefind. SearchNext and SearchFromCurr2 then
 * walk the report rows forward from LastFindedCell, which keeps the position between calls. Before
 * comparison, values are divided by their field multiplier in ChangeValueForMultiply and then
 * matched in CompareToFind.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;

using MELVILIA;
using MELVILIA.Report;
using MELVILIA.Report.Control;
using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Designer;
using MELVILIA.Designer.Control;
using MELVILIA.Document.Data;
using MELVILIA.Report.Document;
using Infragistics.Win.UltraWinToolbars;
using Google.Apis.Gmail.v1;

using ZvitClientInterface;
using ZvitClientInterface.Interop1C;

using ZvitInterface;

using ZvitData;

using EvreTix.Doc.DocProps;
using EvreTix.RTFDoc;
using static EvreTix.RTFDoc.PDRstUtils;



using System.ComponentModel;
using Microsoft.Web.WebView2.WinForms;
using Infragistics.Win.UltraWinTabControl;
using EvreTix.Properties;
using System.Linq;
using EvreTix.Doc;
using Microsoft.Identity.Client;
using System.CodeDom;

namespace EvreTix
{
    public partial class UCDocEdit2 : UserControl, IDocumentOperation, ITabUserControl4, ITabUserControl2, IMenuProc, EvreTix.Doc.IUCDocEdit, EvreTix.Doc.DocProps.ITabPropsDocEditAdapter, ICustomToolCaption, ITabUserClose, ITabUserPopUp
    {
        #region Operation

        /// <summary>
        /// Demo mode ends the command first. Forms accepted by IsNaklForm take their own path.
        /// Otherwise each account that CheckAccountsByNDSAccessory returns becomes one error entry,
        /// sent through OnAddErrorInfo when a handler is attached.
        /// </summary>
        void check_NDS_Execute(ToolBase tool)
        {
            if (EvreTix.Doc.DocManager.IsSubSysDemoMode((long)Doc.FCardData.IDORG, (long)Doc.FCardData.FORM))
            {
                ZvitClientInterface.MsgBox.Show(ZvitClientInterface.LicenseMessage.GetWarnMessage(), ZvitClientInterface.Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (Doc != null)
                if (NaklFunction.IsNaklForm((long)Doc.FCardData.FORM))
                {
                    check_NDS_ExecuteNakl(tool);
                    return;
                }


            List<AccountNDSItem> listErr;
            List<AccountNDSItem> errAcc = EvreTix.Doc.DocManager.CheckAccountsByNDSAccessory(FDocData.FCardCode, out listErr);

            if (errAcc != null)
            {
                foreach (AccountNDSItem acc in errAcc)
                {
                    ErorrInfo eInf = new ErorrInfo(acc.INNFieldName, acc.ToString(), acc.Line);
                    if (OnAddErrorInfo != null)
                        OnAddErrorInfo(eInf);
                }

                // With no handler on OnUpdateErrorInfoView, RefreshDocument runs instead, and only
                // if at least one account was returned.
                if (OnUpdateErrorInfoView != null)
                    OnUpdateErrorInfoView(false);
                else
                    if (errAcc.Count > 0)
                {
                    RefreshDocument();
                }
            }
        }

        /// <summary>
        /// Acts only when IsHideZoomMode is set. IsHideZoom becomes true when an electronic form
        /// exists and the report view is hidden, and false otherwise.
        /// </summary>
        private void HideOrShowZoomNst()
        {
            if(!IsHideZoomMode)
                return;

            IsHideZoom = eForm != null && viewVisualDocument != null && !viewVisualDocument.Visible;
        }

        /// <summary>
        /// Zoom hiding is checked again each time the control becomes visible while not being
        /// disposed.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && !Disposing)
                HideOrShowZoomNst();

        }
      


        /// <summary>
        /// With an embedded eForm, the button switches between the form and the report view.
        /// Without one, a checked button opens a modal form dialog and is then unchecked, so each
        /// click works as a one-shot command.
        /// </summary>
        internal void eform_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            StateButtonTool stateBtn = tool as StateButtonTool;
            if (eForm != null && viewVisualDocument != null)
            {
                // Checked shows the form and hides the report view; unchecked does the reverse.
                viewVisualDocument.Visible = !stateBtn.Checked;
                HideOrShowZoomNst();
                eForm.FormVisible = stateBtn.Checked;
                if (viewVisualDocument.Visible)
                {
                    
                    // Form edits are posted into the document before the report is built, so the
                    // view shows current values.
                    PostDocumentData();
                    // The first switch to the view does a full ViewReport(true) and clears
                    // needViewReport; later switches only rebuild.
                    if (needViewReport)
                    {
                        viewVisualDocument.ViewReport(true);
                        needViewReport = false;
                    }
                    else
                        viewVisualDocument.RebuildReport();
                    
                    
                    // The page count is read after the rebuild because it depends on the new
                    // layout.
                    eForm.SetPageCount = viewVisualDocument.Report.PrintPageCount;

                    // When the document has a KA property, the printed page count is written into
                    // it, for example 3 for a three-page printout. The report is then redrawn so
                    // the value shows.
                    if (visualDoc.GetPropertyInfo("KA") != null)
                    {
                        visualDoc.SetValue("KA", viewVisualDocument.Report.PrintPageCount);
                        viewVisualDocument.RedrawReport();
                    }

                    viewVisualDocument.BringToFront();
                    viewVisualDocument.SetReportFocus();
                    RefreshStatusPageCount();
                }
            }
            else if (stateBtn.Checked)
            {
                HideOrShowZoomNst();
                CellInfo cellInfo = viewVisualDocument.CurrentCellInfo();

                // ReadOnly is forced on while the dialog is open and restored in finally, even if
                // the dialog throws. The original value is handed to the dialog.
                bool savereadonly = ReadOnly;
                ReadOnly = true;
                try
                {
                    if (EvreTix.Doc.EFormDialog.ShowForm(visualDoc, viewVisualDocument.Report, cellInfo, savereadonly))
                    {
                        viewVisualDocument.RebuildReport();
                        UpdateStatusCombo();
                    }
                }
                finally
                {
                    ReadOnly = savereadonly;
                    viewVisualDocument.SetReportFocus();
                }
                stateBtn.Checked = false;
            }
        }

        /// <summary>
        /// Only a StateButtonTool changes the setting; its checked state is stored and persisted at
        /// once.
        /// </summary>
        private void autocalc_doc_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            StateButtonTool stateBtn = tool as StateButtonTool;
            if (stateBtn != null)
            {
                AutoCalcDocument = stateBtn.Checked;
                SaveAutoCalcDoc();
            }
        }

        /// <summary>
        /// Row commands forward directly to this control's table-row methods.
        /// </summary>
        internal void add_rec_Execute(ToolBase tool)
        {
            AddTableRow();
        }

        private void edit_rec_Execute(ToolBase tool)
        {
            EditTableRow();
        }

        internal void del_rec_Execute(ToolBase tool)
        {
            DeleteTableRow();
        }

        private void sort_rec_Execute(ToolBase tool)
        {
            SortTableRows();
        }

        internal void copy_rec_Execute(ToolBase tool)
        {
            CopyTableRow();
        }

        /// <summary>
        /// Filtering applies only in electronic-form mode; in any other mode both filter commands
        /// do nothing.
        /// </summary>
        private void filter_on_Execute(ToolBase tool)
        {
            if (IsEFormMode)
                eForm.FilterOn();
        }

        private void filter_off_Execute(ToolBase tool)
        {
            if (IsEFormMode)
                eForm.FilterOff();
        }

        private void find_Execute(ToolBase tool)
        {
            Find();
        }

        /// <summary>
        /// Electronic-form mode hands search to the form. Otherwise one search window is reused,
        /// and a hidden window is dropped and created again. The window gets SearchNext and
        /// DoSearch as callbacks and the main form as owner.
        /// </summary>
        public void Find()
        {
            if (IsEFormMode)
            {
                eForm.Find();
                return;
            }

            if (frm != null && !frm.Visible)
                frm = null;

            if (frm == null)
            {
                frm = new ZvitClientInterface.FormGridSearch(new SearchNextDelegate(SearchNext), new DoSearchDelegate3(DoSearch));
                frm.Owner = ZvitClientInterface.Client.Globals.MainForm;
                frm.FormClosed += new FormClosedEventHandler(FindFrm_FormClosed);
            }
            frm.Show();
        }

        /// <summary>
        /// The window is disposed and cleared here, so the next Find builds a new one. The report
        /// is then rebuilt.
        /// </summary>
        void FindFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (frm != null)
            {
                frm.Dispose();
                frm = null;
            }
            if (viewVisualDocument != null)
                viewVisualDocument.RebuildReport();
        }

        /// <summary>
        /// prefind records whether any value in the document matches, so SearchNext can report no
        /// results without scanning. LastFindedCell is not reset here, so the search continues from
        /// the last hit.
        /// </summary>
        private void DoSearch()
        {
            if (!FindAtLeastOneField())
            {
                prefind = false;
                return;
            }

            prefind = true;
            if (!ReadOnly)
                viewVisualDocument.ActivePage.SetFirstFocusCtrl();

            SearchNext();
        }

        /// <summary>
        /// Пошук вперед
        /// </summary>
        private void SearchNext()
        {

            // After a DoSearch with no match, every SearchNext only shows the message. The search
            // window is hidden while the message box is up and shown again afterwards.
            if (!prefind)
            {
                frm.Visible = false;
                MsgBox.Show(frm, "Пошук не дав результатів.", ZvitClientInterface.Client.Globals.PrgName, MessageBoxButtons.OK);
                frm.Visible = true;

                return;
            }

            // A forward match ends the call. Otherwise the user is asked whether to restart from
            // the top, and a No leaves the position unchanged.
            if (SearchFromCurr2())
                return;
            frm.Visible = false;
            if (MsgBox.Show(frm, "Досягнуто кінця документа. Шукати знову?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                frm.Visible = true;
                return;
            }
            frm.Visible = true;

            this.viewVisualDocument.ActivePage.SetFirstFocusCtrl();
            // Wrap-around restarts at row 0 and cell 0, so every cell on row 0 is searched again.
            LastFindedCell.rownumber = 0;
            LastFindedCell.cellnumber = 0;
            SearchFromCurr2();
        }

        /// <summary>
        /// A separate ViewVisualDocument is built over the same document to list report rows
        /// without touching the displayed view. Rows are scanned from LastFindedCell.rownumber, and
        /// cells are numbered from 1 in template order. On the starting row, cells up to and
        /// including the last hit are skipped. Example: after a hit at row 4, cell 2, the next call
        /// starts at row 4, cell 3, and later rows start at cell 1. Blank search text or no further
        /// match returns false.
        /// </summary>
        private bool SearchFromCurr2()
        {
            if (frm.SearchText.Trim() == string.Empty)
                return false;

            ViewVisualDocument _viewVisualDocument = new ViewVisualDocument();
            _viewVisualDocument.VisualDocument = VisualDoc;
            _viewVisualDocument.ViewReport(false);

            int i = 0;
            i = LastFindedCell.rownumber;
            for (; i < _viewVisualDocument.Report.DataRow.Count; i++)
            {
                int cellNum = 0;
                ReportDataRow row = _viewVisualDocument.Report.DataRow[i];
                foreach (ReportCell reportCell in row.RowTemplate.Cells)
                {
                    cellNum++;
                    if (i == LastFindedCell.rownumber && cellNum <= LastFindedCell.cellnumber)
                        continue;

                    if (reportCell is ReportDBCell)
                    {
                        ReportDBCell cell = reportCell as ReportDBCell;
                        // Cells split into more than one visual cell are not searched.
                        if (cell.SplitToCells > 1)
                            continue;

                        // MAIN cells read header fields; other cells read the table row given by
                        // TableRowIndex.
                        string fldValue = cell.Table == "MAIN" ? visualDoc.GetField(cell.FieldName, cell.IsSummary) : visualDoc.GetTableField(cell.Table, row.TableRowIndex, cell.FieldName, cell.IsSummary);
                        fldValue = ChangeValueForMultiply(cell.Table, cell.FieldName, cell.IsSummary, fldValue);

                        if (CompareToFind(fldValue, frm.SearchText, frm.MachCase, frm.WholeMatch))
                        {
                            // Table rows are focused by a 1-based line (TableRowIndex + 1); MAIN
                            // fields pass no line.
                            viewVisualDocument.SetCurrentControlFocus(cell.FieldName, cell.Table == "MAIN" ? (int?)null : row.TableRowIndex + 1);
                            LastFindedCell.rownumber = i;
                            LastFindedCell.cellnumber = cellNum;
                            return true;
                        }
                    }
                }
            }
            

            return false;
        }

        /// <summary>
        /// Scans a dataset built from the whole document. In MAIN, each column is resolved to its
        /// property; table-type properties and null values are skipped, and the multiplier comes
        /// from the schema cell when one exists. In other tables, every cell of every row is
        /// compared, with the multiplier looked up by table and column name. When nothing matches,
        /// this method shows the no-results message itself.
        /// </summary>
        private bool FindAtLeastOneField()
        {
            VisualDocDSConverter dsConverter = new VisualDocDSConverter(VisualDoc, false, true);
            DataSet ds = dsConverter.GetDS();

            foreach (DataTable tbl in ds.Tables)
            {
                if (tbl.TableName == "MAIN")
                {
                    foreach (DataColumn col in tbl.Columns)
                    {
                        string fieldName = tbl.TableName == "MAIN" ?
                         col.ColumnName : tbl.TableName + "." + col.ColumnName;

                        PropertyInfo pr = VisualDoc.GetPropertyInfo(fieldName);
                        if (pr == null || pr.Type == TypeProperty.Table)
                            continue;

                        object val = visualDoc.GetValue(pr);

                        if (val == null)
                            continue;

                        string strVal = Convert.ToString(val);
                        ReportDBCell prc = VisualDocDSConverter.GetReportDBCell(viewVisualDocument.Report.Shema, pr);
                        if (prc != null)
                            strVal = ChangeValueForMultiply(prc.Table, prc.FieldName, prc.IsSummary, strVal);

                        if (CompareToFind(strVal, frm.SearchText, frm.MachCase, frm.WholeMatch))
                            return true;
                    }
                }
                else
                {
                    foreach (DataRow row in tbl.Rows)
                        foreach (DataColumn col in tbl.Columns)
                        {
                            string strVal = Convert.ToString(row[col]);
                            // Empty values skip conversion; CompareToFind rejects them anyway.
                            if (strVal != string.Empty)
                                strVal = ChangeValueForMultiply(tbl.TableName, col.ColumnName, false, strVal);

                            if (CompareToFind(strVal, frm.SearchText, frm.MachCase, frm.WholeMatch))
                                return true;
                        }
                }

            }


            frm.Visible = false;
            MsgBox.Show(frm, "Пошук не дав результатів.", ZvitClientInterface.Client.Globals.PrgName, MessageBoxButtons.OK);
            frm.Visible = true;

            return false;
        }

        /// <summary>
        /// Divides numeric values by the field's multiplier so that search matches the shown
        /// figure. For example, a stored "500" with multiplier 100 becomes "5". Non-numeric text
        /// and a multiplier of 1 pass through unchanged. Parsing and formatting follow the current
        /// culture. Because double division is used, a multiplier of 0 gives an infinity or NaN
        /// string rather than an exception.
        /// </summary>
        private string ChangeValueForMultiply(string TableName, string FieldName, bool IsSummary, string value)
        {
            string strVal = value;
            int Multiply = 1;

            Multiply = visualDoc.GetMultiplyValue(TableName, FieldName, IsSummary);
            double db;
            if (Multiply != 1 && double.TryParse(value, out db))
                strVal = Convert.ToString(db / Multiply);

            return strVal;
        }

        /// <summary>
        /// An empty value never matches. Without MachCase, both strings are upper-cased in the
        /// current culture. WholeMatch needs equality; otherwise a substring is enough. Example:
        /// value "Kyiv" and text "kyi" match by substring but not with WholeMatch. A null search
        /// text counts as empty, which Contains finds in any non-empty value.
        /// </summary>
        private bool CompareToFind(string strVal, string strToFind, bool MachCase, bool WholeMatch)
        {
            if (strVal == string.Empty)
                return false;

            strToFind = !MachCase ? strToFind?.ToUpper() : strToFind;
            if (strToFind == null)
                strToFind = string.Empty;

            strVal = !MachCase ? strVal?.ToUpper() : strVal;
            if (strVal == null)
                strVal = string.Empty;

            if (WholeMatch)
            {
                if (strVal == strToFind)
                    return true;
            }

            else if (strVal.Contains(strToFind))
                return true;

            return false;
        }


        /// <summary>
        /// Moves focus control by control with SetNextFocusControl and compares each newly focused
        /// field. It stops when the previous position compares greater than the new one, signalled
        /// by CompareTo returning 1. A field without a property outside MAIN is checked in every
        /// row of its table. Focus stays wherever the loop stopped.
        /// </summary>
        private bool SearchFromCurr()
        {

            if (frm.SearchText.Trim() == string.Empty)
                return false;

            CellInfo searchInfo = new CellInfo();
            CellInfo currnCellInfo = CurrentCellInfo;
            while (currnCellInfo.CompareTo(searchInfo) != 1)
            {
                currnCellInfo = CurrentCellInfo;
                viewVisualDocument.ActivePage.SetNextFocusControl(0, 0);
                searchInfo = CurrentCellInfo;
                PropertyInfo pr = VisualDoc.GetPropertyInfo(searchInfo.FieldName);
                if (pr == null && searchInfo.TableName != "MAIN")
                {
                    DocumentTable tbl = (DocumentTable)VisualDoc.GetTable(searchInfo.TableName);
                    for (int i = 0; i < tbl.GetRowCount(); i++)
                    {
                        DocumentRow row = (DocumentRow)tbl.GetRow(i);
                        if (CompareToFind(Convert.ToString(row.GetValue(searchInfo.FieldName)), frm.SearchText, frm.MachCase, frm.WholeMatch))
                            return true;
                    }
                }
                else
                {
                    if (CompareToFind(Convert.ToString(visualDoc.GetValue(pr)), frm.SearchText, frm.MachCase, frm.WholeMatch))
                        return true;
                }
            }

            return false;
        }



        /// <summary>
        /// Pending edits are posted first, so RefreshSysFields works on current data.
        /// </summary>
        private void refresh_sysfld_Execute(ToolBase tool)
        {
            this.PostDocumentData();
            RefreshSysFields(true);
        }

        private void recalc_doc_Execute(ToolBase tool)
        {
            CalcDocument();
        }
        private void load_doc_data_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            RefreshDocument();
        }

        private void calc_Execute(ToolBase tool)
        {
            RunCalc();
        }

        private void vbscript_edit_Execute(ToolBase tool)
        {
            EvreTix.Doc.FormVBScriptEditor.RunVBScriptEditor(Doc);
        }

        /// <summary>
        /// Needs print access in the SYS_DOXOD subsystem; without it an error is shown and nothing
        /// opens.
        /// </summary>
        private void show_blank_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(ZvitInterface.SubSystems.SYS_DOXOD, ZvitInterface.Adm.SettingsType.Prints, false))
            {
                MsgBox.Show(EvreTix.Properties.Resources.OperationAccessError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            EvreTix.Blnk.UCBlankView.Run(Client.Globals.MainWindow, Doc.FormCode);
        }

        /// <summary>
        /// When CurrHelpFileName does not exist, help\help.chm under the application base directory
        /// is opened instead.
        /// </summary>
        private void run_help_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            string fileName = CurrHelpFileName;
            if (!File.Exists(fileName))
                fileName = Path.Combine(
                    Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "help")
                    , "help.chm");

            Help.ShowHelp(this, fileName);
        }

        /// <summary>
        /// Failed tool or edit access ends the command without a message of its own here.
        /// Exceptions are unwrapped to their innermost cause. Only a DocOperationException is
        /// shown; other types propagate to the caller.
        /// </summary>
        private void save_crypt_doc_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            if (!IsToolBaseAccess(tool.Key))
                return;

            if (!SubSystemAccess.IsAccess(this._SubSystem, ZvitInterface.Adm.SettingsType.Edit, true))
                return;

            try
            {
                try
                {
                    SaveCryptedDoc();
                }
                catch (Exception e)
                {
                    throw e.GetBaseException();
                }
            }
            catch (DocOperationException err)
            {
                MsgBox.Show(err.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// A certificate-request form without its memo value stops with a warning. When neither
        /// SEND_DPA nor SEND_PERSON is set, both signer checks must pass; when either is set, they
        /// are skipped. The whole packet is then sent through DocManager.SaveCryptedDoc, and each
        /// returned entry is reported with its file name.
        /// </summary>
        public void SaveCryptedDoc()
        {
            if (CertReqFunction.IsCertReqForm(Doc.FTmpl.FTmplData.CHARCODE)
                && EvreTix.Adm.Cert.CertReqDocEditParams.IsMemoValNull(VisualDoc)
                )
            {
                MsgBox.Show(EvreTix.Adm.Cert.CertReqRes.ExpWOP10Crypt, MessageBoxIcon.Warning);
                return;
            }
            IsOverdueDoc();
            object val = VisualDoc.GetValue("SEND_DPA");
            object valperson = VisualDoc.GetValue("SEND_PERSON");
            // Because of short-circuiting, CheckDocumentSigner runs only after CheckNaklSigner
            // succeeds.
            if ((val == null || val == DBNull.Value) 
                && (valperson == null || valperson == DBNull.Value)
                && (!CheckNaklSigner(true) || !CheckDocumentSigner(true))
                )
            {
                return;
            }

            string doc_charcode = FDocData.GetDocumentInstance().GetAttribute("doc_charcode");
            List<long> docIDList = this.GetPacketDocsWithCurrent();
            if (!NaklFunction.IsFssFormToSend(doc_charcode))
            {
                //Позначення в реєстрі проведених документів DOCSIGN на документ, який підписується першим
                if (this.Doc.FDocState == DocState.INIT || this.Doc.FDocState == DocState.PROC
                    || (FDocData.FDocSignData == null 
                        && _DocInfo != null
                        && (
                                (NaklFunction.IsD2Form(_DocInfo.FormCode) || NaklFunction.IsExciseUpdate((long)FDocData.FormCode))
                                && _DocInfo.Route == 1
                                && (   _DocInfo.NaklProcSpec == NaklProcSpeciality.КП_із_ПДВ
                                    || _DocInfo.NaklProcSpec == NaklProcSpeciality.ЗП_із_ПДВ)
                            )
                        )
                    )
                {
                    // Runs for state INIT or PROC. It also runs when there is no sign data yet and
                    // the form is D2 or an excise update with Route 1 and speciality КП_із_ПДВ or
                    // ЗП_із_ПДВ.
                    SetDocToSignReestr(docIDList);
                }
                // Every packet document must already have a DOCSIGN row. The first one without
                // such a row ends the method silently, before anything is sent.
                foreach (long docID in docIDList)
                {
                    using (ZvitData.RepDS.DOCSIGNDataTable tbl = this.RepManagerObject.GetDocSignRowWithOutData(docID, null))
                    {
                        if (tbl != null && tbl.Count > 0)
                            continue;
                        else
                            return;
                    }
                }
            }
            else if (FDocData.FStatus == DocStatus.Init || FDocData.FStatus == DocStatus.Error)
                CheckDocument(false);

            // Entries are keyed by document id; only the file-name part of each stored path is
            // passed to AfterSendQry.
            Dictionary<long, string> dictErr = new Dictionary<long, string>();
            EvreTix.Doc.DocManager.SaveCryptedDoc(docIDList, ref dictErr, this._SubSystem, this.SignerChecker);
            foreach (KeyValuePair<long, string> pair in dictErr)
            {
                string fileName = Path.GetFileName(pair.Value);
                ZvitInterface.ObjHelper.GetGovQry.AfterSendQry(Client.Globals.CurrentFirm, this.Doc.FCardCode, 
                    (long)this.Doc.FTmpl.FTmplData.CODE, fileName);
            }
            RefreshControlStateOperation();
            RefreshCardJournalAndDocSign();
            UpdateSpecMenuItem();

            // After sending, an editable document in state ANPR or PMPR is saved and locked as
            // read-only.
            if (!ReadOnly)
            {
                if (Doc.FDocState == DocState.ANPR || Doc.FDocState == DocState.PMPR)
                {
                    SaveDocument(false);
                    ReadOnly = true;
                }
            }
        }

        /// <summary>
        /// Asks the 1C interop for details of the focused cell's field and line and passes the
        /// result to show1CDetails.
        /// </summary>
        private void doc_1cdetails_Execute(ToolBase tool)
        {
            if (this.Doc != null)
            {
                CellInfo cells = viewVisualDocument.CurrentCellInfo();
                if (cells != null)
                {
                    IZvit1CRepDetails details = ZvitClientInterface.Client.Globals.MainWindow.Interop1C.ShowRepCellDetails(
                    Doc.FCardCode, cells.FieldName, cells.Line);
                    show1CDetails(details);
                }
            }
        }

        /// <summary>
        /// Builds text from the resource formats: a header, one fragment per detail chosen by its
        /// kind, then a footer. The row format receives Id twice. Kinds without a case add nothing.
        /// Afterwards the help panel's state is adjusted from the detail count.
        /// </summary>
        private void show1CDetails(IZvit1CRepDetails details)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(ZvitInterface.Doc.DocEdit.Det1CHeader);
            foreach (IDetail1C det in details.Details)
            {
                switch (det.Kind)
                {
                    case Detail1CKind.Header:
                        sb.AppendFormat(ZvitInterface.Doc.DocEdit.Det1CRowHeader, (det as IDetail1CHeader).Caption);
                        break;
                    case Detail1CKind.Row:
                        sb.AppendFormat(ZvitInterface.Doc.DocEdit.Det1CRow,
                            (det as IDetail1CRow).Id,
                            (det as IDetail1CRow).Caption,
                            (det as IDetail1CRow).Id,
                            (det as IDetail1CRow).Value);
                        break;
                    case Detail1CKind.Footer:
                        sb.AppendFormat(ZvitInterface.Doc.DocEdit.Det1CRowFooter, (det as IDetail1CFooter).Caption, (det as IDetail1CFooter).Value);
                        break;
                }
            }
            sb.Append(ZvitInterface.Doc.DocEdit.Det1CFooter);
            if (details.Details.Count == 0)
            {
                // Tag holds a PanelHelpState, and a null Tag leaves the panel alone. With no
                // details, a shown panel goes through toolStripButton1_Click.
                if (panelHelp.Tag != null && (PanelHelpState)panelHelp.Tag == PanelHelpState.show)
                {
                    toolStripButton1_Click(null, null);
                }
            }
            else
            {
                if (panelHelp.Tag != null && (PanelHelpState)panelHelp.Tag != PanelHelpState.show)
                {
                    // Tag is set to hide and the panel made visible before toolStripButton1_Click
                    // is called, so that handler starts from the hidden state.
                    panelHelp.Tag = PanelHelpState.hide;
                    panelHelp.Visible = true;
                    toolStripButton1_Click(null, null);
                }
            }

        }

        /// <summary>
        /// In electronic-form mode, a DocEFormOperationEx form can cancel the load through
        /// BeforeLoad1C. The listed char codes and the Dod1, Dod4, Dod5 and Dod6 forms keep their
        /// current data; every other document is cleared first.
        /// </summary>
        private void load_from_1c_Execute(ToolBase tool)
        {
            if (this.Doc != null)
            {
                if(IsEFormMode)
                {
                    DocEFormOperationEx ex = eForm as DocEFormOperationEx;
                    if(ex!=null)
                    {
                        if(!ex.BeforeLoad1C())
                            return;

                    }

                }

                if (!(Doc.FCardData.CHARCODE.Equals("C0200405")
                        || Doc.FCardData.CHARCODE.Equals("C0200406")
                        || Doc.FCardData.CHARCODE.Equals("C0200407")
                        || Doc.FCardData.CHARCODE.Equals("PD010903")
                        || Doc.FCardData.CHARCODE.Equals("PD010904")
                        || Doc.FCardData.CHARCODE.Equals("PD010905")
                        || Doc.FCardData.CHARCODE.Equals("C0200412")
                        || Doc.FCardData.CHARCODE.Equals("F010032")
                        || Doc.FCardData.CHARCODE.Equals("PD011601")
                        || Doc.FCardData.CHARCODE.Equals("PD012001")
                        || Doc.FCardData.CHARCODE.Equals("PD030304")
                        || Doc.FCardData.CHARCODE.Equals("PD013004")
                        || Doc.FCardData.CHARCODE.Equals("PD013008")
                        || Doc.FCardData.CHARCODE.Contains("KD000")
                        || Doc.FCardData.CHARCODE.Equals("C1100101")
                        || ZvitInterface.Esv1DfFunctions.IsDod1Form(Doc.FormCode)
                        || ZvitInterface.Esv1DfFunctions.IsDod4Form(Doc.FormCode)
                        || ZvitInterface.Esv1DfFunctions.IsDod5Form(Doc.FormCode)
                        || ZvitInterface.Esv1DfFunctions.IsDod6Form(Doc.FormCode)
                        ))

                    ClearDocument(false);
                
                // The focused cell is captured before the reload so focus can return to it
                // afterwards.
                CellInfo cells = viewVisualDocument.CurrentCellInfo();

                Client.Globals.MainWindow.Interop1C.ReloadDocument(this.Doc);

                visualDoc.Script.OpenDocument();
                // For forms that are not electronic-form char codes, ReadOnly stays on during the
                // refresh and is then set from CanUnsetReadonly.
                if(!IsEFormCharcode)
                    ReadOnly = true;

                if (IsEFormMode)
                {
                    RefreshDocument();
                }
                else
                {
                    viewVisualDocument.RebuildReport();
                    viewVisualDocument.SetCurrentControlFocus(cells.FieldName, cells.Line);
                }

                if (!IsEFormCharcode)
                    ReadOnly = !CanUnsetReadonly;
            }
        }

        private void clear_doc_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            if (this.Doc != null)
            {
                ClearDocument(true);
            }
        }

        private void view_doc_datasets_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            if (this.Doc != null)
            {
                // The dataset viewer is modal and is disposed when it closes.
                using (EvreTix.Doc.FormViewDocDatasets frm = new EvreTix.Doc.FormViewDocDatasets(this.Doc.GetDocumentDS()))
                {
                    frm.ShowDialog(this);
                }
            }
        }

        private void addNewDoc_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            // Reuses the main window's "add" button handler, passing it that button.
            add_Execute(Client.Globals.MainWindow.GetButtonToolByName("add"));
        }
        #endregion
    }
}
