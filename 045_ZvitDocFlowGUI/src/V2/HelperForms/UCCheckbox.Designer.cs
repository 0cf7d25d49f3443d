namespace ZvitDocFlowGUI.V2.HelperForms
{
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;

    public partial class UCCheckbox : UCSettingsBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private UltraCheckEditor uceCustomChecker;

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
            this.uceCustomChecker = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.uceCustomChecker)).BeginInit();
            this.SuspendLayout();
            // 
            // uceCustomChecker
            // 
            this.uceCustomChecker.AutoSize = true;
            this.uceCustomChecker.Location = new System.Drawing.Point(4, 7);
            this.uceCustomChecker.Name = "uceCustomChecker";
            this.uceCustomChecker.Size = new System.Drawing.Size(39, 17);
            this.uceCustomChecker.TabIndex = 4;
            this.uceCustomChecker.Text = "Cpt";
            // 
            // UCCheckbox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uceCustomChecker);
            this.Name = "UCCheckbox";
            this.Size = new System.Drawing.Size(252, 30);
            ((System.ComponentModel.ISupportInitialize)(this.uceCustomChecker)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
