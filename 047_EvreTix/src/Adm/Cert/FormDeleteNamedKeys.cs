using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZvitInterface.UniCrypt;

namespace EvreTix.Adm.Cert
{
    /// <summary>
    /// Asks the device's (security officer's) password that the deletion of named keys from a token needs
    /// (TokenClearWizard): shows the token and the keys to delete; Password is read after OK.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class FormDeleteNamedKeys : Form
    {
        private readonly TextBox _Password = new TextBox { UseSystemPasswordChar = true, Dock = DockStyle.Bottom };

        public string Password => _Password.Text;

        public FormDeleteNamedKeys(UADonglesTokenInfo token, List<FormSelectTokenKey.ItemData> keys)
        {
            Text = "Видалення ключів";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 260);
            ListBox list = new ListBox { Dock = DockStyle.Fill };
            foreach (FormSelectTokenKey.ItemData key in keys)
                list.Items.Add(key.Title);
            Label caption = new Label { Dock = DockStyle.Top, Height = 36, Text = "Будуть видалені ключі з носія " + token.TokenLabel + " (" + token.TokenSerialNumber + "):" };
            Label pwdCaption = new Label { Dock = DockStyle.Bottom, Height = 20, Text = "Пароль пристрою:" };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            Button cancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel };
            Button ok = new Button { Text = "Видалити", DialogResult = DialogResult.OK };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(list);
            Controls.Add(caption);
            Controls.Add(pwdCaption);
            Controls.Add(_Password);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
