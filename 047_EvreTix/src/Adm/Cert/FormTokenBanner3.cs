using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface.Client;

namespace EvreTix.Adm.Cert
{
    /// <summary>
    /// The banner after an invoice for certificates that asks for a protected key carrier (FormGenInvoceCert, when ShowTokenMess is set): a note, shown modal over the main window by Run. It only informs.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class FormTokenBanner3 : Form
    {
        public FormTokenBanner3()
        {
            Text = "Захищений носій ключів";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(420, 120);
            Label text = new Label
            {
                Text = "Для особистих ключів нових сертифікатів потрібен захищений носій (токен). Якщо у вас його немає, замовте його разом із сертифікатами.",
                Location = new Point(12, 12),
                Size = new Size(396, 64)
            };
            Button close = new Button { Text = "Закрити", DialogResult = DialogResult.OK, Location = new Point(332, 86) };
            Controls.Add(text);
            Controls.Add(close);
            AcceptButton = close;
            CancelButton = close;
        }

        public static void Run()
        {
            using (FormTokenBanner3 form = new FormTokenBanner3())
                form.ShowDialog(Globals.MainForm);
        }
    }
}
