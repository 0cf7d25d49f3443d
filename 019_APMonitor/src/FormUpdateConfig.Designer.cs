namespace APMonitor {
  partial class FormUpdateConfig {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent() {
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
      this.ubOk = new Infragistics.Win.Misc.UltraButton();
      this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
      this.uosSaveOptions = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
      this.ucStatus = new EvreTix.CorrespondenceJournal.UCStatusBanner();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uosSaveOptions)).BeginInit();
      this.SuspendLayout();
      // 
      // ubOk
      // 
      this.ubOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.ubOk.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.ubOk.Location = new System.Drawing.Point(643, 219);
      this.ubOk.Name = "ubOk";
      this.ubOk.Size = new System.Drawing.Size(75, 23);
      this.ubOk.TabIndex = 0;
      this.ubOk.Text = "OK";
      // 
      // ultraLabel1
      // 
      appearance1.FontData.Name = "Verdana";
      appearance1.FontData.SizeInPoints = 10F;
      appearance1.TextHAlignAsString = "Center";
      this.ultraLabel1.Appearance = appearance1;
      this.ultraLabel1.AutoSize = true;
      this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.ultraLabel1.Location = new System.Drawing.Point(0, 0);
      this.ultraLabel1.Name = "ultraLabel1";
      this.ultraLabel1.Padding = new System.Drawing.Size(0, 3);
      this.ultraLabel1.Size = new System.Drawing.Size(730, 24);
      this.ultraLabel1.TabIndex = 2;
      this.ultraLabel1.Text = "Увага! Стан служби автоматичної обробки було змінено іншим користувачем:";
      // 
      // pictureBox1
      // 
      this.pictureBox1.Image = global::APMonitor.Properties.Resources.excl;
      this.pictureBox1.Location = new System.Drawing.Point(12, 40);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(130, 134);
      this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.pictureBox1.TabIndex = 3;
      this.pictureBox1.TabStop = false;
      // 
      // ultraLabel2
      // 
      appearance2.FontData.Name = "Verdana";
      appearance2.FontData.SizeInPoints = 10F;
      appearance2.TextHAlignAsString = "Center";
      this.ultraLabel2.Appearance = appearance2;
      this.ultraLabel2.AutoSize = true;
      this.ultraLabel2.Location = new System.Drawing.Point(249, 150);
      this.ultraLabel2.Name = "ultraLabel2";
      this.ultraLabel2.Padding = new System.Drawing.Size(0, 3);
      this.ultraLabel2.Size = new System.Drawing.Size(137, 24);
      this.ultraLabel2.TabIndex = 4;
      this.ultraLabel2.Text = "Доступні операції:";
      // 
      // uosSaveOptions
      // 
      this.uosSaveOptions.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
      this.uosSaveOptions.CheckedIndex = 0;
      valueListItem1.DataValue = ((short)(0));
      valueListItem1.DisplayText = "1. Оновити налаштування з серверу (поточні налаштуваня буде видалено)";
      valueListItem2.DataValue = ((short)(1));
      valueListItem2.DisplayText = "2. Зберегти виконані налаштуваня";
      this.uosSaveOptions.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
      this.uosSaveOptions.ItemSpacingVertical = 7;
      this.uosSaveOptions.Location = new System.Drawing.Point(157, 172);
      this.uosSaveOptions.MinColumnWidth = 335;
      this.uosSaveOptions.Name = "uosSaveOptions";
      this.uosSaveOptions.Size = new System.Drawing.Size(335, 70);
      this.uosSaveOptions.TabIndex = 2;
      this.uosSaveOptions.Text = "1. Оновити налаштування з серверу (поточні налаштуваня буде видалено)";
      // 
      // ucStatus
      // 
      this.ucStatus.Location = new System.Drawing.Point(148, 53);
      this.ucStatus.Name = "ucStatus";
      this.ucStatus.Size = new System.Drawing.Size(413, 88);
      this.ucStatus.TabIndex = 5;
      // 
      // FormUpdateConfig
      // 
      this.AcceptButton = this.ubOk;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.SystemColors.ControlLightLight;
      this.ClientSize = new System.Drawing.Size(730, 254);
      this.Controls.Add(this.ucStatus);
      this.Controls.Add(this.uosSaveOptions);
      this.Controls.Add(this.ultraLabel2);
      this.Controls.Add(this.pictureBox1);
      this.Controls.Add(this.ultraLabel1);
      this.Controls.Add(this.ubOk);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FormUpdateConfig";
      this.Text = "---";
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uosSaveOptions)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private Infragistics.Win.Misc.UltraButton ubOk;
    private Infragistics.Win.Misc.UltraLabel ultraLabel1;
    private System.Windows.Forms.PictureBox pictureBox1;
    private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uosSaveOptions;
        private EvreTix.CorrespondenceJournal.UCStatusBanner ucStatus;
  }
}
