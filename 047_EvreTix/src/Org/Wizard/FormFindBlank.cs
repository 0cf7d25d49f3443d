/*
 * A fixed-size dialog that takes the text to search for and whether to search by code or by name.
 * The caller sets FindKeyText and FindByCode, shows the dialog, and reads both back when the
 * result is OK. Enter presses the OK button and Esc the cancel button, and each button closes the
 * dialog with its own result.
 */
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;

namespace EvreTix.Org.Wizard
{
    /// <summary>The search of a blank in the organisation wizard's list of blanks: the text to find, by the form's code
    /// or by its name.</summary>
    public class FormFindBlank : FormZBase
    {
        private readonly TextBox _Text = new TextBox();
        /// <summary>
        /// Starting checked means one option is already on before any caller sets FindByCode.
        /// </summary>
        private readonly RadioButton _ByName = new RadioButton { Text = "за назвою", Checked = true };
        private readonly RadioButton _ByCode = new RadioButton { Text = "за кодом" };

        public FormFindBlank()
        {
            Text = "Пошук бланка";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(360, 110);
            _Text.Location = new Point(12, 12);
            _Text.Width = 336;
            _ByName.Location = new Point(12, 42);
            _ByName.AutoSize = true;
            _ByCode.Location = new Point(130, 42);
            _ByCode.AutoSize = true;
            Controls.Add(_Text);
            Controls.Add(_ByName);
            Controls.Add(_ByCode);
            Button ok = new Button { Text = "Знайти", Location = new Point(192, 76), DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "Скасувати", Location = new Point(273, 76), DialogResult = DialogResult.Cancel };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public bool FindByCode
        {
            get { return _ByCode.Checked; }
            // Both buttons are set because setting _ByCode to false alone would leave neither
            // option checked.
            set { _ByCode.Checked = value; _ByName.Checked = !value; }
        }

        public string FindKeyText
        {
            // Trimmed, so " 123 " gives "123" and text of only spaces gives an empty string.
            get { return _Text.Text.Trim(); }
            // A null value clears the box instead of being stored.
            set { _Text.Text = value ?? string.Empty; }
        }
    }
}
