using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvreTix.Adm.Cert
{
    /// <summary>
    /// The note after a prolongation of certificates whose payment the purchase check found and whose requests all
    /// went through (UCAsignCertReq, UCAsignCertReqPRRO). It only informs.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class FormProlongOKMoneyBanner : Form
    {
        public FormProlongOKMoneyBanner()
        {
            Text = "Продовження сертифікатів";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(400, 110);
            Label label = new Label
            {
                Text = "Оплату продовження отримано. Запити на продовження сертифікатів сформовано.",
                Location = new Point(12, 12),
                Size = new Size(376, 56)
            };
            Button close = new Button { Text = "Закрити", DialogResult = DialogResult.OK, Location = new Point(308, 76) };
            Controls.Add(label);
            Controls.Add(close);
            AcceptButton = close;
            CancelButton = close;
        }
    }
}
