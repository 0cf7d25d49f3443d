/*
 * Shows a register grid in which each TAB1 row is linked by TAB1_DOCID to a separate child
 * document, above three header fields bound to the MAIN table. CreateEForm builds the control, and
 * the constructor sets read-only state and the subtitle before calling RefreshDocument.
 * RefreshDocument loads the visual document and its dataset, drops rows with no linked document
 * and works out the next row number. Add, edit and delete go through the IReps repository; every
 * row change ends in PostDocumentData, which writes the editors and the dataset back into the
 * visual document. _DocData, _VisualDoc and _DocDS are shared by most methods and are set to null
 * by ReleaseAllEvent, so nothing that reads them can run after it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

using MELVILIA.Report;
using MELVILIA.Report.Control;
using MELVILIA.Config;
using MELVILIA.Document;

using ZvitClientInterface;
using ZvitClientInterface.Client;

using ZvitInterface;

namespace EvreTix.Doc
{
    public partial class UCDPI04001 : UserControl, IDocEFormOperation
    {

        /// <summary>
        /// Key under which the last chosen export folder is stored in the per-user config named
        /// after this control type.
        /// </summary>
        const string SETK_EXPORTDIR = "exportdir";

        /// <summary>
        /// Document this form edits; it supplies the status, form code, card data and card code
        /// used below.
        /// </summary>
        ZDocumentImplData _DocData;
        /// <summary>
        /// Visual document taken in RefreshDocument; PostDocumentData copies the dataset's MAIN and
        /// TAB1 tables back into it.
        /// </summary>
        VisualDocument _VisualDoc;
        /// <summary>
        /// Dataset holding MAIN (header) and TAB1 (rows); the editors and the grid are bound to its
        /// tables.
        /// </summary>
        DataSet _DocDS;
        bool _ReadOnly;
        /// <summary>
        /// Callbacks added by SetCallBackChanged; this code only combines, removes and clears them.
        /// </summary>
        ReportOperationEnabledEventHandler _SelectionChangedEventHandler;

        /// <summary>
        /// Value given to TAB1_A1 of the next added row. RefreshDocument sets it to the last row's
        /// TAB1_A1 plus one (last row 5 gives 6), and AddTableRow increments it after each use.
        /// </summary>
        int _NextRowNum = 1;
        #region Constructors

        /// <summary>
        /// Reached only through CreateEForm. InitializeComponent must run before ReadOnly is set,
        /// because the setter writes to the editors it creates.
        /// </summary>
        UCDPI04001(ZDocumentImplData docData)
        {
            _DocData = docData;

            InitializeComponent();

            // A posted document opens read-only, which locks the three header editors and, through
            // UpdateMenu, disables add and delete.
            if (_DocData.FStatus == DocStatus.declarativeDocument_DOC_POST)
            {
                ReadOnly = true;
            }

            // Each of the three form codes picks the subtitle shown under the title; any other
            // code leaves the label as the designer set it.
            switch (docData.FormCode)
            {
                case 7230:
                    lblRstType.Text = "за податковою звітністю, поданою в умовах дії Закону України \"Про податок на додану вартість\"";
                    break;
                case 7297:
                    lblRstType.Text = "за податковою звітністю, поданою в умовах дії Податкового кодексу України (крім автоматичного відшкодування)";
                    break;
                case 7298:
                    lblRstType.Text = "за податковою звітністю, поданою в умовах дії Податкового кодексу України (автоматичне відшкодування)";
                    break;
            }

            RefreshDocument();
        }

        public static IDocEFormOperation CreateEForm(ZDocumentImplData docData)
        {
            UCDPI04001 result = new UCDPI04001(docData);
            return result;
        }

        #endregion

        #region IDocEFormOperation Members

        public bool FormVisible
        { 
            get { return this.Visible; }
            set { this.Visible = value; } 
        }

        /// <summary>
        /// Признак "только для чтения"
        /// </summary>
        public bool ReadOnly 
        {
            get
            {
                return _ReadOnly;
            }
            set
            {
                // Only the header editors change here; the grid never allows direct edits, so rows
                // change only through the add, edit and delete methods.
                _ReadOnly = value;
                edN1.ReadOnly = _ReadOnly;
                edN2.ReadOnly = _ReadOnly;
                edKOD_ADM.ReadOnly = _ReadOnly;
            }
        }

        /// <summary>
        /// Автоматический пересчет документа при переходе между реквизитами отчета
        /// </summary>
        public bool AutoCalcDocument
        {
            get
            {
                // Reads through _VisualDoc, so it needs RefreshDocument to have run and
                // ReleaseAllEvent not yet.
                return _VisualDoc.Script.isScriptAllow;
            }
            set
            {
                _VisualDoc.Script.isScriptAllow = value;
            }
        }

        public void ClearDocument()
        {
            // DataTable.Clear removes rows but keeps columns, so the grid and editors stay bound
            // to the same tables.
            _VisualDoc.Clear();
            foreach (DataTable table in _DocDS.Tables)
            {
                table.Clear();
            }
        }

        public void RefreshDocument()
        {
            // TAB1 is sorted by TAB1_A1 ascending before the dataset is taken; the next-number
            // step below reads the last row's TAB1_A1, so that order matters there.
            _VisualDoc = _DocData.GetDocumentInstance();
            _VisualDoc.GetTable("TAB1").Sort("TAB1_A1", SortType.ASC);
            _DocDS = _DocData.GetDocumentDS();

            DataTable main_table = _DocDS.Tables["MAIN"];

            // Binds each editor's Value to a MAIN column; edited values reach the table only when
            // PostDocumentData calls WriteValue.
            edN1.DataBindings.Add(new System.Windows.Forms.Binding("Value", main_table, "N1"));
            edN2.DataBindings.Add(new System.Windows.Forms.Binding("Value", main_table, "N2"));
            edKOD_ADM.DataBindings.Add(new System.Windows.Forms.Binding("Value", main_table, "KOD_ADM"));
            

            DataTable table = _DocDS.Tables["TAB1"];

            // Drops rows whose TAB1_DOCID is null or DBNull. The scan restarts after each removal
            // because RemoveAt shifts later indices, and it ends after a full pass removes
            // nothing. For rows [id, null, null], two passes each remove index 1 and a third pass
            // finds nothing.
            bool removed;
            do
            {
                removed = false;
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    object docid = table.Rows[i]["TAB1_DOCID"];
                    if (docid == null || docid == DBNull.Value)
                    {
                        table.Rows.RemoveAt(i);
                        removed = true;
                        break;
                    }
                }
            }
            while (removed);

            // Bound after the cleanup, so the grid shows only rows that have a linked document.
            ugTAB1.DataSource = table;

            // An empty table, or a last row with no TAB1_A1, restarts numbering at 1.
            if (table.Rows.Count == 0)
            {
                _NextRowNum = 1;
            }
            else 
            {
                object value = table.Rows[table.Rows.Count - 1]["TAB1_A1"];
                if (value == null || value == DBNull.Value)
                {
                    _NextRowNum = 1;
                }
                else
                {
                    _NextRowNum = Convert.ToInt32(value) + 1;
                }
            }

            // Selects and activates the first row so that the edit and delete items in UpdateMenu
            // see a selection.
            if (ugTAB1.Rows.Count > 0)
            {
                ugTAB1.Selected.Rows.Clear();
                ugTAB1.Selected.Rows.Add(ugTAB1.Rows[0]);
                ugTAB1.Selected.Rows[0].Activate();
            }
            UpdateMenu();

            Invalidate(false);
            Update();
        }

        public void SetCallBackChanged(Delegate operation_enabled_delegate)
        {
            // The as cast turns a delegate of any other type into null, and combining with null
            // leaves the handler list unchanged.
            _SelectionChangedEventHandler += operation_enabled_delegate as ReportOperationEnabledEventHandler;
        }

        public void RemoveCallBackChanged(Delegate operation_enabled_delegate)
        {
            _SelectionChangedEventHandler -= operation_enabled_delegate as ReportOperationEnabledEventHandler;
        }

        public void PostDocumentData()
        {
            // Each editor's first binding is the one RefreshDocument added; writing it moves the
            // typed value into MAIN before conversion.
            if (edN1.DataBindings != null && edN1.DataBindings.Count > 0)
                edN1.DataBindings[0].WriteValue();
            if (edN2.DataBindings != null && edN2.DataBindings.Count > 0)
                edN2.DataBindings[0].WriteValue();
            if (edKOD_ADM.DataBindings != null && edKOD_ADM.DataBindings.Count > 0)
                edKOD_ADM.DataBindings[0].WriteValue();
            
            // Copies the MAIN and TAB1 tables from the dataset into the visual document, so it
            // reflects every row added or removed.
            VisualDocDSConverter converter = new VisualDocDSConverter(_VisualDoc);
            converter.SetDS("MAIN", _DocDS);
            converter.SetDS("TAB1", _DocDS);
            
            UpdateMenu();
        }

        public void RefreshSysFields(DataSet ds)
        {
            // ds must hold at least one table with at least one row; only its first row is read.
            DataRow source_t = ds.Tables[0].Rows[0];

            DataTable main_table = _DocDS.Tables["MAIN"];
            DataRow dest_t;
            // Creates the MAIN row when none exists, so the copy below always has a target.
            if (main_table.Rows.Count < 1)
            {
                dest_t = main_table.NewRow();
                main_table.Rows.Add(dest_t);
            }
            else
            {
                dest_t = main_table.Rows[0];
            }

            // Copies only columns whose names exist in both tables; other MAIN columns keep their
            // values.
            foreach (DataColumn col in ds.Tables[0].Columns)
            {
                if (main_table.Columns.Contains(col.ColumnName))
                {
                    dest_t[col.ColumnName] = source_t[col.ColumnName];
                }
            }
        }

        public void OpenCellDictionary()
        {
        }

        public void AddTableRow()
        {
            // Creates a child document through the repository under this document's card code and
            // with its period, using the current user and firm from the globals.
            IReps reps = MELVILIAEnvironment.GetObject<IReps>();

            DocCrtParam doc_param = new DocCrtParam();
            doc_param.CrtUserId = Client.Globals.UserID;
            doc_param.FormCode = 7228;
            doc_param.IDOrg = Client.Globals.CurrentFirm;
            doc_param.ModUserId = Client.Globals.UserID;
            doc_param.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
            doc_param.PerDate = _DocData.FCardData.PERDATE;
            doc_param.PerType = (EPeriodType)_DocData.FCardData.PERTYPE;
            doc_param.IDParent = _DocData.FCardCode;
            long DocID = reps.CreateDocument(doc_param);

            // A zero id means no document was created, and no row is added.
            if (DocID != 0)
            {
                ZDocumentImplData doc_data = reps.OpenDocument(DocID, false);
                if (doc_data != null)
                {
                    VisualDocument vd = doc_data.GetDocumentInstance();
                    DataTable table = _DocDS.Tables["TAB1"];
                    doc_data.SaveDocument(reps);
                    DataRow row = table.NewRow();
                    // Post-increment: consecutive adds after a last number of 5 get 6, then 7.
                    row["TAB1_A1"] = _NextRowNum++;
                    row["TAB1_DOCID"] = doc_data.FCardData.DOCID;
                    table.Rows.Add(row);
                    
                    // Fills the row's visible columns from the new child document and posts the
                    // dataset into the visual document.
                    SaveRowDocData(row, vd);

                    doc_data.EnableOp =  EnableOperations.edit_rec;
                    // The opened view receives this control and the new row.
                    DocDPI04001EditParams doc_params = new DocDPI04001EditParams(this, row);
                    DocManager.OpenDocView(doc_data, doc_params, SubSystems.ssVAT, false);
                }
            }

        }

        public void EditTableRow()
        {
            // Only the first selected row is edited; each missing piece (row, data row, DOCID,
            // card code, document) ends the method silently.
            object[] selected_rows = GridController.GetSelectedRows(ugTAB1);
            if (selected_rows == null || selected_rows.Length == 0)
                return;

            UltraGridRow row = selected_rows[0] as UltraGridRow;
            if (row == null)
                return;

            DataRowView doc_row = row.ListObject as DataRowView;
            if (doc_row == null)
                return;

            object docid = doc_row.Row["TAB1_DOCID"];

            if (docid == null || docid == DBNull.Value)
                return;

            IReps reps = MELVILIAEnvironment.GetObject<IReps>();
            // Move type falls back to nd when no card data exists; it is used with DOCID to find
            // the child's card code.
            DocMoveType docMoveType = DocMoveType.nd;
            if (_DocData != null && _DocData.FCardData != null)
            {
                docMoveType = (DocMoveType)_DocData.FCardData.MOVETYPE;
            }
            long CardCode = reps.GetCardCodeByDocId(docid.ToString(), docMoveType);
            if (CardCode == 0)
                return;

            ZDocumentImplData doc_data = reps.OpenDocument(CardCode, false);
            if (doc_data == null)
                return;
            // The child opens read-only whenever this form is.
            doc_data.ReadOnly = ReadOnly;
            DocManager.OpenDocView(doc_data, new DocDPI04001EditParams(this, doc_row.Row), SubSystems.ssVAT, false);
        }

        public void DeleteTableRow()
        {
            object[] selected_rows = GridController.GetSelectedRows(ugTAB1);

            if (selected_rows == null || selected_rows.Length == 0)
                return;

            // Nothing is deleted unless the user answers Yes.
            if (MsgBox.Show(EvreTix.Properties.Resources.AskDelRecords, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            List<DataRow> rows = new List<DataRow>();

            IReps reps = MELVILIAEnvironment.GetObject<IReps>();

            // For each selected row with a card code, the linked document is closed and then
            // deleted; rows without DOCID or with no card code are only removed from the table.
            foreach (object item in selected_rows)
            {
                UltraGridRow row = item as UltraGridRow;
                if (row != null)
                {
                    DataRowView doc_row = row.ListObject as DataRowView;
                    if (doc_row != null)
                    {
                        object docid = doc_row.Row["TAB1_DOCID"];
                        if (docid == null || docid == DBNull.Value)
                        {
                            rows.Add(doc_row.Row);
                            continue;
                        }

                        DocMoveType docMoveType = DocMoveType.nd;
                        if (_DocData != null && _DocData.FCardData != null)
                        {
                            docMoveType = (DocMoveType)_DocData.FCardData.MOVETYPE;
                        }
                        long CardCode = reps.GetCardCodeByDocId(docid.ToString(), docMoveType);
                        if (CardCode == 0)
                        {
                            rows.Add(doc_row.Row);
                            continue;
                        }

                        reps.CloseDocument(CardCode);
                        reps.DeleteDocument(CardCode);
                        rows.Add(doc_row.Row);
                    }
                }
            }

            // Rows leave TAB1 only after every repository call has run, then PostDocumentData
            // syncs the visual document.
            DataTable table = _DocDS.Tables["TAB1"];

            foreach (DataRow row in rows)
            {
                table.Rows.Remove(row);
            }

            PostDocumentData();
        }

        public void CalcDocument()
        {
        }

        public void CheckDocument()
        {
        }

        public void SetFocus()
        {
            ugTAB1.Focus();
        }

        public void ErrorListSelectedIndexChanged(string field_name, int? line)
        {
        }

        public int SetPageCount
        {
            set { }
        }

        public void SortTableRows()
        {
        }

        #region Сохранения документа не реализовано

        /// <summary>
        /// Always false; ExportDocument calls it and ignores the result.
        /// </summary>
        public bool SaveDoc()
        {
            return false;
        }

        #endregion

        public void ReleaseAllEvent()
        {
            Delegate.RemoveAll(_SelectionChangedEventHandler, _SelectionChangedEventHandler);
            // The document references are dropped as well, so any later call that reads them
            // cannot run.
            _SelectionChangedEventHandler = null;
            _DocDS = null;
            _VisualDoc = null;
            _DocData = null;
        }

        /// <summary>
        /// Finds toolbar items by name and skips any that are missing. Add is enabled unless
        /// read-only; edit needs a selection even when read-only; delete needs both; copy is always
        /// off.
        /// </summary>
        public void UpdateMenu()
        {
            ToolBase tool = Client.Globals.MainWindow.GetMenuItemByName("add_rec");
            if (tool != null)
            {
                tool.SharedProps.Enabled = !ReadOnly;
            }

            tool = Client.Globals.MainWindow.GetMenuItemByName("edit_rec");
            if (tool != null)
            {
                object[] selected_rows = GridController.GetSelectedRows(ugTAB1);
                tool.SharedProps.Enabled = selected_rows != null && selected_rows.Length > 0;
            }

            tool = Client.Globals.MainWindow.GetMenuItemByName("del_rec");
            if (tool != null)
            {
                if (ReadOnly)
                {
                    tool.SharedProps.Enabled = false;
                }
                else
                {
                    object[] selected_rows = GridController.GetSelectedRows(ugTAB1);
                    tool.SharedProps.Enabled = selected_rows != null && selected_rows.Length > 0;
                }
            }

            tool = Client.Globals.MainWindow.GetMenuItemByName("copy");
            if (tool != null)
            {
                tool.SharedProps.Enabled = false;
            }
        }

        public void FilterOn()
        {
        }

        public void FilterOff()
        {
        }

        public void Find()
        {
        }

        public bool DefaultMenuProc(ToolBase tool)
        {
            return false;
        }

        public void DeactivateEFormMenu()
        {
        }

        public void ActivateEFormMenu()
        {
        }

        public void RefreshEFormMenu()
        {
        }

        public bool DocFlagsChanged(ref DocFlags docFlags)
        {
            return false;
        }

        public bool CanEditTableRow()
        {
            // Mirrors the enabled state that UpdateMenu last gave the edit_rec item.
            ToolBase tool = Client.Globals.MainWindow.GetMenuItemByName("edit_rec");
            return tool != null && tool.SharedProps.Enabled;
        }

        public bool ExportDocument()
        {
            string path;

            // Loads the saved config, so the dialog below can start in the last export folder.
            Dictionary<string, string> config = UserConfig.GetConfig(typeof(UCDPI04001).Name);

            SaveDoc();

            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                if (UserConfig.GetParam(config, SETK_EXPORTDIR, out path))
                {
                    fbd.SelectedPath = path;
                }
                // Cancelling the folder dialog returns true without exporting; a chosen folder is
                // saved for next time.
                if (fbd.ShowDialog(this) != DialogResult.OK)
                    return true;
                path = fbd.SelectedPath;
                UserConfig.SetParam(config, SETK_EXPORTDIR, path);
                UserConfig.SaveConfig(typeof(UCDPI04001).Name, config);
            }

            IReps reps = MELVILIAEnvironment.GetObject<IReps>();
            ZDocExpItem item;
            // A non-empty FIRM_EDRPOU that differs from the current firm's code selects the
            // incoming export; otherwise the ordinary export is used.
            string FIRM_EDRPOU = _DocData.GetDocumentInstance().GetStringValue("FIRM_EDRPOU");
            if (!String.IsNullOrEmpty(FIRM_EDRPOU) &&
                FIRM_EDRPOU != Client.Globals.CurrentFirmEDRPOU)
            {
                item = reps.ExportVATReturnIncomingToDBF(_DocData.FCardCode);
            }
            else
            {
                item = reps.ExportVATReturnToDBF(_DocData.FCardCode);
            }

            // Without an item or file body no file is written.
            if (item == null || item.FileBody == null)
                return true;

            string file_path = System.IO.Path.Combine(path, item.FileName);

            // A file with the same name is deleted and then rewritten with the exported bytes.
            if (System.IO.File.Exists(file_path))
            {
                System.IO.File.Delete(file_path);
            }

            System.IO.File.WriteAllBytes(file_path, item.FileBody);

            StringBuilder text = new StringBuilder();
            text.Append("Створено файл:");
            text.Append("\r\n");
            text.Append(file_path);
            text.Append("\r\n");

            MsgBox.Show(text.ToString(), MessageBoxIcon.Information);

            return true;
        }

        public DialogResult? CloseQuery()
        {
            // Closes open tabs whose document template char code is DPI03001, one per pass,
            // rescanning because closing changes the tab list. With two such tabs, passes one and
            // two close them and pass three finds none, so null is returned. If a close is
            // refused, the loop stops and Cancel is returned.
            bool processed = true;
            bool again;
            do
            {
                again = false;
                UserControl[] controls = Client.Globals.MainWindow.TabUserControls;
                foreach (UserControl uc in controls)
                {
                    if (uc is IUCDocEdit &&
                        ((IUCDocEdit)uc).Doc != null && ((IUCDocEdit)uc).Doc.FTmpl.FTmplData.CHARCODE == "DPI03001")
                    {
                        processed = Client.Globals.MainWindow.CloseControl(uc);
                        again = processed;
                        break;
                    }
                }
            } while (processed && again);

            return processed ? null : new Nullable<DialogResult>(DialogResult.Cancel);
        }
        #endregion

        #region Documents LowerLevel Methods & Functions

        /// <summary>
        /// A null from the visual document is stored as DBNull.Value, the DataRow form of a missing
        /// value.
        /// </summary>
        static void SetRowValue(System.Data.DataRow row, string rowField, VisualDocument vd, string docField)
        {
            object o = vd.GetValue(docField);
            if (o == null) o = System.DBNull.Value;
            row[rowField] = o;
        }

        /// <summary>
        /// Maps child document fields to grid columns: N2 to A2, N1 to A3, FIRM_EDRPOU to A4, NAME
        /// to A5, N6 to A6.
        /// </summary>
        internal void SaveRowDocData(DataRow row, VisualDocument vd)
        {
            SetRowValue(row, "TAB1_A2", vd, "N2");
            SetRowValue(row, "TAB1_A3", vd, "N1");
            SetRowValue(row, "TAB1_A4", vd, "FIRM_EDRPOU");
            SetRowValue(row, "TAB1_A5", vd, "NAME");
            SetRowValue(row, "TAB1_A6", vd, "N6");
            PostDocumentData();
        }
        #endregion Documents lower levels

        #region Grid functions

        private void ugTAB1_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            // The double click edits only when the edit_rec item is enabled.
            if (CanEditTableRow())
            {
                EditTableRow();
            }
        }

        public void CopyTableRows()
        {
            
        }
        #endregion

        public void ChangeDataDoc()
        {
        }

        #region IUCDocEdit Members


        public UserControl GetUserControl()
        {
            return this;
        }

        #endregion

        #region IDocEFormOperation Members


        public void SaveSortTable()
        {
        }

        #endregion

        #region IDocEFormOperation Members


        public void SetControls(Action<System.Windows.Forms.Control.ControlCollection> setControls)
        {
        }

        #endregion
    }
}
