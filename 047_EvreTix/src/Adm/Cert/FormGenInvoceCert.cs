/*
 * Shows a modal dialog where the user picks certificate kinds and counts, then writes those
 * choices back into an InvoceInfo. The static CallFormGenInvoceCert sets up the form, fills the
 * grid from the invoice's certificate list, and on OK copies the grid counts and the payment mode
 * back. Grid event handlers keep the checkbox and count columns consistent, and they enable OK
 * only when at least one row is picked. Two custom grid summaries show the total count and a cost.
 * The cost comes from GetCertsSum or GetCertsSumReissue, or from fixed per-certificate amounts,
 * and both summaries are rebuilt when the term is toggled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Common.UI;
using MELVILIA;
using ZvitClientInterface.Client;
using ZvitInterface;

namespace EvreTix.Adm.Cert
{
    public class FormGenInvoceCert : ZvitClientInterface.FormZBase
    {
        /// <summary>
        /// Invoice being edited; it is set by CallFormGenInvoceCert before LoadInvoiceInfo runs,
        /// and it is read by the cost summary and the term link.
        /// </summary>
        private InvoceInfo _invoceInfo;
        /// <summary>
        /// When set, LoadInvoiceInfo shows reissue text, and the cost summary takes the
        /// GetCertsSumReissue branch instead of GetCertsSum.
        /// </summary>
        private bool _reIssue;
        public bool ShowTokenMess;
        private bool _IsSmartId;
        public bool IsSmartId => _IsSmartId;

        /// <summary>
        /// Fills the grid rows here rather than in the designer. The CODE value of each row is
        /// matched against (int)dss of the invoice's CertCntInfo entries. The row with code 2 is
        /// added only when Globals.IsCurrFirmJur is true, so other users see three rows.
        /// </summary>
        public FormGenInvoceCert()
        {
            InitializeComponent();
            if (ZvitClientInterface.Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.SaaS)
            {
                Common.UI.CustomControls.SetButtonsStyle(btnCancel);
            }
            if (ZvitClientInterface.Client.Globals.IsCurrFirmJur)
            {
                this.ultraDataSource1.Rows.Add(2, "Печатка підприємства");
            }
            this.ultraDataSource1.Rows.Add(0, "Директор");
            this.ultraDataSource1.Rows.Add(1, "Бухгалтер");
            this.ultraDataSource1.Rows.Add(3, "Співробітник");
            uceCertTerm.SelectedIndex = 1;
            SetSummaries();

            if (!String.IsNullOrEmpty(ZvitClientInterface.Client.Globals.MainWindow.SuppPhone))
                ultraLabel5.Text = "Служба підтримки клієнтів: " + ZvitClientInterface.Client.Globals.MainWindow.SuppPhone;
        }

        /// <summary>
        /// Clears the summaries before adding them, so repeated calls (as from llTerm_LinkClicked)
        /// rebuild the two summaries without duplicating them. Both summaries read CNT. The count
        /// is placed under TYP and the cost under CNT.
        /// </summary>
        private void SetSummaries()
        {
            UltraGridBand band = this.ugCert.DisplayLayout.Bands[0];
            band.Summaries.Clear();
            SummarySettings s = band.Summaries.Add("CertCnt", SummaryType.Custom, new CustomSummaryCerts(), band.Columns["CNT"], SummaryPosition.Left, band.Columns["TYP"]);
            s.DisplayFormat = "Загальна кількість: {0}";
            s.SummaryDisplayArea = SummaryDisplayAreas.InGroupByRows;
            SummarySettings s2 = band.Summaries.Add("CertCost", SummaryType.Custom, new CertCostSummary(this), band.Columns["CNT"], SummaryPosition.Left, band.Columns["CNT"]);
            s2.DisplayFormat = "СУМА*: {0} грн.";
            s2.SummaryDisplayArea = SummaryDisplayAreas.InGroupByRows;
        }

        /// <summary>
        /// The fields must be assigned before LoadInvoiceInfo, which reads _invoceInfo and
        /// _reIssue. It returns true only when the dialog ends with OK. In that case, the grid
        /// counts are written into the invoice's certificate entries by SetCertInfo, and Acquiring
        /// is taken from the radio button.
        /// </summary>
        public static bool CallFormGenInvoceCert(InvoceInfo invoiceInfo, bool reissue, bool showTokenMess, bool isSmartId = false)
        {
            bool result = false;
            using (var frm = new FormGenInvoceCert())
            {
                frm.ShowTokenMess = showTokenMess;
                frm._invoceInfo = invoiceInfo;
                frm._reIssue = reissue;
                frm._IsSmartId = isSmartId;

                if (invoiceInfo.Acquiring)
                {
                    frm.rbAcquiring.Checked = true;
                }
                LoadInvoiceInfo(frm);
                frm.ultraFormattedLinkLabel1.Value = Properties.Resources.LicProlongUK;

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    if (frm.ShowTokenMess)
                    {
                        FormTokenBanner3.Run();
                    }
                    // Runs after the dialog closes. btnOK_Click has already left edit mode, so a
                    // count still being typed is in the cell when it is read here.
                    SetCertInfo(frm);
                    frm._invoceInfo.Acquiring = frm.rbAcquiring.Checked;
                    invoiceInfo = frm._invoceInfo;
                    result = true;
                }
            }
            return result;                
        }

        /// <summary>
        /// Copies the grid into the invoice list. For each row with a CODE, the first CertCntInfo
        /// whose (int)dss equals that code gets CNT if CHK is 1, otherwise 0. For example, an
        /// unchecked row with CNT 4 stores 0. Entries that match no row keep their old CertCnt.
        /// </summary>
        private static void SetCertInfo(FormGenInvoceCert frm)
        {
            foreach (UltraGridRow row in frm.ugCert.Rows)
            {
                if (row.Cells["CODE"].Value != null && row.Cells["CODE"].Value != DBNull.Value)
                {
                    int code = Convert.ToInt32(row.Cells["CODE"].Value);
                    foreach (CertCntInfo ci in frm._invoceInfo.LstCert)
                    {
                        if ((int)ci.dss == code)
                        {
                            int cnt = 0;
                            if (row.Cells["CHK"].Value != null && row.Cells["CHK"].Value != DBNull.Value && Convert.ToInt32(row.Cells["CHK"].Value) == 1 && row.Cells["CNT"].Value != null && row.Cells["CNT"].Value != DBNull.Value)
                            {
                                cnt = Convert.ToInt32(row.Cells["CNT"].Value);
                            }
                            ci.CertCnt = cnt;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reverse of SetCertInfo. Only entries with CertCnt above 0 check a row and set its count.
        /// Other rows keep the CHK default of 0. The loop does not break, so if two entries share a
        /// code, the last positive one wins. BeginUpdate and EndUpdate bracket all the cell writes.
        /// </summary>
        private static void LoadInvoiceInfo(FormGenInvoceCert frm)
        {
            frm.ugCert.BeginUpdate();
            foreach (UltraGridRow row in frm.ugCert.Rows)
            {
                if (row.Cells["CODE"].Value != null && row.Cells["CODE"].Value != DBNull.Value)
                {
                    int code = Convert.ToInt32(row.Cells["CODE"].Value);
                    foreach (CertCntInfo ci in frm._invoceInfo.LstCert)
                    {
                        if ((int)ci.dss == code && ci.CertCnt > 0)
                        {
                            row.Cells["CHK"].Value = 1;
                            row.Cells["CNT"].Value = ci.CertCnt;
                        }
                    }
                }
            }
            if (frm._invoceInfo.CertTermin == CertTerm.TwoYear)
            {
                frm.llTerm.Text = "2 роки";
            }
            else
            {
                frm.llTerm.Text = "1 рік";
            }
            // The OK button state must match the preloaded rows, because the grid events do not
            // fire for values set in code here.
            frm.CheckSelection();

            if (frm._reIssue)
            {
                frm.lblInfo.Text = "Шановний користувач. Для перевидачі сертифікатів необхідно сплатити відповідний рахунок-фактуру.";
                frm.llTerm.Visible = false;
                frm.ultraLabel3.Visible = false;
            }
            frm.ugCert.EndUpdate();
        }
        /// <summary>
        /// Selects the item in the hidden uceCertTerm combo whose DataValue equals the invoice's
        /// term cast to int. If none matches, the constructor's SelectedIndex 1 stays.
        /// </summary>
        private void FormGenInvoce_Load(object sender, EventArgs e)
        {
            if (this._invoceInfo != null)
            {
                foreach (ValueListItem item in this.uceCertTerm.Items)
                {
                    if (Convert.ToInt32(item.DataValue) == (int)this._invoceInfo.CertTermin)
                    {
                        this.uceCertTerm.SelectedItem = item;
                        break;
                    }
                }
            }
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            
            // Commits any pending cell edit before closing, so SetCertInfo sees the typed count.
            this.ugCert.PerformAction(UltraGridAction.ExitEditMode);
            this.DialogResult = DialogResult.OK;
        }

        private void ugCert_AfterCellUpdate(object sender, CellEventArgs e)
        {
            
        }

        /// <summary>
        /// Checking a row puts 1 into an empty or zero count, and unchecking clears the count to
        /// DBNull. A typed count of 0 becomes 1. The invoice list is then refreshed by SetCertInfo
        /// so the cost summary uses current numbers. For CNT edits, the cell is put back into edit
        /// mode with the caret after the text, so typing can go on. Finally, OK is re-enabled or
        /// disabled.
        /// </summary>
        private void ugCert_CellChange(object sender, CellEventArgs e)
        {
            
            if (e.Cell.Column.Key == "CHK")
            {
                if (e.Cell.Text != null && e.Cell.Text == "1")
                {
                    if (e.Cell.Row.Cells["CNT"].Value == null || e.Cell.Row.Cells["CNT"].Value == DBNull.Value || Convert.ToInt32(e.Cell.Row.Cells["CNT"].Value) == 0)
                    {
                        e.Cell.Row.Cells["CNT"].Value = 1;
                    }
                }
                else
                {
                    e.Cell.Row.Cells["CNT"].Value = DBNull.Value;
                }
            }
            if (e.Cell.Column.Key == "CNT" && !String.IsNullOrEmpty(e.Cell.Text.Trim()) && Convert.ToInt32(e.Cell.Text.Trim()) == 0)
            {
                e.Cell.Row.Cells["CNT"].Value = 1;
            }
            SetCertInfo(this);
            ugCert.ActiveCell = null;
            ugCert.ActiveCell = e.Cell;
            if (e.Cell.Column.Key == "CNT")
            {
                ugCert.PerformAction(UltraGridAction.EnterEditMode);
                ugCert.ActiveCell.SelStart = e.Cell.Text.Length;
            }
            CheckSelection();
        }

        /// <summary>
        /// Keeps CNT read-only until its row's checkbox is ticked.
        /// </summary>
        private void ugCert_BeforeEnterEditMode(object sender, CancelEventArgs e)
        {
            if (ugCert.ActiveCell.Column.Key == "CNT" && ugCert.ActiveRow.Cells["CHK"].Text != "1")
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Unticks every row whose box is checked but whose count was cleared, so no row is left
        /// selected with no count.
        /// </summary>
        private void ugCert_BeforeRowDeactivate(object sender, CancelEventArgs e)
        {
            foreach (UltraGridRow row in ugCert.Rows)
            {
                if (row.Cells["CHK"].Value != null && row.Cells["CHK"].Value != DBNull.Value && Convert.ToInt32(row.Cells["CHK"].Value) == 1 && row.Cells["CNT"].Value == DBNull.Value)
                {
                    row.Cells["CHK"].Value = 0;
                    continue;
                }
            }
        }

        /// <summary>
        /// Flips the invoice term between one and two years and updates the label. SetSummaries
        /// then rebuilds the summaries so the cost is recomputed for the new term.
        /// </summary>
        private void llTerm_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (_invoceInfo.CertTermin == CertTerm.TwoYear)
            {
                _invoceInfo.CertTermin = CertTerm.Year;
                llTerm.Text = "1 рік";
            }
            else
            {
                _invoceInfo.CertTermin = CertTerm.TwoYear;
                llTerm.Text = "2 роки";
            }
            SetSummaries();
        }

        /// <summary>
        /// Enables OK if any row has CHK 1 and a CNT above 0. When IsCurrFirmJur is false, only
        /// rows with codes 0, 1 or 3 count.
        /// </summary>
        private void CheckSelection()
        {
            bool rowSel = false;
            foreach (UltraGridRow row in ugCert.Rows)
            {
                if (ZvitClientInterface.Client.Globals.IsCurrFirmJur)
                {
                    if (row.Cells["CHK"].Value != null && row.Cells["CHK"].Value != DBNull.Value && Convert.ToInt32(row.Cells["CHK"].Value) == 1 && row.Cells["CNT"].Value != null && row.Cells["CNT"].Value != DBNull.Value && Convert.ToInt32(row.Cells["CNT"].Value) > 0)
                    {
                        rowSel = true;
                        break;
                    }
                }
                else
                {
                    if (row.Cells["CODE"].Value != null && row.Cells["CODE"].Value != DBNull.Value)
                    {
                        int code = Convert.ToInt32(row.Cells["CODE"].Value);
                        if (code == 0 || code == 1 || code == 3)
                        {
                            if (row.Cells["CHK"].Value != null && row.Cells["CHK"].Value != DBNull.Value && Convert.ToInt32(row.Cells["CHK"].Value) == 1 && row.Cells["CNT"].Value != null && row.Cells["CNT"].Value != DBNull.Value && Convert.ToInt32(row.Cells["CNT"].Value) > 0)
                            {
                                rowSel = true;
                                break;
                            }
                        }
                    }
                }

            }
            if (!rowSel)
            {
                this.btnOK.Enabled = false;
            }
            else
            {
                this.btnOK.Enabled = true;
            }
        }

        private void rbAcquiring_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAcquiring.Checked)
            {
                this.lblNotice.Visible = true;
            }
            else
            {
                this.lblNotice.Visible = false;
            }
        }

        /// <summary>
        /// Sums the source column (CNT) over checked rows only. The running total is reset in
        /// BeginCustomSummary, and EndCustomSummary returns it.
        /// </summary>
        public class CustomSummaryCerts : ICustomSummaryCalculator
        {
            int cnt;

            public CustomSummaryCerts() { }

            public void AggregateCustomSummary(SummarySettings summarySettings, UltraGridRow row)
            {
                if (row.Cells["CHK"].Value != null && row.Cells["CHK"].Value != DBNull.Value && Convert.ToInt32(row.Cells["CHK"].Value) == 1 && row.Cells[summarySettings.SourceColumn].Value != null && row.Cells[summarySettings.SourceColumn].Value != DBNull.Value)
                {
                    cnt += Convert.ToInt32(row.Cells[summarySettings.SourceColumn].Value);
                }
            }
            public void BeginCustomSummary(SummarySettings summarySettings, RowsCollection rows)
            {
                cnt = 0;
            }
            public object EndCustomSummary(SummarySettings summarySettings, RowsCollection rows)
            {
                return cnt;
            }
        }
        /// <summary>
        /// All the work happens in BeginCustomSummary; per-row aggregation does nothing. The form
        /// reference gives access to the invoice, the reissue flag and IsSmartId.
        /// </summary>
        public class CertCostSummary : ICustomSummaryCalculator
        {
            int cost;
            FormGenInvoceCert _frm;
            public CertCostSummary(FormGenInvoceCert frm)
            {
                _frm = frm;
            }
            /// <summary>
            /// Date until which GetCertsSum is skipped after an empty answer. MinValue means no
            /// failure yet.
            /// </summary>
            DateTime lastFailedRequest = DateTime.MinValue;
            public void AggregateCustomSummary(SummarySettings summarySettings, UltraGridRow row)
            {

            }
            /// <summary>
            /// Calls SetCertInfo first so GetCertCnt sees the grid's counts. The cost uses certCnt
            /// plus certCntCrypt and stays 0 when that sum is 0.
            /// </summary>
            public void BeginCustomSummary(SummarySettings summarySettings, RowsCollection rows)
            {
                cost = 0;
                if (_frm._invoceInfo == null)
                    return;

                FormGenInvoceCert.SetCertInfo(_frm);

                ZvitInterface.Cert.CertCounts cnts = new ZvitInterface.Cert.CertCounts();
                _frm._invoceInfo.GetCertCnt(out cnts.certCnt, out cnts.certCntDir, out cnts.certCntBuh, out cnts.certCntEmp, out cnts.certCntCrypt);
                bool year2 = _frm._invoceInfo.CertTermin == CertTerm.TwoYear;

                int cnt = cnts.certCnt + cnts.certCntCrypt;

                if (cnt == 0)
                    return;

                if (!_frm._reIssue)
                {
                    String res = null;
                    // After an empty result, calls are skipped for five minutes and the fallback
                    // amounts are used. The window is not extended while it is still open.
                    if (lastFailedRequest < DateTime.Now)
                        res = ZvitInterface.ObjHelper.GetCert.GetCertsSum(ZvitClientInterface.Client.Globals.UserID, ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU, Convert.ToInt32(ZvitClientInterface.Client.Globals.IsCurrFirmJur), cnts.certCnt, cnts.certCntCrypt, year2 ? 1 : 0, _frm.IsSmartId, false);

                    if (!String.IsNullOrEmpty(res))
                    {
                        // Takes the text after the first colon and drops closing braces. For
                        // example, "x:540}" gives 540.
                        var vals = res.Split(':');
                        cost = Convert.ToInt32(vals[1].Replace("}",""));
                    }
                    else
                    {
                        if (lastFailedRequest == DateTime.MinValue || lastFailedRequest < DateTime.Now)
                            lastFailedRequest = DateTime.Now.AddMinutes(5);
                        // Fallback cost per certificate is chosen by term and IsSmartId. For
                        // example, two one-year certificates without SmartId give 270 × 2 = 540.
                        cost = year2 ? ((_frm.IsSmartId ? 1398 : 534) * cnt) : ((_frm.IsSmartId ? 702 : 270) * cnt);
                    }
                }
                else
                {
                    double costCert;
                    double costToken;
                    ZvitInterface.ObjHelper.GetCert.GetCertsSumReissue(ZvitClientInterface.Client.Globals.UserID, out costCert, out costToken);
                    // If both prices are positive, their sum times the count is truncated to int.
                    // For example, 50.5 plus 20 for 2 certificates gives 141. Otherwise 92 is
                    // charged per certificate.
                    cost = (costCert > 0 && costToken > 0) ? (int)((costCert + costToken) * cnt) : (int)(92) * cnt;
                }
            }
            public object EndCustomSummary(SummarySettings summarySettings, RowsCollection rows)
            {
                return cost;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel lblInfo;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugCert;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel ultraFormattedLinkLabel1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditor1;
        private System.Windows.Forms.RadioButton rbAcquiring;
        private System.Windows.Forms.RadioButton rbCreateInvoice;
        private System.Windows.Forms.LinkLabel llTerm;
        private Infragistics.Win.Misc.UltraLabel lblNotice;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uceCertTerm;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

        /// <summary>
        /// Builds the layout. The CNT column takes integers from 1 to 100, and CHK is an int with a
        /// default of 0. The grid events above are wired here. uceCertTerm, ultraComboEditor1 and
        /// the payment-mode group box start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGenInvoceCert));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TYP");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CNT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHK");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("CODE");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("TYP");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("CNT");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("CHK");
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblNotice = new Infragistics.Win.Misc.UltraLabel();
            this.llTerm = new System.Windows.Forms.LinkLabel();
            this.ultraFormattedLinkLabel1 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.ugCert = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.uceCertTerm = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.rbAcquiring = new System.Windows.Forms.RadioButton();
            this.rbCreateInvoice = new System.Windows.Forms.RadioButton();
            this.ultraComboEditor1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblInfo = new Infragistics.Win.Misc.UltraLabel();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugCert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceCertTerm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.btnOK);
            this.ultraPanel1.ClientArea.Controls.Add(this.btnCancel);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel5);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel1.Location = new System.Drawing.Point(5, 359);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(409, 42);
            this.ultraPanel1.TabIndex = 0;
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraLabel5.Location = new System.Drawing.Point(11, 7);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(186, 28);
            this.ultraLabel5.TabIndex = 4;
            this.ultraLabel5.Text = "Служба підтримки клієнтів: (000)-000-00-00";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ultraGroupBox2);
            this.panel1.Controls.Add(this.ultraGroupBox1);
            this.panel1.Controls.Add(this.lblInfo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(5, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(409, 354);
            this.panel1.TabIndex = 5;
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.lblNotice);
            this.ultraGroupBox2.Controls.Add(this.llTerm);
            this.ultraGroupBox2.Controls.Add(this.ultraFormattedLinkLabel1);
            this.ultraGroupBox2.Controls.Add(this.ugCert);
            this.ultraGroupBox2.Controls.Add(this.uceCertTerm);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox2.Location = new System.Drawing.Point(0, 86);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(409, 268);
            this.ultraGroupBox2.TabIndex = 4;
            // 
            // lblNotice
            // 
            appearance1.FontData.BoldAsString = "False";
            appearance1.FontData.SizeInPoints = 9F;
            this.lblNotice.Appearance = appearance1;
            this.lblNotice.AutoSize = true;
            this.lblNotice.Location = new System.Drawing.Point(11, 231);
            this.lblNotice.MaximumSize = new System.Drawing.Size(0, 53);
            this.lblNotice.Name = "lblNotice";
            this.lblNotice.Padding = new System.Drawing.Size(0, 5);
            this.lblNotice.Size = new System.Drawing.Size(324, 26);
            this.lblNotice.TabIndex = 17;
            this.lblNotice.Text = "*нараховується комісія за миттєве зарахування оплати";
            this.lblNotice.Visible = false;
            // 
            // llTerm
            // 
            this.llTerm.ActiveLinkColor = System.Drawing.Color.Black;
            this.llTerm.AutoSize = true;
            this.llTerm.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.llTerm.LinkColor = System.Drawing.Color.Black;
            this.llTerm.Location = new System.Drawing.Point(129, 163);
            this.llTerm.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.llTerm.Name = "llTerm";
            this.llTerm.Size = new System.Drawing.Size(37, 14);
            this.llTerm.TabIndex = 16;
            this.llTerm.TabStop = true;
            this.llTerm.Text = "Term";
            this.llTerm.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llTerm_LinkClicked);
            // 
            // ultraFormattedLinkLabel1
            // 
            appearance2.FontData.BoldAsString = "False";
            appearance2.FontData.ItalicAsString = "False";
            appearance2.FontData.Name = "Microsoft Sans Serif";
            appearance2.FontData.SizeInPoints = 8.25F;
            appearance2.FontData.StrikeoutAsString = "False";
            appearance2.FontData.UnderlineAsString = "False";
            this.ultraFormattedLinkLabel1.Appearance = appearance2;
            this.ultraFormattedLinkLabel1.Location = new System.Drawing.Point(11, 191);
            this.ultraFormattedLinkLabel1.Name = "ultraFormattedLinkLabel1";
            this.ultraFormattedLinkLabel1.Size = new System.Drawing.Size(386, 44);
            this.ultraFormattedLinkLabel1.TabIndex = 2;
            this.ultraFormattedLinkLabel1.TabStop = true;
            this.ultraFormattedLinkLabel1.Value = resources.GetString("ultraFormattedLinkLabel1.Value");
            this.ultraFormattedLinkLabel1.WrapText = false;
            // 
            // ugCert
            // 
            this.ugCert.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ugCert.DataSource = this.ultraDataSource1;
            appearance3.BackColor = System.Drawing.SystemColors.Window;
            appearance3.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugCert.DisplayLayout.Appearance = appearance3;
            this.ugCert.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn2.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn2.Header.Caption = "Тип";
            ultraGridColumn2.Header.VisiblePosition = 2;
            ultraGridColumn2.Width = 236;
            ultraGridColumn3.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            ultraGridColumn3.Header.Caption = "Кількість";
            ultraGridColumn3.Header.VisiblePosition = 3;
            ultraGridColumn3.MaxValue = 100;
            ultraGridColumn3.MinValue = 1;
            ultraGridColumn3.PromptChar = ' ';
            ultraGridColumn3.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Integer;
            ultraGridColumn3.Width = 123;
            ultraGridColumn4.Header.Caption = "";
            ultraGridColumn4.Header.VisiblePosition = 1;
            ultraGridColumn4.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn4.Width = 25;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4});
            ultraGridBand1.Override.SummaryFooterCaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugCert.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugCert.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugCert.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance4.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance4.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance4.BorderColor = System.Drawing.SystemColors.Window;
            this.ugCert.DisplayLayout.GroupByBox.Appearance = appearance4;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugCert.DisplayLayout.GroupByBox.BandLabelAppearance = appearance5;
            this.ugCert.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugCert.DisplayLayout.GroupByBox.Hidden = true;
            appearance6.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance6.BackColor2 = System.Drawing.SystemColors.Control;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugCert.DisplayLayout.GroupByBox.PromptAppearance = appearance6;
            this.ugCert.DisplayLayout.MaxColScrollRegions = 1;
            this.ugCert.DisplayLayout.MaxRowScrollRegions = 1;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugCert.DisplayLayout.Override.ActiveCellAppearance = appearance7;
            appearance8.BackColor = System.Drawing.SystemColors.Highlight;
            appearance8.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugCert.DisplayLayout.Override.ActiveRowAppearance = appearance8;
            this.ugCert.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugCert.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugCert.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugCert.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            this.ugCert.DisplayLayout.Override.CardAreaAppearance = appearance9;
            appearance10.BorderColor = System.Drawing.Color.Silver;
            appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugCert.DisplayLayout.Override.CellAppearance = appearance10;
            this.ugCert.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugCert.DisplayLayout.Override.CellPadding = 0;
            appearance11.BackColor = System.Drawing.SystemColors.Control;
            appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance11.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance11.BorderColor = System.Drawing.SystemColors.Window;
            this.ugCert.DisplayLayout.Override.GroupByRowAppearance = appearance11;
            appearance12.TextHAlignAsString = "Left";
            this.ugCert.DisplayLayout.Override.HeaderAppearance = appearance12;
            this.ugCert.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.ugCert.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsVista;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.Color.Silver;
            this.ugCert.DisplayLayout.Override.RowAppearance = appearance13;
            this.ugCert.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugCert.DisplayLayout.Override.TemplateAddRowAppearance = appearance14;
            this.ugCert.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugCert.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugCert.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ugCert.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ugCert.Location = new System.Drawing.Point(11, 6);
            this.ugCert.Name = "ugCert";
            this.ugCert.Size = new System.Drawing.Size(386, 148);
            this.ugCert.TabIndex = 0;
            this.ugCert.Text = "ultraGrid1";
            this.ugCert.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugCert_AfterCellUpdate);
            this.ugCert.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugCert_CellChange);
            this.ugCert.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.ugCert_BeforeEnterEditMode);
            this.ugCert.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(this.ugCert_BeforeRowDeactivate);
            // 
            // ultraDataSource1
            // 
            ultraDataColumn1.DataType = typeof(int);
            ultraDataColumn3.DataType = typeof(uint);
            ultraDataColumn4.DataType = typeof(int);
            ultraDataColumn4.DefaultValue = 0;
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4});
            // 
            // uceCertTerm
            // 
            this.uceCertTerm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uceCertTerm.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = "Рік";
            valueListItem2.DataValue = 1;
            valueListItem2.DisplayText = "Два роки";
            this.uceCertTerm.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.uceCertTerm.Location = new System.Drawing.Point(294, 211);
            this.uceCertTerm.Name = "uceCertTerm";
            this.uceCertTerm.Size = new System.Drawing.Size(103, 21);
            this.uceCertTerm.TabIndex = 1;
            this.uceCertTerm.Visible = false;
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(11, 164);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(55, 14);
            this.ultraLabel3.TabIndex = 3;
            this.ultraLabel3.Text = "Термін дії          ";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.rbAcquiring);
            this.ultraGroupBox1.Controls.Add(this.rbCreateInvoice);
            this.ultraGroupBox1.Controls.Add(this.ultraComboEditor1);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 39);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(409, 47);
            this.ultraGroupBox1.TabIndex = 5;
            this.ultraGroupBox1.Text = "Оберіть форму оплати";
            this.ultraGroupBox1.Visible = false;
            // 
            // rbAcquiring
            // 
            this.rbAcquiring.AutoSize = true;
            this.rbAcquiring.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.rbAcquiring.Location = new System.Drawing.Point(237, 19);
            this.rbAcquiring.Name = "rbAcquiring";
            this.rbAcquiring.Size = new System.Drawing.Size(124, 18);
            this.rbAcquiring.TabIndex = 14;
            this.rbAcquiring.TabStop = true;
            this.rbAcquiring.Text = "Оплата онлайн";
            this.rbAcquiring.UseVisualStyleBackColor = true;
            this.rbAcquiring.CheckedChanged += new System.EventHandler(this.rbAcquiring_CheckedChanged);
            // 
            // rbCreateInvoice
            // 
            this.rbCreateInvoice.AutoSize = true;
            this.rbCreateInvoice.Checked = true;
            this.rbCreateInvoice.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.rbCreateInvoice.Location = new System.Drawing.Point(23, 19);
            this.rbCreateInvoice.Name = "rbCreateInvoice";
            this.rbCreateInvoice.Size = new System.Drawing.Size(163, 18);
            this.rbCreateInvoice.TabIndex = 13;
            this.rbCreateInvoice.TabStop = true;
            this.rbCreateInvoice.Text = "Сформувати рахунок";
            this.rbCreateInvoice.UseVisualStyleBackColor = true;
            // 
            // ultraComboEditor1
            // 
            this.ultraComboEditor1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraComboEditor1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem3.DataValue = 0;
            valueListItem3.DisplayText = "Рік";
            valueListItem4.DataValue = 1;
            valueListItem4.DisplayText = "Два роки";
            this.ultraComboEditor1.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4});
            this.ultraComboEditor1.Location = new System.Drawing.Point(294, 176);
            this.ultraComboEditor1.Name = "ultraComboEditor1";
            this.ultraComboEditor1.Size = new System.Drawing.Size(103, 21);
            this.ultraComboEditor1.TabIndex = 1;
            this.ultraComboEditor1.Visible = false;
            // 
            // lblInfo
            // 
            appearance15.FontData.BoldAsString = "True";
            appearance15.FontData.SizeInPoints = 9F;
            this.lblInfo.Appearance = appearance15;
            this.lblInfo.AutoSize = true;
            this.lblInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInfo.Location = new System.Drawing.Point(0, 0);
            this.lblInfo.MaximumSize = new System.Drawing.Size(0, 53);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Padding = new System.Drawing.Size(0, 5);
            this.lblInfo.Size = new System.Drawing.Size(409, 39);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "Шановний користувач. Для продовження користування послугами необхідно сплатити ві" +
    "дповідний рахунок-фактуру.";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnOK.Appearance.Options.UseFont = true;
            this.btnOK.AutoWidthInLayoutControl = true;
            this.btnOK.Location = new System.Drawing.Point(250, 12);
            this.btnOK.Name = "btnOK";
            this.btnOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 13;
            this.btnOK.Text = "ОК";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(331, 12);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Скасувати";
            // 
            // FormGenInvoceCert
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(419, 406);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ultraPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1000, 580);
            this.MinimizeBox = false;
            this.Name = "FormGenInvoceCert";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Створити ";
            this.Load += new System.EventHandler(this.FormGenInvoce_Load);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugCert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceCertTerm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
