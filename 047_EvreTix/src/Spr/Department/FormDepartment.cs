/*
 * A modal dialog that edits a department's number, name and comment. CallFormDepartment copies a
 * DataRow's NUM, NAME and COMMENT columns into three text editors through the string properties,
 * shows the form, and writes the values back only on OK. The FormClosing handler is hooked in
 * InitializeComponent and keeps an OK close open while the number is blank, so a row is never
 * written back without a number. The save and cancel buttons set the dialog result, and Enter and
 * Escape are bound to them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace EvreTix.Spr.Department
{
    /// <summary>
    /// Форма редагування підрозділу: номер, найменування, коментар.
    /// </summary>
    public class FormDepartment : ZvitClientInterface.FormZBase
    {
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.Misc.UltraLabel lblNum;
        private Infragistics.Win.Misc.UltraLabel lblName;
        private Infragistics.Win.Misc.UltraLabel lblComment;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edNum;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edComment;
        private Panel panel1;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;

        public string DeptNum
        {
            get { return edNum.Text; }
            set { edNum.Text = value; }
        }

        public string DeptName
        {
            get { return edName.Text; }
            set { edName.Text = value; }
        }

        public string DeptComment
        {
            get { return edComment.Text; }
            set { edComment.Text = value; }
        }

        public FormDepartment()
        {
            InitializeComponent();
            // Outside interop mode only the cancel button gets the shared button style; the save
            // button keeps its designer look.
            if (ZvitClientInterface.Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.INTEROP)
            {
                Common.UI.CustomControls.SetButtonsStyle(btnCancel);
            }
        }

        /// <summary>
        /// Opens the department's row for editing; on OK the number, name and comment are written
        /// to the row and true is returned. A cancel leaves the row as it was.
        /// </summary>
        public static bool CallFormDepartment(DataRow row)
        {
            using (FormDepartment form = new FormDepartment())
            {
                // A row not yet added to any table (Detached) counts as a new department and gets
                // the "new" title.
                form.Text = row.RowState == DataRowState.Detached ? "Новий підрозділ" : "Підрозділ";
                // Convert.ToString gives an empty string for DBNull, so a null column opens as an
                // empty editor.
                form.DeptNum = Convert.ToString(row["NUM"]);
                form.DeptName = Convert.ToString(row["NAME"]);
                form.DeptComment = Convert.ToString(row["COMMENT"]);
                if (form.ShowDialog() != DialogResult.OK) return false;
                // Number and name are stored trimmed. The comment is stored as typed, so only a
                // truly empty comment becomes DBNull, while one of spaces is kept.
                row["NUM"] = form.DeptNum.Trim();
                row["NAME"] = form.DeptName.Trim();
                row["COMMENT"] = form.DeptComment.Length == 0 ? (object)DBNull.Value : form.DeptComment;
                return true;
            }
        }

        /// <summary>
        /// Only an OK close is checked: a department needs its number.
        /// </summary>
        private void FormDepartment_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Pressing the save button or Enter sets DialogResult to OK before this runs. Setting
            // e.Cancel keeps the dialog open so the user can type a number.
            if (DialogResult == DialogResult.OK && string.IsNullOrWhiteSpace(DeptNum))
            {
                ZvitClientInterface.MsgBox.Show("Вкажіть номер підрозділу", MessageBoxIcon.Warning);
                e.Cancel = true;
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

        /// <summary>
        /// Builds the layout and wires FormClosing; the number editor is limited to 20 characters,
        /// and name and comment to 250.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblNum = new Infragistics.Win.Misc.UltraLabel();
            this.lblName = new Infragistics.Win.Misc.UltraLabel();
            this.lblComment = new Infragistics.Win.Misc.UltraLabel();
            this.edNum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.edName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.edComment = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            //
            // lblNum, edNum
            //
            this.lblNum.Location = new System.Drawing.Point(12, 15);
            this.lblNum.Size = new System.Drawing.Size(100, 20);
            this.lblNum.Text = "Номер";
            this.edNum.Location = new System.Drawing.Point(118, 12);
            this.edNum.MaxLength = 20;
            this.edNum.Size = new System.Drawing.Size(120, 21);
            this.edNum.TabIndex = 0;
            //
            // lblName, edName
            //
            this.lblName.Location = new System.Drawing.Point(12, 42);
            this.lblName.Size = new System.Drawing.Size(100, 20);
            this.lblName.Text = "Найменування";
            this.edName.Location = new System.Drawing.Point(118, 39);
            this.edName.MaxLength = 250;
            this.edName.Size = new System.Drawing.Size(300, 21);
            this.edName.TabIndex = 1;
            //
            // lblComment, edComment
            //
            this.lblComment.Location = new System.Drawing.Point(12, 69);
            this.lblComment.Size = new System.Drawing.Size(100, 20);
            this.lblComment.Text = "Коментар";
            this.edComment.Location = new System.Drawing.Point(118, 66);
            this.edComment.MaxLength = 250;
            this.edComment.Size = new System.Drawing.Size(300, 21);
            this.edComment.TabIndex = 2;
            //
            // panel1
            //
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Size = new System.Drawing.Size(434, 40);
            this.panel1.TabIndex = 3;
            //
            // btnOk
            //
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(250, 8);
            this.btnOk.Size = new System.Drawing.Size(80, 24);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Зберегти";
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(338, 8);
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Скасувати";
            //
            // FormDepartment
            //
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(434, 140);
            this.Controls.Add(this.lblNum);
            this.Controls.Add(this.edNum);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.edName);
            this.Controls.Add(this.lblComment);
            this.Controls.Add(this.edComment);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Підрозділ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDepartment_FormClosing);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
