using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace EvreTix.Adm.Cert.ARM
{
	partial class FormArmProcessCrtCertReqKind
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
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("clear");
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton6 = new Infragistics.Win.UltraWinEditors.EditorButton("clear");
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton7 = new Infragistics.Win.UltraWinEditors.EditorButton("open");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton8 = new Infragistics.Win.UltraWinEditors.EditorButton("load");
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            this.utbNewCert = new Infragistics.Win.Misc.UltraButton();
            this.utbProLong = new Infragistics.Win.Misc.UltraButton();
            this.utbReissueCert = new Infragistics.Win.Misc.UltraButton();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.uTEdAddress = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.uTEdCity = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uTEdArea = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uTEdZip = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.panelOrg = new System.Windows.Forms.Panel();
            this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            this.rBtFiz = new System.Windows.Forms.RadioButton();
            this.rBtJur = new System.Windows.Forms.RadioButton();
            this.uTEdEdrpou = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uTEdOrgName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.uTEdDialogPswd = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.uTEdPIBOsob = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uTEdTelOsob = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdZip)).BeginInit();
            this.panelOrg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
            this.ultraGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdEdrpou)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdOrgName)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdDialogPswd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdPIBOsob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdTelOsob)).BeginInit();
            this.SuspendLayout();
            // 
            // utbNewCert
            // 
            this.utbNewCert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance14.ImageBackground = global::EvreTix.Properties.Resources.FormCrtCertReqKindNewBtn;
            this.utbNewCert.Appearance = appearance14;
            this.utbNewCert.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.utbNewCert.DialogResult = System.Windows.Forms.DialogResult.OK;
            appearance15.BorderColor = System.Drawing.Color.Transparent;
            this.utbNewCert.HotTrackAppearance = appearance15;
            this.utbNewCert.Location = new System.Drawing.Point(163, 405);
            this.utbNewCert.Name = "utbNewCert";
            appearance17.BorderColor = System.Drawing.Color.Transparent;
            this.utbNewCert.PressedAppearance = appearance17;
            this.utbNewCert.ShowFocusRect = false;
            this.utbNewCert.ShowOutline = false;
            this.utbNewCert.Size = new System.Drawing.Size(205, 201);
            this.utbNewCert.TabIndex = 5;
            this.utbNewCert.UseAppStyling = false;
            this.utbNewCert.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.utbNewCert.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.utbNewCert.Click += new System.EventHandler(this.utbNewCert_Click);
            // 
            // utbProLong
            // 
            this.utbProLong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance16.ImageBackground = global::EvreTix.Properties.Resources.FormCrtCertReqKindProlongBtn;
            this.utbProLong.Appearance = appearance16;
            this.utbProLong.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.utbProLong.DialogResult = System.Windows.Forms.DialogResult.OK;
            appearance21.BorderColor = System.Drawing.Color.Transparent;
            this.utbProLong.HotTrackAppearance = appearance21;
            this.utbProLong.Location = new System.Drawing.Point(390, 405);
            this.utbProLong.Name = "utbProLong";
            appearance22.BorderColor = System.Drawing.Color.Transparent;
            this.utbProLong.PressedAppearance = appearance22;
            this.utbProLong.ShowFocusRect = false;
            this.utbProLong.ShowOutline = false;
            this.utbProLong.Size = new System.Drawing.Size(205, 201);
            this.utbProLong.TabIndex = 6;
            this.utbProLong.UseAppStyling = false;
            this.utbProLong.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.utbProLong.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.utbProLong.Click += new System.EventHandler(this.utbProLong_Click);
            // 
            // utbReissueCert
            // 
            this.utbReissueCert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance23.ImageBackground = global::EvreTix.Properties.Resources.FormCrtCertReqKindReissueBtn;
            this.utbReissueCert.Appearance = appearance23;
            this.utbReissueCert.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.utbReissueCert.DialogResult = System.Windows.Forms.DialogResult.OK;
            appearance18.BorderColor = System.Drawing.Color.Transparent;
            this.utbReissueCert.HotTrackAppearance = appearance18;
            this.utbReissueCert.Location = new System.Drawing.Point(622, 405);
            this.utbReissueCert.Name = "utbReissueCert";
            appearance19.BorderColor = System.Drawing.Color.Transparent;
            this.utbReissueCert.PressedAppearance = appearance19;
            this.utbReissueCert.ShowFocusRect = false;
            this.utbReissueCert.ShowOutline = false;
            this.utbReissueCert.Size = new System.Drawing.Size(205, 201);
            this.utbReissueCert.TabIndex = 7;
            this.utbReissueCert.UseAppStyling = false;
            this.utbReissueCert.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.utbReissueCert.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.utbReissueCert.Click += new System.EventHandler(this.utbReissueCert_Click);
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.btnCancel);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 616);
            this.ultraPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(1000, 50);
            this.ultraPanel1.TabIndex = 7;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(887, 14);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 28);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Скасувати";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ultraGroupBox1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 136);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1000, 115);
            this.panel2.TabIndex = 2;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.uTEdAddress);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel11);
            this.ultraGroupBox1.Controls.Add(this.uTEdCity);
            this.ultraGroupBox1.Controls.Add(this.uTEdArea);
            this.ultraGroupBox1.Controls.Add(this.uTEdZip);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Location = new System.Drawing.Point(105, 3);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(796, 100);
            this.ultraGroupBox1.TabIndex = 2;
            this.ultraGroupBox1.Text = "Адреса";
            // 
            // uTEdAddress
            // 
            this.uTEdAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uTEdAddress.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uTEdAddress.Location = new System.Drawing.Point(481, 53);
            this.uTEdAddress.Name = "uTEdAddress";
            this.uTEdAddress.NullText = "введіть адресу";
            appearance24.FontData.ItalicAsString = "True";
            appearance24.ForeColor = System.Drawing.Color.Gray;
            this.uTEdAddress.NullTextAppearance = appearance24;
            this.uTEdAddress.Size = new System.Drawing.Size(309, 24);
            this.uTEdAddress.TabIndex = 3;
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel4.Location = new System.Drawing.Point(405, 57);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(50, 17);
            this.ultraLabel4.TabIndex = 15;
            this.ultraLabel4.Text = "Адреса";
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.AutoSize = true;
            this.ultraLabel11.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel11.Location = new System.Drawing.Point(406, 31);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(115, 17);
            this.ultraLabel11.TabIndex = 13;
            this.ultraLabel11.Text = "Населений пункт";
            // 
            // uTEdCity
            // 
            this.uTEdCity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance25.BackColor = System.Drawing.Color.Cornsilk;
            this.uTEdCity.Appearance = appearance25;
            this.uTEdCity.BackColor = System.Drawing.Color.Cornsilk;
            editorButton3.Key = "show";
            editorButton3.Text = "...";
            editorButton3.Width = 22;
            editorButton4.Key = "clear";
            editorButton4.Text = "X";
            editorButton4.Width = 22;
            this.uTEdCity.ButtonsRight.Add(editorButton3);
            this.uTEdCity.ButtonsRight.Add(editorButton4);
            this.uTEdCity.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uTEdCity.Location = new System.Drawing.Point(554, 26);
            this.uTEdCity.Name = "uTEdCity";
            this.uTEdCity.NullText = "введіть назву населеного пункту";
            appearance26.BackColor = System.Drawing.Color.Cornsilk;
            appearance26.FontData.ItalicAsString = "True";
            appearance26.ForeColor = System.Drawing.Color.Gray;
            this.uTEdCity.NullTextAppearance = appearance26;
            this.uTEdCity.Size = new System.Drawing.Size(236, 24);
            this.uTEdCity.TabIndex = 2;
            this.uTEdCity.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uTEdCity_EditorButtonClick);
            this.uTEdCity.TextChanged += new System.EventHandler(this.uTEd_TextChanged);
            // 
            // uTEdArea
            // 
            this.uTEdArea.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance27.BackColor = System.Drawing.Color.Cornsilk;
            this.uTEdArea.Appearance = appearance27;
            this.uTEdArea.BackColor = System.Drawing.Color.Cornsilk;
            editorButton5.Key = "show";
            editorButton5.Text = "...";
            editorButton5.Width = 22;
            editorButton6.Key = "clear";
            editorButton6.Text = "X";
            editorButton6.Width = 22;
            this.uTEdArea.ButtonsRight.Add(editorButton5);
            this.uTEdArea.ButtonsRight.Add(editorButton6);
            this.uTEdArea.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uTEdArea.Location = new System.Drawing.Point(96, 26);
            this.uTEdArea.Name = "uTEdArea";
            this.uTEdArea.NullText = "введіть область";
            appearance28.BackColor = System.Drawing.Color.Cornsilk;
            appearance28.FontData.ItalicAsString = "True";
            appearance28.ForeColor = System.Drawing.Color.Gray;
            this.uTEdArea.NullTextAppearance = appearance28;
            this.uTEdArea.Size = new System.Drawing.Size(286, 24);
            this.uTEdArea.TabIndex = 0;
            this.uTEdArea.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uTEdArea_EditorButtonClick);
            this.uTEdArea.TextChanged += new System.EventHandler(this.uTEd_TextChanged);
            // 
            // uTEdZip
            // 
            this.uTEdZip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uTEdZip.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uTEdZip.Location = new System.Drawing.Point(96, 53);
            this.uTEdZip.Name = "uTEdZip";
            this.uTEdZip.NullText = "введіть індекс";
            appearance29.FontData.ItalicAsString = "True";
            appearance29.ForeColor = System.Drawing.Color.Gray;
            this.uTEdZip.NullTextAppearance = appearance29;
            this.uTEdZip.Size = new System.Drawing.Size(286, 24);
            this.uTEdZip.TabIndex = 1;
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel5.Location = new System.Drawing.Point(6, 30);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(57, 17);
            this.ultraLabel5.TabIndex = 5;
            this.ultraLabel5.Text = "Область";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel1.Location = new System.Drawing.Point(6, 57);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(47, 17);
            this.ultraLabel1.TabIndex = 7;
            this.ultraLabel1.Text = "Індекс";
            // 
            // panelOrg
            // 
            this.panelOrg.Controls.Add(this.ultraGroupBox4);
            this.panelOrg.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOrg.Location = new System.Drawing.Point(0, 0);
            this.panelOrg.Name = "panelOrg";
            this.panelOrg.Size = new System.Drawing.Size(1000, 136);
            this.panelOrg.TabIndex = 0;
            // 
            // ultraGroupBox4
            // 
            this.ultraGroupBox4.Controls.Add(this.rBtFiz);
            this.ultraGroupBox4.Controls.Add(this.rBtJur);
            this.ultraGroupBox4.Controls.Add(this.uTEdEdrpou);
            this.ultraGroupBox4.Controls.Add(this.uTEdOrgName);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel18);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel19);
            this.ultraGroupBox4.Location = new System.Drawing.Point(105, 3);
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            this.ultraGroupBox4.Size = new System.Drawing.Size(796, 127);
            this.ultraGroupBox4.TabIndex = 0;
            this.ultraGroupBox4.Text = "Дані організації";
            // 
            // rBtFiz
            // 
            this.rBtFiz.AutoSize = true;
            this.rBtFiz.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rBtFiz.Location = new System.Drawing.Point(13, 101);
            this.rBtFiz.Name = "rBtFiz";
            this.rBtFiz.Size = new System.Drawing.Size(173, 17);
            this.rBtFiz.TabIndex = 31;
            this.rBtFiz.TabStop = true;
            this.rBtFiz.Text = "Фізична особа - підприємець";
            this.rBtFiz.UseVisualStyleBackColor = true;
            // 
            // rBtJur
            // 
            this.rBtJur.AutoSize = true;
            this.rBtJur.Checked = true;
            this.rBtJur.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rBtJur.Location = new System.Drawing.Point(13, 78);
            this.rBtJur.Name = "rBtJur";
            this.rBtJur.Size = new System.Drawing.Size(108, 17);
            this.rBtJur.TabIndex = 30;
            this.rBtJur.TabStop = true;
            this.rBtJur.Text = "Юридична особа";
            this.rBtJur.UseVisualStyleBackColor = true;
            // 
            // uTEdEdrpou
            // 
            this.uTEdEdrpou.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance30.BackColor = System.Drawing.Color.Cornsilk;
            this.uTEdEdrpou.Appearance = appearance30;
            this.uTEdEdrpou.BackColor = System.Drawing.Color.Cornsilk;
            editorButton7.Key = "open";
            editorButton7.Text = "...";
            editorButton8.Key = "load";
            editorButton8.Text = "I-net";
            this.uTEdEdrpou.ButtonsRight.Add(editorButton7);
            this.uTEdEdrpou.ButtonsRight.Add(editorButton8);
            this.uTEdEdrpou.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uTEdEdrpou.Location = new System.Drawing.Point(220, 22);
            this.uTEdEdrpou.Name = "uTEdEdrpou";
            this.uTEdEdrpou.NullText = "введіть ЄДРПОУ організації";
            appearance31.BackColor = System.Drawing.Color.Cornsilk;
            appearance31.FontData.ItalicAsString = "True";
            appearance31.ForeColor = System.Drawing.Color.Gray;
            this.uTEdEdrpou.NullTextAppearance = appearance31;
            this.uTEdEdrpou.Size = new System.Drawing.Size(569, 24);
            this.uTEdEdrpou.TabIndex = 0;
            this.uTEdEdrpou.ValueChanged += new System.EventHandler(this.uTEdEdrpou_TextChanged);
            this.uTEdEdrpou.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uTEdEdrpou_EditorButtonClick);
            // 
            // uTEdOrgName
            // 
            this.uTEdOrgName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance32.BackColor = System.Drawing.Color.Cornsilk;
            this.uTEdOrgName.Appearance = appearance32;
            this.uTEdOrgName.BackColor = System.Drawing.Color.Cornsilk;
            this.uTEdOrgName.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uTEdOrgName.Location = new System.Drawing.Point(220, 49);
            this.uTEdOrgName.MaxLength = 64;
            this.uTEdOrgName.Name = "uTEdOrgName";
            this.uTEdOrgName.NullText = "введіть назву організації";
            appearance33.BackColor = System.Drawing.Color.Cornsilk;
            appearance33.FontData.ItalicAsString = "True";
            appearance33.ForeColor = System.Drawing.Color.Gray;
            this.uTEdOrgName.NullTextAppearance = appearance33;
            this.uTEdOrgName.Size = new System.Drawing.Size(569, 24);
            this.uTEdOrgName.TabIndex = 1;
            this.uTEdOrgName.TextChanged += new System.EventHandler(this.uTEd_TextChanged);
            // 
            // ultraLabel18
            // 
            this.ultraLabel18.AutoSize = true;
            this.ultraLabel18.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel18.Location = new System.Drawing.Point(6, 26);
            this.ultraLabel18.Name = "ultraLabel18";
            this.ultraLabel18.Size = new System.Drawing.Size(56, 17);
            this.ultraLabel18.TabIndex = 5;
            this.ultraLabel18.Text = "ЄДРПОУ";
            // 
            // ultraLabel19
            // 
            this.ultraLabel19.AutoSize = true;
            this.ultraLabel19.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel19.Location = new System.Drawing.Point(6, 53);
            this.ultraLabel19.Name = "ultraLabel19";
            this.ultraLabel19.Size = new System.Drawing.Size(115, 17);
            this.ultraLabel19.TabIndex = 7;
            this.ultraLabel19.Text = "Назва організації";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ultraGroupBox2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 251);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1000, 136);
            this.panel1.TabIndex = 4;
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.uTEdDialogPswd);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox2.Controls.Add(this.uTEdPIBOsob);
            this.ultraGroupBox2.Controls.Add(this.uTEdTelOsob);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel15);
            this.ultraGroupBox2.Location = new System.Drawing.Point(105, 3);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(796, 118);
            this.ultraGroupBox2.TabIndex = 4;
            this.ultraGroupBox2.Text = "Відповідальна особа";
            // 
            // uTEdDialogPswd
            // 
            this.uTEdDialogPswd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance34.BackColor = System.Drawing.Color.Cornsilk;
            this.uTEdDialogPswd.Appearance = appearance34;
            this.uTEdDialogPswd.BackColor = System.Drawing.Color.Cornsilk;
            this.uTEdDialogPswd.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uTEdDialogPswd.Location = new System.Drawing.Point(285, 83);
            this.uTEdDialogPswd.Name = "uTEdDialogPswd";
            this.uTEdDialogPswd.NullText = "введіть кодове слово для ідентифікації особи при спілкуванні з представником КНЕДП" +
    " ";
            appearance35.BackColor = System.Drawing.Color.Cornsilk;
            appearance35.FontData.ItalicAsString = "True";
            appearance35.ForeColor = System.Drawing.Color.Gray;
            this.uTEdDialogPswd.NullTextAppearance = appearance35;
            this.uTEdDialogPswd.Size = new System.Drawing.Size(504, 24);
            this.uTEdDialogPswd.TabIndex = 2;
            this.uTEdDialogPswd.TextChanged += new System.EventHandler(this.uTEd_TextChanged);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel3.Location = new System.Drawing.Point(6, 87);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(124, 17);
            this.ultraLabel3.TabIndex = 9;
            this.ultraLabel3.Text = "Парольний діалог:";
            // 
            // uTEdPIBOsob
            // 
            this.uTEdPIBOsob.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance36.BackColor = System.Drawing.Color.Cornsilk;
            this.uTEdPIBOsob.Appearance = appearance36;
            this.uTEdPIBOsob.BackColor = System.Drawing.Color.Cornsilk;
            this.uTEdPIBOsob.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uTEdPIBOsob.Location = new System.Drawing.Point(285, 29);
            this.uTEdPIBOsob.Name = "uTEdPIBOsob";
            this.uTEdPIBOsob.NullText = "введіть дані особи, з якою зможе зв’язатися менеджер у разі додаткових запитань" +
    " ";
            appearance37.BackColor = System.Drawing.Color.Cornsilk;
            appearance37.FontData.ItalicAsString = "True";
            appearance37.ForeColor = System.Drawing.Color.Gray;
            this.uTEdPIBOsob.NullTextAppearance = appearance37;
            this.uTEdPIBOsob.Size = new System.Drawing.Size(504, 24);
            this.uTEdPIBOsob.TabIndex = 0;
            this.uTEdPIBOsob.ValueChanged += new System.EventHandler(this.uTEdPIBOsob_TextChanged);
            // 
            // uTEdTelOsob
            // 
            this.uTEdTelOsob.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance38.BackColor = System.Drawing.Color.Cornsilk;
            this.uTEdTelOsob.Appearance = appearance38;
            this.uTEdTelOsob.BackColor = System.Drawing.Color.Cornsilk;
            this.uTEdTelOsob.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uTEdTelOsob.Location = new System.Drawing.Point(285, 56);
            this.uTEdTelOsob.Name = "uTEdTelOsob";
            this.uTEdTelOsob.NullText = "введіть контактний номер уповноваженої особи ";
            appearance39.BackColor = System.Drawing.Color.Cornsilk;
            appearance39.FontData.ItalicAsString = "True";
            appearance39.ForeColor = System.Drawing.Color.Gray;
            this.uTEdTelOsob.NullTextAppearance = appearance39;
            this.uTEdTelOsob.Size = new System.Drawing.Size(504, 24);
            this.uTEdTelOsob.TabIndex = 1;
            this.uTEdTelOsob.ValueChanged += new System.EventHandler(this.uTEdTelOsob_TextChanged);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel2.Location = new System.Drawing.Point(6, 33);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(156, 17);
            this.ultraLabel2.TabIndex = 5;
            this.ultraLabel2.Text = "П.І.Б контактної особи:";
            // 
            // ultraLabel15
            // 
            this.ultraLabel15.AutoSize = true;
            this.ultraLabel15.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel15.Location = new System.Drawing.Point(6, 60);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(180, 17);
            this.ultraLabel15.TabIndex = 7;
            this.ultraLabel15.Text = "Телефон контактної особи:";
            // 
            // FormArmProcessCrtCertReqKind
            // 
            this.AcceptButton = this.utbNewCert;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1000, 666);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panelOrg);
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this.utbReissueCert);
            this.Controls.Add(this.utbProLong);
            this.Controls.Add(this.utbNewCert);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormArmProcessCrtCertReqKind";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Формування заявок на сертифікат";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormProcessCrtCertReqKind_KeyDown);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdZip)).EndInit();
            this.panelOrg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
            this.ultraGroupBox4.ResumeLayout(false);
            this.ultraGroupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdEdrpou)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdOrgName)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdDialogPswd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdPIBOsob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdTelOsob)).EndInit();
            this.ResumeLayout(false);

		}

		private UltraButton utbNewCert;
		private UltraButton utbProLong;
		private UltraButton utbReissueCert;
		private UltraPanel ultraPanel1;
		private UltraButton btnCancel;
		private System.Windows.Forms.Panel panel2;
		private UltraGroupBox ultraGroupBox1;
		private UltraTextEditor uTEdAddress;
		private UltraLabel ultraLabel4;
		private UltraLabel ultraLabel11;
		private UltraTextEditor uTEdCity;
		private UltraTextEditor uTEdArea;
		private UltraTextEditor uTEdZip;
		private UltraLabel ultraLabel5;
		private UltraLabel ultraLabel1;
		private System.Windows.Forms.Panel panelOrg;
		private UltraGroupBox ultraGroupBox4;
		private System.Windows.Forms.RadioButton rBtFiz;
		private System.Windows.Forms.RadioButton rBtJur;
		private UltraTextEditor uTEdEdrpou;
		private UltraTextEditor uTEdOrgName;
		private UltraLabel ultraLabel18;
		private UltraLabel ultraLabel19;
		private System.Windows.Forms.Panel panel1;
		private UltraGroupBox ultraGroupBox2;
		private UltraTextEditor uTEdDialogPswd;
		private UltraLabel ultraLabel3;
		private UltraTextEditor uTEdPIBOsob;
		private UltraTextEditor uTEdTelOsob;
		private UltraLabel ultraLabel2;
		private UltraLabel ultraLabel15;
	}
}
