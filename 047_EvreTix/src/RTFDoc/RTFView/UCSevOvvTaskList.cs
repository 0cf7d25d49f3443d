/*
 * Shows the document's TAB2 table as an editable task grid and writes edits back to it. Reload
 * copies TAB2 into a new DataTable through CreateDTFromDoc and binds it to the grid. Cell edits
 * then flow back through ugTasklist_AfterCellUpdate, and the lookup button, AddRec and DelRec
 * change TAB2 directly before reloading. Grid rows are matched to table rows by index only. Reload
 * must run before any other member that reads _ZDoc.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;

namespace EvreTix.RTFDoc.RTFView
{
    public partial class UCSevOvvTaskList : UserControl
    {
        /// <summary>
        /// Document last passed to Reload; TasklistTable, the grid handlers and
        /// PreparePartnerFilter all read it.
        /// </summary>
        ZDocumentImplData _ZDoc;

        /// <summary>
        /// Raised while Reload rebinds the grid and lowered in finally, so it returns to its prior
        /// value even if building the table throws.
        /// </summary>
        private int _LockDataChanged;

        public UCSevOvvTaskList()
        {
            InitializeComponent();
            var cLabColor = Globals.MainWindow.GetSubSysColor(SubSystems.subSysSevOvv);
            zclTasklist.Appearance.BackColor = cLabColor;
        }

        /// <summary>
        /// Looked up on every access, so it always refers to the document stored by the latest
        /// Reload.
        /// </summary>
        MELVILIA.Document.Data.IDocumentTable TasklistTable
        {
            get
            {
                return this._ZDoc.GetDocumentInstance().GetTable("TAB2");
            }
        }

        public int GetReceiversCount
        {
            get
            {
                return this.ugTasklist.Rows.Count;
            }
        }

        /// <summary>
        /// Handles the edit buttons of the EDRPOU and NAME columns. The typed EDRPOU seeds the
        /// HBPARTNER lookup, which is limited to partners listed in TAB1. The target row is the
        /// active grid row's index.
        /// </summary>
        private void ugTasklist_ClickCellButton(object sender, CellEventArgs e)
        {
            var tab = this.TasklistTable;

            string edrpou = this.ugTasklist.ActiveRow.Cells["EDRPOU"].Text;
            int row = this.ugTasklist.ActiveRow.Index;
            var tabRow = tab.GetRow(row);

            var filter = this.PreparePartnerFilter();
            var record = FormZvitSpr.GetRecord("HBPARTNER", edrpou, null, null, filter);

            // Only a record with more than one entry is copied into the row; otherwise the row is
            // left unchanged. The grid is reloaded in both cases.
            if (record.Count > 1)
            {
                tabRow.SetValue("TAB2_ORGEDRPOU", record["NUM"]);
                tabRow.SetValue("TAB2_ORGNAME", record["SHORTNAME"]);
            }

            this.Reload(this._ZDoc);
        }

        /// <summary>
        /// Appends a blank TAB2 row, then rebinds and re-enables the delete menu item now that a
        /// row exists.
        /// </summary>
        public void AddRec()
        {
            var tab = this.TasklistTable;
            tab.AddNew();
            var iRet = tab.GetRowCount() - 1;
            var tabRow = tab.GetRow(iRet);

            this.Reload(this._ZDoc);
            this.RefreshView();
        }

        public void DelRec()
        {
            var tab = this.TasklistTable;

            if (MsgBox.Show("Видалити обране завдання?",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            // With no active row, -1 is passed to RemoveRow.
            int row = this.ugTasklist.ActiveRow != null ? this.ugTasklist.ActiveRow.Index : -1;
            tab.RemoveRow(row);

            this.Reload(this._ZDoc);
            this.RefreshView();
        }

        /// <summary>
        /// Missing menu items are skipped. Delete is enabled only when the caller allows it and the
        /// grid has at least one row.
        /// </summary>
        public void UpdateMenu(bool visible, bool enable)
        {
            var tItem = Globals.MainWindow.GetMenuItemByName("add_rec");

            if (tItem != null)
            {
                tItem.SharedProps.Visible = visible;
                tItem.SharedProps.Enabled = enable;
            }

            tItem = Globals.MainWindow.GetMenuItemByName("del_rec");

            if (tItem != null)
            {
                tItem.SharedProps.Visible = visible;
                tItem.SharedProps.Enabled = enable && this.ugTasklist.Rows.Count > 0;
            }
        }

        /// <summary>
        /// Unlike UpdateMenu, this ignores any enable flag and looks only at the grid row count.
        /// </summary>
        public void RefreshView()
        {
            var tItem = Globals.MainWindow.GetMenuItemByName("del_rec");
            if (tItem != null)
                tItem.SharedProps.Enabled = this.ugTasklist.Rows.Count > 0;
        }

        public void Reload(ZDocumentImplData doc)
        {
            _ZDoc = doc;

            _LockDataChanged += 1;
            try
            {
                var dt = CreateDTFromDoc(_ZDoc);
                this.ugTasklist.DataSource = dt;
            }
            finally
            {
                _LockDataChanged -= 1;
            }
        }

        /// <summary>
        /// A null document instance gives an empty DataTable with no columns. Columns added by name
        /// only are string-typed, so booleans are stored as "True" or "False".
        /// </summary>
        public static DataTable CreateDTFromDoc(ZDocumentImplData _DocData)
        {
            var doc = _DocData.GetDocumentInstance();

            var dt = new DataTable();
            if (doc != null)
            {
                var tab = doc.GetTable("TAB2");
                dt.Columns.Add("NUM");
                dt.Columns.Add("TASKNUM");
                dt.Columns.Add("TASKDATE");
                dt.Columns.Add("TASKREG");
                dt.Columns.Add("TASKDESCR");
                dt.Columns.Add("TASKCOPY");
                dt.Columns.Add("DEADLINE");
                dt.Columns.Add("EDRPOU");
                dt.Columns.Add("NAME");

                var tabInfo = doc.GetTable("TAB2");

                int rowsCount = tab.GetRowCount();

                for (int i = 0; i < rowsCount; i++)
                {
                    var row = dt.NewRow();
                    var tItem = tab.GetRow(i);

                    // Numbering is 1-based and counts rows already added: the third TAB2 row gets
                    // 3.
                    row["NUM"] = dt.Rows.Count + 1;
                    row["TASKNUM"] = tItem.GetValue("TAB2_TASKNUMBER");
                    row["TASKDATE"] = tItem.GetValue("TAB2_TASKDATE");
                    row["TASKDESCR"] = tItem.GetValue("TAB2_TASK_TEXT");
                    row["TASKREG"] = tItem.GetBoolValue("TAB2_TASK_REG");
                    row["TASKCOPY"] = tItem.GetBoolValue("TAB2_TASK_COPY");
                    row["DEADLINE"] = tItem.GetValue("TAB2_DEADLINE");
                    row["EDRPOU"] = tItem.GetValue("TAB2_ORGEDRPOU") as string;
                    row["NAME"] = tItem.GetValue("TAB2_ORGNAME") as string ?? string.Empty;
                    dt.Rows.Add(row);
                }
            }

            return dt;
        }

        /// <summary>
        /// Writes six edited columns back to the TAB2 row with the same index. EDRPOU and NAME are
        /// not written here; they change only through the lookup button. The checkbox text "True"
        /// or "False" is turned back into a bool by Convert.ToBoolean.
        /// </summary>
        private void ugTasklist_AfterCellUpdate(object sender, CellEventArgs e)
        {
            var row = e.Cell.Row.Index;
            var tab = this.TasklistTable;
            var tabRow = tab.GetRow(row);

            switch (e.Cell.Column.Key)
            {
                case "TASKNUM":
                    tabRow.SetValue("TAB2_TASKNUMBER", e.Cell.Value);
                    break;
                case "TASKDATE":
                    tabRow.SetValue("TAB2_TASKDATE", e.Cell.Value);
                    break;
                case "TASKDESCR":
                    tabRow.SetValue("TAB2_TASK_TEXT", e.Cell.Value);
                    break;
                case "TASKREG":
                    tabRow.SetValue("TAB2_TASK_REG", Convert.ToBoolean(e.Cell.Value));
                    break;
                case "TASKCOPY":
                    tabRow.SetValue("TAB2_TASK_COPY", Convert.ToBoolean(e.Cell.Value));
                    break;
                case "DEADLINE":
                    tabRow.SetValue("TAB2_DEADLINE", e.Cell.Value);
                    break;
            }
        }

        /// <summary>
        /// Builds one "in" condition on the lookup's NUM column from each TAB1 row's EDRPOU, joined
        /// with commas. For example, rows "111" and "222" give "111,222", and an empty TAB1 gives
        /// an empty string.
        /// </summary>
        List<Dictionary<string, object>> PreparePartnerFilter()
        {
            var tab = this._ZDoc.GetDocumentInstance().GetTable("TAB1");
            var edrpouList = new List<string>();

            for (int i = 0; i < tab.GetRowCount(); i++)
            {
                var tabRow = tab.GetRow(i);
                edrpouList.Add(tabRow.GetValue("EDRPOU") as string);
            }

            var filter = new List<Dictionary<string, object>>();

            var filterField = new Dictionary<string, object>();
            filterField.Add("colName", "NUM");
            filterField.Add("operType", OperType.operIn);
            filterField.Add("val", String.Join(",", edrpouList.ToArray()));
            filter.Add(filterField);

            return filter;
        }

        /// <summary>
        /// On input the grid cannot convert, the cell reverts to its previous value and the grid's
        /// error event is suppressed.
        /// </summary>
        private void ugTasklist_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            e.RestoreOriginalValue = true;
            e.RaiseErrorEvent = false;
        }
    }
}
