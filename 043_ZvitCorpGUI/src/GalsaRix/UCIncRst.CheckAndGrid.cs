/*
 * Checks a stored document by card code, manages menu items for the current grid selection, and
 * keeps the grid's expand/collapse state across refreshes. CheckDoc opens the document and stamps
 * its visible data. It then recalculates the script, turns each value the script changed into a
 * warning and writes the stamped values back. Next it runs the document's own check and an XSD
 * validation whose results become errors, saves the status and messages through ObjHelper.GetReps,
 * and returns them as DocErrorInfo rows. The grid handlers store collapsed group rows as
 * "root::value" keys in _GroupRowsCollapsed and collapsed data rows by CODE in collapseCards; the
 * restore methods reapply them, and the sort, collapse and expand handlers record nothing while
 * RefreshingGrid is set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Report.Document;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using System.Linq;
using System.Text;


using ZvitClientInterface.Client;
using EvreTix;
using EvreTix.Doc;
using ZvitInterface;
using ZvitInterface.Doc;

namespace ZvitCorpGUI.GalsaRix
{
    public partial class UCIncRst : UserControl, ITabUserControl, ITabUserControl2, ITabUserControl5, ITabUserRefresh, ITabUserControlSubSystem
    {
        //-----------------------------------------

        public List<DocErrorInfo> CheckDoc(long cardcode)
        {

            // Collects one DocErrorInfo per error and then per warning; this is the return value
            // unless the document has no script, in which case null is returned.
            List<DocErrorInfo> errorsList = new List<DocErrorInfo>();

            VisualDocument doc = null;

            // The document is opened before the try, so the finally block below runs on every exit
            // after a successful open, including the early null return.
            ZDocumentImplData zdoc = ObjHelper.GetReps.OpenDocument(cardcode, false);
            try
            {
            doc = zdoc.GetDocumentInstance();

            if (doc.Script == null) return null;

            // A global variable list that exists but is empty is replaced with the variables
            // stored on zdoc, so script calculation sees them.
            if (doc.Script.GlobalVarList != null && doc.Script.GlobalVarList.Count == 0)
                doc.Script.GlobalVarList = zdoc.GlobalVar;

            DocStatus oldStatus = zdoc.FStatus;
            // Number of messages saved before this check; compared later with the new error and
            // warning total.
            int numberOfErrors = zdoc.ErrorInfo == null ? 0 : zdoc.ErrorInfo.Count;

            List<ErorrInfo> sysErrorList = new List<ErorrInfo>();

            try
            {
                //смотрим ошибки по видимым измерениям документа
                VisualDocDSConverter conv = new VisualDocDSConverter(doc, false, true);
                // This DataSet is the stamp of the values as they are before recalculation; GetDS
                // is called again after CalculateDocument to get the recalculated values for
                // comparison.
                DataSet ds = conv.GetDS();
                if (doc.Script.GlobalVarList != null)
                {
                    // Sets the CheckDoc global to 1 before calculation, adding it if absent, so
                    // the script can tell it runs as part of a check.
                    if (doc.Script.GlobalVarList.ContainsKey("CheckDoc"))
                        doc.Script.GlobalVarList["CheckDoc"] = 1;
                    else
                        doc.Script.GlobalVarList.Add("CheckDoc", 1);
                }
                doc.Script.CalculateDocument();
                // Compares stamped values with recalculated ones; each difference becomes an entry
                // in sysErrorList.
                FillSysErrorList(sysErrorList, ds, conv.GetDS(), doc);
                if (sysErrorList.Count > 0)
                {
                    // When differences exist, the stamped values are written back with scripting
                    // switched off, so the document keeps its saved values instead of the
                    // recalculated ones; the finally restores the previous isScriptAllow flag even
                    // if SetDS throws.
                    bool oldInProc = doc.Script.isScriptAllow;
                    try
                    {
                        doc.Script.isScriptAllow = false;
                        conv.SetDS(ds);
                    }
                    finally
                    {
                        doc.Script.isScriptAllow = oldInProc;
                    }
                }
            }
            catch
            {
                // If stamping, calculation or restoring fails, the CheckDoc global is set to 0
                // (added if absent) and the check continues.
                if (doc.Script.GlobalVarList != null)
                {
                    if (doc.Script.GlobalVarList.ContainsKey("CheckDoc"))
                        doc.Script.GlobalVarList["CheckDoc"] = 0;
                    else
                        doc.Script.GlobalVarList.Add("CheckDoc", 0);
                }
            }

            try
            {
                // A failing first Check is run once more; if the second call also throws, the
                // exception leaves CheckDoc.
                doc.Check();
            }
            catch
            {
                doc.Check();
            }

            if (sysErrorList.Count > 0)
            {
                // Script differences are reported as warnings, not errors, so they do not by
                // themselves set the Error status.
                doc.WarningList.AddRange(sysErrorList.ToArray());
            }

            //проверяем корректность формы относительно схемы
            ZDocExpItem valXsd = null;
            try
            {
                // Any exception from the XSD validation is ignored and leaves valXsd null, which
                // skips the XSD error parsing.
                valXsd = ObjHelper.GetReps.ValidateDocAccordingXSD(zdoc.FCardCode, doc);
            }
            catch
            {
                //a просто некоторое обстоятельство, с которым можно жить, и переходим к дальнейшей проверке
            }
            if (valXsd != null && valXsd.ValidationException != null && valXsd.ValidationException.ErrorCollection != null)
            {
                // сервис в месте формирует coll а здесь парсим результат
                foreach (string e in valXsd.ValidationException.ErrorCollection)
                {
                    // Each message is split on '^' with empty parts removed. For example
                    // "TAB.FIELD^3^bad value" gives three parts: field, row index 3 and
                    // description "bad value".
                    string[] splitErr = e.Split(new char[] { '^' }, StringSplitOptions.RemoveEmptyEntries);
                    string errField = string.Empty;
                    int? errPosition = null;
                    string errDescription = string.Empty;
                    // huk если ошибка не конкретной ф, таке в первом члене массива содержиться имя ф.
                    // для сохр индекса строки в документе нужн синтаксич анализ если колличество элементов  равно 3, и тогда выделяем индекс строки из массива
                    if (splitErr.Length == 3)
                    {
                        errField = splitErr[0];
                        // The raw field path is replaced with the property's Name when the
                        // document knows the property; otherwise the raw text is kept.
                        PropertyInfo errProp = doc.GetPropertyInfo(errField);
                        if (errProp != null) errField = errProp.Name;
                        try
                        {
                            // A row index that is not a number leaves errPosition null instead of
                            // failing the whole check.
                            errPosition = Convert.ToInt32(splitErr[1]);
                        }
                        catch
                        {
                        }
                        errDescription = splitErr[2];
                    }
                    else if (splitErr.Length == 2)
                    {
                        //для ф, которые принадлежат основному разделу
                        errField = splitErr[0];
                        PropertyInfo errProp = doc.GetPropertyInfo(errField);
                        if (errProp != null) errField = errProp.Name;
                        errDescription = splitErr[1];
                    }
                    else
                    {
                        // With one part, the message has no field or row, and the whole text is
                        // the description.
                        errDescription = splitErr[0];
                    }
                    //Последним элементом массива name_описание ошибки
                    ErorrInfo erorrInfo = new ErorrInfo(errField, errDescription, errPosition);

                    // A message containing both "nillable" and "nil" is replaced with a fixed
                    // message asking to fill in the field for the person who compiled the tax
                    // invoice.
                    if (erorrInfo.errorMessage.Contains("nillable") && erorrInfo.errorMessage.Contains("nil"))
                        erorrInfo.errorMessage = "Заповніть поле особи, яка склала податкову накладну";

                    doc.ErrorInfoList.Add(erorrInfo);
                }
            }


            // Only errors decide the status; a document with warnings alone is saved as OK.
            if (doc.ErrorInfoList.Count > 0)
            {
                zdoc.FStatus = DocStatus.Error;
            }
            else
            {
                zdoc.FStatus = DocStatus.OK;
            }
            ObjHelper.GetReps.SaveDocStatus(cardcode, (int)zdoc.FStatus);

            // New total of errors plus warnings; when it differs from the count taken before the
            // check, zdoc.ErrorInfo is rebuilt from the current lists, errors first and then
            // warnings.
            int nwe = ((doc.ErrorInfoList == null) ? 0 : doc.ErrorInfoList.Count) +
                ((doc.WarningList == null) ? 0 : doc.WarningList.Count);
            if (numberOfErrors != nwe)
            {
                if (doc.ErrorInfoList.Count == 0 && doc.WarningList.Count == 0)
                {
                    zdoc.ErrorInfo = null;
                }
                else
                {
                    zdoc.ErrorInfo = new DocErrorInfoList();
                    foreach (var erorrInfo in doc.ErrorInfoList)
                    {
                        zdoc.ErrorInfo.Add(new ErorrInfoImpl(ErrorInfoKind.Error, erorrInfo.filedName,
                                                             erorrInfo.errorMessage, erorrInfo.line));
                    }
                    foreach (var erorrInfo in doc.WarningList)
                    {
                        zdoc.ErrorInfo.Add(new ErorrInfoImpl(ErrorInfoKind.Warning, erorrInfo.filedName,
                                                             erorrInfo.errorMessage, erorrInfo.line));
                    }
                }
            }

            string foldername = doc.Name;
            var formcode = zdoc.FormCode;
            foreach (var erorrInfo in doc.ErrorInfoList)
            {
                DocErrorInfo docError = new DocErrorInfo();
                docError.cardCode = cardcode;
                docError.docFieldName = erorrInfo.filedName;
                docError.docName = foldername;
                docError.errorMessage = erorrInfo.errorMessage;
                docError.line = erorrInfo.line.GetValueOrDefault();
                errorsList.Add(docError);
            }
            foreach (var erorrInfo in doc.WarningList)
            {
                DocErrorInfo docError = new DocErrorInfo();
                docError.cardCode = cardcode;
                docError.docFieldName = erorrInfo.filedName;
                docError.docName = foldername;
                docError.errorMessage = erorrInfo.errorMessage;
                docError.line = erorrInfo.line.GetValueOrDefault();
                errorsList.Add(docError);
            }

            // After the loop the stored messages always match this check's results. When there
            // are none, zdoc.ErrorInfo is cleared and an empty list is saved.
            if (doc.ErrorInfoList.Count == 0 && doc.WarningList.Count == 0)
            {
                zdoc.ErrorInfo = null;
                ObjHelper.GetReps.SaveDocErrorInfo(cardcode, new DocErrorInfoList());
            }
            else
            {
                zdoc.ErrorInfo = new DocErrorInfoList();
                foreach (var erorrInfo in doc.ErrorInfoList)
                {
                    zdoc.ErrorInfo.Add(new ErorrInfoImpl(ErrorInfoKind.Error, erorrInfo.filedName,
                                                         erorrInfo.errorMessage, erorrInfo.line));
                }
                foreach (var erorrInfo in doc.WarningList)
                {
                    zdoc.ErrorInfo.Add(new ErorrInfoImpl(ErrorInfoKind.Warning, erorrInfo.filedName,
                                                         erorrInfo.errorMessage, erorrInfo.line));
                }
                ObjHelper.GetReps.SaveDocErrorInfo(cardcode, zdoc.ErrorInfo);
            }

            // The lists are cleared after their contents were copied into errorsList and
            // zdoc.ErrorInfo.
            if (doc.ErrorInfoList != null) doc.ErrorInfoList.Clear();
            if (doc.WarningList != null) doc.WarningList.Clear();
            return errorsList;
            }
            finally
            {
                // Reads the document's block state for the current user; when it is blocked, the
                // resource held under zdoc.DocResourceID is released.
                var blockInfo = ZvitInterface.ObjHelper.GetReps.GetRstDocPropInfo(cardcode, (int)ZvitClientInterface.Client.Globals.UserID);
                if (blockInfo.IsBlocked)
                {
                    MELVILIA.Config.MELVILIAEnvironment.GetObject<IBlockResource>().ReleaseResource(zdoc.DocResourceID);
                }
            }
        }

        /// <summary>
        /// Tables are matched by name and rows by index, so dsCalc is expected to have a table of
        /// the same name with at least as many rows as each stamped table. A column maps to the
        /// property "COLUMN" in table MAIN and to "TABLE.COLUMN" elsewhere; columns without a
        /// property are ignored.
        /// </summary>
        private void FillSysErrorList(List<ErorrInfo> sysErrorList, DataSet dsStamp, DataSet dsCalc, VisualDocument visualDoc)
        {
            foreach (DataTable tableStamp in dsStamp.Tables)
            {
                DataTable tableCalc = dsCalc.Tables[tableStamp.TableName];
                for (int i = 0; i < tableStamp.Rows.Count; i++)
                {
                    DataRow rowStamp = tableStamp.Rows[i];
                    DataRow rowCalc = tableCalc.Rows[i];
                    foreach (DataColumn dataColumn in tableStamp.Columns)
                    {
                        string fullPropName = (tableStamp.TableName == "MAIN") ? dataColumn.ColumnName : tableStamp.TableName + "." + dataColumn.ColumnName;
                        PropertyInfo propInfo = visualDoc.GetPropertyInfo(fullPropName);
                        if (propInfo != null && rowStamp[dataColumn].ToString() != rowCalc[dataColumn.ColumnName].ToString())//не совпали значисться
                        {
                            // For integer properties, empty text and zero count as equal in either
                            // direction: stamp "" against calculated 0 is skipped, while stamp "5"
                            // against calculated "7" is reported.
                            if (propInfo.Type == TypeProperty.tInt || (propInfo.DicType == TypeProperty.tInt && propInfo.Type == TypeProperty.DTM))
                            {
                                if (string.IsNullOrEmpty(rowStamp[dataColumn].ToString()) && Convert.ToDouble(rowCalc[dataColumn.ColumnName]) == 0)
                                    continue;
                                if (string.IsNullOrEmpty(rowCalc[dataColumn.ColumnName].ToString()) && Convert.ToDouble(rowStamp[dataColumn]) == 0)
                                    continue;
                            }
                            else if (propInfo.Type == TypeProperty.tBigInt || (propInfo.DicType == TypeProperty.tBigInt && propInfo.Type == TypeProperty.DTM))
                            {
                                if (string.IsNullOrEmpty(rowStamp[dataColumn].ToString()) && Convert.ToInt64(rowCalc[dataColumn.ColumnName]) == 0)
                                    continue;
                                if (string.IsNullOrEmpty(rowCalc[dataColumn.ColumnName].ToString()) && Convert.ToInt64(rowStamp[dataColumn]) == 0)
                                    continue;
                            }

                            // The message is built from DocEdit.SysCheckErrorStr with the
                            // description (or name), stamped value and calculated value; the row
                            // index is kept for detail tables and is null for MAIN.
                            sysErrorList.Add(new ErorrInfo(propInfo.Name, string.Format(DocEdit.SysCheckErrorStr, propInfo.Description ?? propInfo.Name, rowStamp[dataColumn], rowCalc[dataColumn.ColumnName])
                                                            , tableStamp.TableName == "MAIN" ? (int?)null : i));
                        }            
                    }
                }
            }
        }
        //-----------------------------------------

        /// <summary>
        /// Грид: отображение/сокрытие доп информации о пачках после выбора
        /// </summary>
        private void ugRst_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            // Nothing changes when the selection is empty.
            var selection = GetSelectedRows(ugRst);
            if (selection == null || selection.Count == 0)
                return;

            // добавить квитанцию
            bool activate = (selection.Count == 1);
            // Both "copyfororg" and "sendfromovner" are enabled only when exactly one row is
            // selected; "sendfromovner" is shown only when AccSend is true.
            ToolBase mtool = Globals.MainWindow.GetMenuItemByName("copyfororg");
            if (mtool != null) mtool.SharedProps.Enabled = activate;

            // отправить от овнера
            mtool = Globals.MainWindow.GetMenuItemByName("sendfromovner");
            if (mtool != null)
            {
                mtool.SharedProps.Visible = AccSend;
                mtool.SharedProps.Enabled = activate;
            }

            // добавить кв на несколько документов в разных пачках

            if (selection.Count > 1)
            {
                // With several rows selected, "addconscurrforms" may be disabled; this handler
                // never enables it.
                EnableAddConsCurrForm();
            }
        }
        private void EnableAddConsCurrForm()
        {
            ToolBase mtm = Globals.MainWindow.GetMenuItemByName("addconscurrforms");
            if (mtm != null)
            {
                mtm = Globals.MainWindow.GetMenuItemByName("addconscurrforms");
                if (mtm != null)
                {
                    bool isFormRepit = false;
                    // Rows are counted as a repeat only when both have a parent row, their parents
                    // differ and their FORMCODE values are equal. For example, two selected
                    // documents in different packs, both with FORMCODE 101, disable the item; two
                    // in the same pack do not.
                    var selection_doc = GetSelectedRowsWithPacks(ugRst, false, false);
                    if (selection_doc == null || selection_doc.Count == 0)
                    {
                        mtm.SharedProps.Enabled = false;
                        return;
                    }
                    foreach (UltraGridRow selectedRow in selection_doc)
                    {
                        if (selectedRow.HasParent() && selectedRow.ParentRow != null)
                        {
                            foreach (UltraGridRow selectedRow2 in selection_doc)
                            {
                                if (selectedRow2.HasParent() && selectedRow2.ParentRow != null &&
                                    selectedRow.ParentRow != selectedRow2.ParentRow &&
                                    Convert.ToInt64(selectedRow2.Cells["FORMCODE"].Value) == Convert.ToInt64(selectedRow.Cells["FORMCODE"].Value))
                                {
                                    isFormRepit = true;
                                    break;
                                }
                            }
                        }
                        if (isFormRepit) break;
                    }

                    // When no repeat is found, Enabled is left as it was.
                    if (isFormRepit)
                    {
                        mtm.SharedProps.Enabled = false;
                    }
                }
            }
        }

        private void lvPropsList_ItemDoubleClick(object sender, ItemDoubleClickEventArgs e)
        {
            if (e.Item == null) return;
            // Only list items tagged with an ErorrInfo react; the editor is reopened from scratch
            // and the error is highlighted, and any exception is swallowed.
            if (!(e.Item.Tag is ErorrInfo)) return;

            try
            {
                OpenedDocEdit = null;
                OpenEditDoc();          //открываем док
                SetActiveError();        //выделяем ошибку
            }
            catch
            { }
        }

        private void ugRst_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

        }


        private void ugRst_AfterGroupPosChanged(object sender, AfterGroupPosChangedEventArgs e)
        {
            // Pending window messages are processed first, so SetBandWidth runs after the group
            // move has been applied.
            Application.DoEvents();
            SetBandWidth();
        }



        private void ugRst_BeforeSortChange(object sender, BeforeSortChangeEventArgs e)
        {
            // The set is cleared and refilled with a key for every top-level group-by row, whether
            // it is expanded or not.
            if (RefreshingGrid) return;

            _GroupRowsCollapsed.Clear();
            foreach (UltraGridRow row in ugRst.Rows)
            {

                if (row.IsGroupByRow)
                {
                    _GroupRowsCollapsed.Add(GetCollapseCode(row));
                }
            }
        }

        /// <summary>
        /// Keys joined with ';', for example "A::x" and "B::y" give "A::x;B::y"; empty text when
        /// nothing is stored.
        /// </summary>
        private string CollapseGroupsRows
        {
            get
            {
                StringBuilder result = new StringBuilder();
                foreach (string s in _GroupRowsCollapsed)
                {
                    result.Append((result.Length > 0 ? ";" : string.Empty) + s);
                }
                return result.ToString();
            }
        }
        /// <summary>
        /// Same ';' join for the CODE values of collapsed data rows.
        /// </summary>
        private string CollapseRows
        {
            get
            {
                StringBuilder result = new StringBuilder();
                foreach (string s in collapseCards)
                {
                    result.Append((result.Length > 0 ? ";" : string.Empty) + s);
                }
                return result.ToString();
            }
        }
        /// <summary>
        /// The key is the top group row's value, "::", then this row's value. A nested row "N"
        /// under top row "R" gives "R::N"; a top-level row "R" gives "R::R". The row must be a
        /// group-by row, because of the casts.
        /// </summary>
        private string GetCollapseCode(UltraGridRow row)
        {
            string rowValue = ((UltraGridGroupByRow)row).Value.ToString();
            return ((UltraGridGroupByRow)this.R_GetRootGrpRow(row)).Value.ToString() + "::" + rowValue;
        }

        /// <summary>
        /// Walks up while the parent is a group-by row and returns the highest one; a row that is
        /// not a group-by row and has no group-by parent gives null.
        /// </summary>
        private UltraGridRow R_GetRootGrpRow(UltraGridRow row)
        {
            if (row.ParentRow != null && row.ParentRow.IsGroupByRow)
            {
                return R_GetRootGrpRow(row.ParentRow);
            }
            if (row.IsGroupByRow)
                return row;
            return null;
        }
        private void ugRst_AfterRowCollapsed(object sender, RowEventArgs e)
        {
            if (RefreshingGrid) return;
            if (e.Row.IsGroupByRow)
            {
                string code = GetCollapseCode(e.Row);
                // Collapsing a top-level group row first drops the first stored key that starts
                // with its root value, then stores this row's own key.
                if (!e.Row.HasParent())
                {
                    string root = code.Substring(0, code.IndexOf("::"));
                    foreach (string s in _GroupRowsCollapsed)
                    {
                        if (s.StartsWith(root))
                        {
                            _GroupRowsCollapsed.Remove(s);
                            break;
                        }
                    }
                }
                if (!_GroupRowsCollapsed.Contains(code))
                {
                    _GroupRowsCollapsed.Add(code);
                }
            }
            else
            {
                // Data rows are tracked by their CODE cell text, each value stored at most once.
                if (collapseCards.IndexOf(e.Row.Cells["CODE"].Value.ToString()) < 0)
                {
                    collapseCards.Add(e.Row.Cells["CODE"].Value.ToString());
                }
            }
        }

        private void ugRst_AfterRowExpanded(object sender, RowEventArgs e)
        {
            if (RefreshingGrid) return;
            if (e.Row.IsGroupByRow)
            {
                string code = GetCollapseCode(e.Row);
                // Expanding removes the stored key or CODE, so the row is expanded again on the
                // next restore.
                if (_GroupRowsCollapsed.Contains(code))
                {
                    _GroupRowsCollapsed.Remove(code);
                }
            }
            else
            {
                if (collapseCards.IndexOf(e.Row.Cells["CODE"].Value.ToString()) >= 0)
                {
                    collapseCards.Remove(e.Row.Cells["CODE"].Value.ToString());
                }
            }
        }

        private void RestoreGrpCollapsedRows()
        {
            // All group rows are expanded first, then the rows whose keys are stored are
            // collapsed.
            if (ugRst.Rows.IsGroupByRows)
            {
                ugRst.Rows.ExpandAll(true);
            }

            foreach (UltraGridRow row in ugRst.Rows)
            {
                if (row.IsGroupByRow)
                {
                    string code = GetCollapseCode(row);
                    if (_GroupRowsCollapsed.Contains(code))
                    {
                        row.Expanded = false;
                    }
                    else
                    {
                        row.Expanded = true;
                        foreach (string r in _GroupRowsCollapsed)
                        {
                            // A top-level row that stays expanded has its child group rows
                            // restored only when some stored key has the same root part before
                            // "::".
                            if (code.StartsWith(r.Substring(0, r.IndexOf("::"))))
                            {
                                R_RestoreChildGrpRows(row.ChildBands[0].Rows);
                                break;
                            }
                        }
                    }
                }
            }
        }


        private void R_RestoreChildGrpRows(RowsCollection childColl)
        {
            foreach (UltraGridRow row in childColl)
            {
                // Depth first: a row whose first child-band row is a group-by row has its children
                // restored before the row itself.
                if (row.HasChild() && row.ChildBands.FirstRow.IsGroupByRow)
                {
                    R_RestoreChildGrpRows(row.ChildBands[0].Rows);
                }

                if (row.IsGroupByRow)
                {
                    if (_GroupRowsCollapsed.Contains(GetCollapseCode(row)))
                    {
                        row.Expanded = false;
                    }
                    else
                    {
                        row.Expanded = true;
                    }
                }
                else
                    row.Expanded = true;
            }
        }


        private void refreshCollapsed()
        {

            // With no collapsed data rows stored, expansion states are left untouched.
            if (collapseCards.Count < 1) return;
            foreach (UltraGridRow row in ugRst.Rows.GetAllNonGroupByRows())
            {
                if (row.IsDataRow)
                {
                    // Each data row is collapsed when its CODE is stored and expanded otherwise.
                    if (collapseCards.IndexOf(row.Cells["CODE"].Value.ToString()) >= 0)
                    {
                        row.Expanded = false;
                    }
                    else
                    {
                        row.Expanded = true;
                    }
                }
            }

        }

        private void tsComboPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the period reloads the view through RefreshView.
            RefreshView();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    // Event handlers are released only when components exist, just before the
                    // components are disposed.
                    ReleaseEvents();
                    components.Dispose();
                }
            }
            base.Dispose(disposing);

        }
    }

}
