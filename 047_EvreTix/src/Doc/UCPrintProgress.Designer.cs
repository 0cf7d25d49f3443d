namespace EvreTix.Doc
{
    partial class UCPrintProgress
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
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.upContainer = new Infragistics.Win.Misc.UltraPanel();
            upContainer.SuspendLayout();
            SuspendLayout();
            // 
            // upContainer
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            this.upContainer.Appearance = appearance2;
            this.upContainer.AutoScroll = true;
            this.upContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.upContainer.Location = new System.Drawing.Point(2, 2);
            this.upContainer.Name = "upContainer";
            this.upContainer.Size = new System.Drawing.Size(416, 252);
            this.upContainer.TabIndex = 0;
            // 
            // UCPrintProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.WindowFrame;
            this.Controls.Add(this.upContainer);
            this.Name = "UCPrintProgress";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Size = new System.Drawing.Size(420, 256);
            upContainer.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel upContainer;
    }
}
