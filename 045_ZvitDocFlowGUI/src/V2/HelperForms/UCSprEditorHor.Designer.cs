namespace ZvitDocFlowGUI.V2.HelperForms
{
    partial class UCSprEditorHor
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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("0");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("1");
            this.lblCpt = new Infragistics.Win.Misc.UltraLabel();
            this.uteSpr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.uteSpr)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCpt
            // 
            appearance1.TextVAlignAsString = "Top";
            this.lblCpt.Appearance = appearance1;
            this.lblCpt.AutoSize = true;
            this.lblCpt.Location = new System.Drawing.Point(0, 3);
            this.lblCpt.Name = "lblCpt";
            this.lblCpt.Size = new System.Drawing.Size(22, 14);
            this.lblCpt.TabIndex = 0;
            this.lblCpt.Text = "Cpt";
            // 
            // uteSpr
            // 
            this.uteSpr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            editorButton1.Key = "0";
            editorButton1.Tag = "0";
            editorButton1.Text = "...";
            editorButton2.Key = "1";
            editorButton2.Tag = "1";
            editorButton2.Text = "X";
            this.uteSpr.ButtonsRight.Add(editorButton1);
            this.uteSpr.ButtonsRight.Add(editorButton2);
            this.uteSpr.Location = new System.Drawing.Point(135, 3);
            this.uteSpr.Name = "uteSpr";
            this.uteSpr.Size = new System.Drawing.Size(115, 21);
            this.uteSpr.TabIndex = 3;
            this.uteSpr.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteSpr_EditorButtonClick);
            this.uteSpr.TextChanged += new System.EventHandler(this.uteSpr_TextChanged);
            // 
            // UCSprEditorHor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.uteSpr);
            this.Controls.Add(this.lblCpt);
            this.Name = "UCSprEditorHor";
            this.Size = new System.Drawing.Size(252, 28);
            ((System.ComponentModel.ISupportInitialize)(this.uteSpr)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel lblCpt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteSpr;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
