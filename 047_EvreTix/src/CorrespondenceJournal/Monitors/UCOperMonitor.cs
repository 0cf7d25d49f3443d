/*
 * Shows a read-only grid of operation journal records for the current firm and user, limited to an
 * optional date range and a maximum record count. Two check boxes, two date editors and a numeric
 * editor in the header feed RefreshView, which queries ICorrespodenceJournal and rebinds the grid.
 * LoadSettings restores those header values from per-user config under the type name, with
 * _LockUpdate muting the change handlers meanwhile, and SaveSettings writes them back under the
 * same key. Double-clicking a row opens the linked card's document in one of two viewers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;

using DevExpress.XtraPrinting;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

using ZvitData;


using ZvitInterface;

using MELVILIA.Config;

using ZvitClientInterface;
using ZvitClientInterface.Client;

using ZvitShared.AutomaticProcessing.Settings;

using Globals = ZvitClientInterface.Client.Globals;

namespace EvreTix.CorrespondenceJournal.Monitors
{
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class UCOperMonitor : UCProcMonitorBase
    {
        /// <summary>
        /// Wraps ugData for filter switching and filter-state sync; created in the constructor only
        /// after InitializeComponent has built the grid.
        /// </summary>
        private GridController gridController;

        /// <summary>
        /// Count applied by LoadSettings before any stored value is read; it equals the editor's
        /// designer MinValue of 500.
        /// </summary>
        int MAX_REC_COUNT_DEF = 500;
        /// <summary>
        /// Keys of the per-user config dictionary; LoadSettings and SaveSettings must use the same
        /// strings for values to round-trip.
        /// </summary>
        const string CSTR_MAXRECCOUNT = "rec-count-max";

        const string CSTR_CK_BEG = "chk-beg";
        const string CSTR_CK_END = "chk-end";

        const string CSTR_DT_BEG = "dt-beg";
        const string CSTR_DT_END = "dt-end";

        /// <summary>
        /// True only while LoadSettings assigns header values, so each assignment does not trigger
        /// its own RefreshView query.
        /// </summary>
        private bool _LockUpdate = false;

        public UCOperMonitor(List<AutoProcItemSettBase> settList)
            : base(settList)
        {
            InitializeComponent();

            // Runs after InitializeComponent, so these settings override the designer's, which
            // left PEDRPOU, PDEPT, RCVEMAIL and EXCHANGENAME visible.
            ugData.DisplayLayout.Bands[0].Columns["PEDRPOU"].Hidden = true;
            ugData.DisplayLayout.Bands[0].Columns["PDEPT"].Hidden = true;
            ugData.DisplayLayout.Bands[0].Columns["RCVEMAIL"].Hidden = true;
            ugData.DisplayLayout.Bands[0].Columns["EXCHANGEWAY"].Hidden = true;
            ugData.DisplayLayout.Bands[0].Columns["EXCHANGENAME"].Hidden = true;

            this.uceDateBeg.CheckedChanged += new EventHandler(uceDateBeg_CheckedChanged);
            this.uceDateEnd.CheckedChanged += new EventHandler(uceDateEnd_CheckedChanged);

            this.uDTEditorFromDate.ValueChanged += new EventHandler(uDTEditorFromDate_ValueChanged);
            this.uDTEditorToDate.ValueChanged += new EventHandler(uDTEditorToDate_ValueChanged);

            // MainWindow is checked for null here and in RefreshView before its colour and menu
            // are used.
            if (Globals.MainWindow != null)
                this.zvitColorLabel1.Appearance.BackColor = Globals.MainWindow.GetSubSysColor(SubSystems.CORRESPONDENCE);

            gridController = new GridController(ugData);

            this.uneMaxRecCount.LostFocus += uneMaxRecCount_LostFocus;
        }

        private void uneMaxRecCount_LostFocus(object sender, EventArgs e)
        {
            // Checks the text left in the editor when focus leaves; non-numeric or out-of-range
            // input resets to MinValue, not the nearest bound, so "25000" becomes 500 rather than
            // 20000.
            string stxt = uneMaxRecCount.Editor.CurrentEditText;
            int minV = Convert.ToInt32(uneMaxRecCount.MinValue);
            int maxV = Convert.ToInt32(uneMaxRecCount.MaxValue);
            int iValue;
            if (!int.TryParse(stxt.Trim(), out iValue) ||
                iValue < minV || iValue > maxV)
            {
                uneMaxRecCount.Value = minV;
            }
        }

        #region Events

        /// <summary>
        /// Each header handler reruns the query on every change unless LoadSettings holds the lock.
        /// </summary>
        private void uDTEditorFromDate_ValueChanged(object sender, EventArgs e)
        {
            if (!_LockUpdate)
                RefreshView();
        }

        private void uDTEditorToDate_ValueChanged(object sender, EventArgs e)
        {
            if (!_LockUpdate)
                RefreshView();
        }

        private void uceDateBeg_CheckedChanged(object sender, EventArgs e)
        {
            if (!_LockUpdate)
                RefreshView();
        }

        private void uceDateEnd_CheckedChanged(object sender, EventArgs e)
        {
            if (!_LockUpdate)
                RefreshView();
        }

        #endregion

        #region Properties

        public override string TabCaption { get { return "Журнал прийому вхідних повідомлень"; } }

        public GridController GridController { get { return this.gridController; } }
        /// <summary>
        /// True only when the grid has a filter row and that row is shown.
        /// </summary>
        public bool IsFilterEnabled
        {
            get
            {
                return this.ugData.Rows.FilterRow != null &&
                    !this.ugData.Rows.FilterRow.Hidden;
            }
        }

        /// <summary>
        /// Convert.ToInt32 turns a null editor value into 0, which would reach the query as the
        /// limit.
        /// </summary>
        private int MaxJrnRecords
        {
            get
            {
                return Convert.ToInt32(uneMaxRecCount.Value);
            }
        }

        #endregion

        public void LoadSettings()
        {
            // Uses the type name as key, matching SaveSettings.
            Dictionary<string, string> esett = UserConfig.GetConfig(this.GetType().Name);
            try
            {
                this._LockUpdate = true;

                // Each setting gets a default first and is overwritten only when its stored string
                // parses; a missing or malformed value keeps the default, and the date editors
                // keep their current values.
                uneMaxRecCount.Value = this.MAX_REC_COUNT_DEF;
                string sval;
                DateTime dtmp;
                int tint;

                if (esett.TryGetValue(CSTR_MAXRECCOUNT, out sval) && int.TryParse(sval, out tint))
                {
                    uneMaxRecCount.Value = tint;
                }

                // Both range bounds default to active when nothing is stored.
                uceDateBeg.Checked = uceDateEnd.Checked = true;
                bool tbool;
                if (esett.TryGetValue(CSTR_CK_BEG, out sval) && bool.TryParse(sval, out tbool))
                {
                    uceDateBeg.Checked = tbool;
                }
                if (esett.TryGetValue(CSTR_CK_END, out sval) && bool.TryParse(sval, out tbool))
                {
                    uceDateEnd.Checked = tbool;
                }

                if (esett.TryGetValue(CSTR_DT_BEG, out sval) && DateTime.TryParse(sval, out dtmp))
                {
                    this.uDTEditorFromDate.DateTime = dtmp;
                }
                if (esett.TryGetValue(CSTR_DT_END, out sval) && DateTime.TryParse(sval, out dtmp))
                {
                    this.uDTEditorToDate.DateTime = dtmp;
                }

            }
            finally
            {
                // Released in finally so a failed assignment cannot leave the handlers muted; this
                // method does not refresh the grid itself.
                this._LockUpdate = false;
            }
        }
        public void SaveSettings()
        {
            // Returns without writing anything when the editor is empty, so stored values are left
            // as they were.
            if (uneMaxRecCount.Value == null)
                return;

            string ctrlKey = this.GetType().Name;
            Dictionary<string, string> esett = UserConfig.GetConfig(ctrlKey);

            esett[CSTR_MAXRECCOUNT] = uneMaxRecCount.Value.ToString();

            esett[CSTR_CK_BEG] = uceDateBeg.Checked.ToString();
            esett[CSTR_CK_END] = uceDateEnd.Checked.ToString();

            // Dates are written with the current culture's DateTime.ToString and read back with
            // DateTime.TryParse, so the round trip depends on the culture staying the same.
            esett[CSTR_DT_BEG] = uDTEditorFromDate.DateTime.ToString();
            esett[CSTR_DT_END] = uDTEditorToDate.DateTime.ToString();

            UserConfig.SaveConfig(ctrlKey, esett);
        }

        /// <summary>
        /// An unchecked bound becomes DateTime.MinValue or DateTime.MaxValue, making that side
        /// open; with only the end box checked, everything up to the end date is requested.
        /// </summary>
        public override void RefreshView()
        {
            DateTime dt_beg;
            if (uceDateBeg.Checked)
                dt_beg = uDTEditorFromDate.DateTime;
            else
                dt_beg = DateTime.MinValue;
            DateTime dt_end;
            if (uceDateEnd.Checked)
                dt_end = uDTEditorToDate.DateTime;
            else
                dt_end = DateTime.MaxValue;

            // Passes the current firm, user, both bounds and the record cap from the numeric
            // editor.
            DocJournalDS.CARDOPJRNDataTable dt =
                MELVILIAEnvironment.GetObject<ICorrespodenceJournal>().GetCardOperJrn(
                    Client.Globals.CurrentFirm,
                    dt_beg, dt_end, ZvitClientInterface.Client.Globals.UserID,
                    MaxJrnRecords, true);

            // Rebinding replaces all rows, which fires InitializeRow again for each new row.
            this.bsData.DataSource = dt;

            // Adds the default descending OPERDATE sort only when no column is sorted, so a sort
            // chosen by the user survives a refresh.
            if (this.ugData.DisplayLayout.Bands[0].SortedColumns != null &&
                this.ugData.DisplayLayout.Bands[0].SortedColumns.Count == 0)
            {
                ugData.DisplayLayout.Bands[0].SortedColumns.Add("OPERDATE", true);
            }

            //Set groupby
            this.ugData.DisplayLayout.Bands[0].Override.SummaryDisplayArea = SummaryDisplayAreas.Bottom;
            this.ugData.DisplayLayout.Bands[0].Override.SummaryFooterCaptionVisible = DefaultableBoolean.False;
            // The group-by box is shown again on each refresh.
            this.ugData.DisplayLayout.GroupByBox.Hidden = false;

            if (Globals.MainWindow != null)
            {
                ToolBase tbTmp;
                // The "find" menu item is enabled only while the grid holds rows and disabled on
                // an empty result.
                if (this.ugData.Rows.Count > 0)
                {
                    tbTmp = Globals.MainWindow.GetMenuItemByName("find");
                    if (tbTmp != null)
                        tbTmp.SharedProps.Enabled = true;
                }
                else
                {
                    tbTmp = Globals.MainWindow.GetMenuItemByName("find");
                    if (tbTmp != null)
                        tbTmp.SharedProps.Enabled = false;
                }
            }

            // Resyncs the filter state with the newly bound data.
            this.gridController.ActualizeFilterState();
        }

        /// <summary>
        /// Filter tool handlers; both pass straight to gridController.
        /// </summary>
        private void p_Execute_filter_on(ToolBase tool)
        {
            gridController.FilterOn();
        }
        private void p_Execute_filter_off(ToolBase tool)
        {
            gridController.FilterOff();
        }

        /// <summary>
        /// Opens the document of the card in the active row; an empty grid or a row without a
        /// usable data row does nothing.
        /// </summary>
        private void OpenDoc()
        {
            if (this.ugData.Rows.Count == 0)
                return;
            DataRow dr = GetActiveDataRow();
            // When the active row is a group-by row it has no data row, so the first row under its
            // first child band is used.
            if (dr == null && this.ugData.ActiveRow != null &&
                this.ugData.ActiveRow.ChildBands != null && this.ugData.ActiveRow.ChildBands.Count > 0 &&
                this.ugData.ActiveRow.ChildBands[0].Rows.Count > 0)
                dr = (this.ugData.ActiveRow.ChildBands[0].Rows[0].ListObject as DataRowView).Row;
            if (dr == null)
                return;
            long crd = Convert.ToInt64(dr["CARDCODE"]);

            // Виводимо повідомлення "Завантаження документу ..."
            object wCookie = Globals.MainWindow.ShowWait(GalsaRix.WaitDocLoad);
            Application.DoEvents();           // Обновляем окна приложения

            try
            {
                try
                {
                    // A card code of zero or less opens nothing; the wait message is still shown
                    // and hidden.
                    if (crd > 0)
                    {
                        IReps reps = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;
                        long frmcd = ObjHelper.GetReps.GetFormCodeByCardCode(crd);

                        // A positive form code that is not a covering form opens through
                        // DocManager under CORRESPONDENCE; other cases go to PDRstUtils under
                        // DOCFLOW, told whether a form code was found.
                        if (frmcd > 0 && !NaklFunction.IsCoveringForm(frmcd))
                            Doc.DocManager.OpenDocView(reps.OpenDocument(crd, false), SubSystems.CORRESPONDENCE);
                        else
                            RTFDoc.PDRstUtils.OpenDocView(crd, frmcd > 0, false, Globals.CurrentFirm, false, true, SubSystems.DOCFLOW);
                    }
                }
                catch (Exception iex)
                {
                    // Rethrows the innermost exception, so a DocOperationException wrapped in
                    // other exceptions still reaches its own handler below.
                    throw iex.GetBaseException();
                }
            }
            catch (DocOperationException oex)
            {
                MsgBox.Show(oex.Message, Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // Other errors show the inner exception's message when present, otherwise their
                // own.
                string smsg = ex.Message;
                if (ex.InnerException != null)
                    smsg = ex.InnerException.Message;
                MsgBox.Show(smsg, Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The wait message is hidden on success and on every error path.
                Globals.MainWindow.HideWait(wCookie);
            }
        }

        /// <summary>
        /// Returns null for a missing or non-data row such as a group-by row; OpenDoc then tries
        /// the row's children.
        /// </summary>
        private DataRow GetActiveDataRow()
        {
            UltraGridRow aRow = GetActiveRow();
            if (aRow == null || !aRow.IsDataRow)
                return null;
            return ((DataRowView)aRow.ListObject).Row;
        }

        /// <summary>
        /// Prefers the grid's active row and falls back to the first row GridController reports as
        /// selected.
        /// </summary>
        private UltraGridRow GetActiveRow()
        {
            if (ugData.ActiveRow != null)
                return ugData.ActiveRow;
            object[] rlist = GridController.GetSelectedRows(ugData, false);
            if (rlist == null || rlist.Length == 0)
                return null;

            return rlist[0] as UltraGridRow;
        }

        /// <summary>
        /// Collects rows in order: selected rows, else the distinct rows of selected cells, else
        /// the active row; it returns an empty array, never null, when all three are absent.
        /// </summary>
        public static object[] GetSelectedRows(UltraGrid grid)
        {
            object[] rlist = null;
            // Сначала проверим выделенные строки
            if (grid.Selected.Rows.Count > 0)
            {
                rlist = grid.Selected.Rows.All;
            }
            if (rlist == null || rlist.Length == 0)
            {
                // Если строк не выделено, то проверим выделенные ячейки 
                if (grid.Selected.Cells.Count > 0)
                {
                    // Создадим лист для добавления в него строк из выделенных ячеек
                    List<object> lst = new List<object>();
                    // Duplicates are found by reference, so two selected cells in one row add that
                    // row once.
                    foreach (UltraGridCell cl in grid.Selected.Cells)
                    {
                        bool fnd = false;
                        foreach (object o in lst)
                        {
                            if (o == cl.Row)
                            {
                                fnd = true;
                                break;
                            }
                        }
                        if (!fnd)
                        {
                            lst.Add(cl.Row);
                        }
                    }
                    rlist = lst.ToArray();
                }
            }
            if (rlist == null || rlist.Length == 0)
            {
                if (grid.ActiveRow != null)
                    rlist = new object[] { grid.ActiveRow };
            }

            if (rlist == null)
                rlist = new object[0];

            return rlist;
        }

        private void ugData_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // A null or DBNull cell or value leaves EXCHANGENAME untouched.
            object otmp = e.Row.Cells["EXCHANGEWAY"];
            if (otmp == null || otmp == DBNull.Value)
                return;
            if (e.Row.Cells["EXCHANGEWAY"].Value == DBNull.Value || e.Row.Cells["EXCHANGEWAY"].Value == null)
                return;

            // Codes 1, 2 and 3 each get a fixed caption and any other code gets an empty string.
            int ivl = Convert.ToInt32(e.Row.Cells["EXCHANGEWAY"].Value);
            if (ivl == 1)
            {
                e.Row.Cells["EXCHANGENAME"].Value = "Відправка через платформу ПТАХ";
            }
            else if (ivl == 3)
            {
                e.Row.Cells["EXCHANGENAME"].Value = "Відправка по пошті";
            }
            else if (ivl == 2)
            {
                e.Row.Cells["EXCHANGENAME"].Value = "Відправка через службу шлюза";
            }
            else
            {
                e.Row.Cells["EXCHANGENAME"].Value = "";
            }
        }

        /// <summary>
        /// Opening a document is skipped entirely when the context is in unified automatic
        /// processing.
        /// </summary>
        private void ugData_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if (!Globals.Ctx.IsUnifiedAutoProc)
            {
                OpenDoc();
            }
        }

        /// <summary>
        /// Changes the value by one per click and stops at the editor's limits, so at 500 a
        /// lowering click leaves 500; the two button types move it in opposite directions.
        /// </summary>
        private void uneMaxRecCount_EditorSpinButtonClick(object sender, SpinButtonClickEventArgs e)
        {
            int ival = Convert.ToInt32(uneMaxRecCount.Value);
            if (e.ButtonType == SpinButtonItem.NextItem)
            {
                // Вычисляем новое значение в соответствии с Decrement
                if (ival > Convert.ToInt32(uneMaxRecCount.MinValue))
                {
                    uneMaxRecCount.Value = ival = ival - 1;   // Путем вычитания шага
                }
            }
            else
            {
                // Вычисляем новое значение в соответствии с Increment
                if (ival < Convert.ToInt32(uneMaxRecCount.MaxValue))
                {
                    uneMaxRecCount.Value = ival = ival + 1;   // Путем увеличения шага
                }

            }      
        }

        /// <summary>
        /// Disposes the designer container, which owns bsData, before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds the layout: the grid fills the control under the header panel and colour strip,
        /// is read-only with single row selection, groups by FILENAME and sorts OPERDATE
        /// descending, and binds through bsData; the count editor is limited to 500 to 20000.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinEditors.SpinEditorButton spinEditorButton1 = new Infragistics.Win.UltraWinEditors.SpinEditorButton();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("CARDOPJRN", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CARDCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FILENAME", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, true);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FILETYPE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OPERTYPE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OPERDATE", -1, null, 1, Infragistics.Win.UltraWinGrid.SortIndicator.Descending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DATAFILE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TEXTFILE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("USERNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NOTES");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STATUS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RCVTYPE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RCVCERTSERIAL");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RCVPARENT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RCVORG");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RCVNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RCVEMAIL");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("USESPECOP");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDSTTNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UREAD");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FORM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHARCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EXCHANGEWAY");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PDEPT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PEDRPOU");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EXCHANGENAME", 0);
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.uPHeader = new Infragistics.Win.Misc.UltraPanel();
            this.uceDateEnd = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceDateBeg = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uDTEditorToDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.uDTEditorFromDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.uneMaxRecCount = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ugData = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bsData = new System.Windows.Forms.BindingSource(this.components);
            this.zvitColorLabel1 = new ZvitClientInterface.ZvitColorLabel();
            this.uPHeader.ClientArea.SuspendLayout();
            this.uPHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceDateEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceDateBeg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uDTEditorToDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uDTEditorFromDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneMaxRecCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsData)).BeginInit();
            this.SuspendLayout();
            // 
            // uPHeader
            // 
            // 
            // uPHeader.ClientArea
            // 
            this.uPHeader.ClientArea.Controls.Add(this.uceDateEnd);
            this.uPHeader.ClientArea.Controls.Add(this.uceDateBeg);
            this.uPHeader.ClientArea.Controls.Add(this.uDTEditorToDate);
            this.uPHeader.ClientArea.Controls.Add(this.uDTEditorFromDate);
            this.uPHeader.ClientArea.Controls.Add(this.ultraLabel2);
            this.uPHeader.ClientArea.Controls.Add(this.uneMaxRecCount);
            this.uPHeader.ClientArea.Controls.Add(this.ultraLabel3);
            this.uPHeader.ClientArea.Controls.Add(this.ultraLabel1);
            this.uPHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.uPHeader.Location = new System.Drawing.Point(0, 6);
            this.uPHeader.Name = "uPHeader";
            this.uPHeader.Size = new System.Drawing.Size(949, 37);
            this.uPHeader.TabIndex = 3;
            // 
            // uceDateEnd
            // 
            this.uceDateEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uceDateEnd.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uceDateEnd.Location = new System.Drawing.Point(797, 8);
            this.uceDateEnd.Name = "uceDateEnd";
            this.uceDateEnd.Size = new System.Drawing.Size(18, 20);
            this.uceDateEnd.TabIndex = 39;
            // 
            // uceDateBeg
            // 
            this.uceDateBeg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uceDateBeg.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uceDateBeg.Location = new System.Drawing.Point(603, 8);
            this.uceDateBeg.Name = "uceDateBeg";
            this.uceDateBeg.Size = new System.Drawing.Size(18, 20);
            this.uceDateBeg.TabIndex = 38;
            // 
            // uDTEditorToDate
            // 
            this.uDTEditorToDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uDTEditorToDate.FormatString = "dd.MM.yyyy";
            this.uDTEditorToDate.Location = new System.Drawing.Point(821, 7);
            this.uDTEditorToDate.Name = "uDTEditorToDate";
            this.uDTEditorToDate.Size = new System.Drawing.Size(125, 21);
            this.uDTEditorToDate.TabIndex = 37;
            // 
            // uDTEditorFromDate
            // 
            this.uDTEditorFromDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uDTEditorFromDate.FormatString = "dd.MM.yyyy";
            this.uDTEditorFromDate.Location = new System.Drawing.Point(627, 7);
            this.uDTEditorFromDate.Name = "uDTEditorFromDate";
            this.uDTEditorFromDate.Size = new System.Drawing.Size(125, 21);
            this.uDTEditorFromDate.TabIndex = 36;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel2.Location = new System.Drawing.Point(765, 11);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(20, 14);
            this.ultraLabel2.TabIndex = 35;
            this.ultraLabel2.Text = "до:";
            // 
            // uneMaxRecCount
            // 
            this.uneMaxRecCount.ButtonsRight.Add(spinEditorButton1);
            this.uneMaxRecCount.Location = new System.Drawing.Point(206, 7);
            this.uneMaxRecCount.MaxValue = 20000;
            this.uneMaxRecCount.MinValue = 500;
            this.uneMaxRecCount.Name = "uneMaxRecCount";
            this.uneMaxRecCount.PromptChar = ' ';
            this.uneMaxRecCount.Size = new System.Drawing.Size(100, 21);
            this.uneMaxRecCount.TabIndex = 11;
            this.uneMaxRecCount.EditorSpinButtonClick += new Infragistics.Win.UltraWinEditors.SpinButtonClickEventHandler(this.uneMaxRecCount_EditorSpinButtonClick);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel3.Location = new System.Drawing.Point(312, 11);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(242, 14);
            this.ultraLabel3.TabIndex = 10;
            this.ultraLabel3.Text = "з, максимум 20000, повідомлень за період з:";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel1.Location = new System.Drawing.Point(3, 11);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(155, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Протокол обробки останніх :";
            // 
            // ugData
            // 
            this.ugData.DataSource = this.bsData;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn1.Width = 21;
            ultraGridColumn2.Header.VisiblePosition = 2;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn2.Width = 143;
            ultraGridColumn3.Header.Caption = "Файл";
            ultraGridColumn3.Header.VisiblePosition = 6;
            ultraGridColumn3.Width = 230;
            ultraGridColumn4.Header.VisiblePosition = 7;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn4.Width = 36;
            ultraGridColumn5.Header.VisiblePosition = 8;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn5.Width = 37;
            ultraGridColumn6.Format = "dd.MM.yyyy HH:mm";
            ultraGridColumn6.Header.Caption = "Дата";
            ultraGridColumn6.Header.VisiblePosition = 4;
            ultraGridColumn6.MaxWidth = 250;
            ultraGridColumn6.MinWidth = 150;
            ultraGridColumn6.Width = 150;
            ultraGridColumn7.Header.VisiblePosition = 9;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn7.Width = 33;
            ultraGridColumn8.Header.VisiblePosition = 10;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn8.Width = 45;
            ultraGridColumn9.Header.VisiblePosition = 11;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn9.Width = 60;
            ultraGridColumn10.Header.VisiblePosition = 12;
            ultraGridColumn10.Hidden = true;
            ultraGridColumn10.Width = 63;
            ultraGridColumn11.Header.VisiblePosition = 13;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn11.Width = 53;
            ultraGridColumn12.Header.VisiblePosition = 14;
            ultraGridColumn12.Hidden = true;
            ultraGridColumn12.Width = 49;
            ultraGridColumn13.Header.VisiblePosition = 15;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn13.Width = 71;
            ultraGridColumn14.Header.VisiblePosition = 16;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn14.Width = 61;
            ultraGridColumn15.Header.VisiblePosition = 17;
            ultraGridColumn15.Hidden = true;
            ultraGridColumn15.Width = 50;
            ultraGridColumn16.Header.VisiblePosition = 18;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn16.Width = 61;
            ultraGridColumn17.Header.Caption = "Адреса";
            ultraGridColumn17.Header.VisiblePosition = 25;
            ultraGridColumn17.Width = 105;
            ultraGridColumn18.Header.VisiblePosition = 19;
            ultraGridColumn18.Hidden = true;
            ultraGridColumn18.Width = 52;
            ultraGridColumn19.Header.Caption = "Операція";
            ultraGridColumn19.Header.VisiblePosition = 5;
            ultraGridColumn19.Width = 250;
            ultraGridColumn20.Header.VisiblePosition = 20;
            ultraGridColumn20.Hidden = true;
            ultraGridColumn20.Width = 64;
            ultraGridColumn21.Header.VisiblePosition = 21;
            ultraGridColumn21.Hidden = true;
            ultraGridColumn21.Width = 92;
            ultraGridColumn22.Header.Caption = "Найменування";
            ultraGridColumn22.Header.VisiblePosition = 3;
            ultraGridColumn22.Width = 500;
            ultraGridColumn23.Header.Caption = "Код";
            ultraGridColumn23.Header.VisiblePosition = 1;
            ultraGridColumn23.MaxWidth = 90;
            ultraGridColumn23.MinWidth = 90;
            ultraGridColumn23.Width = 90;
            ultraGridColumn24.Header.Caption = "Тип з'єднання";
            ultraGridColumn24.Header.VisiblePosition = 24;
            ultraGridColumn24.Hidden = true;
            ultraGridColumn24.Width = 66;
            ultraGridColumn25.Header.Caption = "Код філії відправника";
            ultraGridColumn25.Header.VisiblePosition = 23;
            ultraGridColumn25.Width = 150;
            ultraGridColumn26.Header.Caption = "Код ЄДРПОУ відправника";
            ultraGridColumn26.Header.VisiblePosition = 22;
            ultraGridColumn26.Width = 200;
            ultraGridColumn27.Header.Caption = "Тип з'єднання ";
            ultraGridColumn27.Header.VisiblePosition = 26;
            ultraGridColumn27.Width = 150;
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
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27});
            this.ugData.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugData.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugData.DisplayLayout.GroupByBox.Prompt = "Перетягніть заголовок стовпця сюди, щоб згрупувати";
            appearance1.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance1.ForeColor = System.Drawing.SystemColors.Window;
            this.ugData.DisplayLayout.GroupByBox.PromptAppearance = appearance1;
            this.ugData.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugData.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugData.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugData.DisplayLayout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.None;
            this.ugData.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugData.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugData.DisplayLayout.Override.GroupByColumnsHidden = Infragistics.Win.DefaultableBoolean.True;
            appearance2.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance2.BackColor2 = System.Drawing.SystemColors.ButtonFace;
            appearance2.BorderColor = System.Drawing.SystemColors.ButtonFace;
            appearance2.BorderColor2 = System.Drawing.SystemColors.ButtonFace;
            appearance2.BorderColor3DBase = System.Drawing.SystemColors.ButtonFace;
            appearance2.FontData.SizeInPoints = 10F;
            this.ugData.DisplayLayout.Override.GroupByRowAppearance = appearance2;
            this.ugData.DisplayLayout.Override.GroupByRowDescriptionMask = "[caption]: [value]";
            this.ugData.DisplayLayout.Override.GroupByRowInitialExpansionState = Infragistics.Win.UltraWinGrid.GroupByRowInitialExpansionState.Expanded;
            this.ugData.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugData.DisplayLayout.Override.MaxSelectedCells = 1;
            this.ugData.DisplayLayout.Override.MaxSelectedRows = 1;
            appearance3.BorderColor = System.Drawing.Color.Silver;
            this.ugData.DisplayLayout.Override.RowAppearance = appearance3;
            this.ugData.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugData.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.ugData.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ugData.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ugData.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.ugData.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ugData.Location = new System.Drawing.Point(0, 43);
            this.ugData.Name = "ugData";
            this.ugData.Size = new System.Drawing.Size(949, 343);
            this.ugData.TabIndex = 4;
            this.ugData.Text = "ultraGrid1";
            this.ugData.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugData_InitializeRow);
            this.ugData.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ugData_DoubleClickRow);
            // 
            // bsData
            // 
            this.bsData.DataSource = typeof(ZvitData.DocJournalDS.CARDOPJRNDataTable);
            // 
            // zvitColorLabel1
            // 
            appearance4.TextVAlignAsString = "Middle";
            this.zvitColorLabel1.Appearance = appearance4;
            this.zvitColorLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.zvitColorLabel1.Location = new System.Drawing.Point(0, 0);
            this.zvitColorLabel1.Name = "zvitColorLabel1";
            this.zvitColorLabel1.Size = new System.Drawing.Size(949, 6);
            this.zvitColorLabel1.TabIndex = 5;
            // 
            // UCOperMonitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugData);
            this.Controls.Add(this.uPHeader);
            this.Controls.Add(this.zvitColorLabel1);
            this.Name = "UCOperMonitor";
            this.Size = new System.Drawing.Size(949, 386);
            this.uPHeader.ClientArea.ResumeLayout(false);
            this.uPHeader.ClientArea.PerformLayout();
            this.uPHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uceDateEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceDateBeg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uDTEditorToDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uDTEditorFromDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneMaxRecCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsData)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Container for designer-created components such as bsData; disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraPanel uPHeader;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugData;
        private System.Windows.Forms.BindingSource bsData;
        private ZvitClientInterface.ZvitColorLabel zvitColorLabel1;
        /// <summary>
        /// Holds the record cap read by MaxJrnRecords and persisted by SaveSettings.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneMaxRecCount;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceDateEnd;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceDateBeg;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor uDTEditorToDate;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor uDTEditorFromDate;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
    }
}
