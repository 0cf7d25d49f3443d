/*
 * A fixed three-button dialog that only builds its controls; each button closes it with its own
 * DialogResult, so the caller shows it modally and branches on that value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;

namespace EvreTix.RTFDoc
{
    /// <summary>
    /// The choice for a personal template (global access 2 in the personal group) that the user opens to edit:
    /// edit it in place (OK), edit a copy of it (Abort) or neither (Cancel), as UCRtfDocTemplate reads the result.
    /// </summary>
    public class FormRTFPersonalTemplateChoice : FormZBase
    {
        private Label lbText;
        private Button btnEdit;
        private Button btnCopy;
        private Button btnCancel;

        public FormRTFPersonalTemplateChoice()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Enter picks the in-place edit through AcceptButton, and Esc maps to Cancel through
        /// CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbText = new Label();
            this.btnEdit = new Button();
            this.btnCopy = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lbText.Location = new Point(12, 12);
            this.lbText.Size = new Size(376, 48);
            this.lbText.Text = "Шаблон персональний. Редагувати сам шаблон чи його копію?";
            this.btnEdit.Location = new Point(12, 72);
            this.btnEdit.Size = new Size(120, 26);
            this.btnEdit.Text = "Редагувати";
            this.btnEdit.DialogResult = DialogResult.OK;
            this.btnCopy.Location = new Point(140, 72);
            this.btnCopy.Size = new Size(120, 26);
            this.btnCopy.Text = "Скопіювати";
            this.btnCopy.DialogResult = DialogResult.Abort;
            this.btnCancel.Location = new Point(268, 72);
            this.btnCancel.Size = new Size(120, 26);
            this.btnCancel.Text = "Скасувати";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.btnEdit;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(400, 110);
            this.Controls.Add(this.lbText);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Персональний шаблон";
            this.ResumeLayout(false);
        }
    }
}
