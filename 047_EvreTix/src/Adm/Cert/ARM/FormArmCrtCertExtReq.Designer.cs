using System.Drawing;
namespace EvreTix.Adm.Cert.ARM
{
    partial class FormArmCrtCertExtReq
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Контактний телефон відповідальної особи.", Infragistics.Win.ToolTipImage.Warning, null, Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager _Res = new System.ComponentModel.ComponentResourceManager(typeof(FormArmCrtCertExtReq));
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo(_Res.GetString("uTEdPIBOsob.UltraToolTip"), Infragistics.Win.ToolTipImage.Warning, null, Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo3 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Це будь-яке слово чи словосполучення, яке слугує підтвердженням в разі, якщо потрібно заблокувати даний сертифікат в телефонному режимі", Infragistics.Win.ToolTipImage.Warning, null, Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ugc_ISSELECTED = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ISCHECKED");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ugc_DRFO = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DRFO");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ugc_FIO = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SurName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ugc_DTEND = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DTEND", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ugc_FORNAME = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FORNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ugc_EMAIL = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EMAIL");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ugc_IsKeyInDevice = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ISKEYINDEVICE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ugc_ISSMARTID = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ISSMARTID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ugc_CERTTYPENAME = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CERTTYPENAME", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ugc_NEWDTSTART = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NEWDTSTART", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ugc_NEWDTEND = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NEWDTEND", 2);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ugc_TITLE = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TITLE", 3);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ugc_MEDIATYPE = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MEDIATYPE", 4);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ugc_NAME = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GivenName", 5);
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
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();

            this.uToolTipMgr = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.uTEdTelOsob = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uTEdPIBOsob = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uTEdDialogPswd = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.pnlSett = new System.Windows.Forms.Panel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.pbLeftNum = new System.Windows.Forms.PictureBox();
            this.uceCrtInvoice = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.llTerm = new System.Windows.Forms.LinkLabel();
            this.ulblTerm = new Infragistics.Win.Misc.UltraLabel();
            this.ucePublishing = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.panel1 = new System.Windows.Forms.Panel();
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
            appearance36.BackColor = System.Drawing.Color.Cornsilk;
            this.uTEdTelOsob.Appearance = appearance36;
            this.uTEdTelOsob.BackColor = System.Drawing.Color.Cornsilk;
            this.uTEdTelOsob.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uTEdTelOsob.Location = new System.Drawing.Point(491, 87);
            this.uTEdTelOsob.Name = "uTEdTelOsob";
            this.uTEdTelOsob.NullText = "контактний номер уповноваженої особи ";
            appearance40.BackColor = System.Drawing.Color.Cornsilk;
            appearance40.FontData.ItalicAsString = "True";
            appearance40.ForeColor = System.Drawing.Color.Gray;
            this.uTEdTelOsob.NullTextAppearance = appearance40;
            this.uTEdTelOsob.Size = new System.Drawing.Size(298, 24);
            this.uTEdTelOsob.TabIndex = 2;
            ultraToolTipInfo1.Enabled = Infragistics.Win.DefaultableBoolean.True;
            ultraToolTipInfo1.ToolTipImage = Infragistics.Win.ToolTipImage.Warning;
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
            appearance38.BackColor = System.Drawing.Color.Cornsilk;
            this.uTEdPIBOsob.Appearance = appearance38;
            this.uTEdPIBOsob.BackColor = System.Drawing.Color.Cornsilk;
            this.uTEdPIBOsob.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uTEdPIBOsob.Location = new System.Drawing.Point(16, 38);
            this.uTEdPIBOsob.Name = "uTEdPIBOsob";
            this.uTEdPIBOsob.NullText = "введіть дані особи, з якою зможе зв’язатися менеджер у разі додаткових запитань ";
            appearance39.BackColor = System.Drawing.Color.Cornsilk;
            appearance39.FontData.ItalicAsString = "True";
            appearance39.ForeColor = System.Drawing.Color.Gray;
            this.uTEdPIBOsob.NullTextAppearance = appearance39;
            this.uTEdPIBOsob.Size = new System.Drawing.Size(773, 24);
            this.uTEdPIBOsob.TabIndex = 0;
            ultraToolTipInfo2.Enabled = Infragistics.Win.DefaultableBoolean.True;
            ultraToolTipInfo2.ToolTipImage = Infragistics.Win.ToolTipImage.Warning;
            ultraToolTipInfo2.ToolTipText = _Res.GetString("ultraToolTipInfo2.ToolTipText");
            this.uToolTipMgr.SetUltraToolTip(this.uTEdPIBOsob, ultraToolTipInfo2);
            this.uTEdPIBOsob.ValueChanged += new System.EventHandler(this.uTEdPIBOsob_TextChanged);
            this.uTEdPIBOsob.Enter += new System.EventHandler(this.utxt_Enter);
            this.uTEdPIBOsob.Leave += new System.EventHandler(this.utxt_Leave);
            // 
            // uTEdDialogPswd
            // 
            appearance32.BackColor = System.Drawing.Color.Cornsilk;
            this.uTEdDialogPswd.Appearance = appearance32;
            this.uTEdDialogPswd.BackColor = System.Drawing.Color.Cornsilk;
            this.uTEdDialogPswd.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uTEdDialogPswd.Location = new System.Drawing.Point(16, 87);
            this.uTEdDialogPswd.Name = "uTEdDialogPswd";
            this.uTEdDialogPswd.NullText = "кодове слово для ідентифікації особи при спілкуванні з підтримкою ";
            appearance33.BackColor = System.Drawing.Color.Cornsilk;
            appearance33.FontData.ItalicAsString = "True";
            appearance33.ForeColor = System.Drawing.Color.Gray;
            this.uTEdDialogPswd.NullTextAppearance = appearance33;
            this.uTEdDialogPswd.Size = new System.Drawing.Size(450, 24);
            this.uTEdDialogPswd.TabIndex = 1;
            ultraToolTipInfo3.Enabled = Infragistics.Win.DefaultableBoolean.True;
            ultraToolTipInfo3.ToolTipImage = Infragistics.Win.ToolTipImage.Warning;
            ultraToolTipInfo3.ToolTipText = "Це будь-яке слово чи словосполучення, яке слугує підтвердженням в разі, якщо потр" +
    "ібно заблокувати даний сертифікат в телефонному режимі";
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
            this.ultraPanel1.ClientArea.Controls.Add(this.pnlSett);
            this.ultraPanel1.ClientArea.Controls.Add(this.btnCancel);
            this.ultraPanel1.ClientArea.Controls.Add(this.btnOk);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel1.Location = new System.Drawing.Point(6, 639);
            this.ultraPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(1455, 142);
            this.ultraPanel1.TabIndex = 2;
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
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(1231, 107);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 28);
            this.btnCancel.TabIndex = 11;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnOk.Appearance.Options.UseFont = true;
            this.btnOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnOk.Enabled = false;
            this.btnOk.Location = new System.Drawing.Point(1349, 107);
            this.btnOk.Margin = new System.Windows.Forms.Padding(4);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 28);
            this.btnOk.TabIndex = 10;
            this.btnOk.Click += new System.EventHandler(this.bntOk_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ultraGroupBox2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 176);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1455, 135);
            this.panel1.TabIndex = 13;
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
            appearance30.BackColor = SystemColors.Window;
            appearance30.BorderColor = SystemColors.InactiveCaption;
            this.ugCerts.DisplayLayout.Appearance = appearance30;
            this.ugCerts.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ugc_ISSELECTED.Header.Caption = "";
            ugc_ISSELECTED.Header.CheckBoxVisibility = Infragistics.Win.UltraWinGrid.HeaderCheckBoxVisibility.WhenUsingCheckEditor;
            ugc_ISSELECTED.Header.VisiblePosition = 0;
            ugc_ISSELECTED.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ugc_ISSELECTED.Tag = true;
            ugc_ISSELECTED.Width = 56;
            ugc_DRFO.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ugc_DRFO.Header.Caption = "ЄДРПОУ/ІПН";
            ugc_DRFO.Header.VisiblePosition = 1;
            ugc_DRFO.Tag = true;
            ugc_FIO.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ugc_FIO.Header.Caption = "Назва організації/Прізвище";
            ugc_FIO.Header.VisiblePosition = 2;
            ugc_FIO.Tag = true;
            ugc_FIO.Width = 158;
            ugc_DTEND.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ugc_DTEND.Header.Caption = "Діє до";
            ugc_DTEND.Header.VisiblePosition = 5;
            ugc_DTEND.Tag = true;
            ugc_DTEND.Width = 89;
            ugc_FORNAME.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ugc_FORNAME.Header.Caption = "Призначення";
            ugc_FORNAME.Header.VisiblePosition = 6;
            ugc_FORNAME.Tag = true;
            appearance11.BackColor = System.Drawing.Color.Transparent;
            ugc_EMAIL.CellAppearance = appearance11;
            ugc_EMAIL.Header.Caption = "Електронна пошта";
            ugc_EMAIL.Header.VisiblePosition = 7;
            ugc_EMAIL.Tag = true;
            ugc_IsKeyInDevice.Header.Caption = "Захищений носій";
            ugc_IsKeyInDevice.Header.VisiblePosition = 11;
            ugc_IsKeyInDevice.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ugc_ISSMARTID.Header.Caption = "CloudKey";
            ugc_ISSMARTID.Header.VisiblePosition = 12;
            ugc_ISSMARTID.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ugc_CERTTYPENAME.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ugc_CERTTYPENAME.Header.Caption = "Тип";
            ugc_CERTTYPENAME.Header.VisiblePosition = 8;
            ugc_NEWDTSTART.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ugc_NEWDTSTART.Format = "dd.MM.yyyy";
            ugc_NEWDTSTART.Header.Caption = "Початок дії";
            ugc_NEWDTSTART.Header.VisiblePosition = 9;
            ugc_NEWDTSTART.Width = 85;
            ugc_NEWDTEND.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ugc_NEWDTEND.Header.Caption = "Закінчення дії";
            ugc_NEWDTEND.Header.VisiblePosition = 10;
            ugc_NEWDTEND.Width = 95;
            ugc_TITLE.Header.Caption = "Посада";
            ugc_TITLE.Header.VisiblePosition = 4;
            ugc_TITLE.Width = 115;
            ugc_MEDIATYPE.DataType = typeof(int);
            ugc_MEDIATYPE.DefaultCellValue = 1;
            ugc_MEDIATYPE.Header.Caption = "Тип носія";
            ugc_MEDIATYPE.Header.VisiblePosition = 13;
            ugc_MEDIATYPE.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ugc_NAME.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ugc_NAME.Header.Caption = "Ім'я, По батькові";
            ugc_NAME.Header.VisiblePosition = 3;
            ugc_NAME.Tag = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ugc_ISSELECTED,
            ugc_DRFO,
            ugc_FIO,
            ugc_DTEND,
            ugc_FORNAME,
            ugc_EMAIL,
            ugc_IsKeyInDevice,
            ugc_ISSMARTID,
            ugc_CERTTYPENAME,
            ugc_NEWDTSTART,
            ugc_NEWDTEND,
            ugc_TITLE,
            ugc_MEDIATYPE,
            ugc_NAME});
            ultraGridBand1.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            ultraGridBand1.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            ultraGridBand1.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.ugCerts.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugCerts.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugCerts.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance10.BackColor = SystemColors.ActiveBorder;
            appearance10.BackColor2 = SystemColors.ControlDark;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance10.BorderColor = SystemColors.Window;
            this.ugCerts.DisplayLayout.GroupByBox.Appearance = appearance10;
            appearance12.ForeColor = SystemColors.GrayText;
            this.ugCerts.DisplayLayout.GroupByBox.BandLabelAppearance = appearance12;
            this.ugCerts.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugCerts.DisplayLayout.GroupByBox.Hidden = true;
            appearance13.BackColor = SystemColors.ControlLightLight;
            appearance13.BackColor2 = SystemColors.Control;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance13.ForeColor = SystemColors.GrayText;
            this.ugCerts.DisplayLayout.GroupByBox.PromptAppearance = appearance13;
            this.ugCerts.DisplayLayout.MaxColScrollRegions = 1;
            this.ugCerts.DisplayLayout.MaxRowScrollRegions = 1;
            appearance14.BackColor = SystemColors.Window;
            appearance14.ForeColor = SystemColors.ControlText;
            this.ugCerts.DisplayLayout.Override.ActiveCellAppearance = appearance14;
            appearance15.BackColor = SystemColors.Highlight;
            appearance15.ForeColor = SystemColors.HighlightText;
            this.ugCerts.DisplayLayout.Override.ActiveRowAppearance = appearance15;
            this.ugCerts.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugCerts.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance16.BackColor = SystemColors.Window;
            this.ugCerts.DisplayLayout.Override.CardAreaAppearance = appearance16;
            appearance17.BorderColor = Color.Silver;
            appearance17.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugCerts.DisplayLayout.Override.CellAppearance = appearance17;
            this.ugCerts.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugCerts.DisplayLayout.Override.CellPadding = 0;
            appearance18.BackColor = SystemColors.Control;
            appearance18.BackColor2 = SystemColors.ControlDark;
            appearance18.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance18.BorderColor = SystemColors.Window;
            this.ugCerts.DisplayLayout.Override.GroupByRowAppearance = appearance18;
            appearance19.TextHAlignAsString = "Left";
            this.ugCerts.DisplayLayout.Override.HeaderAppearance = appearance19;
            this.ugCerts.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugCerts.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance20.BackColor = SystemColors.Window;
            appearance20.BorderColor = Color.Silver;
            this.ugCerts.DisplayLayout.Override.RowAppearance = appearance20;
            this.ugCerts.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance21.BackColor = SystemColors.ControlLight;
            this.ugCerts.DisplayLayout.Override.TemplateAddRowAppearance = appearance21;
            this.ugCerts.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugCerts.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugCerts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugCerts.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ugCerts.Location = new System.Drawing.Point(0, 311);
            this.ugCerts.Name = "ugCerts";
            this.ugCerts.Size = new System.Drawing.Size(1455, 322);
            this.ugCerts.TabIndex = 17;
            this.ugCerts.Text = "ultraGrid1";
            this.ugCerts.AfterRowActivate += new System.EventHandler(this.ugCerts_AfterRowActivate);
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
            this.pnlMain.Size = new System.Drawing.Size(1455, 633);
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
            this.panel2.Size = new System.Drawing.Size(1455, 176);
            this.panel2.TabIndex = 18;
            // 
            // lblAction
            // 
            this.lblAction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance9.BackColor = System.Drawing.Color.Transparent;
            appearance9.ForeColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lblAction.Appearance = appearance9;
            this.lblAction.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblAction.Location = new System.Drawing.Point(180, 47);
            this.lblAction.Margin = new System.Windows.Forms.Padding(4);
            this.lblAction.Name = "lblAction";
            this.lblAction.Size = new System.Drawing.Size(643, 19);
            this.lblAction.TabIndex = 28;
            this.lblAction.Text = "Оберіть сертифікати, які потрібно оновити, та за необхідності відредагуйте поле \"П" +
    "очаток дії\".";
            this.lblAction.UseAppStyling = false;
            // 
            // uLblWarn
            // 
            this.uLblWarn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance29.BackColor = System.Drawing.Color.Transparent;
            appearance29.ForeColor = System.Drawing.Color.FromArgb(110, 110, 110);
            appearance29.TextVAlignAsString = "Middle";
            this.uLblWarn.Appearance = appearance29;
            this.uLblWarn.Font = new System.Drawing.Font("Verdana", 8F);
            this.uLblWarn.Location = new System.Drawing.Point(335, 102);
            this.uLblWarn.Margin = new System.Windows.Forms.Padding(4);
            this.uLblWarn.Name = "uLblWarn";
            this.uLblWarn.Size = new System.Drawing.Size(412, 53);
            this.uLblWarn.TabIndex = 27;
            this.uLblWarn.Text = "УВАГА! Отримати нові сертифікати ЕП в програмі можливо за відсутності змін у даних" +
    " (П.І.Б., адреса, назва тощо)";
            this.uLblWarn.UseAppStyling = false;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance34.BackColor = Color.Transparent;
            appearance34.ImageBackground = global::EvreTix.Properties.Resources.btnCloseCross;
            this.btnClose.Appearance = appearance34;
            this.btnClose.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            appearance35.BorderColor = System.Drawing.Color.Transparent;
            this.btnClose.HotTrackAppearance = appearance35;
            this.btnClose.Location = new System.Drawing.Point(1431, 3);
            this.btnClose.Name = "btnClose";
            appearance2.BorderColor = System.Drawing.Color.Transparent;
            this.btnClose.PressedAppearance = appearance2;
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
            this.lblTitle.BackColor = Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTitle.ForeColor = Color.FromArgb(32, 32, 32);
            this.lblTitle.Location = new System.Drawing.Point(177, 13);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(511, 18);
            this.lblTitle.TabIndex = 9;
            this.lblTitle.Text = "Формування заявок на кваліфіковані сертифікати ЕП";
            // 
            // FormArmCrtCertExtReq
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::EvreTix.Properties.Resources.FormCrtCertExtReqBorder;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1467, 787);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.ultraPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormArmCrtCertExtReq";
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

        private static string _RegexEmailPattern = "[a-zA-Z0-9!#$%&'*+/=?^_`{|}~-]+(?:\\.[a-zA-Z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-zA-Z0-9](?:[a-zA-Z0-9-]*[a-zA-Z0-9])?\\.)+[a-zA-Z0-9](?:[a-zA-Z0-9-]*[a-zA-Z0-9])?";
        #endregion

        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager uToolTipMgr;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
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
        private System.Windows.Forms.PictureBox pbLeftNum;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel lblAction;
        private Infragistics.Win.Misc.UltraLabel uLblWarn;
    }
}
