namespace EvreTix.Org.Wizard
{
    partial class UCAccessManageLawBlanks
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctrlTitle = new Infragistics.Win.Misc.UltraGroupBox();
            this.CbEdit = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlTitle)).BeginInit();
            this.ctrlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlTitle
            // 
            this.ctrlTitle.Controls.Add(this.CbEdit);
            this.ctrlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTitle.Location = new System.Drawing.Point(0, 0);
            this.ctrlTitle.Name = "ctrlTitle";
            this.ctrlTitle.Size = new System.Drawing.Size(469, 360);
            this.ctrlTitle.TabIndex = 1;
            this.ctrlTitle.Text = "Заголовок элемента управления:";
            // 
            // CbEdit
            // 
            this.CbEdit.AutoSize = true;
            this.CbEdit.Location = new System.Drawing.Point(10, 23);
            this.CbEdit.Name = "CbEdit";
            this.CbEdit.Size = new System.Drawing.Size(211, 17);
            this.CbEdit.TabIndex = 7;
            this.CbEdit.Text = "Редагування комплектності бланків";
            // 
            // UCAccessManageLawBlanks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ctrlTitle);
            this.Name = "UCAccessManageLawBlanks";
            this.Size = new System.Drawing.Size(469, 360);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlTitle)).EndInit();
            this.ctrlTitle.ResumeLayout(false);
            this.ctrlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbEdit)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox ctrlTitle;
    }
}
