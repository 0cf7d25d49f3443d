namespace MELVILIA.Report.Control
{
    partial class InputControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.btDic = new System.Windows.Forms.Button();
            this.maskedDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.edit = new ScrolledTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.maskedDate)).BeginInit();
            this.SuspendLayout();
            // 
            // btDic
            // 
            this.btDic.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btDic.AutoEllipsis = true;
            this.btDic.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btDic.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btDic.Location = new System.Drawing.Point(84, -2);
            this.btDic.Margin = new System.Windows.Forms.Padding(0);
            this.btDic.Name = "btDic";
            this.btDic.Size = new System.Drawing.Size(16, 16);
            this.btDic.TabIndex = 4;
            this.btDic.TabStop = false;
            this.btDic.Text = "...";
            this.btDic.UseVisualStyleBackColor = true;
            this.btDic.Click += new System.EventHandler(this.btDic_Click);
            // 
            // maskedDate
            // 
            this.maskedDate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedDate.AutoSize = false;
            this.maskedDate.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.maskedDate.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.maskedDate.Location = new System.Drawing.Point(0, 0);
            this.maskedDate.Margin = new System.Windows.Forms.Padding(0);
            this.maskedDate.Name = "maskedDate";
            this.maskedDate.Size = new System.Drawing.Size(100, 17);
            this.maskedDate.TabIndex = 5;
            this.maskedDate.UseAppStyling = false;
            this.maskedDate.Visible = false;
            this.maskedDate.TextChanged += new System.EventHandler(this.maskedDate_TextChanged);
            this.maskedDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edit_KeyDown);
            // 
            // edit
            // 
            this.edit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edit.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.edit.Location = new System.Drawing.Point(0, 0);
            this.edit.Margin = new System.Windows.Forms.Padding(0);
            this.edit.MaxLength = 2097152;
            this.edit.Name = "edit";
            this.edit.ShortcutsEnabled = false;
            this.edit.Size = new System.Drawing.Size(100, 13);
            this.edit.TabIndex = 0;
            this.edit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edit_KeyDown);
            this.edit.MouseMove += new System.Windows.Forms.MouseEventHandler(this.InputControl_MouseMove);
            // 
            // InputControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.btDic);
            this.Controls.Add(this.edit);
            this.Controls.Add(this.maskedDate);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "InputControl";
            this.Size = new System.Drawing.Size(100, 13);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.InputControl_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.maskedDate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btDic;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor maskedDate;
        private ScrolledTextBox edit;
    }
}
