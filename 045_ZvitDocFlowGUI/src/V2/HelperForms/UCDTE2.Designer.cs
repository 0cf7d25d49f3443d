namespace ZvitDocFlowGUI.V2.HelperForms
{
    using System;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;

    using ZvitInterface.RstCommon;

    public partial class UCDTE2
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private UltraLabel lblCpt;
        private UltraDateTimeEditor udte1;
        private UltraDateTimeEditor udte2;
        private UltraLabel ultraLabel1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.lblCpt = new Infragistics.Win.Misc.UltraLabel();
            this.udte1 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.udte2 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.udte1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udte2)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCpt
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.TextVAlignAsString = "Middle";
            this.lblCpt.Appearance = appearance1;
            this.lblCpt.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCpt.Location = new System.Drawing.Point(0, 0);
            this.lblCpt.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lblCpt.Name = "lblCpt";
            this.lblCpt.Size = new System.Drawing.Size(335, 23);
            this.lblCpt.TabIndex = 0;
            this.lblCpt.Text = "Cpt";
            // 
            // udte1
            // 
            this.udte1.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.udte1.FormatString = DATE_FORMAT;
            this.udte1.Location = new System.Drawing.Point(4, 32);
            this.udte1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.udte1.Name = "udte1";
            this.udte1.Size = new System.Drawing.Size(130, 24);
            this.udte1.TabIndex = 4;
            this.udte1.Value = null;
            // 
            // udte2
            // 
            this.udte2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.udte2.FormatString = DATE_FORMAT;
            this.udte2.Location = new System.Drawing.Point(201, 32);
            this.udte2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.udte2.Name = "udte2";
            this.udte2.Size = new System.Drawing.Size(130, 24);
            this.udte2.TabIndex = 5;
            this.udte2.Value = null;
            // 
            // ultraLabel1
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance2;
            this.ultraLabel1.Location = new System.Drawing.Point(152, 28);
            this.ultraLabel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(15, 30);
            this.ultraLabel1.TabIndex = 6;
            this.ultraLabel1.Text = "—";
            // 
            // UCDTE2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.udte2);
            this.Controls.Add(this.udte1);
            this.Controls.Add(this.lblCpt);
            this.Controls.Add(this.ultraLabel1);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "UCDTE2";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.Size = new System.Drawing.Size(336, 62);
            ((System.ComponentModel.ISupportInitialize)(this.udte1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udte2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
