namespace EvreTix {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinToolbars;
    using MELVILIA.Config;
    using ZvitClientInterface;
    using ZvitInterface;

    /// <summary>
    /// The reference book shown in the picker (FormZvitSpr): a grid over the book's rows, either the table the
    /// caller hands in or the book that InitSpr names by id or name, read from the server's IRefBook. A double
    /// click on a row picks it. Shown as a tab (the books built on it: UCPersonSpr, UCShareholders, UCSIURSprTank,
    /// UCSIURPump), it reads the firm's rows of its book's table (BookTable) and takes the main window's tools: add,
    /// edit and delete through the book's record form (EditSpr) and IRefBook's row calls, find, filter and print.
    /// </summary>
    public class UCZvitSpr : UserControl, IZvitSprWindow {

        protected readonly UltraGrid ugSpr;
        /// <summary>The grid's search, filter and view (the SIUR books' export reads its grid).</summary>
        internal readonly GridController _GridCtrl;
        /// <summary>The main window the book is a tab of; null in the picker.</summary>
        protected readonly IMainWindow MainWindow;
        private DataTable dt;
        private string colNumName = "NUM";
        private bool isMultiSelect;
        private List<long> code;
        private List<string> num;

        public UCZvitSpr() {
            ugSpr = new UltraGrid();
            ugSpr.Dock = DockStyle.Fill;
            ugSpr.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            ugSpr.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            ugSpr.DoubleClickRow += new DoubleClickRowEventHandler(this.ugSpr_DoubleClickRow);
            this.Controls.Add(ugSpr);
            _GridCtrl = new GridController(this, ugSpr);
        }

        public UCZvitSpr(IMainWindow w) : this() {
            MainWindow = w;
        }

        public UCZvitSpr(DataTable dt) : this() {
            this.dt = dt;
            this.lblDictName = dt.TableName;
        }

        public EventHandler SelectEvent { get; set; }

        public HideSelectBtnHandler HideSelectEvent { get; set; }

        public string lblDictName { get; protected set; }

        public bool isEmptyDict { get; private set; }

        /// <summary>The table of the book that RefreshGrid reads for the current firm (by IDORG); null: none.</summary>
        protected virtual string BookTable {
            get { return null; }
        }

        /// <summary>The rows shown.</summary>
        protected DataTable Table {
            get { return dt; }
        }

        /// <summary>Shows the given rows, the first of them current.</summary>
        protected void Bind(DataTable table) {
            dt = table;
            ugSpr.DataSource = table;
            isEmptyDict = table == null || table.Rows.Count == 0;
            ugSpr.ActiveRow = ugSpr.Rows.Count > 0 ? ugSpr.Rows[0] : null;
        }

        protected static IRefBook RefBook {
            get { return MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook)) as IRefBook; }
        }

        /// <summary>Reads the book's rows again.</summary>
        public virtual void RefreshGrid() {
            if (BookTable != null)
                Bind(RefBook.GetSprTable(BookTable, "IDORG", Client.Globals.CurrentFirm));
        }

        public void RefreshView() {
            RefreshGrid();
        }

        /// <summary>Shows the book's tools in the main window; the filter is off at first.</summary>
        public virtual void UpdateMenu() {
            if (MainWindow == null)
                return;
            foreach (string key in new[] { "add_rec", "edit_rec", "del_rec", "find", "find_next", "print", "export" }) {
                ToolBase tool = MainWindow.GetMenuItemByName(key);
                if (tool != null)
                    tool.SharedProps.Visible = tool.SharedProps.Enabled = true;
            }
            GridController.SetActiveFilterOperation(true, false);
        }

        public virtual void ChangeToolsCaption() {
        }

        /// <summary>The book keeps nothing unsaved: it may always close.</summary>
        public virtual bool CloseQuery() {
            return true;
        }

        /// <summary>The book's description by its table; null when the book has no table.</summary>
        protected ZvitSprDesc BookDesc() {
            return BookTable == null ? null : RefBook.GetZvitSprConfigByName(BookTable);
        }

        /// <summary>The column that keys the book's records (its description's primary key, else CODE).</summary>
        protected static string KeyField(ZvitSprDesc desc) {
            return string.IsNullOrEmpty(desc.PrimaryKeyField) ? "CODE" : desc.PrimaryKeyField;
        }

        /// <summary>A new record in the book's record form, stored by IRefBook.InsertRow.</summary>
        public virtual void add_rec_Execute(ToolBase tool) {
            ZvitSprDesc desc = BookDesc();
            if (desc == null || dt == null || desc.ReadOnly)
                return;
            DataRow row = dt.NewRow();
            using (EditSpr form = new EditSpr(true, null, true)) {
                form.LoadForm(row, desc.IdDictionary);
                if (form.ShowDialog() != DialogResult.OK)
                    return;
            }
            string key = KeyField(desc);
            if (dt.Columns.Contains(key) && row[key] == DBNull.Value)
                row[key] = -1;
            if (dt.Columns.Contains("IDORG"))
                row["IDORG"] = Client.Globals.CurrentFirm;
            dt.Rows.Add(row);
            long code = RefBook.InsertRow(desc.IdDictionary, dt.GetChanges(), Client.Globals.CurrentFirm);
            if (dt.Columns.Contains(key))
                row[key] = code;
            dt.AcceptChanges();
            isEmptyDict = false;
        }

        /// <summary>The current record in the book's record form, stored by IRefBook.UpdateRow.</summary>
        public virtual void edit_rec_Execute(ToolBase tool) {
            ZvitSprDesc desc = BookDesc();
            DataRow row = GetCurrentRow();
            if (desc == null || row == null || !dt.Columns.Contains(KeyField(desc)))
                return;
            using (EditSpr form = new EditSpr(false, null, !desc.ReadOnly)) {
                form.LoadForm(row, desc.IdDictionary);
                if (form.ShowDialog() != DialogResult.OK || desc.ReadOnly) {
                    dt.RejectChanges();
                    return;
                }
            }
            RefBook.UpdateRow(Client.Globals.CurrentFirm, row[KeyField(desc)].ToString(), desc.IdDictionary, dt.GetChanges());
            dt.AcceptChanges();
        }

        /// <summary>The selected records (else the current one) deleted by IRefBook.DeleteRow, once asked.</summary>
        public virtual void del_rec_Execute(ToolBase tool) {
            ZvitSprDesc desc = BookDesc();
            List<DataRow> rows = SelectedRows();
            if (desc == null || desc.NoDelete || rows.Count == 0 || !dt.Columns.Contains(KeyField(desc)))
                return;
            if (MsgBox.Show("Видалити обрані записи?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            foreach (DataRow row in rows) {
                RefBook.DeleteRow(Client.Globals.CurrentFirm, row[KeyField(desc)].ToString(), desc.IdDictionary);
                row.Delete();
            }
            dt.AcceptChanges();
            isEmptyDict = dt.Rows.Count == 0;
        }

        /// <summary>The selected rows, else the current one.</summary>
        protected List<DataRow> SelectedRows() {
            List<DataRow> rows = new List<DataRow>();
            foreach (UltraGridRow row in ugSpr.Selected.Rows)
                if (row.ListObject is DataRowView)
                    rows.Add(((DataRowView)row.ListObject).Row);
            if (rows.Count == 0 && GetCurrentRow() != null)
                rows.Add(GetCurrentRow());
            return rows;
        }

        /// <summary>The book's rows of the firm written to a DBF file in the folder chosen (FormExportSpr).</summary>
        public virtual void export_Execute(ToolBase tool) {
            if (BookTable == null)
                return;
            using (FolderBrowserDialog dialog = new FolderBrowserDialog()) {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                int exported, notExported;
                Spr.Export.FormExportSpr.ExportToDBF(dialog.SelectedPath, BookTable, true, out exported, out notExported);
                MsgBox.Show(string.Format("Експортовано - {0} записів{1}", exported,
                    notExported > 0 ? Environment.NewLine + "Не вдалося експортувати - " + notExported + " записів" : string.Empty));
            }
        }

        public virtual void find_Execute(ToolBase tool) {
            _GridCtrl.Search();
        }

        public virtual void find_next_Execute(ToolBase tool) {
            _GridCtrl.SearchNext();
        }

        public virtual void filter_on_Execute(ToolBase tool) {
            _GridCtrl.FilterOn();
        }

        public virtual void filter_off_Execute(ToolBase tool) {
            _GridCtrl.FilterOff();
        }

        public virtual void print_Execute(ToolBase tool) {
            ugSpr.PrintPreview();
        }

        /// <summary>
        /// Reads the book at once, so that GetSprRecord answers also when the control is never shown. The
        /// dates and the filter go to the server in that order; presetFilter filters the rows here.
        /// </summary>
        public void InitSpr(Dictionary<string, object> dictParam) {
            object dictID = null;
            ArrayList arrayFilter = new ArrayList();
            string presetFilter = null;
            foreach (KeyValuePair<string, object> kvp in dictParam) {
                switch (kvp.Key) {
                    case "colNumName":
                        if (kvp.Value != null)
                            colNumName = kvp.Value.ToString();
                        break;
                    case "isMultiSelect": isMultiSelect = Convert.ToBoolean(kvp.Value); break;
                    case "dictID":
                        if (kvp.Value != null && Convert.ToInt32(kvp.Value) > 0)
                            dictID = Convert.ToInt32(kvp.Value);
                        break;
                    case "dictName":
                        if (dictID == null && kvp.Value != null)
                            dictID = kvp.Value.ToString();
                        break;
                    case "code": code = kvp.Value as List<long>; break;
                    case "num": num = kvp.Value as List<string>; break;
                    case "dateBegin":
                    case "dateEnd":
                    case "filter":
                        arrayFilter.Add(kvp.Value);
                        break;
                    case "presetFilter": presetFilter = kvp.Value as string; break;
                }
            }

            if (dt == null) {
                string dictName;
                IRefBook refbook = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook)) as IRefBook;
                dt = refbook.GetSpr(dictID, arrayFilter, Client.Globals.CurrentFirm, true, false, out dictName);
                lblDictName = dictName;
            }

            DataView view = new DataView(dt);
            if (!string.IsNullOrEmpty(presetFilter))
                view.RowFilter = presetFilter;
            ugSpr.DisplayLayout.Override.SelectTypeRow = isMultiSelect ? SelectType.Extended : SelectType.Single;
            ugSpr.DataSource = view;

            isEmptyDict = view.Count == 0;
            if (HideSelectEvent != null)
                HideSelectEvent(isEmptyDict);
            this.Position();
        }

        /// <summary>
        /// Makes current the row of the first code (by CODE) or else of the first num (by colNumName); in a
        /// multiple choice every row named by the lists is selected.
        /// </summary>
        private void Position() {
            UltraGridRow first = null;
            foreach (UltraGridRow row in ugSpr.Rows) {
                DataRow dataRow = ((DataRowView)row.ListObject).Row;
                bool named = (code != null && dt.Columns.Contains("CODE") && code.Exists(c => dataRow["CODE"] != DBNull.Value && Convert.ToInt64(dataRow["CODE"]) == c))
                    || (num != null && dt.Columns.Contains(colNumName) && num.Contains(dataRow[colNumName].ToString()));
                if (!named)
                    continue;
                if (first == null)
                    first = row;
                if (isMultiSelect)
                    row.Selected = true;
            }
            if (first == null && ugSpr.Rows.Count > 0)
                first = ugSpr.Rows[0];
            ugSpr.ActiveRow = first;
        }

        /// <summary>The current row as the grid binds it; null when there is none.</summary>
        protected DataRowView CurrentRowView() {
            UltraGridRow row = ugSpr.ActiveRow;
            return row == null ? null : row.ListObject as DataRowView;
        }

        public DataRow GetCurrentRow() {
            UltraGridRow row = ugSpr.ActiveRow;
            return row == null ? null : ((DataRowView)row.ListObject).Row;
        }

        /// <summary>The fields of the current row by column name; empty when there is no current row.</summary>
        public Dictionary<string, object> GetSprRecord() {
            return Record(GetCurrentRow());
        }

        /// <summary>The records of the selected rows; empty when none is selected.</summary>
        public List<Dictionary<string, object>> GetSprRecords() {
            List<Dictionary<string, object>> records = new List<Dictionary<string, object>>();
            foreach (UltraGridRow row in ugSpr.Selected.Rows)
                records.Add(Record(((DataRowView)row.ListObject).Row));
            return records;
        }

        private static Dictionary<string, object> Record(DataRow row) {
            Dictionary<string, object> record = new Dictionary<string, object>();
            if (row != null) {
                foreach (DataColumn column in row.Table.Columns)
                    record.Add(column.ColumnName, row[column]);
            }
            return record;
        }

        public bool IsFind() {
            return false;
        }

        private void ugSpr_DoubleClickRow(object sender, DoubleClickRowEventArgs e) {
            if (SelectEvent != null)
                SelectEvent(this, EventArgs.Empty);
        }
    }
}
