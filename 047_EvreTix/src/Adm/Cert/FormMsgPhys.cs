using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvreTix.Adm.Cert
{
    /// <summary>
    /// The note that the certificate request forms (FormCrtCertReq, FormArmCrtCertReq) show when, on a physical person's
    /// row, the signing and encryption marks are set apart: a physical person's request takes both certificates.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class FormMsgPhys : Form
    {
        public FormMsgPhys()
        {
            Text = "Увага";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(400, 130);
            Label text = new Label
            {
                Dock = DockStyle.Top,
                Height = 80,
                Padding = new Padding(12),
                Text = "Для фізичної особи сертифікати для підпису та для шифрування формуються разом: " +
                       "позначте обидва або жодного."
            };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(310, 92) };
            Controls.Add(text);
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }
}
