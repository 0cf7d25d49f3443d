namespace EvreTix.CorrespondenceJournal.Settings
{
    partial class UCAutoImportWinner
    {
        private System.ComponentModel.IContainer components = null;

        private UCActivationPlacement ucActivationPlacement;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utImport;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("add");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("clean");

            this.ucActivationPlacement = new EvreTix.CorrespondenceJournal.Settings.UCActivationPlacement();
            this.utImport = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();

            ((System.ComponentModel.ISupportInitialize)(this.utImport)).BeginInit();
            this.SuspendLayout();

            // ucActivationPlacement
            this.ucActivationPlacement.AutoSizeButton = false;
            this.ucActivationPlacement.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucActivationPlacement.Location = new System.Drawing.Point(0, 0);
            this.ucActivationPlacement.Name = "ucActivationPlacement";
            this.ucActivationPlacement.Size = new System.Drawing.Size(600, 30);
            this.ucActivationPlacement.TabIndex = 62;

            // utImport
            this.utImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            editorButton1.Key = "add";
            editorButton1.Text = "...";
            editorButton2.Key = "clean";
            editorButton2.Text = " X ";
            this.utImport.ButtonsRight.Add(editorButton1);
            this.utImport.ButtonsRight.Add(editorButton2);
            this.utImport.Location = new System.Drawing.Point(306, 36);
            this.utImport.Name = "utImport";
            this.utImport.ReadOnly = true;
            this.utImport.Size = new System.Drawing.Size(291, 21);
            this.utImport.TabIndex = 64;
            this.utImport.Tag = "import";
            this.utImport.ValueChanged += new System.EventHandler(this.ut_ValueChanged);
            this.utImport.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ut_EditorButtonClick);

            // ultraLabel12
            this.ultraLabel12.AutoSize = true;
            this.ultraLabel12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel12.Location = new System.Drawing.Point(15, 41);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(173, 14);
            this.ultraLabel12.TabIndex = 63;
            this.ultraLabel12.Text = "Каталог з файлами для імпорту";

            // UCAutoImportWinner
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ucActivationPlacement);
            this.Controls.Add(this.utImport);
            this.Controls.Add(this.ultraLabel12);
            this.Name = "UCAutoImportWinner";
            this.Size = new System.Drawing.Size(600, 150);

            ((System.ComponentModel.ISupportInitialize)(this.utImport)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
