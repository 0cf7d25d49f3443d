/*
 * Builds the approve-or-refuse dialog in code and places every control by docking rather than by
 * coordinates. The fields stay readable through the two getters once the dialog closes.
 */
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitInterface;

namespace EvreTix.Doc
{
    /// <summary>
    /// The approval of a document by its stage's signer (DocSigner.QueryDocResponse): approve or refuse, with a
    /// comment; the signer reads Approve and Comment after OK.
    /// </summary>
    public class FormApprove : FormZBase
    {
        private readonly TextBox tbComment = new TextBox();
        private readonly RadioButton rbApprove = new RadioButton();
        private readonly RadioButton rbRefuse = new RadioButton();

        public FormApprove(SignInfo signInfo)
        {
            Text = "Погодження документа";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(440, 240);

            // A missing signInfo leaves the caption empty instead of failing.
            Label lbSigner = new Label { Dock = DockStyle.Top, Height = 24, Text = signInfo?.Name ?? string.Empty };
            rbApprove.Text = "Погодити";
            rbApprove.Dock = DockStyle.Top;
            // Both buttons share the form as parent, so checking one clears the other, and Approve
            // starts selected.
            rbApprove.Checked = true;
            rbRefuse.Text = "Відмовити";
            rbRefuse.Dock = DockStyle.Top;
            Label lbComment = new Label { Dock = DockStyle.Top, Height = 20, Text = "Коментар:" };
            tbComment.Multiline = true;
            tbComment.Dock = DockStyle.Fill;
            Button btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button btnCancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel };
            // Right-to-left flow puts the first button added, Cancel, at the far right, with OK to
            // its left.
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);

            // Docking runs from the last added control back to the first, so the Fill box goes in
            // first and the rest in reverse. Top to bottom this gives signer, Approve, Refuse,
            // label and box, with the buttons at the bottom.
            Controls.Add(tbComment);
            Controls.Add(lbComment);
            Controls.Add(rbRefuse);
            Controls.Add(rbApprove);
            Controls.Add(lbSigner);
            Controls.Add(buttons);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        /// <summary>Whether the document is approved (else refused).</summary>
        public bool Approve { get { return rbApprove.Checked; } }

        /// <summary>The signer's comment.</summary>
        public string Comment { get { return tbComment.Text; } }
    }
}
