namespace EvreTix {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;
    using Infragistics.Win.UltraWinGrid;
    using MELVILIA.Config;
    using ZvitInterface;

    /// <summary>
    /// The reference book shown in the picker (FormZvitSpr): a grid over the book's rows, either the table the
    /// caller hands in or the book that InitSpr names by id or name, read from the server's IRefBook. A double
    /// click on a row picks it.
    /// </summary>
    public class UCZvitSpr : UserControl, IZvitSprWindow {

        protected readonly UltraGrid ugSpr;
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
        }

        public UCZvitSpr(DataTable dt) : this() {
            this.dt = dt;
            this.lblDictName = dt.TableName;
        }

        public EventHandler SelectEvent { get; set; }

        public HideSelectBtnHandler HideSelectEvent { get; set; }

        public string lblDictName { get; private set; }

        public bool isEmptyDict { get; private set; }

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
