namespace EvreTix.Spr.HBSIURSpr {
    using System.Collections.Generic;
    using System.Data;
    using Infragistics.Win.UltraWinToolbars;
    using ZvitClientInterface;
    using ZvitInterface;

    /// <summary>
    /// The tank gauges' readings of the firm (book HBTANKSTATE, as the service's load leaves them), the first list of
    /// UCSIURSpr: the book's tools of UCZvitSpr, and the group change of the chosen readings.
    /// </summary>
    public class UCSIURSprTank : UCZvitSpr {

        public UCSIURSprTank() {
        }

        public UCSIURSprTank(IMainWindow w) : base(w) {
        }

        protected override string BookTable {
            get { return "HBTANKSTATE"; }
        }

        /// <summary>
        /// The current reading edited in the book's record form; the values changed there are set on the other chosen
        /// readings too, each stored by IRefBook.UpdateRow.
        /// </summary>
        public void change_grpDataDoc_Execute(ToolBase tool) {
            DataRow current = GetCurrentRow();
            ZvitSprDesc desc = BookDesc();
            if (current == null || desc == null || desc.ReadOnly || !Table.Columns.Contains(KeyField(desc)))
                return;
            object[] before = current.ItemArray;
            List<DataRow> rows = SelectedRows();
            edit_rec_Execute(tool);
            foreach (DataRow row in rows) {
                if (row == current || row.RowState == DataRowState.Detached)
                    continue;
                foreach (DataColumn column in Table.Columns)
                    if (column.ColumnName != KeyField(desc) && !Equals(before[column.Ordinal], current[column]))
                        row[column] = current[column];
                DataTable changes = Table.GetChanges();
                if (changes == null)
                    continue;
                RefBook.UpdateRow(Client.Globals.CurrentFirm, row[KeyField(desc)].ToString(), desc.IdDictionary, changes);
                Table.AcceptChanges();
            }
        }
    }
}
