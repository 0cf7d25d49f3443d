/*
 * Shows a borderless modal banner where the user picks one of two invoice key options and sees the
 * certificate's remaining days. The two CheckedChanged handlers keep one box checked and swap its
 * image, and InvoiceKind reads that choice once the dialog is closed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.ComponentModel.Design;
using System.IO;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.Cert;
using ZvitShared;
using EvreTix.Properties;

namespace EvreTix.Adm.Cert.SmartIdBanners
{
    public partial class FormBannerExt1 : FormBannersExtBase, ISmartIdBannerForm
    {
        public FormBannerExt1()
        {
            InitializeComponent();

            string color = "#053678";

            cbKeyFile.ForeColor = ColorTranslator.FromHtml(color);
            cbKeySmartId.ForeColor = ColorTranslator.FromHtml(color);
            lblDays.ForeColor = ColorTranslator.FromHtml(color);
            SetNumbers(lblDays);

            // The designer checks cbKeyFile by default, so checking SmartId here fires its
            // handler, which unchecks cbKeyFile.
            if (Globals.CertExtInfo?.DefaultInvoice == CertExtInfoDefaultInvoice.SmartId)
                cbKeySmartId.Checked = true;

            lblDaysNum.Text = Globals.CertExtInfo.CertDaysRemain.ToString();

            cbKeyFile.GotFocus += (s, e) => { this.ActiveControl = null;};
            cbKeySmartId.GotFocus += (s, e) => { this.ActiveControl = null; };
        }

        /// <summary>
        /// This is valid only while the handlers keep one box checked: unchecked cbKeyFile means
        /// SmartId.
        /// </summary>
        public CertExtInfoDefaultInvoice InvoiceKind => cbKeyFile.Checked ? CertExtInfoDefaultInvoice.File : CertExtInfoDefaultInvoice.SmartId;


        #region ISmartIdBannerForm Members

        SmartIdBannerFormResult ISmartIdBannerForm.Show(IWin32Window owner)
        {
            // Only ultraButton1 carries DialogResult.Yes; btnClose, the corner click and Ctrl+1
            // all end as Cancel.
            return (ShowDialog(owner) == DialogResult.Yes) ? SmartIdBannerFormResult.CreateFullInvoice : SmartIdBannerFormResult.Cancel;
        }
        #endregion

        private void cbKeyFile_CheckedChanged(object sender, EventArgs e)
        {
            // The other box is flipped only when both match, so the nested handler sees them
            // differ and stops there.
            if (cbKeySmartId.Checked == cbKeyFile.Checked)
                cbKeySmartId.Checked = !cbKeyFile.Checked;
            cbKeyFile.Appearance.Image = cbKeyFile.Checked ? Resources.checked_file_active : Resources.checked_file_default;
        }

        private void cbKeySmartId_CheckedChanged(object sender, EventArgs e)
        {
            if (cbKeyFile.Checked == cbKeySmartId.Checked)
                cbKeyFile.Checked = !cbKeySmartId.Checked;
            cbKeySmartId.Appearance.Image = cbKeySmartId.Checked ? Resources.checked_Ck_active : Resources.checked_Ck_default;
        }

        private void FormBannerExt1_MouseClick(object sender, MouseEventArgs e)
        {
            // With a client width of 856, this covers x 824–855 and y 0–31, a larger target around
            // the 18×18 close button at (826, 12).
            Rectangle btnCloseRegion = new Rectangle(this.ClientRectangle.Right - 32, 0, 32, 32);

            if (btnCloseRegion.Contains(e.Location))
                this.DialogResult = DialogResult.Cancel;
        }

        private void FormBannerExt1_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set, so the form sees Ctrl+1 even when a child control has focus.
            if (e.Control && e.KeyCode == Keys.D1)
                this.Close();
        }

        private void ultraBtnHelp_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "help\\UCAsignCert.chm"));
        }
    }
}
