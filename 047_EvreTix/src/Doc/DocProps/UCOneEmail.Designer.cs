namespace EvreTix.Doc.DocProps
{
    partial class UCOneEmail
    {
        /// <summary> 
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ufteEmail = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
            this.ubDel = new Infragistics.Win.Misc.UltraButton();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.AutoSize = true;
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.ufteEmail);
            this.ultraPanel1.ClientArea.Controls.Add(this.ubDel);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(39, 21);
            this.ultraPanel1.TabIndex = 1;
            // 
            // ufteEmail
            // 
            this.ufteEmail.AutoSize = true;
            this.ufteEmail.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ufteEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ufteEmail.Location = new System.Drawing.Point(0, 0);
            this.ufteEmail.MinimumSize = new System.Drawing.Size(0, 21);
            this.ufteEmail.Name = "ufteEmail";
            this.ufteEmail.ReadOnly = true;
            this.ufteEmail.Size = new System.Drawing.Size(18, 21);
            this.ufteEmail.TabIndex = 4;
            this.ufteEmail.Value = "";
            this.ufteEmail.Click += new System.EventHandler(this.ufteEmail_Click);
            // 
            // ubDel
            // 
            appearance1.Image = global::EvreTix.Properties.Resources.closesmall;
            this.ubDel.Appearance = appearance1;
            this.ubDel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.ubDel.Dock = System.Windows.Forms.DockStyle.Right;
            this.ubDel.ImageSize = new System.Drawing.Size(10, 10);
            this.ubDel.Location = new System.Drawing.Point(18, 0);
            this.ubDel.Name = "ubDel";
            this.ubDel.Size = new System.Drawing.Size(21, 21);
            this.ubDel.TabIndex = 3;
            this.ubDel.Click += new System.EventHandler(this.ubDel_Click);
            // 
            // UCOneEmail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.ultraPanel1);
            this.Name = "UCOneEmail";
            this.Size = new System.Drawing.Size(39, 21);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            this.ultraPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraButton ubDel;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor ufteEmail;
    }
}
