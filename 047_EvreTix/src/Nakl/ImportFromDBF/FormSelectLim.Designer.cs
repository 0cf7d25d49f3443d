using DevExpress.XtraEditors;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace EvreTix.Nakl.ImportFromDBF
{
    partial class FormSelectLim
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
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ubtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.ubtnOk = new DevExpress.XtraEditors.SimpleButton();
            this.uCE_lim0 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uCE_lim1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uCE_lim9 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.uCE_lim0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCE_lim1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCE_lim9)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel7.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Padding = new System.Drawing.Size(8, 8);
            this.ultraLabel7.Size = new System.Drawing.Size(296, 61);
            this.ultraLabel7.TabIndex = 16;
            this.ultraLabel7.Text = "Оберіть, будь-ласка, для якого типу контрагентів формувати ";
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubtnCancel.Appearance.Options.UseFont = true;
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnCancel.Location = new System.Drawing.Point(209, 151);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
            this.ubtnCancel.TabIndex = 15;
            this.ubtnCancel.Text = "Скасувати";
            // 
            // ubtnOk
            // 
            this.ubtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubtnOk.Appearance.Options.UseFont = true;
            this.ubtnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubtnOk.Location = new System.Drawing.Point(128, 151);
            this.ubtnOk.Name = "ubtnOk";
            this.ubtnOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.ubtnOk.Size = new System.Drawing.Size(75, 23);
            this.ubtnOk.TabIndex = 14;
            this.ubtnOk.Text = "ОК";
            // 
            // uCE_lim0
            // 
            this.uCE_lim0.Location = new System.Drawing.Point(12, 59);
            this.uCE_lim0.Name = "uCE_lim0";
            this.uCE_lim0.Size = new System.Drawing.Size(272, 20);
            this.uCE_lim0.TabIndex = 17;
            this.uCE_lim0.Text = "1. формувати для \"lim=0\"";
            // 
            // uCE_lim1
            // 
            this.uCE_lim1.Location = new System.Drawing.Point(12, 85);
            this.uCE_lim1.Name = "uCE_lim1";
            this.uCE_lim1.Size = new System.Drawing.Size(272, 20);
            this.uCE_lim1.TabIndex = 18;
            this.uCE_lim1.Text = "2. формувати для \"lim=1\"";
            // 
            // uCE_lim9
            // 
            this.uCE_lim9.Location = new System.Drawing.Point(12, 111);
            this.uCE_lim9.Name = "uCE_lim9";
            this.uCE_lim9.Size = new System.Drawing.Size(272, 20);
            this.uCE_lim9.TabIndex = 19;
            this.uCE_lim9.Text = "3. формувати для \"lim=9\"";
            // 
            // FormSelectLim
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(296, 186);
            this.Controls.Add(this.uCE_lim9);
            this.Controls.Add(this.uCE_lim1);
            this.Controls.Add(this.uCE_lim0);
            this.Controls.Add(this.ultraLabel7);
            this.Controls.Add(this.ubtnCancel);
            this.Controls.Add(this.ubtnOk);
            this.Name = "FormSelectLim";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Перелік типів";
            ((System.ComponentModel.ISupportInitialize)(this.uCE_lim0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCE_lim1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCE_lim9)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private UltraLabel ultraLabel7;
        private SimpleButton ubtnCancel;
        private SimpleButton ubtnOk;
        private UltraCheckEditor uCE_lim0;
        private UltraCheckEditor uCE_lim1;
        private UltraCheckEditor uCE_lim9;
    }
}
