/*
 * Shows a modal dialog that edits a work group row's NAME and COMMENT through a BindingSource.
 * Edit binds the row and shows the form, ubtnOk_Click closes it with OK only when the name is not
 * blank, and Edit then commits the edit or, on any other outcome, cancels it.
 */
using System.Data;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitInterface;

namespace EvreTix.Adm
{
    public class FormEditWorkGroup : FormZBase
    {
        private System.ComponentModel.IContainer components;

        private TextBox tbGroupName;
        private TextBox tbGroupComment;

        private BindingSource bs;
        private DevExpress.XtraEditors.SimpleButton ubtnOk;
        private DevExpress.XtraEditors.SimpleButton ubtnCancel;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;

        /// <summary>
        /// Private, so instances come only from Edit, which sets bs.DataSource before Load binds
        /// the boxes.
        /// </summary>
        private FormEditWorkGroup()
        {
            InitializeComponent();
            if (Client.Globals.InteropMode != PrgInteropMode.InCommon)
            {
                Common.UI.CustomControls.SetButtonsStyle(ubtnCancel);
            }
            Name = AdmResource.User;
        }

        /// <summary>
        /// Радактирование и діалог
        /// </summary>
        /// <param name="drv">Строка для редактирования</param>
        /// <param name="caption">Заголовок редактирования</param>
        public static bool Edit(DataRowView drv, string caption)
        {
            using (FormEditWorkGroup user = new FormEditWorkGroup() { bs = { DataSource = drv } })
            {
                user.Text = caption;
                user.ShowDialog();
                if (user.DialogResult == DialogResult.OK)
                {
                    try
                    {
                        // If committing throws, the pending edit is cancelled and false is
                        // returned.
                        user.bs.EndEdit();
                    }
                    catch
                    {
                        user.bs.CancelEdit();
                        return false;
                    }
                    return true;
                }
                // Cancel, Esc or closing the window discard what the bound boxes pushed into the
                // row.
                user.bs.CancelEdit();
            }
            return false;
        }

        private void ubtnOk_Click(object sender, System.EventArgs e)
        {
            // Only the name is required; a name of spaces alone is refused, while the comment may
            // stay empty.
            if (string.IsNullOrEmpty(tbGroupName.Text.Trim()))
            {
                MsgBox.Show(AdmResource.EntrGroupName, Client.Globals.PrgName , MessageBoxButtons.OK, MessageBoxIcon.Error);
                tbGroupName.Focus();
                return;
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Despite its name, this handler is wired to this form's Load event in
        /// InitializeComponent.
        /// </summary>
        private void FormEditUser_Load(object sender, System.EventArgs e)
        {
            tbGroupName.DataBindings.Add("Text", this.bs, "NAME", true);
            tbGroupComment.DataBindings.Add("Text", this.bs, "COMMENT", true);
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditWorkGroup));
            this.tbGroupName = new TextBox();
            this.bs = new BindingSource(this.components);
            this.tbGroupComment = new TextBox();
            this.ubtnOk = new DevExpress.XtraEditors.SimpleButton();
            this.ubtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.bs)).BeginInit();
            this.SuspendLayout();
            // 
            // tbGroupName
            // 
            this.tbGroupName.BackColor = System.Drawing.Color.Cornsilk;
            resources.ApplyResources(this.tbGroupName, "tbGroupName");
            this.tbGroupName.Name = "tbGroupName";
            // 
            // tbGroupComment
            // 
            resources.ApplyResources(this.tbGroupComment, "tbGroupComment");
            this.tbGroupComment.Name = "tbGroupComment";
            // 
            // ubtnOk
            // 
            this.ubtnOk.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ubtnOk.Appearance.Font")));
            this.ubtnOk.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.ubtnOk, "ubtnOk");
            this.ubtnOk.Name = "ubtnOk";
            this.ubtnOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubtnOk.Click += new System.EventHandler(this.ubtnOk_Click);
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ubtnCancel.Appearance.Font")));
            this.ubtnCancel.Appearance.Options.UseFont = true;
            this.ubtnCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.ubtnCancel, "ubtnCancel");
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // FormEditWorkGroup
            // 
            this.AcceptButton = this.ubtnOk;
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.ubtnCancel;
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.ubtnCancel);
            this.Controls.Add(this.ubtnOk);
            this.Controls.Add(this.tbGroupComment);
            this.Controls.Add(this.tbGroupName);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("FormEditWorkGroup.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormEditWorkGroup";
            this.Load += new System.EventHandler(this.FormEditUser_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bs)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
