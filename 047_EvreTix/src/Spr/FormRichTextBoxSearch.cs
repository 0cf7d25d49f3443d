/*
 * A modal dialog that asks for one search string. The caller sets or reads SearchText, which is
 * the editor's text. Find and Cancel close it through their DialogResult, with Enter and Escape
 * bound to them. Nothing checks the text, so an empty string can come back with OK.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace EvreTix.Spr
{
    /// <summary>
    /// Форма пошуку тексту: рядок, який шукати в тексті історії оновлень.
    /// </summary>
    public class FormRichTextBoxSearch : ZvitClientInterface.FormZBase
    {
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.Misc.UltraLabel lblText;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edText;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;

        /// <summary>The text to find.</summary>
        public string SearchText
        {
            get { return edText.Text; }
            set { edText.Text = value; }
        }

        public FormRichTextBoxSearch()
        {
            InitializeComponent();
            // Only the cancel button gets the shared style, and only outside interop mode.
            if (ZvitClientInterface.Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.INTEROP)
            {
                Common.UI.CustomControls.SetButtonsStyle(btnCancel);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblText = new Infragistics.Win.Misc.UltraLabel();
            this.edText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            //
            // lblText, edText
            //
            this.lblText.Location = new System.Drawing.Point(12, 15);
            this.lblText.Size = new System.Drawing.Size(60, 20);
            this.lblText.Text = "Знайти";
            this.edText.Location = new System.Drawing.Point(78, 12);
            this.edText.Size = new System.Drawing.Size(300, 21);
            this.edText.TabIndex = 0;
            //
            // btnOk, btnCancel
            //
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(210, 46);
            this.btnOk.Size = new System.Drawing.Size(80, 24);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "Знайти";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(298, 46);
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Скасувати";
            //
            // FormRichTextBoxSearch
            //
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(390, 82);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.edText);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Пошук";
            this.ResumeLayout(false);
        }
    }
}
