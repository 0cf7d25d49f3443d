namespace EvreTix.RTFDoc.RTFView.Ndt_Mlt1Doc
{
    partial class UCNdt_Mlt1DocPdf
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCNdt_Mlt1DocPdf));
            this.uteSignInfo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            ((System.ComponentModel.ISupportInitialize)(this.uteSignInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // uteSignInfo
            // 
            this.uteSignInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uteSignInfo.Location = new System.Drawing.Point(4, 546);
            this.uteSignInfo.Multiline = true;
            this.uteSignInfo.Name = "uteSignInfo";
            this.uteSignInfo.ReadOnly = true;
            this.uteSignInfo.Size = new System.Drawing.Size(812, 79);
            this.uteSignInfo.TabIndex = 1;
            this.uteSignInfo.Visible = false;
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // UCNdt_Mlt1DocPdf
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.uteSignInfo);
            this.Name = "UCNdt_Mlt1DocPdf";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(820, 629);
            this.Load += new System.EventHandler(this.UcNdt_Mlt1DocPdf_Load);
            this.VisibleChanged += new System.EventHandler(this.UcNdt_Mlt1DocPdf_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.uteSignInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteSignInfo;
        private System.Windows.Forms.PrintDialog printDialog1;
    }
}
