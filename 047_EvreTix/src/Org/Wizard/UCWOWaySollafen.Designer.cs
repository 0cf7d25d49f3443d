namespace EvreTix.Org.Wizard {
    partial class UCWOWaySollafen {
        /// <summary> 
        /// Необходимая переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent() {
            Infragistics.Win.Appearance ultraPanel1_Appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraLabel1Appearance = new Infragistics.Win.Appearance();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.rbPaper = new System.Windows.Forms.RadioButton();
            this.rbNet = new System.Windows.Forms.RadioButton();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            ultraPanel1_Appearance.BackColor = System.Drawing.Color.White;
            this.ultraPanel1.Appearance = ultraPanel1_Appearance;
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(680, 65);
            this.ultraPanel1.TabIndex = 4;
            // 
            // ultraLabel1
            // 
            ultraLabel1Appearance.BackColor = System.Drawing.Color.White;
            ultraLabel1Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.ultraLabel1.Appearance = ultraLabel1Appearance;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.ultraLabel1.Location = new System.Drawing.Point(50, 21);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(501, 21);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Способ представления отчетности в контролирующие органы";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Location = new System.Drawing.Point(50, 113);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(567, 27);
            this.ultraLabel5.TabIndex = 11;
            this.ultraLabel5.Text = "Для подачи отчетности в электронном виде по каналам связи необходимо получить эле" +
                "ктронный ключ и электронный сертификат.";
            // 
            // rbPaper
            // 
            this.rbPaper.AutoSize = true;
            this.rbPaper.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.rbPaper.Location = new System.Drawing.Point(50, 204);
            this.rbPaper.Name = "rbPaper";
            this.rbPaper.Size = new System.Drawing.Size(438, 21);
            this.rbPaper.TabIndex = 10;
            this.rbPaper.TabStop = true;
            this.rbPaper.Text = "Предоставляется на бумажных и магнитных носителях";
            this.rbPaper.UseVisualStyleBackColor = true;
            // 
            // rbNet
            // 
            this.rbNet.AutoSize = true;
            this.rbNet.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.rbNet.Location = new System.Drawing.Point(50, 90);
            this.rbNet.Name = "rbNet";
            this.rbNet.Size = new System.Drawing.Size(258, 21);
            this.rbNet.TabIndex = 9;
            this.rbNet.TabStop = true;
            this.rbNet.Text = "Передача через Каналы связи";
            this.rbNet.UseVisualStyleBackColor = true;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(50, 146);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(567, 28);
            this.ultraLabel2.TabIndex = 7;
            this.ultraLabel2.Text = "Отчет подписан электронным ключом пользователя, имеет такую же юридическую силу, " +
                "как и бумажный документ с подписью и печатью";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(50, 227);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(567, 26);
            this.ultraLabel3.TabIndex = 12;
            this.ultraLabel3.Text = "Для подачи отчетности в электронном виде по каналам связи необходимо получить эле" +
                "ктронный ключ и электронный сертификат.";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new System.Drawing.Point(50, 259);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(567, 27);
            this.ultraLabel4.TabIndex = 13;
            this.ultraLabel4.Text = "Отчет подписан электронным ключом пользователя, имеет такую же юридическую силу, " +
                "как и бумажный документ с подписью и печатью";
            // 
            // UCWOWaySollafen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.rbPaper);
            this.Controls.Add(this.rbNet);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraPanel1);
            this.Name = "UCWOWaySollafen";
            this.Size = new System.Drawing.Size(680, 480);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private System.Windows.Forms.RadioButton rbPaper;
        private System.Windows.Forms.RadioButton rbNet;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
    }
}
