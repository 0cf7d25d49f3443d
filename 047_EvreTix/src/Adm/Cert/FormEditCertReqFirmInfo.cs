/*
 * Shows a modal dialog for editing a CustFirmInfo record: the firm's code, name and address, plus
 * director and accountant details. Edit builds the form around the caller's object, and the
 * constructor copies its fields into the editors. Pressing OK writes every editor's text back into
 * that same object. Cancel writes nothing back. Edit returns whether the dialog ended with OK.
 */
using System;
using System.Windows.Forms;

using Infragistics.Win;

using DevExpress.XtraEditors;

using ZvitInterface;
using ZvitClientInterface.Client;



namespace EvreTix.Adm.Cert
{
    public partial class FormEditCertReqFirmInfo : ZvitClientInterface.FormZBase
    {
        private CustFirmInfo _CertReqFirmInfo = null;

        private FormEditCertReqFirmInfo()
        {
            InitializeComponent();

            // стиль кнопок только для Win
            if (Globals.InteropMode != PrgInteropMode.WebApi)
            {
                Common.UI.CustomControls.SetButtonsStyle(btnCancel);
            }
        }

        /// <summary>
        /// The argument must be non-null, since SetDataToControls reads its fields straight away.
        /// </summary>
        public FormEditCertReqFirmInfo(CustFirmInfo  сertReqFirmInfo) : this()
        {
            _CertReqFirmInfo = сertReqFirmInfo;
            SetDataToControls();
        }

        private void EnableOkBtn()
        {
        }

        private void bntOk_Click(object sender, EventArgs e)
        {
            SetDataToCustInfo();
        }

        /// <summary>
        /// The object is edited in place, so the return value only tells the caller whether the
        /// dialog ended with OK. After Cancel the object still holds its old values.
        /// </summary>
        public static bool Edit(CustFirmInfo certReqFirmInfo)
        {
            using (FormEditCertReqFirmInfo frm = new FormEditCertReqFirmInfo (certReqFirmInfo))
                return (frm.ShowDialog() == DialogResult.OK);
        }

        private void SetDataToControls()
        {
            EdEdrpou.Text = _CertReqFirmInfo.EDRPOU;
            EdName.Text = _CertReqFirmInfo.Name;
            EdObl.Text = _CertReqFirmInfo.Obl;
            EdCity.Text = _CertReqFirmInfo.City;
            EdZip.Text = _CertReqFirmInfo.Zip;
            EdAdr.Text = _CertReqFirmInfo.Addr;
            EdEmail.Text = _CertReqFirmInfo.EMail;

            EdDINN.Text = _CertReqFirmInfo.DINN;
            EdDFIO.Text = _CertReqFirmInfo.DFIO;
            EdDEmail.Text = _CertReqFirmInfo.DEMail;
            EdDPOS.Text = _CertReqFirmInfo.DDol;

            EdBINN.Text = _CertReqFirmInfo.BINN;
            EdBFIO.Text = _CertReqFirmInfo.BFIO;
            EdBEmail.Text = _CertReqFirmInfo.BEMail;
            EdBPOS.Text = _CertReqFirmInfo.BDol;
        }

        /// <summary>
        /// Copies every editor's raw text into the object with no validation, so a cleared editor
        /// stores an empty string.
        /// </summary>
        private void SetDataToCustInfo()
        {
            _CertReqFirmInfo.EDRPOU = EdEdrpou.Text;
            _CertReqFirmInfo.Name = EdName.Text;
            _CertReqFirmInfo.Obl = EdObl.Text;
            _CertReqFirmInfo.City = EdCity.Text;
            _CertReqFirmInfo.Zip = EdZip.Text;
            _CertReqFirmInfo.Addr = EdAdr.Text;
            _CertReqFirmInfo.EMail = EdEmail.Text;

            _CertReqFirmInfo.DINN = EdDINN.Text;
            _CertReqFirmInfo.DFIO = EdDFIO.Text;
            _CertReqFirmInfo.DEMail = EdDEmail.Text;
            _CertReqFirmInfo.DDol = EdDPOS.Text;

            _CertReqFirmInfo.BINN = EdBINN.Text;
            _CertReqFirmInfo.BFIO = EdBFIO.Text;
            _CertReqFirmInfo.BEMail = EdBEmail.Text;
            _CertReqFirmInfo.BDol = EdBPOS.Text;
        }

        /// <summary>
        /// Filters key presses for the code, zip and both tax-number editors. Any key other than a
        /// digit or Backspace is marked handled and dropped, so typing "12a3" gives "123".
        /// </summary>
        private void INT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back)
            {
                e.Handled = true;
            }
        }
    }
}
