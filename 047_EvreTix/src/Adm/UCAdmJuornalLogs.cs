/*
 * Shows merged journal log records in a grid and lets the user filter, print and export them.
 * RefreshView builds a LogLoadCriteria from the period filter control, OrgCode and EventTypes,
 * then binds the server result through _bs and restores the saved grid view, which the Leave
 * handler saves back. Loading stays blocked by noRefreshMode until the period filter first reports
 * a change, so earlier RefreshView calls do nothing. Toolbar clicks route to filter switching,
 * printing, an RTF export opened in the associated program, or one of three Excel exports. The
 * full Excel export runs on a worker thread while the UI thread polls it and shows progress.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using EvreTix.Adm;
using EvreTix.Filters;
using ZvitInterface;

namespace EvreTix.Adm
{
    using Utils = ZvitClientInterface.Utils;
    [ToolboxItem(false), DesignTimeVisible(false)]
    public partial class UCAdmJuornalLogs : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Binding source that RefreshView reassigns on each load; the grid is bound to it, and the
        /// finally block reads the loaded table from it to check the row limit.
        /// </summary>
        private readonly BindingSource _bs;
        private const string TB_NM = "ultraToolbar1";
        private const string BT_FON = "btnFilterOn";
        private const string BT_FOFF = "btnFilterOff";

        /// <summary>
        /// Rebuilt from all band 0 column filters on every BeforeRowFilterChanged and emptied by
        /// FilterDisable.
        /// </summary>
        protected FilteringConditions _FilterConditions = new FilteringConditions();
        public readonly GridController _gridCtrl;
		public List<LogEnum> EventTypes = null;

        public long OrgCode = 0;
        public List<string> FieldsToHide = null;
        private Utils _FilterMgr;
        /// <summary>
        /// Maps toolbar tool keys to the resource keys handed to MenuUtils.ChangeImagesForToolBar
        /// in the constructor.
        /// </summary>
        private static Dictionary<string, string> _customRes = new Dictionary<string, string>
                                                                   {
                                                                       {"filter_on", "filter_on"},
                                                                       {"filter_off", "filter_off"},
                                                                       {"ubtnPrint", "print"},
                                                                       {"btnRefresh", "reload"},
                                                                       {"ubtnWord", "export_to_word"},
                                                                       {"btnExcel", "export_to_excel"}
                                                                   };
        /// <summary>
        /// Set in the constructor and cleared only by the period filter callback, so every
        /// RefreshView call before the first period change returns at once.
        /// </summary>
        private bool noRefreshMode;
        /// <summary>
        /// Per-sheet row limits for .xls and for other files; they only choose whether the success
        /// message mentions extra sheets.
        /// </summary>
        private int max_rows_ver97 = 65535;
        private int max_rows_verNEW = 1048574;
        /// <summary>
        /// Passed to the server as MaxRowsToReturn; a result of exactly this many rows triggers the
        /// limit warning in RefreshView.
        /// </summary>
        private const int MaxRecordsToShow = 300000;

        public UCAdmJuornalLogs()
        {
            // Set before InitializeComponent so that no refresh can load data while the designer
            // code wires events.
            this.noRefreshMode = true;
            this.InitializeComponent();
            MenuUtils.ChangeImagesForToolBarOld(utManager, false);
            // Created after InitializeComponent because it needs utManager and the two filter
            // button keys to already exist.
            _FilterMgr = new Utils(this.utManager, BT_FON, BT_FOFF);
            this._bs = new BindingSource();
            _gridCtrl = new GridController(this.ugJournalLogs);
            // The toolbar is shown only in ActiveX interop mode; otherwise it stays hidden as the
            // designer left it.
            utManager.Visible = Client.Globals.InteropMode == PrgInteropMode.ActiveX;
            MenuUtils.ChangeImagesForToolBar(utManager, _customRes, false);
        }

        private void UCAdmJuornalLogs_Load(object sender, EventArgs e)
        {
            
        }

        public void FilterEnable()
        {
            // Makes every band 0 column re-evaluate its filter as soon as a filter cell value
            // changes, rather than on a later commit.
            foreach (var _band in ugJournalLogs.DisplayLayout.Bands[0].Columns)
            {
                _band.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            }

            // FilterDisable passes the same two flags reversed, so the pair toggles which filter
            // button the toolbar offers.
            _FilterMgr.SwitchPanelFilterButtons(false, true);
        }

        public void FilterDisable()
        {
            _FilterMgr.SwitchPanelFilterButtons(true, false);
            // Clearing the conditions before the refresh means the reload runs with no collected
            // filter conditions.
            _FilterConditions.Clear();
            RefreshView();
        }

        void ManualEnterValueFilter(FilteringConditions _FConditions)
        {
            for (int i = _FConditions.Count - 1; i >= 0; i--)
            {
                FilteringCondition Filter = _FConditions[i];


                if (Filter.FldName == "DT" && Filter.Val2 == null &&
                    Filter.Operation == RstCommon.ConditionType.Equal)
                {
                    if (DateTime.TryParse(Filter.Val.ToString(), out var FltDate))
                    {
                        var Fltdate1 = FltDate;
                        Fltdate1 = Fltdate1.AddDays(1);
                        Fltdate1 = Fltdate1.AddSeconds(-1);
                        Filter.Operation = RstCommon.ConditionType.Between;
                        Filter.Val2 = Fltdate1.ToString("dd.MM.yyyy HH:mm:ss");
                        Filter.Val = FltDate.ToString("dd.MM.yyyy HH:mm:ss");

                    }
                    else
                    {
                        MsgBox.Show("Введіть коректні дані");
                        _FConditions.RemoveAt(i);

                    }

                  
                }

                if (Filter.FldName == "TM" && Filter.Val2 == null &&
                    Filter.Operation == RstCommon.ConditionType.Equal)
                {
                    MsgBox.Show("Використовуйте фільтр дати.");
                    _FConditions.RemoveAt(i);

                }
            }
        }

        public void RefreshView()
        {
            // Returns before touching the cursor or the grid, so nothing changes while loading is
            // blocked.
            if (noRefreshMode) return;
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                LogLoadCriteria lcr = new LogLoadCriteria();
                lcr.SelectSystemEvents = true;
                lcr.SelectUserEvents = true;
                lcr.MaxRowsToReturn = MaxRecordsToShow;
                lcr.isUseFilterPeriod = true;
                lcr.dtFltBeg = ucFilterPeriods.dtFrom;
                lcr.dtFltEnd = ucFilterPeriods.dtTo;


                lcr.IdUser = Client.Globals.UserID;
                // Zero or a negative code leaves OrgCode unset in the criteria; likewise a null or
                // empty EventTypes list is not sent.
                if (OrgCode > 0) lcr.OrgCode = OrgCode;
                if (EventTypes != null && EventTypes.Count > 0) lcr.EventTypes = EventTypes;
                _bs.DataSource = ObjHelper.GetJournalEvents.GetMergedJournalLogs(lcr);

              

                ugJournalLogs.DataSource = _bs;

                // ID is hidden only if the result has it, but DT and TM are formatted through the
                // indexer, so the result must contain both columns.
                if (ugJournalLogs.DisplayLayout.Bands[0].Columns.Exists("ID"))
                {
                    ugJournalLogs.DisplayLayout.Bands[0].Columns["ID"].Hidden = true;
                }

                ugJournalLogs.DisplayLayout.Bands[0].Columns["DT"].Format = "dd/MM/yyyy";
                ugJournalLogs.DisplayLayout.Bands[0].Columns["TM"].Format = "HH:mm:ss";

                ugJournalLogs.DisplayLayout.GroupByBox.Prompt = AdmResource.DragColumnHeaderToGroupBy;
                ugJournalLogs.DisplayLayout.Override.GroupByRowDescriptionMask =
                    string.Format("[caption] : [value] ([count] {0})",
                    AdmResource.Records);
                ugJournalLogs.DisplayLayout.GroupByBox.Hidden = false;
                // The group-by style and visible group-by box are set both before and after
                // LoadView, so they hold whatever layout LoadView restores.
                ugJournalLogs.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
                _gridCtrl.LoadView();
                ugJournalLogs.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
                ugJournalLogs.DisplayLayout.GroupByBox.Hidden = false;
                // Hidden fields are applied after the saved view is loaded, so FieldsToHide takes
                // effect over the restored layout.
                HideFields();
            }
            catch (Exception ex)
            {
                MELVILIA.Config.Logger.LogError("GetMergedJournalLogs(...):  " + ex.Message);
                // The error is logged and rethrown, so the caller still receives the exception
                // after the finally block runs.
                throw;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                // Runs even after a failure. For example, a result of 300000 rows shows the limit
                // warning, while 299999 rows or a source that is not a DataTable shows nothing.
                if (_bs.DataSource is DataTable dt && dt.Rows.Count == MaxRecordsToShow)
                {
                    MsgBox.Show("Досягнутий ліміт записів в Журналі подій. \n\nДля відображення всіх записів зменшіть діапазон дат.");
                }
                   

            }
        }

        public bool Find_Activating()
        {
            // True when the grid has at least one top-level row; in group-by view these are the
            // group rows.
            return ugJournalLogs.Rows.Count > 0;
        }

        void HideFields()
        {
            // A null or empty list leaves all columns as they are; names with no matching column
            // are skipped.
            if (FieldsToHide == null || FieldsToHide.Count == 0)
                return;
            foreach (string s in FieldsToHide) {
                if (ugJournalLogs.DisplayLayout.Bands[0].Columns.Exists(s)) { 
                    ugJournalLogs.DisplayLayout.Bands[0].Columns[s].Hidden = true;
                }
            }
        }
        
        private void utManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case BT_FON:
                    _gridCtrl.FilterOn();
                    FilterEnable();
                    break;
                case BT_FOFF:
                    _gridCtrl.FilterOff();
                    FilterDisable();
                    break;
                case "ubtnPrint":
                    print_Execute(null);
                    break;
                case "ubtnWord":
                    // The text is built on the UI thread, because GetFormattedTxt is evaluated as
                    // the argument; only the file writing and opening run asynchronously through
                    // the delegate.
                    new WordHandler(RunWord).BeginInvoke(GetFormattedTxt(), null, null);
                    break;
                case "btnExcel":
                    exportExcel_Execute(null);
                    break;
                case "btnRefresh":
                    RefreshView();
                    break;
            }
        }

        private delegate void WordHandler(StringBuilder sb);
        void RunWord(StringBuilder sb)
        {
            // Always the same file under local application data, so each Word export overwrites
            // the previous one.
            string fileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "zvit9\\journal.rtf");
            string dirName = Path.GetDirectoryName(fileName);
            if (!Directory.Exists(dirName))
            {
                Directory.CreateDirectory(dirName);
            }

            using (RichTextBox rtb = new RichTextBox())
            {
                try
                {
                    rtb.AppendText(sb.ToString());
                    // AppendText adds the text as plain text, and SaveFile with no type argument
                    // writes RTF.
                    rtb.SaveFile(fileName);
                    // Opens the saved file with whatever program is registered for .rtf files.
                    Process.Start(fileName);
                }
                catch (IOException)
                {
                    // Only IOException is caught here, for example when the previous journal.rtf
                    // is still open and locked.
                    MsgBox.Show("При спробі відкриття файлу сталася помилка: файл зайнятий іншим процесом", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private StringBuilder GetFormattedTxt()
        {
            StringBuilder sb = new StringBuilder();

            // Selected rows take priority; with no selection the active row is used unless it is
            // the filter row, and with neither the result is empty.
            if (this.ugJournalLogs.Selected.Rows.Count == 0)
            {
                if (this.ugJournalLogs.ActiveRow != null && !this.ugJournalLogs.ActiveRow.IsFilterRow)
                {
                    FillStrLine(sb, this.ugJournalLogs.ActiveRow);
                }
            }
            else
            {
                foreach (UltraGridRow row in this.ugJournalLogs.Selected.Rows)
                {
                    FillStrLine(sb, row);
                }
            }
            return sb;
        }

        /// <summary>
        /// Writes one record as a header line "Login[FIO - JOB] date time", then "ORGNAME :
        /// EventName", then TEXT wrapped at 100 characters, then a blank line. Group-by rows are
        /// not printed themselves; their child rows are written recursively.
        /// </summary>
        private static void FillStrLine(StringBuilder sb, UltraGridRow row)
        {
            if (!row.IsGroupByRow)
            {
                sb.Append(row.Cells["Login"].Value);
                sb.Append("[");
                sb.Append(row.Cells["FIO"].Value);
                sb.Append(" - ");
                sb.Append(row.Cells["JOB"].Value);
                sb.Append("]");

                // A missing date writes placeholder dashes for both date and time; a present date
                // with a missing time writes a dash for the time only.
                if (row.Cells["DT"].Value != null && row.Cells["DT"].Value != DBNull.Value)
                {
                    sb.Append(" ");
                    sb.Append(Convert.ToDateTime(row.Cells["DT"].Value).ToString("dd.MM.yyyy"));
                    sb.Append(" ");
                    if (row.Cells["TM"].Value != DBNull.Value && row.Cells["TM"].Value != null)
                        sb.Append(Convert.ToDateTime(row.Cells["TM"].Value).ToString("HH:mm:ss"));
                    else sb.Append(" - ");
                }
                else
                {
                    sb.Append(" ");
                    sb.Append(" - ");
                    sb.Append(" ");
                    sb.Append(" - ");
                }
                sb.Append(Environment.NewLine);
                sb.Append(row.Cells["ORGNAME"].Value);
                sb.Append(" : ");
                sb.Append(row.Cells["EventName"].Value);
                sb.Append(Environment.NewLine);
                // DBNull becomes an empty string, so only the trailing blank lines are written for
                // it.
                string txt = row.Cells["TEXT"].Value != DBNull.Value ? row.Cells["TEXT"].Value.ToString() : string.Empty;
                int lineLen = 100;
                // Example: a 250-character text with a non-space at index 99 and its last earlier
                // space at index 95 gets c = 95. The first 95 characters are written, and the rest
                // starts with that space. A line with no space after index 0 is cut hard at 100.
                while (txt.Length > lineLen)
                {
                    int c = lineLen;
                    if (txt[c - 1] != ' ')
                    {
                        int lindex = txt.LastIndexOf(" ", c - 1);
                        if (lindex > 0)
                            c = lindex;
                    }
                    sb.AppendLine(txt.Substring(0, c));
                    txt = txt.Remove(0, c);
                }
                sb.AppendLine(txt);
                sb.Append(Environment.NewLine);
            }
            else
            {
                foreach (UltraGridRow gridrow in row.ChildBands[0].Rows)
                {
                    FillStrLine(sb, gridrow);
                }
            }
        }

        #region Events

        private void UCAdmJuornalLogs_Leave(object sender, EventArgs e)
        {
            this._gridCtrl.SaveView();
        }

        private void ugJournalLogs_BeforeRowFilterChanged(object sender, BeforeRowFilterChangedEventArgs e)
        {
            // The condition replacement runs first, so the loop below reads the replaced
            // conditions.
            CustomFilterCondition.ReplaceFilterConditions(e);
            _FilterConditions.Clear();

            foreach (ColumnFilter cf in this.ugJournalLogs.DisplayLayout.Bands[0].ColumnFilters)
            {
                ColumnFilter filterToEval = cf;
                // In this Before event the band's ColumnFilters still holds the old filter for the
                // column being changed, so the incoming filter is used in its place.
                if (e.NewColumnFilter != null && cf.Column.Key == e.NewColumnFilter.Column.Key)
                    filterToEval = e.NewColumnFilter;

                foreach (FilterCondition fc in filterToEval.FilterConditions)
                {
                    // Conditions without a compare value add nothing.
                    if (fc.CompareValue != null)
                    {
                        Type compareValueType = fc.CompareValue.GetType();

                        RstCommon.ConditionType filterOp;
                        if (compareValueType == typeof(BlanksClass))
                            filterOp = RstCommon.ConditionType.IsNull;
                        else if (compareValueType.ToString() == "Infragistics.Win.UltraWinGrid.NonBlanksClass")
                            filterOp = RstCommon.ConditionType.IsNotNull;
                        else
                        {
                            var nul = FilterUtils.GetFilterConditionOperation(fc.ComparisionOperator);
                            // Comparison operators with no matching condition type are dropped,
                            // not reported.
                            if (!nul.HasValue) continue;
                            filterOp = nul.Value;
                        }

                        string fldName = filterToEval.Column.Key;
                        object value = fc.CompareValue;

                        if (filterOp == RstCommon.ConditionType.IsNull || filterOp == RstCommon.ConditionType.IsNotNull)
                        {
                            // For string columns the IsNull and IsNotNull conditions carry an
                            // empty string; other column types keep the blanks marker object as
                            // the value.
                            if (fc.Column.DataType == typeof(string))
                                value = string.Empty;
                        }

                        _FilterConditions.AddCond(filterToEval.Column.DataType, filterOp, fldName, value);
                    }
                }
            }
        }

        private void ugJournalLogs_AfterRowFilterChanged(object sender, AfterRowFilterChangedEventArgs e)
        {
            // Reloads after every filter change, but does nothing while noRefreshMode is still
            // set.
            RefreshView();
        }
        
        #endregion

        #region print
        public void print_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            // With no rows nothing is printed. The text is the same one the Word export uses, and
            // a successful print is logged as an export event.
            if (this.ugJournalLogs.Rows.Count > 0)
            {
                var str_text = GetFormattedTxt();
                var status = Doc.PrintTextManager.Print(str_text.ToString());
                if (status)
                    Client.Globals.CurrentEvent(LogEnum.ExportComplite, "Журнал подій");
            }
        }

        private void ExportExcelAllSpr()
        {
            var fName = string.Empty;
            IJournalEvents jebo = MELVILIA.Config.MELVILIAEnvironment.GetObject<IJournalEvents>();
            LogsSeekParams seekParams = new LogsSeekParams();
            // The total log count is fetched before the save dialog opens, so it is requested even
            // when the user cancels.
            seekParams.logsCount = jebo.GetMergedLogsCount();
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = "Excel files (*.xls)|*.xls|Excel files (*.xlsx)|*.xlsx";
                if (saveFileDialog.ShowDialog() != DialogResult.OK)
                    return;
                fName = saveFileDialog.FileName;
            }

            // The extension check is exact and case-sensitive: "a.xls" gets 65535, while "a.XLS"
            // or "a.xlsx" get 1048574. For example, 70000 logs saved as .xls add the
            // several-sheets note to the success message.
            int max_rows = Path.GetExtension(fName).Equals(".xls") ? max_rows_ver97 : max_rows_verNEW;

            Dictionary<string, SrvSortOrder> sort = new Dictionary<string, SrvSortOrder>();

            // Sort order follows the band's SortedColumns order; columns without an ascending or
            // descending indicator are left out, and an empty result sends no sorting.
            foreach (UltraGridColumn column in this.ugJournalLogs.DisplayLayout.Bands[0].SortedColumns)
            {
                string fldName = column.Key;
                SrvSortOrder srvSortOrder;
                if (column.SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Ascending)
                {
                    srvSortOrder = SrvSortOrder.Asc;
                }
                else if (column.SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Descending)
                {
                    srvSortOrder = SrvSortOrder.Desc;
                }
                else
                    continue;

                sort.Add(fldName, srvSortOrder);
            }
            if (sort.Count > 0)
                seekParams.ColumnsSorting = sort;


            // Headers come from the columns of the typed journal table, each given its column
            // index as Pos, and are then put in JrnlColumnHeader's own order.
            List<JrnlColumnHeader> colHeaders = new List<JrnlColumnHeader>();
            var jt = new JournalEventsDS.JournalLogsDataTable();
            for (int pos = 0; pos < jt.Columns.Count; pos++)
            {
                DataColumn dcol = jt.Columns[pos];
                JrnlColumnHeader jch = new JrnlColumnHeader();
                jch.Caption = dcol.Caption;
                jch.FieldName = dcol.ColumnName;
                jch.ValueType = dcol.DataType;
                jch.Pos = pos;
                colHeaders.Add(jch);
            }
            if (colHeaders.Count == 0) return;
            colHeaders.Sort();

            IProgress iprog = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IProgress)) as IProgress;
            var prms = iprog.GetProgressParam();
            // The cancel button only sets StopProcess on the shared progress parameters; the
            // server export is expected to read that flag through the progress Id.
            object frmProgress = Client.Globals.MainWindow.ShowProgressCanceled("Експорт журналу", 1, delegate(object o, EventArgs args)
                                                                                                           {
                                                                                                               prms.StopProcess = true;
                                                                                                           });
            
            try
            {
                var th = new System.Threading.Thread(this.ExportExcelTh);
                var thprm = new ExportExcelPrms() { JrnlIface = jebo, SeekParams = seekParams, ColHeaders = colHeaders, FileName = fName, Id = prms.Id};
                th.Start(thprm);
                // Polls every 300 ms, updating the progress window and pumping messages with
                // DoEvents so the UI and the cancel button keep responding while the worker runs.
                while (!th.Join(300))
                {
                    Client.Globals.MainWindow.UpdateProgress(frmProgress, prms.ProgressMax, prms.ProgressCur);
                    Application.DoEvents();
                }
                iprog.DelProgressParam(prms.Id);
                // The worker cannot throw across threads, so it stores its exception in thprm.Ex
                // for this thread to report.
                if (thprm.Ex != null)
                {
                    if (thprm.Ex is IOException)
                    {
                        MsgBox.Show("Файл заблоковано іншим процесом.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // This branch is chosen only when the message text is exactly
                    // "Excel.Application"; the wording then depends on whether the .NET
                    // realization is active.
                    if (thprm.Ex is InvalidOperationException && thprm.Ex.Message == "Excel.Application" )
                    {
                        if (ZvitShared.Client.ResourceLifeTimeManager.IsNetRealization)
                            MsgBox.Show("Не встановлено Microsoft Excel на сервері Miveno.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        else
                            MsgBox.Show("Не встановлено Microsoft Excel.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                   
                    MsgBox.Show("Виникла помилка" + Environment.NewLine + thprm.Ex.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            finally
            {
                // The progress window is hidden on every path, including the early returns after
                // errors.
                if (frmProgress != null)
                    Client.Globals.MainWindow.HideProgress(frmProgress);
            }

            // Example: stopped at ProgressCur 250 of ProgressMax 1000 reports 0.25 formatted with
            // P0, which is 25 percent in the current culture.
            if (prms.StopProcess)
            MsgBox.Show("Експорт перервано." + " " + "Експортовано" + " " + string.Format("{0:P0}.", ((double)prms.ProgressCur / (double)prms.ProgressMax)), MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
            MsgBox.Show("Експорт в Excel завершено успішно." + (seekParams.logsCount > max_rows ? "\nУ файлі створено декілька аркушів так як перевищений ліміт записів для одного аркуша." : ""), MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

        public void exportExcel_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            Form form = this.FindForm();
            FormSelExpType frm = new FormSelExpType();
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                // Choice 1 runs the server-side export of all logs; choices 0 and 2 export the
                // grid itself with different flags, and any other result does nothing.
                switch (frm.result)
                {
                    case 0:
                        new ExportUltraGridToExcel(this.ugJournalLogs, true, true).Export();
                        break;
                    case 1:
                        ExportExcelAllSpr();
                        break;
                    case 2:
                        new ExportUltraGridToExcel(this.ugJournalLogs, true, false, true).Export();
                        break;
                }
            }
            frm.Dispose();
        }

        /// <summary>
        /// Runs on the worker thread started by ExportExcelAllSpr and reports back only through the
        /// shared ExportExcelPrms object.
        /// </summary>
        void ExportExcelTh(object param)
        {
            ExportExcelPrms prms = param as ExportExcelPrms;
            try
            {
                prms.JrnlIface.GetFileName(prms.FileName);
                LogsSeekParamsShort seekParamsShort = new LogsSeekParamsShort();
                seekParamsShort.ColumnsSorting = prms.SeekParams.ColumnsSorting;
                seekParamsShort.logsCount = prms.SeekParams.logsCount;
                seekParamsShort.ReturnReader = prms.SeekParams.ReturnReader;

                // The server writes the export to a temp file, identified by the returned Guid and
                // tracked through the progress Id.
                Guid gd = prms.JrnlIface.GetLogsExportedXLS(seekParamsShort, prms.ColHeaders, prms.Id);

                IProgress iprog = MELVILIA.Config.MELVILIAEnvironment.GetObject<IProgress>();
                try
                {
                    // FileMode.Create overwrites an existing file; the whole temp file is read
                    // into memory and written in a single call.
                    using (FileStream fstream = new FileStream(prms.FileName, FileMode.Create, FileAccess.Write))
                    {
                        var bd = iprog.ReadTempFileStream(gd);
                        fstream.Write(bd, 0, bd.Length);
                    }
                }
                finally
                {
                    // The temp file is deleted even if reading it or writing the target file
                    // fails.
                    iprog.DeleteTempFile(gd);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including IOException from a locked target file, is recorded here
                // and mapped to a message by the UI thread.
                prms.Ex = ex;
            }
        }

        #endregion
        private void ucFilterPeriods1_OnFilterPeriodsFieldValueChanged()
        {
            // The first period change unblocks loading for good; after that every RefreshView call
            // really loads.
            noRefreshMode = false;
            RefreshView();
        }
    }
}
