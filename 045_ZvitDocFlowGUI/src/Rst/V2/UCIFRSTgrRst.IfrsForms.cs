/*
 * Finds rows in an Infragistics grid, shows a stored iXBRL print version, creates or reopens IFRS
 * forms under a package row, and builds the control's layout. The two toolbar handlers take the
 * first selected grid row, climb to its root package row, fetch the candidate forms for the
 * package's CHARCODE, and pick one. AddIfrsFormCreate then rereads the grid selection and climbs
 * to the root again itself. It fills DocCrtParam from that row, ParamsControl and Client.Globals,
 * then either creates a report or reuses an existing child, and opens it in the editor. The grid
 * selection, the filter panel's period type and the global firm and user values are the state
 * these methods share.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.IO.Compression;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using MELVILIA.Document.Data;
using MELVILIA.Config;
using ZvitClientInterface;
using Infragistics.Win.Misc;

using ZvitInterface;
using EvreTix;
using System.Linq;
using ZvitShared;

namespace ZvitDocFlowGUI.Rst.V2
{
    public partial class UCIFRSTgrRst : UCRstBase
    {
        /// <summary>
        /// Custom summary calculator. The grid calls Begin once, Aggregate once per row, then End;
        /// here Begin and Aggregate keep no state.
        /// </summary>
        public class RstMinSummaryCalcResult : Infragistics.Win.UltraWinGrid.ICustomSummaryCalculator
        {
            /// <summary>
            /// Public and assigned from outside. If it is still null when the DOCDATE summary is
            /// evaluated, EndCustomSummary throws a NullReferenceException.
            /// </summary>
            public ZvitDocFlowInterface.Rst.V2.DFRstSummaries Summaries;
            #region Реализация Infragistics.Win.UltraWinGrid.ICustomSummaryCalculator
            public void AggregateCustomSummary(SummarySettings summarySettings, UltraGridRow row)
            {
            }

            public void BeginCustomSummary(SummarySettings summarySettings, RowsCollection rows)
            {
            }

            /// <summary>
            /// Only the DOCDATE column gets a custom summary: the count from Summaries, not from
            /// the grid rows. Other columns yield null. Summaries must be set before the grid
            /// evaluates summaries.
            /// </summary>
            public object EndCustomSummary(SummarySettings summarySettings, RowsCollection rows)
            {
                // The key comparison is ordinal and case-sensitive, so a column keyed "docdate"
                // falls through to the null result.
                if (summarySettings.SourceColumn.Key == "DOCDATE")
                {
                    return Summaries.Count;
                }
                return (object)null;
            }
            #endregion
        }

        /// <summary>
        /// Collects rows to act on: explicitly selected data rows, rows holding a selected visible
        /// cell, and the active row or cell. Group-by rows are descended into. One row may be added
        /// twice, once here and once by AddChildSelectedRows.
        /// </summary>
        private List<UltraGridRow> GetSelectedRows(UltraGrid ug)
        {
            // Rows are added in display order: each top-level row that qualifies comes first,
            // followed by its qualifying child rows.
            List<UltraGridRow> res = new List<UltraGridRow>();
            // GetRow(ChildRow.First) starts at the first top-level row, and GetSibling walks that
            // level only. Example: with three top-level rows and the second one active, res
            // becomes [row2] plus any qualifying children of each row.
            for (UltraGridRow row = (UltraGridRow)ug.GetRow(ChildRow.First); row != null; row = row.GetSibling(SiblingRow.Next))
            {
                if (row.IsGroupByRow)
                {
                    // Group-by rows themselves are never returned; only their data rows are.
                    AddSelectedRows(row, ug ,res);
                }
                else
                {
                    // A selected data row is added without looking at its cells, and the cell loop
                    // is skipped.
                    if (row.Selected && row.IsDataRow)
                    {
                        res.Add(row);
                    }
                    else
                    {
                        // The break after the first qualifying cell keeps this loop from adding
                        // the same row more than once.
                        for (int nCell = 0; nCell < row.Cells.Count; nCell++)
                        {
                            // Hidden cells never count, so a selection on a hidden column does not
                            // pick the row.
                            if (row.Cells[nCell].Column.Hidden) continue;
                            // The ActiveRow test does not depend on the cell, so the active row is
                            // taken at its first visible cell. If all of a row's cells are hidden,
                            // the row is never added, even when it is active.
                            if (row.Cells[nCell].Selected || row == ug.ActiveRow || row.Cells[nCell] == ug.ActiveCell)
                            {
                                res.Add(row);
                                break;
                            }
                        }
                    }
                    // Children are scanned for every non-group row, whether or not the row itself
                    // qualified.
                    AddChildSelectedRows(row, ug, res);
                }
            }
            return res;
        }

        /// <summary>
        /// Scans the rows of the first child band only, via FirstRow and siblings, one level deep;
        /// grandchildren are not visited.
        /// </summary>
        private void AddChildSelectedRows(UltraGridRow parent , UltraGrid ug, List<UltraGridRow> lst)
        {
            // Rows without child bands are skipped, so the list is left unchanged.
            if (parent.ChildBands != null)
            {
                // FirstRow yields the first row of the first child band, which begins the sibling
                // walk below.
                UltraGridRow childRow = 
                (UltraGridRow)parent.ChildBands.FirstRow;
                while (childRow != null)
                {
                    int numCells = childRow.Cells.Count;
                    for (int nCell = 0; nCell < numCells; nCell++)
                    {
                        if (childRow.Cells[nCell].Column.Hidden) continue;
                        // Same test as the top-level scan: a selected visible cell, the active
                        // row, or the active cell picks the row.
                        if ( childRow.Cells[nCell].Selected || childRow == ug.ActiveRow || childRow.Cells[nCell] == ug.ActiveCell)
                        {
                            lst.Add(childRow);
                            break;
                        }
                    }
                    // The walk ends when GetSibling returns null after the last child in the band.
                    childRow = (UltraGridRow)childRow.GetSibling(SiblingRow.Next);

                }
            }
        }

        /// <summary>
        /// Recurses through nested group-by rows using ChildBands[0]. For each data row found, it
        /// scans that row's children before the row itself, so children precede their parent in the
        /// list, unlike the order GetSelectedRows produces. The row-level Selected flag is not
        /// consulted here; only cell selection and the active row or cell pick a row.
        /// </summary>
        private void AddSelectedRows(UltraGridRow row, UltraGrid ug, List<UltraGridRow> lst)
        {
            // A group-by row with no rows in its first child band adds nothing.
            if (row.ChildBands != null && row.ChildBands[0].Rows.Count > 0)
            {
                for (int i = 0; i < row.ChildBands[0].Rows.Count; i++)
                {
                    if (row.ChildBands[0].Rows[i].IsGroupByRow)
                    {
                        AddSelectedRows(row.ChildBands[0].Rows[i], ug, lst);
                    }
                    else 
                    {
                        // Only rows that have child bands are passed on to AddChildSelectedRows.
                        if(row.ChildBands[0].Rows[i].ChildBands.Count > 0)
                        {
                            AddChildSelectedRows(row.ChildBands[0].Rows[i], ug, lst);

                        }
                        for (int j = 0; j < row.ChildBands[0].Rows[i].Cells.Count; j++)
                        {
                            // Compares the child row with ActiveRow, and
                            // hidden cells are not skipped here, unlike the other two scans.
                            if (row.ChildBands[0].Rows[i].Cells[j].Selected ||
                                row.ChildBands[0].Rows[i] == ug.ActiveRow ||
                                row.ChildBands[0].Rows[i].Cells[j] == ug.ActiveCell)
                            {
                                lst.Add(row.ChildBands[0].Rows[i]);
                                break;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Shows the stored iXBRL print version. WebView2 Runtime is required first; without it the
        /// viewer cannot render the HTML.
        /// </summary>
        private void ShowXBRLForm(long cardcode)
        {
            // The runtime check happens before any file work, so a missing runtime leaves no temp
            // file behind.
            if (!MELVILIA.Config.InstallHelper.CheckIsWebView2RuntimeInstalled())
            {
                MsgBox.Show("Для коректного перегляду iXBRL в форматі для друку необхідно встановити компонент WebView2 Runtime.\r\n"
                    + " Для встановлення:\r\n"
                    + $" - запустіть офіційний web-інсталятор з каталогу {AppDomain.CurrentDomain.BaseDirectory}install\\WebView2, або\r\n"
                    + " - самостійно завантажте інсталятор з офіційного сайту Microsoft.", "Увага!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The write probe targets DataFolders.AppData, while the HTML itself is written under
            // ZTemp.TempDirectory below.
            string path = DataFolders.AppData;
            bool test = false;
            // Write-access probe: a one-byte-buffer temp file with DeleteOnClose leaves nothing
            // behind and fails fast when AppData is not writable.
            try
            {
                using (FileStream fs = File.Create(Path.Combine(path, Path.GetRandomFileName()),
                            1, FileOptions.DeleteOnClose))
                {
                    test = true;
                }
            }
            catch (Exception)
            { test = false; }
            if (!test)
            {
                MsgBox.Show("Неможливо відобразити вміст через відсутність прав на запис у " + path + "\r\n"
                    + "Зверніться до системного адміністратора для налаштування доступу.");
                return;
            }

            try
            {
                long cryptType = 0;
                string fileName = "";

                // LoadXBRL returns the raw bytes together with a file name through an out
                // parameter. The bytes are written unchanged to an .html file.
                var fileBytes = ObjHelper.GetReps.LoadXBRL(cardcode, out cryptType, out fileName);

                // The XBRLDOCS subfolder is created on demand when it is missing.
                string tmpFolder = Path.Combine(ZTemp.TempDirectory, "XBRLDOCS");
                if (!Directory.Exists(tmpFolder))
                    Directory.CreateDirectory(tmpFolder);
                // Named by card code, so reopening the same card overwrites the previous temp
                // copy.
                string tmpFile = Path.Combine(tmpFolder, cardcode.ToString() + ".html");

                File.WriteAllBytes(tmpFile, fileBytes);

                // The viewer receives the temp path, the file name from LoadXBRL and the same
                // bytes, with the main window as owner.
                EvreTix.Doc.UCXBRLDocEdit.Run(Client.Globals.MainWindow, tmpFile, fileName ,fileBytes);
            }
            catch(Exception ex)
            {
                // Load or viewer errors are only logged; the user sees no message.
                Logger.LogException(ex);
            }
        }
        private void addIfrsFormCreateA_Execute(ToolBase tool)
        {
            // Only the first element of the selection is used; any other selected rows are
            // ignored.
            object[] selCards = GridController.GetSelectedRows(this.UGDocs, false);
            if (selCards == null || !selCards.Any())
                return;
            // Selection may be a child form row; the walk up to the root makes every action work
            // on the package row.
            UltraGridRow docRow = selCards[0] as UltraGridRow;
            if (!docRow.IsDataRow) return;
            // Ищем парент текущего элемента
            while (docRow.ParentRow != null)
            {
                docRow = docRow.ParentRow;
            }
            // The root row's CHARCODE decides which forms are offered. A null or empty code ends
            // the action with no message.
            string charCode = GetCelValue(docRow.Cells, "CHARCODE")?.ToString();
            if (string.IsNullOrEmpty(charCode)) return;

            ZvitInterface.IfrsFormCreateRow selParams;

            
            List<ZvitInterface.IfrsFormCreateRow> lstParams = ObjHelper.GetReps.GetIfrsFormCreateA(charCode);
            // When no form is available, the action does nothing and shows no message.
            if (lstParams.Count == 0)
                return;
            // With exactly one candidate, that form is used without a prompt and without looking
            // at the existing children.
            if (lstParams.Count == 1)
            {
                selParams = lstParams.First();
            }
            else
            {
                // With several candidate forms, an already existing child report decides the
                // choice. A child with a matching CHARCODE but null CODE ends the inner scan only,
                // so later children are still checked; the last match found wins.
                selParams = null;
                // Example: candidates [F1, F2] and children [F2 row with CODE 10] give selParams =
                // F2. Children [F2 row with null CODE] leave selParams null, and the dialog opens.
                for (UltraGridRow childRow = (UltraGridRow)docRow.GetChild(ChildRow.First); childRow != null; childRow = (UltraGridRow)childRow.GetSibling(SiblingRow.Next))
                {
                    string docCode = GetCelValue(childRow.Cells, "CHARCODE")?.ToString();
                    foreach (var param in lstParams)
                        if (docCode == param.CharCode)
                        {
                            if (GetCelValue(childRow.Cells, "CODE") == null)
                                break;
                            selParams = param; break;
                        }
                }
                // No existing report matched, so the user picks a form; cancelling or an empty
                // pick creates nothing.
                if (selParams == null)
                {

                    using (var f = new EvreTix.Blnk.FormSelectReportIFRSByFormCreate(lstParams))
                    {
                        if (f.ShowDialog(this) != DialogResult.OK) return;
                        selParams = f.Selected;
                        if (selParams == null)
                            return;
                    }
                }
            }
            // Only the chosen form parameters are passed on; AddIfrsFormCreate finds the package
            // row again from the current grid selection.
            AddIfrsFormCreate(selParams);
        }

        /// <summary>
        /// Same flow as addIfrsFormCreateA_Execute, except that the candidates come from
        /// GetIfrsFormCreateAK.
        /// </summary>
        private void addIfrsFormCreateAK_Execute(ToolBase tool)
        {
            object[] selCards = GridController.GetSelectedRows(this.UGDocs, false);
            if (selCards == null || !selCards.Any())
                return;
            UltraGridRow docRow = selCards[0] as UltraGridRow;
            if (!docRow.IsDataRow) return;
            // Ищем парент текущего элемента
            while (docRow.ParentRow != null)
            {
                docRow = docRow.ParentRow;
            }
            string charCode = GetCelValue(docRow.Cells, "CHARCODE")?.ToString();
            if (string.IsNullOrEmpty(charCode)) return;

            ZvitInterface.IfrsFormCreateRow selParams;

            
            // The AK candidate list is keyed by the same root CHARCODE.
            List<ZvitInterface.IfrsFormCreateRow> lstParams = ObjHelper.GetReps.GetIfrsFormCreateAK(charCode);
            if (lstParams.Count == 0)
                return;
            if (lstParams.Count == 1)
            {
                selParams = lstParams.First();
            }
            else
            {
                // Same selection rule as the A variant, using the AK form list.
                selParams = null;
                for (UltraGridRow childRow = (UltraGridRow)docRow.GetChild(ChildRow.First); childRow != null; childRow = (UltraGridRow)childRow.GetSibling(SiblingRow.Next))
                {
                    string docCode = GetCelValue(childRow.Cells, "CHARCODE")?.ToString();
                    foreach (var param in lstParams)
                        if (docCode == param.CharCode)
                        {
                            if (GetCelValue(childRow.Cells, "CODE") == null)
                                break;
                            selParams = param; break;
                        }
                }
                if (selParams == null)
                {

                    using (var f = new EvreTix.Blnk.FormSelectReportIFRSByFormCreate(lstParams))
                    {
                        if (f.ShowDialog(this) != DialogResult.OK) return;
                        selParams = f.Selected;
                        if (selParams == null)
                            return;
                    }
                }
            }
            AddIfrsFormCreate(selParams);
        }

        /// <summary>
        /// Builds creation parameters from the package row, decides between a new report and an
        /// existing child form, handles the package's iXBRL, then opens the editor. Example: with
        /// InPacket 1, a matching child with CODE 42, an existing iXBRL and the user answering Yes,
        /// nothing is created, report 42 is opened, and the editor is set read-only.
        /// </summary>
        private void AddIfrsFormCreate(ZvitInterface.IfrsFormCreateRow newDocParams)
        {
            object[] selCards = GridController.GetSelectedRows(this.UGDocs, false);
            if (selCards == null || !selCards.Any())
                return;
            UltraGridRow docRow = selCards[0] as UltraGridRow;
            if (!docRow.IsDataRow) return;
            // Ищем парент текущего элемента
            while (docRow.ParentRow != null)
            {
                docRow = docRow.ParentRow;
            }

            ZvitInterface.DocCrtParam crtParams = new ZvitInterface.DocCrtParam();

            // DOCDATE is a named constant here, unlike the string keys used elsewhere. A null date
            // aborts before anything is created.
            var oDocDate = GetCelValue(docRow.Cells, DOCDATE);
            if (oDocDate == null) return;
            crtParams.PerDate = Convert.ToDateTime(oDocDate);

            oDocDate = GetCelValue(docRow.Cells, "PERTYPE");
            if (oDocDate == null) return;
            // The integer in PERTYPE is cast directly to EPeriodType.
            crtParams.PerType = (EPeriodType)Convert.ToInt32(oDocDate);
            crtParams.FormCode = (decimal)newDocParams.FormCode;
            // PerType read from the package row above is overwritten here by the filter panel
            // value, so the row's PERTYPE only acts as a presence check: a null there still aborts
            // creation.
            crtParams.PerType = ParamsControl.PerType;
            // The firm, its EDRPOU and the user all come from the client's global session values.
            crtParams.IDOrg = Client.Globals.CurrentFirm;
            crtParams.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
            crtParams.CrtUserId = Client.Globals.UserID;

            // liveMode becomes the editor's ReadOnly value; needAddNewReport and idReport decide
            // between CreateDocument and reusing a child.
            bool liveMode = false;
            bool liveModeIfNeed = true;
            bool needAddNewReport = true;
            long idReport = 0;
            // Only forms that live inside the package (InPacket != 0) look for an existing child
            // report and guard the package's iXBRL. Standalone forms always get a new report and
            // are filled with the package's EDRPOU/NAME/ROUTE values further down.
            if (newDocParams.InPacket != 0)
            {
                // First child whose CHARCODE matches wins. A matching child with a null CODE stops
                // the search and leaves needAddNewReport true, so a new report is created rather
                // than reopening a placeholder row.
                for (UltraGridRow childRow = (UltraGridRow)docRow.GetChild(ChildRow.First); childRow != null; childRow = (UltraGridRow)childRow.GetSibling(SiblingRow.Next))
                {
                    string docCode = GetCelValue(childRow.Cells, "CHARCODE")?.ToString();
                    if (docCode == newDocParams.CharCode)
                    {
                        var code = GetCelValue(childRow.Cells, "CODE");
                        if (code == null)
                            break;
                        idReport = Convert.ToInt64(code);
                        needAddNewReport = false;
                        break;
                    }
                }
                // IDParent is the package row's CODE. It is used both to create the report and to
                // check and delete the package's iXBRL.
                crtParams.IDParent = Convert.ToInt64(GetCelValue(docRow.Cells, "CODE"));

                // Creating or editing a form in the package invalidates the package's iXBRL. The
                // user must confirm deletion, or pick read-only viewing, before anything is
                // changed.
                if (ObjHelper.GetReps.ExistsXBRL(crtParams.IDParent))
                {
                    if (needAddNewReport)
                    {
                        var res = MsgBox.Show("Створення звіту призведе до видалення iXBRL. Продовжити?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (res != DialogResult.Yes)
                            return;
                        // Deletion happens before CreateDocument; if creation then fails, the
                        // iXBRL is already gone.
                        ObjHelper.GetReps.DelXBRL(crtParams.IDParent);
                        liveModeIfNeed = true;
                        liveMode = false;
                    }
                    else
                    {
                        var res = MsgBox.Show("Редагування звіту призведе до видалення iXBRL. Відкрити в режимі перегляду?",
                            MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        switch (res)
                        {
                            // Yes means "open read-only": the iXBRL is kept and the editor is set
                            // ReadOnly below.
                            case DialogResult.Yes:
                                {
                                    liveModeIfNeed = true;
                                    liveMode = true;
                                    break;
                                }
                            // No means "edit anyway": the iXBRL is deleted and the editor opens
                            // writable.
                            case DialogResult.No:
                                {
                                    liveModeIfNeed = true;
                                    liveMode = false;
                                    ObjHelper.GetReps.DelXBRL(crtParams.IDParent);
                                    break;
                                }
                            // Cancel or closing the dialog aborts without touching the iXBRL or
                            // opening anything.
                            default:
                                {
                                    return;
                                }
                        }
                    }
                }
            }

            // idReport stays 0 only when needAddNewReport is true, so OpenDocument always gets
            // either the existing child CODE or the new id.
            if (needAddNewReport)
                idReport = ObjHelper.GetReps.CreateDocument(crtParams);

            // The report is opened by id whether it was just created or already existed.
            ZDocumentImplData doc_data_res = ObjHelper.GetReps.OpenDocument(idReport, false);
            var document = doc_data_res.GetDocumentInstance();

            // CODE is read straight from the cell here, not through GetCelValue as elsewhere.
            long tmpCode = Convert.ToInt64(docRow.Cells["CODE"].Value);

            // The link is added even when an existing report was reopened. This relies on
            // AddRdcardLink tolerating an already-linked pair.
            if (this.UGDocs.ActiveRow != null && this.UGDocs.ActiveRow.IsDataRow)
            {
                ObjHelper.GetRTFs.AddRdcardLink(tmpCode, idReport);
            }
            // Standalone forms copy the package's identifiers, names and route into the new
            // document. P_DOCID is looked up from the package CODE.
            if (newDocParams.InPacket == 0)
            {
                string edrpou_a = GetCelValue(docRow.Cells, "EDRPOU_A")?.ToString();
                string edrpou_ak = GetCelValue(docRow.Cells, "EDRPOU_AK")?.ToString();
                string edrpou_f = GetCelValue(docRow.Cells, "EDRPOU_F")?.ToString();
                string name_a = GetCelValue(docRow.Cells, "NAME_A")?.ToString();
                string name_ak = GetCelValue(docRow.Cells, "NAME_AK")?.ToString();
                string name_f = GetCelValue(docRow.Cells, "NAME_F")?.ToString();
                string route = GetCelValue(docRow.Cells, "ROUTE")?.ToString();

                document.SetValue("P_DOCID", ObjHelper.GetReps.GetDocId(tmpCode));
                document.SetValue("EDRPOU_A", edrpou_a);
                document.SetValue("EDRPOU_AK", edrpou_ak);
                document.SetValue("EDRPOU_F", edrpou_f);
                document.SetValue("NAME_A", name_a);
                document.SetValue("NAME_AK", name_ak);
                document.SetValue("NAME_F", name_f);
                document.SetValue("ROUTE", route);

            }
            // liveModeIfNeed is initialised true, so ReadOnly is always assigned. It is true only
            // after the user chose read-only viewing.
            var editor = EvreTix.Doc.DocManager.OpenDocView(doc_data_res, new EvreTix.Ifrs.IfrsDocEditParams(), GetSubSystem(),false, null, true);
            if (liveModeIfNeed)
                editor.ReadOnly = liveMode;
        }

        /// <summary>
        /// The props viewer is disposed only when disposing is true and components is non-null.
        /// With components null, it is not released here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                // The props viewer is released only on explicit disposal, after the designer
                // components.
                if (_PropsTabViewer != null)
                {
                    ((IDisposable)_PropsTabViewer).Dispose();
                    _PropsTabViewer = null;
                }
            }
            // The base class is always called, for both disposal paths.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. ParamsControl is docked left at 330 px and panel2 fills the rest.
        /// Docking follows reverse add order, so pnlProps and then splProps take the bottom,
        /// panelTop and then panelFilterConditions take the top, and ugDocs fills the remainder.
        /// ulLb_infGrid is not docked and sits at a fixed position over the grid. The grid allows a
        /// single selected row, no adding, deleting or editing, and uses the OutlookGroupBy view,
        /// which produces the group-by rows that GetSelectedRows descends into.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ulLb_infGrid = new Infragistics.Win.Misc.UltraLabel();
            this.ugDocs = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bsDocs = new System.Windows.Forms.BindingSource(this.components);
            this.panelFilterConditions = new System.Windows.Forms.Panel();
            this.lblFilterCond = new Infragistics.Win.Misc.UltraLabel();
            this.panelTop = new System.Windows.Forms.Panel();
            this.splProps = new System.Windows.Forms.Splitter();
            this.pnlProps = new System.Windows.Forms.Panel();
            this.ParamsControl = new global::ZvitDocFlowGUI.V2.HelperForms.UCSetParamValues();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDocs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDocs)).BeginInit();
            this.panelFilterConditions.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ulLb_infGrid);
            this.panel2.Controls.Add(this.ugDocs);
            this.panel2.Controls.Add(this.panelFilterConditions);
            this.panel2.Controls.Add(this.panelTop);
            this.panel2.Controls.Add(this.splProps);
            this.panel2.Controls.Add(this.pnlProps);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(330, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.panel2.Size = new System.Drawing.Size(541, 626);
            this.panel2.TabIndex = 1;
            this.panel2.SizeChanged += new System.EventHandler(this.panel2_SizeChanged);
            // 
            // ulLb_infGrid
            // 
            appearance1.TextHAlignAsString = "Center";
            this.ulLb_infGrid.Appearance = appearance1;
            this.ulLb_infGrid.Enabled = false;
            this.ulLb_infGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ulLb_infGrid.Location = new System.Drawing.Point(82, 308);
            this.ulLb_infGrid.Name = "ulLb_infGrid";
            this.ulLb_infGrid.Size = new System.Drawing.Size(441, 37);
            this.ulLb_infGrid.TabIndex = 26;
            this.ulLb_infGrid.Text = "За вказаними параметрами пошуку жодного документа не знайдено. Змініть параметри Фільтра та спробуйте знов.";
            this.ulLb_infGrid.Visible = false;
            // 
            // ugDocs
            // 
            this.ugDocs.DataSource = this.bsDocs;
            this.ugDocs.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugDocs.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
            this.ugDocs.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugDocs.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugDocs.DisplayLayout.Override.ExpansionIndicator = Infragistics.Win.UltraWinGrid.ShowExpansionIndicator.CheckOnExpand;
            this.ugDocs.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugDocs.DisplayLayout.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.FixedOnTop;
            this.ugDocs.DisplayLayout.Override.MaxSelectedRows = 1;
            this.ugDocs.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugDocs.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ugDocs.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugDocs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDocs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ugDocs.Location = new System.Drawing.Point(6, 35);
            this.ugDocs.Name = "ugDocs";
            this.ugDocs.Size = new System.Drawing.Size(535, 567);
            this.ugDocs.TabIndex = 7;
            this.ugDocs.Text = "ultraGrid1";
            this.ugDocs.AfterColRegionSize += new Infragistics.Win.UltraWinGrid.ColScrollRegionEventHandler(this.ugDocs_AfterColRegionSize);
            this.ugDocs.AfterGroupPosChanged += new Infragistics.Win.UltraWinGrid.AfterGroupPosChangedEventHandler(this.ugDocs_AfterGroupPosChanged);
            this.ugDocs.AfterColPosChanged += new Infragistics.Win.UltraWinGrid.AfterColPosChangedEventHandler(this.ugDocs_AfterColPosChanged);
            // 
            // bsDocs
            // 
            this.bsDocs.AllowNew = false;
            // 
            // panelFilterConditions
            // 
            this.panelFilterConditions.Controls.Add(this.lblFilterCond);
            this.panelFilterConditions.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFilterConditions.Location = new System.Drawing.Point(6, 6);
            this.panelFilterConditions.Name = "panelFilterConditions";
            this.panelFilterConditions.Size = new System.Drawing.Size(535, 29);
            this.panelFilterConditions.TabIndex = 27;
            this.panelFilterConditions.Visible = false;
            // 
            // lblFilterCond
            // 
            appearance2.FontData.SizeInPoints = 10F;
            appearance2.TextVAlignAsString = "Middle";
            this.lblFilterCond.Appearance = appearance2;
            this.lblFilterCond.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFilterCond.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblFilterCond.Location = new System.Drawing.Point(0, 0);
            this.lblFilterCond.Name = "lblFilterCond";
            this.lblFilterCond.Size = new System.Drawing.Size(535, 29);
            this.lblFilterCond.TabIndex = 0;
            this.lblFilterCond.Text = "filter_conditions";
            // 
            // panelTop
            // 
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(6, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(535, 6);
            this.panelTop.TabIndex = 1;
            // 
            // splProps
            // 
            this.splProps.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splProps.Location = new System.Drawing.Point(6, 602);
            this.splProps.Name = "splProps";
            this.splProps.Size = new System.Drawing.Size(535, 3);
            this.splProps.TabIndex = 5;
            this.splProps.TabStop = false;
            // 
            // pnlProps
            // 
            this.pnlProps.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlProps.Location = new System.Drawing.Point(6, 605);
            this.pnlProps.Name = "pnlProps";
            this.pnlProps.Size = new System.Drawing.Size(535, 21);
            this.pnlProps.TabIndex = 6;
            // 
            // ParamsControl
            // 
            this.ParamsControl.AllowedRoute = default(ZvitInterface.RTFDoc.RTFDocRoute);
            this.ParamsControl.BackColor = System.Drawing.Color.Transparent;
            this.ParamsControl.Caption = null;
            this.ParamsControl.ConditionName = null;
            this.ParamsControl.ConditionsProvider = null;
            this.ParamsControl.Dock = System.Windows.Forms.DockStyle.Left;
            this.ParamsControl.FilterHidden = false;
            this.ParamsControl.Location = new System.Drawing.Point(0, 0);
            this.ParamsControl.Name = "ParamsControl";
            this.ParamsControl.Size = new System.Drawing.Size(330, 626);
            this.ParamsControl.SubSystem = ((ZvitInterface.SubSystems)(462849));
            this.ParamsControl.TabIndex = 32;
            this.ParamsControl.VisibleButtonParams = true;
            // 
            // UCIFRSTgrRst
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.ParamsControl);
            this.Name = "UCIFRSTgrRst";
            this.Size = new System.Drawing.Size(871, 626);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDocs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDocs)).EndInit();
            this.panelFilterConditions.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }


}
