/*
 * A fixed dialog with a single address box; Email returns the text trimmed. The address format is
 * not checked, so OK with an empty box gives an empty string.
 */
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;

namespace EvreTix.Doc
{
    /// <summary>
    /// The address the documents' PDF copies are sent to by e-mail (DocManager.SendPdfMail): the address typed, read
    /// as Email after OK.
    /// </summary>
    public class FormSendPdfMailParams : FormZBase
    {
        private readonly TextBox tbEmail = new TextBox();

        public FormSendPdfMailParams()
        {
            Text = "Надіслати PDF електронною поштою";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(420, 110);
            Label lbEmail = new Label { Text = "Адреса електронної пошти:", Location = new Point(12, 12), Size = new Size(396, 20) };
            tbEmail.Location = new Point(12, 38);
            tbEmail.Size = new Size(396, 22);
            // Through AcceptButton and CancelButton, Enter acts as OK and Esc as Cancel.
            Button btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(252, 72), Size = new Size(75, 26) };
            Button btnCancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel, Location = new Point(333, 72), Size = new Size(75, 26) };
            Controls.AddRange(new Control[] { lbEmail, tbEmail, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        /// <summary>The address typed.</summary>
        public string Email { get { return tbEmail.Text.Trim(); } }
    }
}
