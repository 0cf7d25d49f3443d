using Infragistics.Win.Misc;

namespace PayGUI.Wizards.Init
{
    partial class InitFirm2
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InitFirm2));
            this.ulbPeriod = new Infragistics.Win.Misc.UltraLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ulYear = new Infragistics.Win.Misc.UltraLabel();
            this.ulMonth = new Infragistics.Win.Misc.UltraLabel();
            this.nudYear = new System.Windows.Forms.NumericUpDown();
            this.cbMonth = new System.Windows.Forms.ComboBox();
            this.cbPost = new System.Windows.Forms.CheckBox();
            this.cbPart = new System.Windows.Forms.CheckBox();
            this.cbLicSchet = new System.Windows.Forms.CheckBox();
            this.ulbWarning = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudYear)).BeginInit();
            this.SuspendLayout();
            // 
            // ulbPeriod
            // 
            this.ulbPeriod.Location = new System.Drawing.Point(218, 41);
            this.ulbPeriod.Name = "ulbPeriod";
            this.ulbPeriod.Size = new System.Drawing.Size(317, 23);
            this.ulbPeriod.TabIndex = 0;
            this.ulbPeriod.Text = "Задайте період початку експлуатації системи :";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(152, 349);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // ulYear
            // 
            this.ulYear.Location = new System.Drawing.Point(406, 72);
            this.ulYear.Name = "ulYear";
            this.ulYear.Size = new System.Drawing.Size(28, 23);
            this.ulYear.TabIndex = 12;
            this.ulYear.Text = "Рік";
            // 
            // ulMonth
            // 
            this.ulMonth.Location = new System.Drawing.Point(219, 73);
            this.ulMonth.Name = "ulMonth";
            this.ulMonth.Size = new System.Drawing.Size(45, 23);
            this.ulMonth.TabIndex = 11;
            this.ulMonth.Text = "Місяць";
            // 
            // nudYear
            // 
            this.nudYear.Location = new System.Drawing.Point(440, 70);
            this.nudYear.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.nudYear.Minimum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.nudYear.Name = "nudYear";
            this.nudYear.Size = new System.Drawing.Size(79, 20);
            this.nudYear.TabIndex = 10;
            this.nudYear.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            // 
            // cbMonth
            // 
            this.cbMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMonth.FormattingEnabled = true;
            this.cbMonth.Location = new System.Drawing.Point(270, 70);
            this.cbMonth.Name = "cbMonth";
            this.cbMonth.Size = new System.Drawing.Size(107, 21);
            this.cbMonth.TabIndex = 9;
            // 
            // cbPost
            // 
            this.cbPost.AutoSize = true;
            this.cbPost.Location = new System.Drawing.Point(307, 183);
            this.cbPost.Name = "cbPost";
            this.cbPost.Size = new System.Drawing.Size(173, 17);
            this.cbPost.TabIndex = 15;
            this.cbPost.Text = "Вилучити посади з довідника";
            this.cbPost.Font = new System.Drawing.Font("Verdana", 9f);
            this.cbPost.UseVisualStyleBackColor = true;
            // 
            // cbPart
            // 
            this.cbPart.AutoSize = true;
            this.cbPart.Location = new System.Drawing.Point(307, 160);
            this.cbPart.Name = "cbPart";
            this.cbPart.Size = new System.Drawing.Size(189, 17);
            this.cbPart.TabIndex = 14;
            this.cbPart.Text = "Вилучити підрозділи з довідника";
            this.cbPart.Font = new System.Drawing.Font("Verdana", 9f);
            this.cbPart.UseVisualStyleBackColor = true;
            // 
            // cbLicSchet
            // 
            this.cbLicSchet.AutoSize = true;
            this.cbLicSchet.Location = new System.Drawing.Point(307, 136);
            this.cbLicSchet.Name = "cbLicSchet";
            this.cbLicSchet.Size = new System.Drawing.Size(212, 17);
            this.cbLicSchet.TabIndex = 13;
            this.cbLicSchet.Font = new System.Drawing.Font("Verdana", 9f);
            this.cbLicSchet.Text = "Вилучити особові картки працівників";
            this.cbLicSchet.UseVisualStyleBackColor = true;
            // 
            // ulbWarning
            // 
            this.ulbWarning.Location = new System.Drawing.Point(219, 228);
            this.ulbWarning.Name = "ulbWarning";
            this.ulbWarning.Size = new System.Drawing.Size(300, 48);
            this.ulbWarning.TabIndex = 16;
            this.ulbWarning.Text = "При зміні періоду початку експлуатації всі дані розрахункових листів за минулі та" +
    " поточний періоди будуть видалені.";
            // 
            // InitFirm2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ulbWarning);
            this.Controls.Add(this.cbPost);
            this.Controls.Add(this.cbPart);
            this.Controls.Add(this.cbLicSchet);
            this.Controls.Add(this.ulYear);
            this.Controls.Add(this.ulMonth);
            this.Controls.Add(this.nudYear);
            this.Controls.Add(this.cbMonth);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.ulbPeriod);
            this.Name = "InitFirm2";
            this.Size = new System.Drawing.Size(627, 349);
            this.Load += new System.EventHandler(this.InitFirm2_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudYear)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private UltraLabel ulbPeriod;
        private System.Windows.Forms.PictureBox pictureBox1;
        private UltraLabel ulYear;
        private UltraLabel ulMonth;
        private System.Windows.Forms.NumericUpDown nudYear;
        private System.Windows.Forms.ComboBox cbMonth;
        private System.Windows.Forms.CheckBox cbPost;
        private System.Windows.Forms.CheckBox cbPart;
        private System.Windows.Forms.CheckBox cbLicSchet;
        private UltraLabel ulbWarning;
    }
}
