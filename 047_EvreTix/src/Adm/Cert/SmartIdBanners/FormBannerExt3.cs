using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface.Client;
using ZvitInterface.Cert;

namespace EvreTix.Adm.Cert.SmartIdBanners
{
    /// <summary>
    /// The banner before the certificates end when the request can be sent and a Smart-ID key is offered
    /// (SmartIdBanner.GetBannerForm): the days left, the kind of key the invoice is for (a file key or Smart-ID, the
    /// organisation's default first), and the choice to make an invoice or a request for new certificates. What follows
    /// is the caller's (the purchase flow, whose stand-in answers unpaid).
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class FormBannerExt3 : FormBannersExtBase, ISmartIdBannerForm
    {
        private readonly RadioButton _File = new RadioButton { Text = "Файловий ключ", AutoSize = true, Location = new Point(12, 60), Checked = true };
        private readonly RadioButton _SmartId = new RadioButton { Text = "Smart-ID", AutoSize = true, Location = new Point(170, 60) };
        private SmartIdBannerFormResult _Result = SmartIdBannerFormResult.Cancel;

        public FormBannerExt3()
        {
            Text = "Строк дії сертифікатів закінчується";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(440, 130);
            Label days = new Label { AutoSize = true, Location = new Point(12, 12) };
            Label lblDays = new Label { AutoSize = true, Location = new Point(12, 36) };
            SetNumbers(lblDays);
            days.Text = "До закінчення строку дії сертифікатів залишилось: " + Globals.CertExtInfo.CertDaysRemain;
            if (Globals.CertExtInfo.DefaultInvoice == CertExtInfoDefaultInvoice.SmartId)
                _SmartId.Checked = true;
            Button invoice = new Button { Text = "Сформувати рахунок", AutoSize = true, Location = new Point(12, 90) };
            Button request = new Button { Text = "Сформувати запит", AutoSize = true, Location = new Point(170, 90) };
            Button close = new Button { Text = "Закрити", DialogResult = DialogResult.Cancel, Location = new Point(352, 90) };
            invoice.Click += (s, e) => { _Result = SmartIdBannerFormResult.CreateFullInvoice; DialogResult = DialogResult.OK; };
            request.Click += (s, e) => { _Result = SmartIdBannerFormResult.CreateCertRequest; DialogResult = DialogResult.OK; };
            Controls.Add(days);
            Controls.Add(lblDays);
            Controls.Add(_File);
            Controls.Add(_SmartId);
            Controls.Add(invoice);
            Controls.Add(request);
            Controls.Add(close);
            CancelButton = close;
        }

        public CertExtInfoDefaultInvoice InvoiceKind => _SmartId.Checked ? CertExtInfoDefaultInvoice.SmartId : CertExtInfoDefaultInvoice.File;

        SmartIdBannerFormResult ISmartIdBannerForm.Show(IWin32Window owner)
        {
            return ShowDialog(owner) == DialogResult.OK ? _Result : SmartIdBannerFormResult.Cancel;
        }
    }
}
