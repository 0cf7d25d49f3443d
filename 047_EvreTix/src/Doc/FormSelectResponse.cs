/*
 * Stacks top-docked fields for the responder's code, name, accept or refuse, and the response
 * text, prefilled from the stage's SignInfo. Read-only properties read the controls live, so
 * callers take them after the dialog closes with OK. Nothing is validated: an empty code, name or
 * text passes through as typed.
 */
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitInterface;

namespace EvreTix.Doc
{
    /// <summary>
    /// The response of a stage's person to a document (DocSigner's response without a key): who answers (one of the
    /// stage's signers, by code, and the name), accept or refuse, and the text; the signer reads PersonDrfo,
    /// PersonName, Accept and ResponseText after OK.
    /// </summary>
    public class FormSelectResponse : FormZBase
    {
        private readonly ComboBox cbPerson = new ComboBox();
        private readonly TextBox tbName = new TextBox();
        private readonly TextBox tbText = new TextBox();
        private readonly RadioButton rbAccept = new RadioButton();
        private readonly RadioButton rbRefuse = new RadioButton();

        public FormSelectResponse(SignInfo signInfo)
        {
            Text = "Відповідь на документ";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(440, 300);

            // The DropDown style lets the user pick one of the stage's signers or type another
            // code; PersonDrfo returns the box text either way.
            cbPerson.Dock = DockStyle.Top;
            cbPerson.DropDownStyle = ComboBoxStyle.DropDown;
            // A null signInfo or null Signers leaves the list empty and the code box blank.
            if (signInfo?.Signers != null)
                cbPerson.Items.AddRange(signInfo.Signers);
            if (cbPerson.Items.Count > 0)
                cbPerson.SelectedIndex = 0;
            tbName.Dock = DockStyle.Top;
            tbName.Text = signInfo?.Name ?? string.Empty;
            rbAccept.Text = "Погодити";
            rbAccept.Dock = DockStyle.Top;
            // Accept is the default. Both radio buttons sit on the form, so checking Refuse clears
            // Accept.
            rbAccept.Checked = true;
            rbRefuse.Text = "Відмовити";
            rbRefuse.Dock = DockStyle.Top;
            tbText.Multiline = true;
            tbText.Dock = DockStyle.Fill;
            Button btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button btnCancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);

            // Docking runs from the last-added control back, so the buttons take the bottom first.
            // Going down from the top: code label, code box, name label, name, accept, refuse,
            // text label. The text box, added first, fills what is left.
            Controls.Add(tbText);
            Controls.Add(new Label { Dock = DockStyle.Top, Height = 20, Text = "Текст відповіді:" });
            Controls.Add(rbRefuse);
            Controls.Add(rbAccept);
            Controls.Add(tbName);
            Controls.Add(new Label { Dock = DockStyle.Top, Height = 20, Text = "ПІБ:" });
            Controls.Add(cbPerson);
            Controls.Add(new Label { Dock = DockStyle.Top, Height = 20, Text = "Код ДРФО:" });
            Controls.Add(buttons);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        public string PersonDrfo { get { return cbPerson.Text; } }
        public string PersonName { get { return tbName.Text; } }
        public string ResponseText { get { return tbText.Text; } }
        /// <summary>
        /// False means the user chose to refuse.
        /// </summary>
        public bool Accept { get { return rbAccept.Checked; } }
    }
}
