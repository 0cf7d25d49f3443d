using System;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;

namespace EvreTix.Blnk
{
    /// <summary>
    /// A one-line text asked of the user under a caption and a prompt (the blank's properties ask the name of a new
    /// group with it): the text typed, or null when the user cancels.
    /// </summary>
    public class FormInputTextBox : FormZBase
    {
        private readonly TextBox tbText = new TextBox();

        private FormInputTextBox(string caption, string prompt)
        {
            Text = caption;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(420, 110);

            Label lbPrompt = new Label { Text = prompt, Location = new Point(12, 12), Size = new Size(396, 20) };
            tbText.Location = new Point(12, 38);
            tbText.Size = new Size(396, 22);
            Button btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(252, 72), Size = new Size(75, 26) };
            Button btnCancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel, Location = new Point(333, 72), Size = new Size(75, 26) };
            Controls.AddRange(new Control[] { lbPrompt, tbText, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        public static string Run(string caption, string prompt)
        {
            using (FormInputTextBox form = new FormInputTextBox(caption, prompt))
                return form.ShowDialog() == DialogResult.OK ? form.tbText.Text : null;
        }
    }
}
