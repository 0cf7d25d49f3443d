namespace EvreTix.Planner
{
    partial class UC_CommBackup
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
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            this.uteDirLabel = new Infragistics.Win.Misc.UltraLabel();
            this.uteDir = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.uteDir)).BeginInit();
            this.SuspendLayout();
            // 
            // uteDirLabel
            // 
            this.uteDirLabel.AutoSize = true;
            this.uteDirLabel.Location = new System.Drawing.Point(3, 13);
            this.uteDirLabel.Name = "label1";
            this.uteDirLabel.Size = new System.Drawing.Size(136, 14);
            this.uteDirLabel.TabIndex = 0;
            this.uteDirLabel.Text = "Каталог архівів(сервер):";
            // 
            // uteDir
            // 
            this.uteDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            editorButton1.Text = "...";
            this.uteDir.ButtonsRight.Add(editorButton1);
            this.uteDir.Location = new System.Drawing.Point(208, 9);
            this.uteDir.Name = "ultraTextEditor1";
            this.uteDir.ReadOnly = true;
            this.uteDir.Size = new System.Drawing.Size(298, 21);
            this.uteDir.TabIndex = 1;
            this.uteDir.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ultraTextEditor1_EditorButtonClick);
            // 
            // UC_CommBackup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uteDir);
            this.Controls.Add(this.uteDirLabel);
            this.Name = "UC_CommBackup";
            this.Size = new System.Drawing.Size(518, 41);
            ((System.ComponentModel.ISupportInitialize)(this.uteDir)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel uteDirLabel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteDir;
    }
}
