namespace EvreTix.Doc
{
    partial class UCDocEditCut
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
            this.Panel_Doc = new Infragistics.Win.Misc.UltraPanel();
            this.Panel_Doc.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel_Doc
            // 
            this.Panel_Doc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_Doc.Location = new System.Drawing.Point(0, 0);
            this.Panel_Doc.Name = "Panel_Doc";
            this.Panel_Doc.Size = new System.Drawing.Size(345, 202);
            this.Panel_Doc.TabIndex = 14;
            // 
            // UCDocEditCut
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Panel_Doc);
            this.Name = "UCDocEditCut";
            this.Size = new System.Drawing.Size(345, 202);
            this.Panel_Doc.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel Panel_Doc;
    }
}
