/*
 * Shows certificates in a grid where the user can tick rows, and returns the codes of the ticked
 * rows. Init builds the controls, copies the given table into the control's own dataset, and hides
 * the smart ID column when no row needs it. Ticking a cell commits the row and raises
 * CheckedChanged, while clicks on other columns only select the row. CheckAll and
 * GetCheckedCertificates work on the CHECKED column of each grid row, so both need Init to have
 * run first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ZvitData;
using ZvitClientInterface;
using Infragistics.Win.UltraWinToolbars;
using ZvitInterface;
using ZvitShared;

namespace EvreTix.CorrespondenceJournal.Settings
{
    public partial class UCAutoProcCertificates : UserControl
    {
        /// <summary>
        /// Ініціалізуємо грід переліком сертифікатів із DS
        /// </summary>
        public void Init(CertDS.CERTIFDataTable certif)
        {
            // The grid and dataset are created here, so the event hookup and merge below must come
            // after this call.
            InitializeComponent();
            ugSigners.CellChange += OnCheckedChanged;
            // Merge adds the caller's rows to the control's own CERTIF table, which the designer
            // binds to the grid.
            certDS.CERTIF.Merge(certif);
            ShowSmartIdColumn(certDS.CERTIF);
            GridController.HideSystemColCaptions(ugSigners.DisplayLayout.Bands[0]);
        }



        public event EventHandler CheckedChanged;
        private void OnCheckedChanged(object sender, CellEventArgs e)
        {
            // Commits the edit to the data row right away, so listeners see the new tick state.
            e.Cell.Row.Update();
            CheckedChanged?.Invoke(this, e);
        }


        public void CheckAll(bool value)
        {
            try
            {
                // Stops repaints while each row is set; finally makes sure EndUpdate runs even if
                // setting a value throws.
                ugSigners.BeginUpdate();
                foreach (UltraGridRow cRow in ugSigners.Rows)
                {
                    cRow.Cells["CHECKED"].Value = value;
                }
            }
            finally
            {
                ugSigners.EndUpdate();
            }
        }
        /// <summary>
        /// Приховує колонку "ISSMARTID" якщо у всих сертифікатів ISSMARTID == 0
        /// </summary>
        private void ShowSmartIdColumn(CertDS.CERTIFDataTable certif)
        {
            bool showSmartIdCol = false;

            // One non-zero ISSMARTID is enough to show the column, so the loop stops at the first.
            foreach (CertDS.CERTIFRow row in certif)
            {
                if (row.ISSMARTID != 0)
                {
                    showSmartIdCol = true;
                    break;
                }
            }

            foreach (var band in ugSigners.DisplayLayout.Bands)
            {
                foreach (var col in band.Columns)
                {
                    if (col.Key == "ISSMARTID")
                    {
                        col.Hidden = !showSmartIdCol;
                        break;
                    }

                }
            }
        }



        #region GridActions
        private void ugSigners_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
             // Only CHECKED cells can be entered; a click on any other cell cancels activation and
             // selects just that row.
             if (e.Cell.Column.Key != "CHECKED")
             {
                 e.Cancel = true;
                 ugSigners.Selected.Rows.Clear();
                 e.Cell.Row.Activate();
                 e.Cell.Row.Selected = true;
             }
        }
        #endregion

        public List<long> GetCheckedCertificates() {
            List<long> result = new List<long>();
            foreach (UltraGridRow cRow in ugSigners.Rows)
            {
                long certCode = Convert.ToInt64(cRow.Cells["CODE"].Value);
                bool check = Convert.ToBoolean(cRow.Cells["CHECKED"].Value);
                // Example: CODE 5 ticked and CODE 7 unticked give the list [5].
                if (check)
                {
                    short signLevel = Convert.ToInt16(cRow.Cells["SIGNLEVEL"].Value);
                    string drfo = cRow.Cells["DRFO"].Value.ToString();
                    result.Add(certCode);
                } 
            }
            return result;
        }
    }
}
