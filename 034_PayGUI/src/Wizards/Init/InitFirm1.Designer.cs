using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace PayGUI.Wizards.Init
{
    partial class InitFirm1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InitFirm1));
            this.lbOtrProfil = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.uosBranch = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.lbEmpty = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosBranch)).BeginInit();
            this.SuspendLayout();
            // 
            // lbOtrProfil
            // 
            this.lbOtrProfil.AutoSize = true;
            this.lbOtrProfil.Location = new System.Drawing.Point(213, 27);
            this.lbOtrProfil.Name = "lbOtrProfil";
            this.lbOtrProfil.Size = new System.Drawing.Size(35, 13);
            this.lbOtrProfil.TabIndex = 0;
            this.lbOtrProfil.Text = "label1";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.ErrorImage = null;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.InitialImage")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(157, 390);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // uosBranch
            // 
            this.uosBranch.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.uosBranch.ItemSpacingHorizontal = 10;
            this.uosBranch.ItemSpacingVertical = 10;
            this.uosBranch.Location = new System.Drawing.Point(216, 96);
            this.uosBranch.Name = "uosBranch";
            this.uosBranch.Size = new System.Drawing.Size(416, 236);
            this.uosBranch.TabIndex = 2;
            // 
            // lbEmpty
            // 
            this.lbEmpty.AutoSize = true;
            this.lbEmpty.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbEmpty.ForeColor = System.Drawing.Color.Red;
            this.lbEmpty.Location = new System.Drawing.Point(299, 360);
            this.lbEmpty.Name = "lbEmpty";
            this.lbEmpty.Size = new System.Drawing.Size(227, 13);
            this.lbEmpty.TabIndex = 3;
            this.lbEmpty.Text = "Шаблони галузевих профілів відсутні";
            // 
            // InitFirm1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbEmpty);
            this.Controls.Add(this.uosBranch);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lbOtrProfil);
            this.Name = "InitFirm1";
            this.Size = new System.Drawing.Size(687, 390);
            this.Load += new System.EventHandler(this.InitFirm1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosBranch)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbOtrProfil;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uosBranch;
        private System.Windows.Forms.Label lbEmpty;
    }
}
