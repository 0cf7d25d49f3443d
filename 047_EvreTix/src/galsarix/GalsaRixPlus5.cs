/*
 * Base for period views: it holds the designer-built controls, exposes the period chosen in the
 * combos, loads that period's reports, and handles the grid events that open documents, refresh
 * menus and mirror column layout. PerDate and PerType come from _PerCombos, and GetPeriodReports
 * reads them. GetPeriodReports builds the parent/child DataSet whose relation name must match the
 * child band's key in the designer. The double-click and Enter handlers read the active row's CODE
 * and FORM through CellCode and pass them to OpenDoc, which ignores a zero card.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ZvitInterface;

namespace EvreTix.galsarix
{
    /// <summary>
    /// The base of the period views (ZvitPlusGUI's UCGalsaRixByPer5, and UCGalsaRixByPer through ZvitPlusGUI.Doc.GalsaRixPlus):
    /// a register view (UCGalsaRixControl) with the controls both views' designers make, the period's combos, the owner
    /// that hosts the view, the part shown, and the grid's handlers both designers hook that no view piece holds.
    /// </summary>
    public class GalsaRixPlus5 : UCGalsaRixControl
    {
        /// <summary>
        /// None of these controls is created here; each derived view's InitializeComponent assigns
        /// them, so they stay null until it has run.
        /// </summary>
        protected System.ComponentModel.IContainer components;
        protected System.Windows.Forms.BindingSource bsRepDS;
        protected System.Windows.Forms.BindingSource bsCLSDS;
        protected System.Windows.Forms.BindingSource bsRepChldDS;
        protected Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
        protected Infragistics.Win.Misc.UltraLabel ultraLabel2;
        protected System.Windows.Forms.Splitter splitter1;
        protected System.Windows.Forms.Panel panelCLS;
        protected System.Windows.Forms.Panel panelCLS_Fill_Panel;
        protected Infragistics.Win.UltraWinGrid.UltraGrid ugCLS;
        protected Infragistics.Win.Misc.UltraLabel ultraLabel1;
        protected System.Windows.Forms.ToolStrip toolStrip1;
        protected System.Windows.Forms.ToolStripLabel tsLblPer;
        protected System.Windows.Forms.ToolStripComboBox tsComboPeriod;
        protected System.Windows.Forms.ToolStripComboBox tsComboYear;
        protected System.Windows.Forms.MenuStrip menuStrip1;
        protected System.Windows.Forms.ToolStripMenuItem sdgsdgfdgToolStripMenuItem;
        protected System.Windows.Forms.ToolStripMenuItem tsAddNew;
        protected System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        protected System.Windows.Forms.ToolStripMenuItem toolStripMenuItem19;
        protected System.Windows.Forms.ToolStripMenuItem копіюватиToolStripMenuItem;
        protected System.Windows.Forms.ToolStripMenuItem toolStripMenuItem21;
        protected System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        protected System.Windows.Forms.ToolStripMenuItem toolStripMenuItem20;
        protected System.Windows.Forms.ToolStripMenuItem друкДокументаToolStripMenuItem;
        protected System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        protected System.Windows.Forms.ToolStripMenuItem експортToolStripMenuItem;
        protected System.Windows.Forms.ToolStripMenuItem імпортToolStripMenuItem;
        protected System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        protected System.Windows.Forms.ToolStripMenuItem оновитиToolStripMenuItem;
        protected System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        protected System.Windows.Forms.ToolStripMenuItem miReceive;
        protected System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        protected System.Windows.Forms.ToolStripMenuItem вихідToolStripMenuItem;
        protected System.Windows.Forms.ToolStripMenuItem toolStripMenuItem22;
        protected System.Windows.Forms.ToolStripMenuItem toolStripMenuItem23;
        protected System.Windows.Forms.ToolStripMenuItem toolStripMenuItem24;
        protected System.Windows.Forms.ToolStripMenuItem toolStripMenuItem25;
        protected System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        protected System.Windows.Forms.ToolStripMenuItem toolStripMenuItem26;
        protected System.Windows.Forms.ToolStripMenuItem toolStripMenuItem27;
        protected System.Windows.Forms.ToolStripMenuItem toolStripMenuItem28;
        protected System.Windows.Forms.ToolStripMenuItem miFilterOn;
        protected System.Windows.Forms.ToolStripMenuItem miFilterOff;
        protected System.Windows.Forms.ToolStripMenuItem toolStripMenuItem31;
        protected System.Windows.Forms.ToolStripMenuItem toolStripMenuItem32;
        protected System.Windows.Forms.ToolStripMenuItem toolStripMenuItem33;
        protected System.Windows.Forms.ToolStripMenuItem toolStripMenuItem34;
        protected System.Windows.Forms.ToolStripMenuItem toolStripMenuItem35;
        protected System.Windows.Forms.ToolStripMenuItem toolStripMenuItem36;
        protected System.Windows.Forms.ToolStripMenuItem toolStripMenuItem37;
        protected System.Windows.Forms.ToolStripMenuItem toolStripMenuItem38;

        /// <summary>The period and year combos of the tool strip, filled by the view.</summary>
        protected PerCombo _PerCombos = new PerCombo();
        /// <summary>The control that hosts the view (null: the view is a tab of its own).</summary>
        protected Control _Owner;
        /// <summary>The part of the reports the view shows (-1: all parts).</summary>
        protected int CurPartCode = -1;

        /// <summary>
        /// Fetched from ObjHelper.GetReps on every access rather than cached in a field.
        /// </summary>
        protected IReps RepManagerObject => ObjHelper.GetReps;
        /// <summary>
        /// Both setters discard the value, so the period changes only through the combos.
        /// </summary>
        public override DateTime PerDate { get { return _PerCombos.PerDate; } set { } }
        public override EPeriodType PerType { get { return _PerCombos.PerType; } set { } }
        protected UltraGrid Grid => ultraGrid1;

        /// <summary>
        /// Empty here. The Enter handlers and the row-activation fallback call it, so an override
        /// gets its menu refreshed at those points.
        /// </summary>
        public virtual void UpdateMenu() { }

        /// <summary>The card of the grid's active data row (0: none).</summary>
        protected long CurCardCode => CellCode(ultraGrid1, "CODE");
        /// <summary>
        /// Same lookup as CurCardCode on the FORM column, with 0 when nothing applies.
        /// </summary>
        protected long CurFormCode => CellCode(ultraGrid1, "FORM");

        /// <summary>
        /// Returns 0 in four cases: there is no active row, the row is a group-by row, the row's
        /// band lacks the column, or the cell is DBNull. Otherwise the cell is converted to long.
        /// For example, an active data row with CODE 1234 gives 1234, while an active group header
        /// gives 0.
        /// </summary>
        private static long CellCode(UltraGrid grid, string column)
        {
            UltraGridRow row = grid.ActiveRow;
            if (row == null || !row.IsDataRow || !row.Band.Columns.Exists(column) || row.Cells[column].Value == DBNull.Value)
                return 0;
            return Convert.ToInt64(row.Cells[column].Value);
        }

        /// <summary>
        /// The organisation's reports of the period (the whole year for "Всі") in a part (-1: all), as the views' grid
        /// binds them: a card whose parent card is among them is that report's document (band REPRST2_PARENT_REPRST2_CHILD).
        /// </summary>
        protected ZvitData.RepDS5 GetPeriodReports(int partCode)
        {
            RepListForSignRstParams prm = new RepListForSignRstParams();
            prm.IDOrg = ZvitClientInterface.Client.Globals.CurrentFirm;
            prm.PartCode = partCode;
            prm.PartSubSystem = -1;
            prm.PerType = PerType;
            // With no period type the range starts on 1 January of PerDate's year; otherwise it
            // starts at PerDate. The end is always one year after the start, so PerDate in year Y
            // with type None gives 1 January Y to 1 January Y+1.
            prm.PerDateBeg = PerType == EPeriodType.None ? new DateTime(PerDate.Year, 1, 1) : PerDate;
            prm.PerDateEnd = prm.PerDateBeg.AddYears(1);
            ZvitData.RepDS.REPRST2DataTable tbl = RepManagerObject.GetRepRst(prm, RepListCalCard.CalendarCard, false, ZvitClientInterface.Client.Globals.UserID, ZvitClientInterface.Client.Globals.EditForm);

            ZvitData.RepDS5 ds = new ZvitData.RepDS5();
            // Clone copies only the schema, so both tables get the fetched table's columns and no
            // rows.
            System.Data.DataTable parents = tbl.Clone();
            parents.TableName = "REPRST2_PARENT";
            System.Data.DataTable children = tbl.Clone();
            children.TableName = "REPRST2_CHILD";
            // All codes are collected in a first pass, so a child is recognised even when it comes
            // before its parent in the fetched rows. A row with a null CODE can never be a parent.
            System.Collections.Generic.HashSet<long> codes = new System.Collections.Generic.HashSet<long>();
            foreach (ZvitData.RepDS.REPRST2Row row in tbl)
                if (!row.IsCODENull())
                    codes.Add(row.CODE);
            foreach (ZvitData.RepDS.REPRST2Row row in tbl)
                (!row.IsIDPARENTNull() && codes.Contains(row.IDPARENT) ? children : parents).ImportRow(row);
            ds.Tables.Add(parents);
            ds.Tables.Add(children);
            // The relation name must equal the child band key the grid layout uses. Passing false
            // adds no unique or foreign-key constraint, so duplicate CODE values do not throw.
            ds.Relations.Add("REPRST2_PARENT_REPRST2_CHILD", parents.Columns["CODE"], children.Columns["IDPARENT"], false);
            return ds;
        }

        /// <summary>Opens the document of the card in its editor (the form's access is checked there).</summary>
        protected void OpenDoc(long cardCode, long formCode)
        {
            // A zero card, meaning no usable row, does nothing. formCode is passed through
            // unchecked.
            if (cardCode > 0)
                EvreTix.galsarix.GalsaRixEng.OpenDocViewDirect(cardCode, formCode, -1, 0, null);
        }

        /// <summary>The documents' band (1) shows the columns of the reports' band, in its order and widths.</summary>
        protected void SetBandWidth()
        {
            // Without a child band there is nothing to mirror.
            if (ultraGrid1.DisplayLayout.Bands.Count < 2)
                return;
            UltraGridBand parent = ultraGrid1.DisplayLayout.Bands[0];
            UltraGridBand child = ultraGrid1.DisplayLayout.Bands[1];
            // Copies visibility, position and width by column key. Child columns with no parent
            // counterpart keep their own settings.
            foreach (UltraGridColumn col in parent.Columns)
            {
                if (!child.Columns.Exists(col.Key))
                    continue;
                child.Columns[col.Key].Hidden = col.Hidden;
                child.Columns[col.Key].Header.VisiblePosition = col.Header.VisiblePosition;
                child.Columns[col.Key].Width = col.Width;
            }
        }

        protected void tsComboPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The designer hooks both the period combo and the year combo here.
            PeriodChanged();
        }

        /// <summary>The period of the combos changed: the view shows it.</summary>
        protected virtual void PeriodChanged()
        {
            // Overrides can replace or extend this reload.
            RefreshView();
        }

        protected void bsCLSDS_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            // The classifier panel and its splitter are shown only while the classifier source has
            // rows; when it is empty, both are hidden.
            panelCLS.Visible = splitter1.Visible = bsCLSDS.Count > 0;
        }

        protected void ultraGrid1_Enter(object sender, EventArgs e)
        {
            UpdateMenu();
        }

        protected void ugCLS_Enter(object sender, EventArgs e)
        {
            UpdateMenu();
        }

        /// <summary>The tools of the new row: the register's own (ITabUserControl2), which enable Друк and the row's other tools.</summary>
        protected void ultraGrid1_AfterRowActivate(object sender, EventArgs e)
        {
            // A view implementing ITabUserControl2 gets that interface's UpdateMenu. Any other
            // view falls back to the virtual one.
            if (this is ITabUserControl2 view)
                view.UpdateMenu();
            else
                UpdateMenu();
        }

        protected void ultraGrid1_AfterColPosChanged(object sender, AfterColPosChangedEventArgs e)
        {
            // Pending window messages are processed before the parent band's positions are copied
            // to the child band.
            Application.DoEvents();
            SetBandWidth();
        }

        /// <summary>A report's row is coloured by its state as the classifier's grid colours it (3 error, 4 imported, 5 copy).</summary>
        protected void ultraGrid1_InitializeRow_1(object sender, InitializeRowEventArgs e)
        {
            // Group rows, bands without STATUS, and null statuses are skipped. A status other than
            // 3, 4 or 5 leaves the row's colour as it is.
            if (!e.Row.IsDataRow || !e.Row.Band.Columns.Exists("STATUS") || e.Row.Cells["STATUS"].Value == DBNull.Value)
                return;
            switch (Convert.ToInt32(e.Row.Cells["STATUS"].Value))
            {
                case 3: e.Row.Appearance.ForeColor = ZvitClientInterface.ZvitColors.RecError; break;
                case 4: e.Row.Appearance.ForeColor = ZvitClientInterface.ZvitColors.RecImport; break;
                case 5: e.Row.Appearance.ForeColor = ZvitClientInterface.ZvitColors.RecCopy; break;
            }
        }

        protected void ultraGrid1_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // Double-clicking a group-by row does nothing. The codes come from the active row.
            if (e.Row != null && e.Row.IsDataRow)
                OpenDoc(CurCardCode, CurFormCode);
        }

        protected void ultraGrid1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the Enter key ('\r') opens a document, and only when the active row is a data
            // row.
            if (Grid.ActiveRow != null && Grid.ActiveRow.IsDataRow && e.KeyChar == '\r')
                OpenDoc(CurCardCode, CurFormCode);
        }

        protected void ugCLS_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // The codes come from the classifier grid's active row, not from e.Row.
            if (e.Row != null && e.Row.IsDataRow)
                OpenDoc(CellCode(ugCLS, "CODE"), CellCode(ugCLS, "FORM"));
        }

        protected void ugCLS_KeyPress(object sender, KeyPressEventArgs e)
        {
            // There is no row check here. CellCode returns 0 without a data row, and OpenDoc then
            // does nothing.
            if (e.KeyChar == '\r')
                OpenDoc(CellCode(ugCLS, "CODE"), CellCode(ugCLS, "FORM"));
        }
    }
}
