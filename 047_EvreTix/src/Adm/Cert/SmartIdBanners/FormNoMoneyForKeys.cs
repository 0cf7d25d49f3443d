using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvreTix.Adm.Cert.SmartIdBanners
{
    /// <summary>
    /// The banner shown when the keys are not paid (SmartIdBanner.ShowNewBanner): OK asks for the invoice with the
    /// collateral (the caller's sollod), Cancel for the plain invoice. The invoice itself is the purchase flow's, whose
    /// stand-in answers unpaid.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class FormNoMoneyForKeys : Form
    {
        public FormNoMoneyForKeys()
        {
            Text = "Ключі не оплачено";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(420, 110);
            Label text = new Label
            {
                Text = "Ключі не оплачено. Сформувати рахунок із заставою?",
                Location = new Point(12, 12),
                Size = new Size(396, 52)
            };
            Button collateral = new Button { Text = "Так", DialogResult = DialogResult.OK, Location = new Point(244, 76) };
            Button plain = new Button { Text = "Ні", DialogResult = DialogResult.Cancel, Location = new Point(332, 76) };
            Controls.Add(text);
            Controls.Add(collateral);
            Controls.Add(plain);
            AcceptButton = collateral;
            CancelButton = plain;
        }
    }
}
