namespace EvreTix.Adm.Cert
{
    partial class FormCrtCertExtReq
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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Контактний телефон відповідальної особи.", Infragistics.Win.ToolTipImage.Info, null, Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCrtCertExtReq));
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo(resources.GetString("uTEdPIBOsob.UltraToolTip"), Infragistics.Win.ToolTipImage.Info, null, Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo3 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Це будь-яке слово чи словосполучення, яке слугує підтвердженням в разі, якщо потрібно заблокувати даний сертифікат в телефонному режимі", Infragistics.Win.ToolTipImage.Info, null, Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ISCHECKED");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DRFO");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ISNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DTEND");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FORNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EMAIL");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ISKEYINDEVICE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ISSMARTID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CERTTYPENAME", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NEWDTSTART", 1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.None, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NEWDTEND", 2);
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            this.uToolTipMgr = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.uTEdTelOsob = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uTEdPIBOsob = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uTEdDialogPswd = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.pnlSett = new System.Windows.Forms.Panel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.pbLeftNum = new System.Windows.Forms.PictureBox();
            this.uceCrtInvoice = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.llTerm = new System.Windows.Forms.LinkLabel();
            this.ulblTerm = new Infragistics.Win.Misc.UltraLabel();
            this.ucePublishing = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnFilterOn = new System.Windows.Forms.Button();
            this.btnFilterOff = new System.Windows.Forms.Button();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ugCerts = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblAction = new Infragistics.Win.Misc.UltraLabel();
            this.uLblWarn = new Infragistics.Win.Misc.UltraLabel();
            this.btnClose = new Infragistics.Win.Misc.UltraButton();
            this.lblTitle = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.uTEdTelOsob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdPIBOsob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdDialogPswd)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.pnlSett.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLeftNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceCrtInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucePublishing)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugCerts)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // uToolTipMgr
            // 
            this.uToolTipMgr.ContainingControl = this;
            this.uToolTipMgr.InitialDelay = 0;
            // 
            // uTEdTelOsob
            // 
            appearance1.BackColor = System.Drawing.Color.Cornsilk;
            this.uTEdTelOsob.Appearance = appearance1;
            this.uTEdTelOsob.BackColor = System.Drawing.Color.Cornsilk;
            this.uTEdTelOsob.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uTEdTelOsob.Location = new System.Drawing.Point(491, 87);
            this.uTEdTelOsob.Name = "uTEdTelOsob";
            this.uTEdTelOsob.NullText = "контактний номер уповноваженої особи ";
            appearance2.BackColor = System.Drawing.Color.Cornsilk;
            appearance2.FontData.ItalicAsString = "True";
            appearance2.ForeColor = System.Drawing.Color.Gray;
            this.uTEdTelOsob.NullTextAppearance = appearance2;
            this.uTEdTelOsob.Size = new System.Drawing.Size(298, 24);
            this.uTEdTelOsob.TabIndex = 2;
            ultraToolTipInfo1.Enabled = Infragistics.Win.DefaultableBoolean.True;
            ultraToolTipInfo1.ToolTipImage = Infragistics.Win.ToolTipImage.Info;
            ultraToolTipInfo1.ToolTipText = "Контактний телефон відповідальної особи.";
            this.uToolTipMgr.SetUltraToolTip(this.uTEdTelOsob, ultraToolTipInfo1);
            this.uTEdTelOsob.ValueChanged += new System.EventHandler(this.uTEdTelOsob_TextChanged);
            this.uTEdTelOsob.Enter += new System.EventHandler(this.utxt_Enter);
            this.uTEdTelOsob.Leave += new System.EventHandler(this.utxt_Leave);
            // 
            // uTEdPIBOsob
            // 
            this.uTEdPIBOsob.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.BackColor = System.Drawing.Color.Cornsilk;
            this.uTEdPIBOsob.Appearance = appearance3;
            this.uTEdPIBOsob.BackColor = System.Drawing.Color.Cornsilk;
            this.uTEdPIBOsob.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uTEdPIBOsob.Location = new System.Drawing.Point(16, 38);
            this.uTEdPIBOsob.Name = "uTEdPIBOsob";
            this.uTEdPIBOsob.NullText = "введіть дані особи, з якою зможе зв’язатися менеджер у разі додаткових запитань ";
            appearance4.BackColor = System.Drawing.Color.Cornsilk;
            appearance4.FontData.ItalicAsString = "True";
            appearance4.ForeColor = System.Drawing.Color.Gray;
            this.uTEdPIBOsob.NullTextAppearance = appearance4;
            this.uTEdPIBOsob.Size = new System.Drawing.Size(773, 24);
            this.uTEdPIBOsob.TabIndex = 0;
            ultraToolTipInfo2.Enabled = Infragistics.Win.DefaultableBoolean.True;
            ultraToolTipInfo2.ToolTipImage = Infragistics.Win.ToolTipImage.Info;
            ultraToolTipInfo2.ToolTipText = resources.GetString("ultraToolTipInfo2.ToolTipText");
            this.uToolTipMgr.SetUltraToolTip(this.uTEdPIBOsob, ultraToolTipInfo2);
            this.uTEdPIBOsob.ValueChanged += new System.EventHandler(this.uTEdPIBOsob_TextChanged);
            this.uTEdPIBOsob.Enter += new System.EventHandler(this.utxt_Enter);
            this.uTEdPIBOsob.Leave += new System.EventHandler(this.utxt_Leave);
            // 
            // uTEdDialogPswd
            // 
            appearance5.BackColor = System.Drawing.Color.Cornsilk;
            this.uTEdDialogPswd.Appearance = appearance5;
            this.uTEdDialogPswd.BackColor = System.Drawing.Color.Cornsilk;
            this.uTEdDialogPswd.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uTEdDialogPswd.Location = new System.Drawing.Point(16, 87);
            this.uTEdDialogPswd.Name = "uTEdDialogPswd";
            this.uTEdDialogPswd.NullText = "кодове слово для ідентифікації особи при спілкуванні з підтримкою ";
            appearance6.BackColor = System.Drawing.Color.Cornsilk;
            appearance6.FontData.ItalicAsString = "True";
            appearance6.ForeColor = System.Drawing.Color.Gray;
            this.uTEdDialogPswd.NullTextAppearance = appearance6;
            this.uTEdDialogPswd.Size = new System.Drawing.Size(450, 24);
            this.uTEdDialogPswd.TabIndex = 1;
            ultraToolTipInfo3.Enabled = Infragistics.Win.DefaultableBoolean.True;
            ultraToolTipInfo3.ToolTipImage = Infragistics.Win.ToolTipImage.Info;
            ultraToolTipInfo3.ToolTipText = "Це будь-яке слово чи словосполучення, яке слугує підтвердженням в разі, якщо потрібно заблокувати даний сертифікат в телефонному режимі";
            this.uToolTipMgr.SetUltraToolTip(this.uTEdDialogPswd, ultraToolTipInfo3);
            this.uTEdDialogPswd.ValueChanged += new System.EventHandler(this.uTEdDialogPswd_TextChanged);
            this.uTEdDialogPswd.Enter += new System.EventHandler(this.utxt_Enter);
            this.uTEdDialogPswd.Leave += new System.EventHandler(this.utxt_Leave);
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.btnOk);
            this.ultraPanel1.ClientArea.Controls.Add(this.btnCancel);
            this.ultraPanel1.ClientArea.Controls.Add(this.pnlSett);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel1.Location = new System.Drawing.Point(6, 595);
            this.ultraPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(1088, 142);
            this.ultraPanel1.TabIndex = 2;
            // 
            // btnOk
            // 
            this.btnOk.Appearance.Font = new System.Drawing.Font("Arial", 9F);
            this.btnOk.Appearance.Options.UseFont = true;
            this.btnOk.AutoWidthInLayoutControl = true;
            this.btnOk.Location = new System.Drawing.Point(982, 107);
            this.btnOk.Name = "btnOk";
            this.btnOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnOk.Size = new System.Drawing.Size(100, 28);
            this.btnOk.TabIndex = 10;
            this.btnOk.Text = "Далі";
            this.btnOk.Click += new System.EventHandler(this.bntOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AllowFocus = false;
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Arial", 9F);
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(864, 107);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnCancel.Size = new System.Drawing.Size(100, 28);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Скасувати";
            // 
            // pnlSett
            // 
            this.pnlSett.Controls.Add(this.ultraLabel5);
            this.pnlSett.Controls.Add(this.pbLeftNum);
            this.pnlSett.Controls.Add(this.uceCrtInvoice);
            this.pnlSett.Controls.Add(this.ultraLabel11);
            this.pnlSett.Controls.Add(this.llTerm);
            this.pnlSett.Controls.Add(this.ulblTerm);
            this.pnlSett.Controls.Add(this.ucePublishing);
            this.pnlSett.Location = new System.Drawing.Point(3, 0);
            this.pnlSett.Name = "pnlSett";
            this.pnlSett.Size = new System.Drawing.Size(1029, 102);
            this.pnlSett.TabIndex = 22;
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ultraLabel5.Location = new System.Drawing.Point(46, 30);
            this.ultraLabel5.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(812, 17);
            this.ultraLabel5.TabIndex = 28;
            this.ultraLabel5.Text = "Лише за наявності повної оплати послуг будуть активовані нові сертифікати";
            // 
            // pbLeftNum
            // 
            this.pbLeftNum.BackColor = System.Drawing.Color.Transparent;
            this.pbLeftNum.Image = global::EvreTix.Properties.Resources.iconAttention;
            this.pbLeftNum.Location = new System.Drawing.Point(18, 29);
            this.pbLeftNum.Name = "pbLeftNum";
            this.pbLeftNum.Size = new System.Drawing.Size(20, 16);
            this.pbLeftNum.TabIndex = 27;
            this.pbLeftNum.TabStop = false;
            // 
            // uceCrtInvoice
            // 
            this.uceCrtInvoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uceCrtInvoice.BackColor = System.Drawing.Color.White;
            this.uceCrtInvoice.BackColorInternal = System.Drawing.Color.White;
            this.uceCrtInvoice.Checked = true;
            this.uceCrtInvoice.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uceCrtInvoice.Location = new System.Drawing.Point(18, 76);
            this.uceCrtInvoice.Margin = new System.Windows.Forms.Padding(4);
            this.uceCrtInvoice.Name = "uceCrtInvoice";
            this.uceCrtInvoice.Size = new System.Drawing.Size(213, 20);
            this.uceCrtInvoice.TabIndex = 26;
            this.uceCrtInvoice.Text = "Отримати рахунок";
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraLabel11.AutoSize = true;
            this.ultraLabel11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ultraLabel11.Location = new System.Drawing.Point(241, 9);
            this.ultraLabel11.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(44, 14);
            this.ultraLabel11.TabIndex = 25;
            this.ultraLabel11.Text = "Термін:";
            // 
            // llTerm
            // 
            this.llTerm.ActiveLinkColor = System.Drawing.Color.Black;
            this.llTerm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.llTerm.AutoSize = true;
            this.llTerm.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.llTerm.LinkColor = System.Drawing.Color.Black;
            this.llTerm.Location = new System.Drawing.Point(174, 8);
            this.llTerm.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.llTerm.Name = "llTerm";
            this.llTerm.Size = new System.Drawing.Size(37, 14);
            this.llTerm.TabIndex = 24;
            this.llTerm.TabStop = true;
            this.llTerm.Text = "Term";
            this.llTerm.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llTerm_LinkClicked);
            // 
            // ulblTerm
            // 
            this.ulblTerm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ulblTerm.AutoSize = true;
            this.ulblTerm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ulblTerm.Location = new System.Drawing.Point(18, 9);
            this.ulblTerm.Margin = new System.Windows.Forms.Padding(4);
            this.ulblTerm.Name = "ulblTerm";
            this.ulblTerm.Size = new System.Drawing.Size(129, 14);
            this.ulblTerm.TabIndex = 23;
            this.ulblTerm.Text = "Термін дії сертифікатів:";
            // 
            // ucePublishing
            // 
            this.ucePublishing.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ucePublishing.BackColor = System.Drawing.Color.White;
            this.ucePublishing.BackColorInternal = System.Drawing.Color.White;
            this.ucePublishing.Checked = true;
            this.ucePublishing.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ucePublishing.Location = new System.Drawing.Point(18, 52);
            this.ucePublishing.Margin = new System.Windows.Forms.Padding(4);
            this.ucePublishing.Name = "ucePublishing";
            this.ucePublishing.Size = new System.Drawing.Size(840, 17);
            this.ucePublishing.TabIndex = 22;
            this.ucePublishing.Text = "Надаю згоду на публікацію сертифікатів на загальнодоступному ресурсі КНЕДП";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnFilterOn);
            this.panel1.Controls.Add(this.btnFilterOff);
            this.panel1.Controls.Add(this.ultraGroupBox2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 176);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1088, 135);
            this.panel1.TabIndex = 13;
            // 
            // btnFilterOn
            // 
            this.btnFilterOn.BackColor = System.Drawing.Color.White;
            this.btnFilterOn.FlatAppearance.BorderSize = 0;
            this.btnFilterOn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFilterOn.Font = new System.Drawing.Font("Verdana", 12F);
            this.btnFilterOn.ForeColor = System.Drawing.Color.Black;
            this.btnFilterOn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnFilterOn.Location = new System.Drawing.Point(11, 85);
            this.btnFilterOn.Margin = new System.Windows.Forms.Padding(0);
            this.btnFilterOn.Name = "btnFilterOn";
            this.btnFilterOn.Size = new System.Drawing.Size(40, 40);
            this.btnFilterOn.TabIndex = 12;
            this.btnFilterOn.Text = " ";
            this.toolTip.SetToolTip(this.btnFilterOn, "Встановити фільтр");
            this.btnFilterOn.UseMnemonic = false;
            this.btnFilterOn.UseVisualStyleBackColor = false;
            this.btnFilterOn.Click += new System.EventHandler(this.btnFilterOn_Click);
            // 
            // btnFilterOff
            // 
            this.btnFilterOff.BackColor = System.Drawing.Color.White;
            this.btnFilterOff.FlatAppearance.BorderSize = 0;
            this.btnFilterOff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFilterOff.Font = new System.Drawing.Font("Verdana", 12F);
            this.btnFilterOff.ForeColor = System.Drawing.Color.Black;
            this.btnFilterOff.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnFilterOff.Location = new System.Drawing.Point(11, 85);
            this.btnFilterOff.Margin = new System.Windows.Forms.Padding(0);
            this.btnFilterOff.Name = "btnFilterOff";
            this.btnFilterOff.Size = new System.Drawing.Size(40, 40);
            this.btnFilterOff.TabIndex = 13;
            this.btnFilterOff.Text = " ";
            this.toolTip.SetToolTip(this.btnFilterOff, "Зняти фільтр");
            this.btnFilterOff.UseMnemonic = false;
            this.btnFilterOff.UseVisualStyleBackColor = false;
            this.btnFilterOff.Visible = false;
            this.btnFilterOff.Click += new System.EventHandler(this.btnFilterOff_Click);
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.uTEdDialogPswd);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox2.Controls.Add(this.uTEdPIBOsob);
            this.ultraGroupBox2.Controls.Add(this.uTEdTelOsob);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox2.Location = new System.Drawing.Point(105, 3);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(809, 122);
            this.ultraGroupBox2.TabIndex = 11;
            this.ultraGroupBox2.Text = "Заявка";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel3.Location = new System.Drawing.Point(16, 68);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(124, 17);
            this.ultraLabel3.TabIndex = 9;
            this.ultraLabel3.Text = "Парольний діалог:";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel1.Location = new System.Drawing.Point(16, 19);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(184, 17);
            this.ultraLabel1.TabIndex = 5;
            this.ultraLabel1.Text = "П.І.Б уповноваженої особи:";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel2.Location = new System.Drawing.Point(491, 67);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(208, 17);
            this.ultraLabel2.TabIndex = 7;
            this.ultraLabel2.Text = "Телефон уповноваженої особи:";
            // 
            // ugCerts
            // 
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            appearance7.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugCerts.DisplayLayout.Appearance = appearance7;
            this.ugCerts.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn1.Header.Caption = "";
            ultraGridColumn1.Header.CheckBoxVisibility = Infragistics.Win.UltraWinGrid.HeaderCheckBoxVisibility.Always;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn1.Tag = true;
            ultraGridColumn1.Width = 56;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn2.Header.Caption = "ЄДРПОУ/ІПН";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Tag = true;
            ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn3.Header.Caption = "ПІБ/Найменування";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Tag = true;
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn4.Header.Caption = "Діє до";
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Tag = true;
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn5.Header.Caption = "Призначення";
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Tag = true;
            appearance8.BackColor = System.Drawing.Color.Transparent;
            ultraGridColumn6.CellAppearance = appearance8;
            ultraGridColumn6.Header.Caption = "Електронна пошта";
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.Tag = true;
            ultraGridColumn7.Header.Caption = "Захищений носій";
            ultraGridColumn7.Header.VisiblePosition = 9;
            ultraGridColumn7.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn8.Header.Caption = "CloudKey";
            ultraGridColumn8.Header.VisiblePosition = 10;
            ultraGridColumn8.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn9.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn9.Header.Caption = "Тип";
            ultraGridColumn9.Header.VisiblePosition = 6;
            ultraGridColumn10.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn10.Format = "dd.MM.yyyy";
            ultraGridColumn10.Header.Caption = "Початок дії";
            ultraGridColumn10.Header.VisiblePosition = 7;
            ultraGridColumn10.Width = 107;
            ultraGridColumn10.MinValue = System.DateTime.Today;
            ultraGridColumn10.MaxValue = System.DateTime.Today.AddDays(30);
            ultraGridColumn10.InvalidValueBehavior = Infragistics.Win.UltraWinGrid.InvalidValueBehavior.RevertValue;
            ultraGridColumn11.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn11.Header.Caption = "Закінчення дії";
            ultraGridColumn11.Header.VisiblePosition = 8;
            ultraGridColumn11.Width = 107;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11});
            ultraGridBand1.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            ultraGridBand1.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            ultraGridBand1.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.ugCerts.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugCerts.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugCerts.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance9.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ugCerts.DisplayLayout.GroupByBox.Appearance = appearance9;
            appearance10.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugCerts.DisplayLayout.GroupByBox.BandLabelAppearance = appearance10;
            this.ugCerts.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugCerts.DisplayLayout.GroupByBox.Hidden = true;
            appearance11.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance11.BackColor2 = System.Drawing.SystemColors.Control;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance11.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugCerts.DisplayLayout.GroupByBox.PromptAppearance = appearance11;
            this.ugCerts.DisplayLayout.MaxColScrollRegions = 1;
            this.ugCerts.DisplayLayout.MaxRowScrollRegions = 1;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugCerts.DisplayLayout.Override.ActiveCellAppearance = appearance12;
            appearance13.BackColor = System.Drawing.SystemColors.Highlight;
            appearance13.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugCerts.DisplayLayout.Override.ActiveRowAppearance = appearance13;
            this.ugCerts.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugCerts.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            this.ugCerts.DisplayLayout.Override.CardAreaAppearance = appearance14;
            appearance15.BorderColor = System.Drawing.Color.Silver;
            appearance15.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugCerts.DisplayLayout.Override.CellAppearance = appearance15;
            this.ugCerts.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugCerts.DisplayLayout.Override.CellPadding = 0;
            appearance16.BackColor = System.Drawing.SystemColors.Control;
            appearance16.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance16.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance16.BorderColor = System.Drawing.SystemColors.Window;
            this.ugCerts.DisplayLayout.Override.GroupByRowAppearance = appearance16;
            appearance17.TextHAlignAsString = "Left";
            this.ugCerts.DisplayLayout.Override.HeaderAppearance = appearance17;
            this.ugCerts.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugCerts.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            appearance18.BorderColor = System.Drawing.Color.Silver;
            this.ugCerts.DisplayLayout.Override.RowAppearance = appearance18;
            this.ugCerts.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance19.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugCerts.DisplayLayout.Override.TemplateAddRowAppearance = appearance19;
            this.ugCerts.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugCerts.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugCerts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugCerts.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ugCerts.Location = new System.Drawing.Point(0, 311);
            this.ugCerts.Name = "ugCerts";
            this.ugCerts.Size = new System.Drawing.Size(1088, 278);
            this.ugCerts.TabIndex = 17;
            this.ugCerts.Text = "ultraGrid1";
            this.ugCerts.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ugCerts_AfterRowUpdate);
            this.ugCerts.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugCerts_CellChange);
            this.ugCerts.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.ugCerts_CellDataError);
            this.ugCerts.AfterHeaderCheckStateChanged += new Infragistics.Win.UltraWinGrid.AfterHeaderCheckStateChangedEventHandler(this.ugCerts_AfterHeaderCheckStateChanged);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.ugCerts);
            this.pnlMain.Controls.Add(this.panel1);
            this.pnlMain.Controls.Add(this.panel2);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(6, 6);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1088, 589);
            this.pnlMain.TabIndex = 3;
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = global::EvreTix.Properties.Resources.CertExtReqHeader;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel2.Controls.Add(this.lblAction);
            this.panel2.Controls.Add(this.uLblWarn);
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Controls.Add(this.lblTitle);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1088, 176);
            this.panel2.TabIndex = 18;
            // 
            // lblAction
            // 
            this.lblAction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance20.BackColor = System.Drawing.Color.Transparent;
            appearance20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lblAction.Appearance = appearance20;
            this.lblAction.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblAction.Location = new System.Drawing.Point(180, 47);
            this.lblAction.Margin = new System.Windows.Forms.Padding(4);
            this.lblAction.Name = "lblAction";
            this.lblAction.Size = new System.Drawing.Size(643, 19);
            this.lblAction.TabIndex = 28;
            this.lblAction.Text = "Оберіть сертифікати, які потрібно оновити, та за необхідності відредагуйте поле \"Початок дії\".";
            this.lblAction.UseAppStyling = false;
            // 
            // uLblWarn
            // 
            this.uLblWarn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance21.BackColor = System.Drawing.Color.Transparent;
            appearance21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            appearance21.TextVAlignAsString = "Middle";
            this.uLblWarn.Appearance = appearance21;
            this.uLblWarn.Font = new System.Drawing.Font("Verdana", 8F);
            this.uLblWarn.Location = new System.Drawing.Point(335, 102);
            this.uLblWarn.Margin = new System.Windows.Forms.Padding(4);
            this.uLblWarn.Name = "uLblWarn";
            this.uLblWarn.Size = new System.Drawing.Size(412, 53);
            this.uLblWarn.TabIndex = 27;
            this.uLblWarn.Text = "УВАГА! Отримати нові сертифікати ЕП в програмі можливо за відсутності змін у даних (П.І.Б., адреса, назва тощо)";
            this.uLblWarn.UseAppStyling = false;
            // 
            // btnClose
            // 
            appearance22.BackColor = System.Drawing.Color.Transparent;
            appearance22.ImageBackground = global::EvreTix.Properties.Resources.btnCloseCross;
            this.btnClose.Appearance = appearance22;
            this.btnClose.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            appearance23.BorderColor = System.Drawing.Color.Transparent;
            this.btnClose.HotTrackAppearance = appearance23;
            this.btnClose.Location = new System.Drawing.Point(1064, 3);
            this.btnClose.Name = "btnClose";
            appearance24.BorderColor = System.Drawing.Color.Transparent;
            this.btnClose.PressedAppearance = appearance24;
            this.btnClose.ShowFocusRect = false;
            this.btnClose.ShowOutline = false;
            this.btnClose.Size = new System.Drawing.Size(18, 18);
            this.btnClose.TabIndex = 27;
            this.btnClose.UseAppStyling = false;
            this.btnClose.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.btnClose.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.lblTitle.Location = new System.Drawing.Point(177, 13);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(457, 18);
            this.lblTitle.TabIndex = 9;
            this.lblTitle.Text = "Формування заявок на кваліфіковані сертифікати ЕП";
            // 
            // FormCrtCertExtReq
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::EvreTix.Properties.Resources.FormCrtCertExtReqBorder;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1100, 743);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.ultraPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCrtCertExtReq";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormCrtCertExtReq";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCrtCertReq_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.uTEdTelOsob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdPIBOsob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdDialogPswd)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.pnlSett.ResumeLayout(false);
            this.pnlSett.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLeftNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceCrtInvoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucePublishing)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugCerts)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager uToolTipMgr;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugCerts;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTEdDialogPswd;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTEdPIBOsob;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTEdTelOsob;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlSett;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceCrtInvoice;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private System.Windows.Forms.LinkLabel llTerm;
        private Infragistics.Win.Misc.UltraLabel ulblTerm;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucePublishing;
        private Infragistics.Win.Misc.UltraButton btnClose;
        private Infragistics.Win.Misc.UltraLabel uLblWarn;
        private System.Windows.Forms.PictureBox pbLeftNum;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel lblAction;
        private System.Windows.Forms.Button btnFilterOn;
        private System.Windows.Forms.Button btnFilterOff;
        private System.Windows.Forms.ToolTip toolTip;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
    }
}
