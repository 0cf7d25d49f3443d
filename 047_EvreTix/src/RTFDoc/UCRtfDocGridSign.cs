/*
 * Shows a list of signers in one grid, lets the user reorder, edit, delete and move rows to and
 * from another grid, and turns the rows into an ordered signing queue. The constructor wraps the
 * given DataTable in a BindingSource, and the Load handler binds it and sets up the columns based
 * on the invers flag and the side. The rownum column is the order key: RowUp, RowDown,
 * DeleteSelectedRow and SetItem keep it in step with the grid, and GetQueueSign sorts by it.
 * SetPermanentRows takes a snapshot of some rows so that RestorePermanentRows can add them back
 * once the grid is empty.
 */
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ZvitClientInterface.Client;
using ZvitData;
using EvreTix.Adm;
using EvreTix.Adm.Cert;
using ZvitInterface;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace EvreTix.RTFDoc
{
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public partial class UCRtfDocGridSign : UserControl, IMoveRowBet2GridUC
    {
        /// <summary>
        /// Copies of the ItemArray of each row whose first column is 3, 4 or 6. SetPermanentRows
        /// fills it once, and RestorePermanentRows adds these rows back.
        /// </summary>
        List<Object> permanentRows = new List<Object>();

        readonly BindingSource _bs;
        readonly bool _invers;
        private RTFDocumentSignersSide _side;

        /// <summary>
        /// Only the BindingSource is built here; the grid is bound to it later, in the Load
        /// handler.
        /// </summary>
        public UCRtfDocGridSign(DataTable dataTable, bool invers, RTFDocumentSignersSide side)
        {
            _bs = new BindingSource
            {
                DataSource = dataTable
            };
            _invers = invers;
            _side = side;
            InitializeComponent();

        }

        /// <summary>
        /// When _invers is set, rownum and DRFO are hidden and the method returns early, so the
        /// grid stays read-only as the designer left it. Otherwise DRFO gets an edit button only on
        /// the OnPrint1 side, and updates are turned on.
        /// </summary>
        private void UCRtfDocGridSign_Load(object sender, EventArgs e)
        {
            ugSing.DataSource = _bs;
            UltraGridBand band = ugSing.DisplayLayout.Bands[0];
            band.Columns["signcode"].Hidden = true;
            if (_invers)
            {
                band.Columns["rownum"].Hidden = true;
                band.Columns["DRFO"].Hidden = true;
                return;
            }

            if (_side==RTFDocumentSignersSide.OnPrint1)
            {
                band.Columns["DRFO"].Style = ColumnStyle.EditButton;
                band.Columns["DRFO"].CellButtonAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                band.Columns["DRFO"].CellButtonAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                band.Columns["DRFO"].CellButtonAppearance.Image = Properties.Resources.Dots;
                ugSing.ClickCellButton += ugSing_ClickCellButton;
                band.Columns["DRFO"].CellClickAction = CellClickAction.Edit;
                band.Columns["DRFO"].CellActivation = Activation.AllowEdit;
            }
            else
            {
                band.Columns["DRFO"].Hidden = true;
            }

            ugSing.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            band.Columns["rownum"].CellClickAction = CellClickAction.RowSelect;
            band.Columns["signcode"].CellClickAction = CellClickAction.RowSelect;


        }
        /// <summary>
        /// The row's signcode is passed to the certificate dialog as a DocSignState. Only OK with a
        /// chosen certificate row writes its DRFO into the cell; Cancel or a null row leaves the
        /// cell as it was.
        /// </summary>
        private void ugSing_ClickCellButton(object sender, CellEventArgs e)
        {
            using (var frm = new FormSelectCert(SelectMode.ForEdrpou, Globals.CurrentFirmEDRPOU, true, null, false,
                       (DocSignState)Convert.ToInt16(e.Cell.Row.Cells["signcode"].Value), false))
            {
                if (frm.ShowDialog(this) != DialogResult.OK) return;
                CertDS.CERTIFRow row = frm.CurRow;
                if (row != null)
                {
                    e.Cell.Row.Cells["DRFO"].Value = row["DRFO"].ToString();
                }
            }
        }

        public void SetPermanentRows()
        {
            // The snapshot is taken only once; later calls do nothing while the list holds rows.
            if (permanentRows.Count > 0) 
                return;

            for (int i = 0; i < RowCount(); i++)
            {
                Infragistics.Win.UltraWinGrid.UltraGridRow row = GetRowById(i);
                DataRowView rowView = row.ListObject as DataRowView;
                if (rowView != null)
                {
                    // The first column decides, so a row whose first value is 4 is kept and one
                    // with 5 is skipped.
                    if (Convert.ToInt32(rowView.Row[0]) == 3 || Convert.ToInt32(rowView.Row[0]) == 4 || Convert.ToInt32(rowView.Row[0]) == 6)
                    {
                        permanentRows.Add(((DataRow)rowView.Row).ItemArray.Clone());
                    }
                }
            }
        }

        public void RestorePermanentRows()
        {
            // Rows are added back only to an empty grid. They go into the DataTable, so the grid
            // shows them through the BindingSource.
            if (RowCount() > 0) 
                return;

            foreach (object itemArray in permanentRows)
            {
                ((DataTable)_bs.DataSource).NewRow();
                ((DataTable)_bs.DataSource).Rows.Add((object[])itemArray);
            }
        }

        public int RowCount()
        {
            return ugSing.Rows.Count;
        }

        public UltraGridRow GetSelectedRow()
        {
            return MoveRowBet2GridUC.GetSelectedRow(ugSing);
        }

        public void DeleteSelectedRow()
        {
            if (ugSing.ActiveRow != null)
            {
                // The deleted row's rownum is read before deletion so that later numbers can close
                // the gap. With rows 1, 2, 3, deleting 2 turns 3 into 2. Deleting the row whose
                // rownum equals the old count skips renumbering.
                int rownumber = Convert.ToInt32(ugSing.ActiveRow.Cells["rownum"].Value);
                int maxrownum = ugSing.Rows.Count;
                MoveRowBet2GridUC.DeleteSelectedRow(ugSing);
                if (rownumber < maxrownum)
                {
                    foreach (Infragistics.Win.UltraWinGrid.UltraGridRow item in ugSing.Rows)
                    {
                        int n = Convert.ToInt32(item.Cells["rownum"].Value);
                        if (n > rownumber)
                        {
                            item.Cells["rownum"].Value = n - 1;
                        }
                    }
                }
            }
        }

        public void SetItem(UltraGridRow ultraGridRow)
        {
            // While MoveRowBet2GridUC.SetItem runs, the incoming row carries count + 1 as its
            // rownum, placing it after this grid's rows. Its old value is then put back on the
            // passed row.
            int n = Convert.ToInt16(ultraGridRow.Cells["rownum"].Value);
            ultraGridRow.Cells["rownum"].Value = ugSing.Rows.Count + 1;
            MoveRowBet2GridUC.SetItem(ultraGridRow, _bs);
            ultraGridRow.Cells["rownum"].Value = n;
        }

        public UltraGridRow GetTopRow()
        {
            return MoveRowBet2GridUC.GetTopRow(ugSing);
        }

        public UltraGridRow GetRowById(int i)
        {
            return ugSing.Rows[i];
        }

        public void DeleteTopRow()
        {
            MoveRowBet2GridUC.DeleteTopRow(ugSing);
        }
        public SignInfo[] GetQueueSign()
        {
            // UpdateData commits any pending cell edit, such as a DRFO that was just typed, before
            // the rows are read.
            ugSing.UpdateData();
            SortedList<int, SignInfo> sortList = new SortedList<int, SignInfo>();

            foreach (UltraGridRow row in ugSing.Rows)
            {
                DocSignState signCode = (DocSignState)Convert.ToInt32(row.Cells["signcode"].Value);
                string drfo = Convert.ToString(row.Cells["DRFO"].Value).Trim();
                // A blank DRFO leaves Signers unset for that step.
                SignInfo signInfo = new SignInfo(signCode);

                if (drfo.Length > 0)
                {
                    signInfo.Signers = new[] { drfo };
                }
                // The SortedList orders steps by rownum. A repeated rownum makes Add throw, so
                // rownum values must stay unique.
                sortList.Add(Convert.ToInt32(row.Cells["rownum"].Value), signInfo);
            }
            return new List<SignInfo>(sortList.Values).ToArray();
        }


        /// <summary>
        /// Swaps rownum with the row above, then moves the row. If the active row is at index 2
        /// with rownum 3 and the row above has 2, they end up with 2 and 3. The first row stays
        /// where it is.
        /// </summary>
        public void RowUp()
        {
            if (ugSing.ActiveRow == null) return;

            int n = ugSing.ActiveRow.Index;
            if (n > 0)
            {
                UltraGridRow ultraGridRow = (UltraGridRow)ugSing.Rows.GetItem(n-1);
                ultraGridRow.Cells["rownum"].Value = Convert.ToInt32(ultraGridRow.Cells["rownum"].Value) + 1;
                ugSing.ActiveRow.Cells["rownum"].Value = Convert.ToInt32(ugSing.ActiveRow.Cells["rownum"].Value) - 1;
                ugSing.Rows.Move(ugSing.ActiveRow, n - 1);
            }
        }

        /// <summary>
        /// This mirrors RowUp. The row below loses one from its rownum and the active row gains
        /// one. The last row does not move.
        /// </summary>
        public void RowDown()
        {
            if (ugSing.ActiveRow == null) return;

            int n = ugSing.ActiveRow.Index;
            if (n < ugSing.Rows.Count-1)
            {
                UltraGridRow ultraGridRow = (UltraGridRow)ugSing.Rows.GetItem(n+1);
                ultraGridRow.Cells["rownum"].Value = Convert.ToInt32(ultraGridRow.Cells["rownum"].Value) - 1;
                ugSing.ActiveRow.Cells["rownum"].Value = Convert.ToInt32(ugSing.ActiveRow.Cells["rownum"].Value) + 1;
                ugSing.Rows.Move(ugSing.ActiveRow, n + 1);
            }
        }
    }
}
