using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ZvitInterface;

namespace EvreTix.Adm
{
    /// <summary>
    /// One of the two lists of the event journal's settings (FormLogs): the events that are written to the journal, or,
    /// made with off, the ones that are not; rows move between the two lists, and GetCodes gives the codes the list holds.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class UCAdmLogs : UserControl, IMoveRowBet2GridUC
    {
        private readonly BindingSource _bs = new BindingSource();
        private readonly bool _off;
        private UltraGrid ugLogs;

        public UCAdmLogs(bool off)
        {
            _off = off;
            ugLogs = new UltraGrid { Dock = DockStyle.Fill, Name = "ugLogs" };
            ugLogs.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            ugLogs.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            ugLogs.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            ugLogs.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
            Controls.Add(ugLogs);
            Name = "UCAdmLogs";
            BindingGrid();
        }

        /// <summary>The events whose "logon" mark is set (or, for the list of the events off, not set).</summary>
        private void BindingGrid()
        {
            DataTable all = (DataTable)ObjHelper.GetJournalEvents.GetListLogOn();
            DataTable table = all.Clone();
            foreach (DataRow row in all.Rows)
                if ((row["logon"] == DBNull.Value) == _off)
                    table.ImportRow(row);
            _bs.DataSource = table;
            ugLogs.DataSource = _bs;
        }

        public List<string> GetCodes()
        {
            List<string> codes = new List<string>();
            foreach (DataRowView row in _bs.List)
                codes.Add(row["code"].ToString());
            return codes;
        }

        public UltraGridRow GetSelectedRow() =>
            MoveRowBet2GridUC.GetSelectedRow(ugLogs);

        public void DeleteSelectedRow() =>
            MoveRowBet2GridUC.DeleteSelectedRow(ugLogs);

        public void SetItem(UltraGridRow ultraGridRow) =>
            MoveRowBet2GridUC.SetItem(ultraGridRow, _bs);

        public int RowCount() =>
            ugLogs.Rows.Count;

        public UltraGridRow GetTopRow() =>
            MoveRowBet2GridUC.GetTopRow(ugLogs);

        public void DeleteTopRow() =>
            MoveRowBet2GridUC.DeleteTopRow(ugLogs);
    }
}
