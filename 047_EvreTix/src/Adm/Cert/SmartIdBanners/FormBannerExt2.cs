using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZvitInterface.Cert;

namespace EvreTix.Adm.Cert.SmartIdBanners
{
    /// <summary>
    /// The banner before the certificates end when the request can be sent and no Smart-ID key is offered
    /// (SmartIdBanner.GetBannerForm): the days left, and the choice to make an invoice (the file key) or a request for
    /// new certificates. What follows is the caller's (the purchase flow, whose stand-in answers unpaid).
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class FormBannerExt2 : FormBannersExtBase, ISmartIdBannerForm
    {
        private SmartIdBannerFormResult _Result = SmartIdBannerFormResult.Cancel;

        public FormBannerExt2()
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
            days.Text = "До закінчення строку дії сертифікатів залишилось: " + ZvitClientInterface.Client.Globals.CertExtInfo.CertDaysRemain;
            Button invoice = new Button { Text = "Сформувати рахунок", AutoSize = true, Location = new Point(12, 90) };
            Button request = new Button { Text = "Сформувати запит", AutoSize = true, Location = new Point(170, 90) };
            Button close = new Button { Text = "Закрити", DialogResult = DialogResult.Cancel, Location = new Point(352, 90) };
            invoice.Click += (s, e) => { _Result = SmartIdBannerFormResult.CreateFullInvoice; DialogResult = DialogResult.OK; };
            request.Click += (s, e) => { _Result = SmartIdBannerFormResult.CreateCertRequest; DialogResult = DialogResult.OK; };
            Controls.Add(days);
            Controls.Add(lblDays);
            Controls.Add(invoice);
            Controls.Add(request);
            Controls.Add(close);
            CancelButton = close;
        }

        public CertExtInfoDefaultInvoice InvoiceKind => CertExtInfoDefaultInvoice.File;

        SmartIdBannerFormResult ISmartIdBannerForm.Show(IWin32Window owner)
        {
            return ShowDialog(owner) == DialogResult.OK ? _Result : SmartIdBannerFormResult.Cancel;
        }
    }
}
