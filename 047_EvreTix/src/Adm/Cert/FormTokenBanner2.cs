using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface.Client;

namespace EvreTix.Adm.Cert
{
    /// <summary>
    /// The more-information banner about the protected key carriers (tokens) that the certificates' banner opens (BannersQueue, FormCertContBanner's ShowMoreInfoForm): a note, shown modal over the main window by Run. It only informs.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class FormTokenBanner2 : Form
    {
        public FormTokenBanner2()
        {
            Text = "Захищений носій ключів";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(420, 120);
            Label text = new Label
            {
                Text = "Особисті ключі нових сертифікатів рекомендовано зберігати на захищеному носії (токені): ключ не можна скопіювати з носія, а доступ до нього захищено паролем.",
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
            using (FormTokenBanner2 form = new FormTokenBanner2())
                form.ShowDialog(Globals.MainForm);
        }
    }
}
