/*
 * Marks certificate grid rows whose e-mail addresses are blocked, and hides rows by sign or
 * encrypt mode. CheckEmail walks the grid rows, asks a CheckBlockedEmail instance about each
 * distinct address of a still-valid certificate, reuses earlier answers for repeated addresses,
 * paints blocked ones red and saves the instance's local storage once at the end. The FilterRow
 * handler runs per row and only ever sets RowFilteredOut to true.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MELVILIA;
using ZvitData;
using ZvitInterface;
using ZvitClientInterface;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;

namespace EvreTix.Adm.Cert
{
    public partial class UCAsignCert : System.Windows.Forms.UserControl, ITabUserControl2, ITabUserControl, ITabUserControl4, ICustomToolCaption, IFilterConfigOperator, ICertRefreshCtrl, ISubSysFilter
    {
        void CheckEmail()
        {
            string sErr;

            // Per-call caches of addresses already judged; an address enters one of them at most,
            // so each distinct address reaches CheckMail once per call.
            List<string> BlockList = new List<string>();
            List<string> OKList = new List<string>();

            EvreTix.Mail.CheckBlockedEmail blockedEmail = new EvreTix.Mail.CheckBlockedEmail();
            // Local storage is loaded before any lookup and saved only after the loop; serial
            // results are added to it in between.
            blockedEmail.InitLocalStorage();

            foreach (UltraGridRow oRow in ultraGridCert.Rows)
            {
                if (oRow.IsDataRow)
                {
                    // Only certificates ending after today are checked; rows without an e-mail are
                    // skipped.
                    if (Convert.ToDateTime(oRow.Cells["DTEND"].Value) > DateTime.Today &&
                        oRow.Cells["EMAIL"].Value != null && oRow.Cells["EMAIL"].Value != DBNull.Value)
                    {
                        string sEMAIL = oRow.Cells["EMAIL"].Value.ToString();
                        string serial = oRow.Cells["SERIAL"].Value.ToString();
                        // With two certificates sharing one address, the second row takes the
                        // cached verdict and records its serial with 1 for allowed or 0 for
                        // blocked, without calling CheckMail.
                        if (OKList.Contains(sEMAIL))
                        {
                            blockedEmail.AddToLocalStorage(serial, 1);
                        }
                        else if (BlockList.Contains(sEMAIL))
                        {
                            oRow.Cells["EMAIL"].Appearance.ForeColor = Color.Red;
                            blockedEmail.AddToLocalStorage(serial, 0);
                        }
                        else
                        {
                            
                            // CheckMail returning false means blocked; the error text is not used.
                            bool IsBlocked = !blockedEmail.CheckMail(serial, sEMAIL, out sErr);
                            if (IsBlocked)
                            {
                                oRow.Cells["EMAIL"].Appearance.ForeColor = Color.Red;

                                if (!BlockList.Contains(sEMAIL))
                                {
                                    BlockList.Add(sEMAIL);
                                }
                            }
                            else
                            {
                                OKList.Add(sEMAIL);
                            }
                        }
                    }
                }
            }

            blockedEmail.SaveLocalStorage();
        }

        private void ultraGridCert_FilterRow(object sender, FilterRowEventArgs e)
        {
            if (ultraGridCert.DisplayLayout.Bands.Count == 0 || e.Row == null && e.Row.Cells != null)
            {
                return;
            }
            var Cols = e.Row.Cells;

            try
            {
                // The modes combine: with both on, a row is hidden when either flag is 0; a column
                // missing from the band skips its test.
                if (this.IsForSignMode && Cols.IndexOf("FORSIGN") >= 0)
                {
                    if (Convert.ToInt32(Cols["FORSIGN"].Value) == 0)
                    {
                        e.RowFilteredOut = true;
                    }
                }

                if (this.IsForCriptMode && Cols.IndexOf("FORCRIPT") >= 0)
                {
                    if (Convert.ToInt32(Cols["FORCRIPT"].Value) == 0)
                    {
                        e.RowFilteredOut = true;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
