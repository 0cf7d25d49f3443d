namespace ConnectionSetup
{
  partial class FormFBParams
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
      this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
      this.btDefault = new DevExpress.XtraEditors.SimpleButton();
      this.btCancel = new DevExpress.XtraEditors.SimpleButton();
      this.btOK = new DevExpress.XtraEditors.SimpleButton();
      this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
      this.uteFBConf = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
      this.nud_Port = new System.Windows.Forms.NumericUpDown();
      this.uceLockGrantOrder = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.uceCpuAffinityMask = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.nudLockMemSize = new System.Windows.Forms.NumericUpDown();
      this.nudTempBlockSize = new System.Windows.Forms.NumericUpDown();
      this.nupTempCacheLimit = new System.Windows.Forms.NumericUpDown();
      this.nupDefaultDbCachePages = new System.Windows.Forms.NumericUpDown();
      this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
      this.uceServerMode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraPanel1.ClientArea.SuspendLayout();
      this.ultraPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uteFBConf)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nud_Port)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uceLockGrantOrder)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uceCpuAffinityMask)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudLockMemSize)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudTempBlockSize)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nupTempCacheLimit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nupDefaultDbCachePages)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uceServerMode)).BeginInit();
      this.SuspendLayout();
      // 
      // ultraPanel1
      // 
      this.ultraPanel1.ClientArea.Controls.Add(this.btDefault);
      this.ultraPanel1.ClientArea.Controls.Add(this.btCancel);
      this.ultraPanel1.ClientArea.Controls.Add(this.btOK);
      this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.ultraPanel1.Location = new System.Drawing.Point(0, 296);
      this.ultraPanel1.Name = "ultraPanel1";
      this.ultraPanel1.Size = new System.Drawing.Size(352, 45);
      this.ultraPanel1.TabIndex = 0;
      // 
      // btDefault
      // 
      this.btDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btDefault.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.btDefault.Appearance.Options.UseFont = true;
      this.btDefault.Location = new System.Drawing.Point(86, 10);
      this.btDefault.Name = "btDefault";
      this.btDefault.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
      this.btDefault.Size = new System.Drawing.Size(98, 23);
      this.btDefault.TabIndex = 4;
      this.btDefault.Text = "Рекомендовані";
      this.btDefault.Click += new System.EventHandler(this.btDefault_Click);
      // 
      // btCancel
      // 
      this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.btCancel.Appearance.Options.UseFont = true;
      this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btCancel.Location = new System.Drawing.Point(271, 10);
      this.btCancel.Name = "btCancel";
      this.btCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
      this.btCancel.Size = new System.Drawing.Size(75, 23);
      this.btCancel.TabIndex = 3;
      this.btCancel.Text = "Скасувати";
      // 
      // btOK
      // 
      this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.btOK.Appearance.Options.UseFont = true;
      this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btOK.Location = new System.Drawing.Point(190, 10);
      this.btOK.Name = "btOK";
      this.btOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
      this.btOK.Size = new System.Drawing.Size(75, 23);
      this.btOK.TabIndex = 2;
      this.btOK.Text = "Зберегти";
      this.btOK.Click += new System.EventHandler(this.btOK_Click);
      // 
      // ultraLabel1
      // 
      this.ultraLabel1.AutoSize = true;
      this.ultraLabel1.Location = new System.Drawing.Point(12, 12);
      this.ultraLabel1.Name = "ultraLabel1";
      this.ultraLabel1.Size = new System.Drawing.Size(113, 14);
      this.ultraLabel1.TabIndex = 1;
      this.ultraLabel1.Text = "Розміщення Firebird:";
      // 
      // uteFBConf
      // 
      this.uteFBConf.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      editorButton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
      editorButton1.Text = "...";
      this.uteFBConf.ButtonsRight.Add(editorButton1);
      this.uteFBConf.Enabled = false;
      this.uteFBConf.Location = new System.Drawing.Point(12, 32);
      this.uteFBConf.Name = "uteFBConf";
      this.uteFBConf.Size = new System.Drawing.Size(328, 21);
      this.uteFBConf.TabIndex = 2;
      this.uteFBConf.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteFBConf_EditorButtonClick);
      // 
      // ultraLabel2
      // 
      this.ultraLabel2.AutoSize = true;
      this.ultraLabel2.Location = new System.Drawing.Point(12, 92);
      this.ultraLabel2.Name = "ultraLabel2";
      this.ultraLabel2.Size = new System.Drawing.Size(33, 14);
      this.ultraLabel2.TabIndex = 3;
      this.ultraLabel2.Text = "Порт:";
      // 
      // ultraLabel4
      // 
      this.ultraLabel4.AutoSize = true;
      this.ultraLabel4.Location = new System.Drawing.Point(12, 123);
      this.ultraLabel4.Name = "ultraLabel4";
      this.ultraLabel4.Size = new System.Drawing.Size(82, 14);
      this.ultraLabel4.TabIndex = 5;
      this.ultraLabel4.Text = "Кількість CPU:";
      // 
      // ultraLabel5
      // 
      this.ultraLabel5.Location = new System.Drawing.Point(12, 150);
      this.ultraLabel5.Name = "ultraLabel5";
      this.ultraLabel5.Size = new System.Drawing.Size(187, 30);
      this.ultraLabel5.TabIndex = 6;
      this.ultraLabel5.Text = "Пам'яті виділено для менеджера блокувань (Mb):";
      // 
      // ultraLabel6
      // 
      this.ultraLabel6.AutoSize = true;
      this.ultraLabel6.Location = new System.Drawing.Point(12, 186);
      this.ultraLabel6.Name = "ultraLabel6";
      this.ultraLabel6.Size = new System.Drawing.Size(203, 14);
      this.ultraLabel6.TabIndex = 7;
      this.ultraLabel6.Text = "Розмір блоку тимчасового кешу (Mb):";
      // 
      // ultraLabel7
      // 
      this.ultraLabel7.AutoSize = true;
      this.ultraLabel7.Location = new System.Drawing.Point(12, 211);
      this.ultraLabel7.Name = "ultraLabel7";
      this.ultraLabel7.Size = new System.Drawing.Size(161, 14);
      this.ultraLabel7.TabIndex = 8;
      this.ultraLabel7.Text = "Пам'ять для сортування (Mb):";
      // 
      // nud_Port
      // 
      this.nud_Port.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.nud_Port.Location = new System.Drawing.Point(244, 90);
      this.nud_Port.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
      this.nud_Port.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
      this.nud_Port.Name = "nud_Port";
      this.nud_Port.Size = new System.Drawing.Size(96, 20);
      this.nud_Port.TabIndex = 10;
      this.nud_Port.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.nud_Port.Value = new decimal(new int[] { 1, 0, 0, 0 });
      // 
      // uceLockGrantOrder
      // 
      this.uceLockGrantOrder.AutoSize = true;
      this.uceLockGrantOrder.Location = new System.Drawing.Point(12, 66);
      this.uceLockGrantOrder.Name = "uceLockGrantOrder";
      this.uceLockGrantOrder.Size = new System.Drawing.Size(141, 17);
      this.uceLockGrantOrder.TabIndex = 11;
      this.uceLockGrantOrder.Text = "Сортувати блокування";
      // 
      // uceCpuAffinityMask
      // 
      this.uceCpuAffinityMask.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      appearance1.TextHAlignAsString = "Right";
      this.uceCpuAffinityMask.Appearance = appearance1;
      valueListItem1.DataValue = 1;
      valueListItem1.DisplayText = "1";
      valueListItem2.DataValue = 3;
      valueListItem2.DisplayText = "2";
      valueListItem3.DataValue = 7;
      valueListItem3.DisplayText = "3";
      valueListItem4.DataValue = 15;
      valueListItem4.DisplayText = "4";
      this.uceCpuAffinityMask.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4});
      this.uceCpuAffinityMask.Location = new System.Drawing.Point(244, 116);
      this.uceCpuAffinityMask.Name = "uceCpuAffinityMask";
      this.uceCpuAffinityMask.Size = new System.Drawing.Size(96, 21);
      this.uceCpuAffinityMask.TabIndex = 12;
      // 
      // nudLockMemSize
      // 
      this.nudLockMemSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.nudLockMemSize.Location = new System.Drawing.Point(244, 148);
      this.nudLockMemSize.Maximum = new decimal(new int[] { 4095, 0, 0, 0 });
      this.nudLockMemSize.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
      this.nudLockMemSize.Name = "nudLockMemSize";
      this.nudLockMemSize.Size = new System.Drawing.Size(96, 20);
      this.nudLockMemSize.TabIndex = 13;
      this.nudLockMemSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.nudLockMemSize.Value = new decimal(new int[] { 1, 0, 0, 0 });
      // 
      // nudTempBlockSize
      // 
      this.nudTempBlockSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.nudTempBlockSize.Location = new System.Drawing.Point(244, 180);
      this.nudTempBlockSize.Maximum = new decimal(new int[] { 4095, 0, 0, 0 });
      this.nudTempBlockSize.Name = "nudTempBlockSize";
      this.nudTempBlockSize.Size = new System.Drawing.Size(96, 20);
      this.nudTempBlockSize.TabIndex = 14;
      this.nudTempBlockSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // nupTempCacheLimit
      // 
      this.nupTempCacheLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.nupTempCacheLimit.Location = new System.Drawing.Point(244, 209);
      this.nupTempCacheLimit.Maximum = new decimal(new int[] { 4095, 0, 0, 0 });
      this.nupTempCacheLimit.Name = "nupTempCacheLimit";
      this.nupTempCacheLimit.Size = new System.Drawing.Size(96, 20);
      this.nupTempCacheLimit.TabIndex = 15;
      this.nupTempCacheLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // nupDefaultDbCachePages
      // 
      this.nupDefaultDbCachePages.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.nupDefaultDbCachePages.Location = new System.Drawing.Point(244, 237);
      this.nupDefaultDbCachePages.Maximum = new decimal(new int[] { 2000000000, 0, 0, 0 });
      this.nupDefaultDbCachePages.Name = "nupDefaultDbCachePages";
      this.nupDefaultDbCachePages.Size = new System.Drawing.Size(96, 20);
      this.nupDefaultDbCachePages.TabIndex = 17;
      this.nupDefaultDbCachePages.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // ultraLabel3
      // 
      this.ultraLabel3.AutoSize = true;
      this.ultraLabel3.Location = new System.Drawing.Point(12, 243);
      this.ultraLabel3.Name = "ultraLabel3";
      this.ultraLabel3.Size = new System.Drawing.Size(150, 14);
      this.ultraLabel3.TabIndex = 16;
      this.ultraLabel3.Text = "Кеш сторінок дб (кількість):";
      // 
      // uceServerMode
      // 
      this.uceServerMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      appearance2.TextHAlignAsString = "Right";
      this.uceServerMode.Appearance = appearance2;
      valueListItem5.DataValue = "Super";
      valueListItem5.DisplayText = "Super";
      valueListItem6.DataValue = "Superclassic";
      valueListItem6.DisplayText = "Superclassic";
      valueListItem7.DataValue = "Classic";
      valueListItem7.DisplayText = "Classic";
      this.uceServerMode.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6,
            valueListItem7});
      this.uceServerMode.Location = new System.Drawing.Point(244, 266);
      this.uceServerMode.Name = "uceServerMode";
      this.uceServerMode.Size = new System.Drawing.Size(96, 21);
      this.uceServerMode.TabIndex = 19;
      // 
      // ultraLabel8
      // 
      this.ultraLabel8.AutoSize = true;
      this.ultraLabel8.Location = new System.Drawing.Point(12, 273);
      this.ultraLabel8.Name = "ultraLabel8";
      this.ultraLabel8.Size = new System.Drawing.Size(105, 14);
      this.ultraLabel8.TabIndex = 18;
      this.ultraLabel8.Text = "Архітектура СКБД:";
      // 
      // FormFBParams
      // 
      this.AcceptButton = this.btOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(352, 341);
      this.Controls.Add(this.uceServerMode);
      this.Controls.Add(this.ultraLabel8);
      this.Controls.Add(this.nupDefaultDbCachePages);
      this.Controls.Add(this.ultraLabel3);
      this.Controls.Add(this.nupTempCacheLimit);
      this.Controls.Add(this.nudTempBlockSize);
      this.Controls.Add(this.nudLockMemSize);
      this.Controls.Add(this.uceCpuAffinityMask);
      this.Controls.Add(this.uceLockGrantOrder);
      this.Controls.Add(this.nud_Port);
      this.Controls.Add(this.ultraLabel7);
      this.Controls.Add(this.ultraLabel6);
      this.Controls.Add(this.ultraLabel5);
      this.Controls.Add(this.ultraLabel4);
      this.Controls.Add(this.ultraLabel2);
      this.Controls.Add(this.uteFBConf);
      this.Controls.Add(this.ultraLabel1);
      this.Controls.Add(this.ultraPanel1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Name = "FormFBParams";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Додаткові налаштування FireBird";
      this.ultraPanel1.ClientArea.ResumeLayout(false);
      this.ultraPanel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.uteFBConf)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nud_Port)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uceLockGrantOrder)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uceCpuAffinityMask)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudLockMemSize)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudTempBlockSize)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nupTempCacheLimit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nupDefaultDbCachePages)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uceServerMode)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private Infragistics.Win.Misc.UltraPanel ultraPanel1;
    private DevExpress.XtraEditors.SimpleButton btDefault;
    private DevExpress.XtraEditors.SimpleButton btCancel;
    private DevExpress.XtraEditors.SimpleButton btOK;
    private Infragistics.Win.Misc.UltraLabel ultraLabel1;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor uteFBConf;
    private Infragistics.Win.Misc.UltraLabel ultraLabel2;
    private Infragistics.Win.Misc.UltraLabel ultraLabel4;
    private Infragistics.Win.Misc.UltraLabel ultraLabel5;
    private Infragistics.Win.Misc.UltraLabel ultraLabel6;
    private Infragistics.Win.Misc.UltraLabel ultraLabel7;
    private System.Windows.Forms.NumericUpDown nud_Port;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceLockGrantOrder;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor uceCpuAffinityMask;
    private System.Windows.Forms.NumericUpDown nudLockMemSize;
    private System.Windows.Forms.NumericUpDown nudTempBlockSize;
    private System.Windows.Forms.NumericUpDown nupTempCacheLimit;
    private System.Windows.Forms.NumericUpDown nupDefaultDbCachePages;
    private Infragistics.Win.Misc.UltraLabel ultraLabel3;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor uceServerMode;
    private Infragistics.Win.Misc.UltraLabel ultraLabel8;
  }
}
