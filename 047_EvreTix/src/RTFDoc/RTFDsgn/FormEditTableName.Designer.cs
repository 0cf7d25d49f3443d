using EvreTix.RTFDoc.RTFDsgn;

namespace EvreTix.RTFDoc.RTFDsgn
{
    partial class FormEditTableName
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditTableName));
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.edName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.btOk = new DevExpress.XtraEditors.SimpleButton();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.edName)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AccessibleDescription = null;
            this.ultraLabel1.AccessibleName = null;
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.BackgroundImage = null;
            this.ultraLabel1.Font = null;
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // edName
            // 
            this.edName.AccessibleDescription = null;
            this.edName.AccessibleName = null;
            resources.ApplyResources(this.edName, "edName");
            this.edName.BackgroundImage = null;
            this.edName.Font = null;
            this.edName.MaxLength = 200;
            this.edName.Name = "edName";
            // 
            // btOk
            // 
            this.btOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btOk.Appearance.Options.UseFont = true;
            this.btOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btOk.AccessibleDescription = null;
            this.btOk.AccessibleName = null;
            resources.ApplyResources(this.btOk, "btOk");
            this.btOk.BackgroundImage = null;
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOk.Font = null;
            this.btOk.Name = "btOk";
            // 
            // btCancel
            // 
            this.btCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btCancel.Appearance.Options.UseFont = true;
            this.btCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btCancel.AccessibleDescription = null;
            this.btCancel.AccessibleName = null;
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.BackgroundImage = null;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = null;
            this.btCancel.Name = "btCancel";
            // 
            // FormEditTableName
            // 
            this.AcceptButton = this.btOk;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.btCancel;
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.edName);
            this.Controls.Add(this.ultraLabel1);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.Name = "FormEditTableName";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormEditTableName_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.edName)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edName;
        private DevExpress.XtraEditors.SimpleButton btOk;
        private DevExpress.XtraEditors.SimpleButton btCancel;
    }
}
