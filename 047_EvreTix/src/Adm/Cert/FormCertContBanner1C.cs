using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface.Client;

namespace EvreTix.Adm.Cert
{
    /// <summary>
    /// The banner about the certificates that end, as the 1C add-in shows it (SmartIdBanner in 1C mode): the days
    /// left and one way on, an invoice for new certificates (OK with crtInvoice set); closing it is Cancel.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class FormCertContBanner1C : Form
    {
        public bool crtInvoice { get; set; }

        public FormCertContBanner1C()
        {
            Text = "Строк дії сертифікатів закінчується";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(420, 110);
            Label text = new Label
            {
                Text = "До закінчення строку дії сертифікатів залишилось днів: " + Globals.CertExtInfo.CertDaysRemain +
                       ". Сформуйте рахунок на нові сертифікати.",
                Location = new Point(12, 12),
                Size = new Size(396, 52)
            };
            Button invoice = new Button { Text = "Сформувати рахунок", AutoSize = true, DialogResult = DialogResult.OK, Location = new Point(160, 76) };
            Button close = new Button { Text = "Закрити", DialogResult = DialogResult.Cancel, Location = new Point(332, 76) };
            invoice.Click += (s, e) => crtInvoice = true;
            Controls.Add(text);
            Controls.Add(invoice);
            Controls.Add(close);
            CancelButton = close;
        }
    }
}
