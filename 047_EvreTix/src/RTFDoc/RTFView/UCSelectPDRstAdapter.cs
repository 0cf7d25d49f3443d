/*
 * Lets the user pick documents from a register and stacks what the server returns for each of the
 * parameters' document types into one grid. The two date pickers bound the period, which starts as
 * the current month. Changing either date, or loading the control, reads the register again.
 * Picking a row calls the parameters' handler with this control as sender, so the handler can read
 * SelectedCardCodes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitInterface;

namespace EvreTix.RTFDoc.RTFView
{
    /// <summary>
    /// A register of the firm's documents of the given types for a period (INakl.GetPrimaryReestr of each type),
    /// from which documents are chosen: a double click or Enter hands the chosen ones (SelectedCardCodes) to the
    /// parameters' handler. The monitors of the automatic processing host it (UCProcNaklMonitor).
    /// </summary>
    public class UCSelectPDRstAdapter : UserControl
    {
        private readonly SelectPDRstInitParam _Param;
        private readonly DateTimePicker dtFrom = new DateTimePicker();
        private readonly DateTimePicker dtTo = new DateTimePicker();
        private readonly DataGridView grid = new DataGridView();

        public UCSelectPDRstAdapter(SelectPDRstInitParam param)
        {
            _Param = param;
            // The period opens on the current month, from its first day to the day before the next
            // month's first, so a 30-day month gives the 1st to the 30th.
            DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            dtFrom.Format = dtTo.Format = DateTimePickerFormat.Short;
            dtFrom.Value = month;
            dtTo.Value = month.AddMonths(1).AddDays(-1);
            dtFrom.SetBounds(4, 4, 110, 22);
            dtTo.SetBounds(120, 4, 110, 22);
            // The handlers are attached after the values are set, so the constructor itself never
            // queries the server and the first read waits for Load.
            dtFrom.ValueChanged += (s, e) => AutoRefreshView();
            dtTo.ValueChanged += (s, e) => AutoRefreshView();
            grid.SetBounds(4, 32, 600, 300);
            grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) OnSelect(); };
            grid.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { OnSelect(); e.Handled = true; } };
            Controls.AddRange(new Control[] { dtFrom, dtTo, grid });
            Load += (s, e) => AutoRefreshView();
        }

        /// <summary>The card codes of the chosen rows (column CARDCODE, else CODE).</summary>
        public List<long> SelectedCardCodes
        {
            get
            {
                List<long> codes = new List<long>();
                foreach (DataGridViewRow row in grid.SelectedRows)
                {
                    DataRowView view = row.DataBoundItem as DataRowView;
                    if (view == null)
                        continue;
                    // Each row is read against its own table's columns. A row with neither column,
                    // or with a null code, adds nothing, so the list can be shorter than the
                    // selection or empty.
                    string column = view.Row.Table.Columns.Contains("CARDCODE") ? "CARDCODE" : "CODE";
                    if (view.Row.Table.Columns.Contains(column) && view.Row[column] != DBNull.Value)
                        codes.Add(Convert.ToInt64(view.Row[column]));
                }
                return codes;
            }
        }

        /// <summary>Reads the register again for the period shown.</summary>
        public void AutoRefreshView()
        {
            DataTable rows = null;
            foreach (int docType in _Param.DocTypes)
            {
                // Only the date parts are sent, so the period covers whole days whatever time the
                // pickers hold.
                DataSet part = ObjHelper.GetNakl.GetPrimaryReestr(Client.Globals.CurrentFirm, docType, 0, dtFrom.Value.Date, dtTo.Value.Date);
                if (part == null || part.Tables.Count == 0)
                    continue;
                // The first type's table is copied so the grid holds a table apart from the
                // returned DataSet, and later types' rows are merged into it. If no type returns a
                // table, the grid's source becomes null and it shows nothing.
                if (rows == null)
                    rows = part.Tables[0].Copy();
                else
                    rows.Merge(part.Tables[0]);
            }
            grid.DataSource = rows;
        }

        private void OnSelect()
        {
            if (_Param.SelEventHandler != null)
                _Param.SelEventHandler(this, EventArgs.Empty);
        }
    }
}
