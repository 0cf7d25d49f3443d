namespace EvreTix.Adm
{
	partial class FormTransferToBratavex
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
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTransferToBratavex));
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
			this.uLphoneErMes = new Infragistics.Win.Misc.UltraLabel();
			this.uLphoneErPic = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.uMEphone = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.uPlogin = new Infragistics.Win.Misc.UltraPanel();
			this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
			this.uTEphone = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.uLpwdMes = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
			this.uLpwdPic = new Infragistics.Win.Misc.UltraLabel();
			this.uFLForgotPasword = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.uTEpwd = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.uPregister = new Infragistics.Win.Misc.UltraPanel();
			this.uLTab3Pic4 = new Infragistics.Win.Misc.UltraLabel();
			this.uLTab3Pic1 = new Infragistics.Win.Misc.UltraLabel();
			this.uLTab3Pic2 = new Infragistics.Win.Misc.UltraLabel();
			this.uLTab3Pic3 = new Infragistics.Win.Misc.UltraLabel();
			this.uLTab3Mes = new Infragistics.Win.Misc.UltraLabel();
			this.uTEphone2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.uFLYgoda = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
			this.uCEymova2 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.uTEreplyPWD2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.uLreplyPwd2 = new Infragistics.Win.Misc.UltraLabel();
			this.uTEpwd2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.uLpwd = new Infragistics.Win.Misc.UltraLabel();
			this.uTElogin2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.uLlogin2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
			this.uLTab4Mes = new Infragistics.Win.Misc.UltraLabel();
			this.uFLeula = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
			this.ultraButton2 = new Infragistics.Win.Misc.UltraButton();
			this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
			this.uFLSMS = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
			this.uLTab5Mes = new Infragistics.Win.Misc.UltraLabel();
			this.uMESMS = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraPanel4 = new Infragistics.Win.Misc.UltraPanel();
			this.dTPSendPeriod = new System.Windows.Forms.DateTimePicker();
			this.uLTab6Mes = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraPanel5 = new Infragistics.Win.Misc.UltraPanel();
			this.uFFinishSynch = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
			this.ultraTabPageControl8 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.ultraPanelOper = new Infragistics.Win.Misc.UltraPanel();
			this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraBtNext = new DevExpress.XtraEditors.SimpleButton();
			this.ultraBtCancel = new DevExpress.XtraEditors.SimpleButton();
			this.ultraBtPrevious = new DevExpress.XtraEditors.SimpleButton();
			this.ubtnHelp = new DevExpress.XtraEditors.SimpleButton();
			this.ultraTabPageControl1.SuspendLayout();
			this.ultraPanel1.ClientArea.SuspendLayout();
			this.ultraPanel1.SuspendLayout();
			this.ultraTabPageControl2.SuspendLayout();
			this.uPlogin.ClientArea.SuspendLayout();
			this.uPlogin.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uTEphone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uTEpwd)).BeginInit();
			this.ultraTabPageControl3.SuspendLayout();
			this.uPregister.ClientArea.SuspendLayout();
			this.uPregister.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uTEphone2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uCEymova2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uTEreplyPWD2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uTEpwd2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uTElogin2)).BeginInit();
			this.ultraTabPageControl4.SuspendLayout();
			this.ultraPanel2.ClientArea.SuspendLayout();
			this.ultraPanel2.SuspendLayout();
			this.ultraTabPageControl5.SuspendLayout();
			this.ultraPanel3.ClientArea.SuspendLayout();
			this.ultraPanel3.SuspendLayout();
			this.ultraTabPageControl6.SuspendLayout();
			this.ultraPanel4.ClientArea.SuspendLayout();
			this.ultraPanel4.SuspendLayout();
			this.ultraTabPageControl7.SuspendLayout();
			this.ultraPanel5.ClientArea.SuspendLayout();
			this.ultraPanel5.SuspendLayout();
			this.ultraTabPageControl8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.ultraPanelOper.ClientArea.SuspendLayout();
			this.ultraPanelOper.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
			this.ultraTabControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.ultraPanel1);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(0, 0);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(418, 260);
			// 
			// ultraPanel1
			// 
			this.ultraPanel1.ClientArea.Controls.Add(this.uLphoneErMes);
			this.ultraPanel1.ClientArea.Controls.Add(this.uLphoneErPic);
			this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel4);
			this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel2);
			this.ultraPanel1.ClientArea.Controls.Add(this.uMEphone);
			this.ultraPanel1.Location = new System.Drawing.Point(9, 3);
			this.ultraPanel1.Name = "ultraPanel1";
			this.ultraPanel1.Size = new System.Drawing.Size(397, 236);
			this.ultraPanel1.TabIndex = 5;
			// 
			// uLphoneErMes
			// 
			appearance1.ForeColor = System.Drawing.Color.Red;
			this.uLphoneErMes.Appearance = appearance1;
			this.uLphoneErMes.Location = new System.Drawing.Point(3, 128);
			this.uLphoneErMes.Name = "uLphoneErMes";
			this.uLphoneErMes.Size = new System.Drawing.Size(385, 53);
			this.uLphoneErMes.TabIndex = 14;
			this.uLphoneErMes.Text = "*";
			// 
			// uLphoneErPic
			// 
			appearance2.ForeColor = System.Drawing.Color.Red;
			this.uLphoneErPic.Appearance = appearance2;
			this.uLphoneErPic.Location = new System.Drawing.Point(374, 96);
			this.uLphoneErPic.Name = "uLphoneErPic";
			this.uLphoneErPic.Size = new System.Drawing.Size(14, 23);
			this.uLphoneErPic.TabIndex = 13;
			this.uLphoneErPic.Text = "*";
			// 
			// ultraLabel4
			// 
			appearance3.TextVAlignAsString = "Middle";
			this.ultraLabel4.Appearance = appearance3;
			this.ultraLabel4.Location = new System.Drawing.Point(3, 99);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Size = new System.Drawing.Size(100, 23);
			this.ultraLabel4.TabIndex = 5;
			this.ultraLabel4.Text = "Телефон";
			// 
			// ultraLabel2
			// 
			this.ultraLabel2.Location = new System.Drawing.Point(3, 3);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(385, 87);
			this.ultraLabel2.TabIndex = 4;
			this.ultraLabel2.Text = resources.GetString("ultraLabel2.Text");
			// 
			// uMEphone
			// 
			this.uMEphone.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
			this.uMEphone.InputMask = "+38(099) 999-99-99";
			this.uMEphone.Location = new System.Drawing.Point(206, 99);
			this.uMEphone.Name = "uMEphone";
			this.uMEphone.NonAutoSizeHeight = 20;
			this.uMEphone.NullText = "";
			this.uMEphone.Size = new System.Drawing.Size(162, 20);
			this.uMEphone.TabIndex = 0;
			this.uMEphone.Text = "+38(0) --";
			this.uMEphone.ValueChanged += new System.EventHandler(this.uMEphone_ValueChanged);
			this.uMEphone.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uMEphone_KeyDown);
			this.uMEphone.MouseClick += new System.Windows.Forms.MouseEventHandler(this.uMEphone_MouseClick);
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.uPlogin);
			this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(418, 260);
			// 
			// uPlogin
			// 
			this.uPlogin.ClientArea.Controls.Add(this.ultraLabel6);
			this.uPlogin.ClientArea.Controls.Add(this.uTEphone);
			this.uPlogin.ClientArea.Controls.Add(this.uLpwdMes);
			this.uPlogin.ClientArea.Controls.Add(this.ultraLabel10);
			this.uPlogin.ClientArea.Controls.Add(this.uLpwdPic);
			this.uPlogin.ClientArea.Controls.Add(this.uFLForgotPasword);
			this.uPlogin.ClientArea.Controls.Add(this.ultraLabel1);
			this.uPlogin.ClientArea.Controls.Add(this.uTEpwd);
			this.uPlogin.Location = new System.Drawing.Point(3, 3);
			this.uPlogin.Name = "uPlogin";
			this.uPlogin.Size = new System.Drawing.Size(404, 240);
			this.uPlogin.TabIndex = 6;
			// 
			// ultraLabel6
			// 
			appearance4.TextVAlignAsString = "Middle";
			this.ultraLabel6.Appearance = appearance4;
			this.ultraLabel6.Location = new System.Drawing.Point(4, 3);
			this.ultraLabel6.Name = "ultraLabel6";
			this.ultraLabel6.Size = new System.Drawing.Size(377, 37);
			this.ultraLabel6.TabIndex = 14;
			this.ultraLabel6.Text = "Введіть пароль, для входу у веб-сервіс СОТА та натисніть кнопку \"Далі\"";
			// 
			// uTEphone
			// 
			this.uTEphone.Enabled = false;
			this.uTEphone.Location = new System.Drawing.Point(219, 46);
			this.uTEphone.Name = "uTEphone";
			this.uTEphone.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.uTEphone.Size = new System.Drawing.Size(162, 21);
			this.uTEphone.TabIndex = 13;
			// 
			// uLpwdMes
			// 
			appearance5.ForeColor = System.Drawing.Color.Red;
			this.uLpwdMes.Appearance = appearance5;
			this.uLpwdMes.Location = new System.Drawing.Point(4, 127);
			this.uLpwdMes.Name = "uLpwdMes";
			this.uLpwdMes.Size = new System.Drawing.Size(391, 63);
			this.uLpwdMes.TabIndex = 12;
			this.uLpwdMes.Text = "*";
			// 
			// ultraLabel10
			// 
			appearance6.TextVAlignAsString = "Middle";
			this.ultraLabel10.Appearance = appearance6;
			this.ultraLabel10.Location = new System.Drawing.Point(4, 46);
			this.ultraLabel10.Name = "ultraLabel10";
			this.ultraLabel10.Size = new System.Drawing.Size(192, 23);
			this.ultraLabel10.TabIndex = 11;
			this.ultraLabel10.Text = "Телефон користувача";
			// 
			// uLpwdPic
			// 
			appearance7.ForeColor = System.Drawing.Color.Red;
			this.uLpwdPic.Appearance = appearance7;
			this.uLpwdPic.Location = new System.Drawing.Point(387, 74);
			this.uLpwdPic.Name = "uLpwdPic";
			this.uLpwdPic.Size = new System.Drawing.Size(15, 23);
			this.uLpwdPic.TabIndex = 9;
			this.uLpwdPic.Text = "*";
			// 
			// uFLForgotPasword
			// 
			this.uFLForgotPasword.Location = new System.Drawing.Point(219, 101);
			this.uFLForgotPasword.Name = "uFLForgotPasword";
			this.uFLForgotPasword.Size = new System.Drawing.Size(108, 20);
			this.uFLForgotPasword.TabIndex = 8;
			this.uFLForgotPasword.TabStop = true;
			this.uFLForgotPasword.Value = "text";
			// 
			// ultraLabel1
			// 
			appearance8.TextVAlignAsString = "Middle";
			this.ultraLabel1.Appearance = appearance8;
			this.ultraLabel1.Location = new System.Drawing.Point(4, 74);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(129, 23);
			this.ultraLabel1.TabIndex = 7;
			this.ultraLabel1.Text = "Пароль";
			// 
			// uTEpwd
			// 
			appearance9.BackColor = System.Drawing.Color.Transparent;
			appearance9.BorderColor = System.Drawing.Color.Transparent;
			appearance9.Image = global::EvreTix.Properties.Resources.ShowPass;
			appearance9.ImageHAlign = Infragistics.Win.HAlign.Right;
			appearance9.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
			editorButton1.Appearance = appearance9;
			editorButton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
			editorButton1.Width = 23;
			this.uTEpwd.ButtonsRight.Add(editorButton1);
			this.uTEpwd.Location = new System.Drawing.Point(219, 74);
			this.uTEpwd.Name = "uTEpwd";
			this.uTEpwd.PasswordChar = '*';
			this.uTEpwd.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.uTEpwd.Size = new System.Drawing.Size(162, 21);
			this.uTEpwd.TabIndex = 2;
			this.uTEpwd.TextChanged += new System.EventHandler(this.uTEpwd_TextChanged);
			this.uTEpwd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uTEpwd_KeyDown);
			this.uTEpwd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uTEpwd_MouseDown);
			this.uTEpwd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.uTEpwd_MouseUp);
			// 
			// ultraTabPageControl3
			// 
			this.ultraTabPageControl3.Controls.Add(this.uPregister);
			this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			this.ultraTabPageControl3.Size = new System.Drawing.Size(418, 260);
			// 
			// uPregister
			// 
			this.uPregister.ClientArea.Controls.Add(this.uLTab3Pic4);
			this.uPregister.ClientArea.Controls.Add(this.uLTab3Pic1);
			this.uPregister.ClientArea.Controls.Add(this.uLTab3Pic2);
			this.uPregister.ClientArea.Controls.Add(this.uLTab3Pic3);
			this.uPregister.ClientArea.Controls.Add(this.uLTab3Mes);
			this.uPregister.ClientArea.Controls.Add(this.uTEphone2);
			this.uPregister.ClientArea.Controls.Add(this.ultraLabel12);
			this.uPregister.ClientArea.Controls.Add(this.ultraLabel3);
			this.uPregister.ClientArea.Controls.Add(this.uFLYgoda);
			this.uPregister.ClientArea.Controls.Add(this.uCEymova2);
			this.uPregister.ClientArea.Controls.Add(this.uTEreplyPWD2);
			this.uPregister.ClientArea.Controls.Add(this.uLreplyPwd2);
			this.uPregister.ClientArea.Controls.Add(this.uTEpwd2);
			this.uPregister.ClientArea.Controls.Add(this.uLpwd);
			this.uPregister.ClientArea.Controls.Add(this.uTElogin2);
			this.uPregister.ClientArea.Controls.Add(this.uLlogin2);
			this.uPregister.Location = new System.Drawing.Point(3, 3);
			this.uPregister.Name = "uPregister";
			this.uPregister.Size = new System.Drawing.Size(405, 240);
			this.uPregister.TabIndex = 7;
			// 
			// uLTab3Pic4
			// 
			appearance10.ForeColor = System.Drawing.Color.Red;
			this.uLTab3Pic4.Appearance = appearance10;
			this.uLTab3Pic4.Location = new System.Drawing.Point(387, 117);
			this.uLTab3Pic4.Name = "uLTab3Pic4";
			this.uLTab3Pic4.Size = new System.Drawing.Size(15, 23);
			this.uLTab3Pic4.TabIndex = 18;
			this.uLTab3Pic4.Text = "*";
			// 
			// uLTab3Pic1
			// 
			appearance11.ForeColor = System.Drawing.Color.Red;
			this.uLTab3Pic1.Appearance = appearance11;
			this.uLTab3Pic1.Location = new System.Drawing.Point(387, 32);
			this.uLTab3Pic1.Name = "uLTab3Pic1";
			this.uLTab3Pic1.Size = new System.Drawing.Size(15, 23);
			this.uLTab3Pic1.TabIndex = 17;
			this.uLTab3Pic1.Text = "*";
			// 
			// uLTab3Pic2
			// 
			appearance12.ForeColor = System.Drawing.Color.Red;
			this.uLTab3Pic2.Appearance = appearance12;
			this.uLTab3Pic2.Location = new System.Drawing.Point(387, 59);
			this.uLTab3Pic2.Name = "uLTab3Pic2";
			this.uLTab3Pic2.Size = new System.Drawing.Size(15, 23);
			this.uLTab3Pic2.TabIndex = 16;
			this.uLTab3Pic2.Text = "*";
			// 
			// uLTab3Pic3
			// 
			appearance13.ForeColor = System.Drawing.Color.Red;
			this.uLTab3Pic3.Appearance = appearance13;
			this.uLTab3Pic3.Location = new System.Drawing.Point(387, 88);
			this.uLTab3Pic3.Name = "uLTab3Pic3";
			this.uLTab3Pic3.Size = new System.Drawing.Size(15, 23);
			this.uLTab3Pic3.TabIndex = 15;
			this.uLTab3Pic3.Text = "*";
			// 
			// uLTab3Mes
			// 
			appearance14.ForeColor = System.Drawing.Color.Red;
			this.uLTab3Mes.Appearance = appearance14;
			this.uLTab3Mes.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.uLTab3Mes.Location = new System.Drawing.Point(8, 180);
			this.uLTab3Mes.Name = "uLTab3Mes";
			this.uLTab3Mes.Size = new System.Drawing.Size(386, 52);
			this.uLTab3Mes.TabIndex = 14;
			this.uLTab3Mes.Text = "*";
			this.uLTab3Mes.UseAppStyling = false;
			// 
			// uTEphone2
			// 
			this.uTEphone2.Enabled = false;
			this.uTEphone2.Location = new System.Drawing.Point(212, 32);
			this.uTEphone2.Name = "uTEphone2";
			this.uTEphone2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.uTEphone2.Size = new System.Drawing.Size(169, 21);
			this.uTEphone2.TabIndex = 12;
			// 
			// ultraLabel12
			// 
			this.ultraLabel12.Location = new System.Drawing.Point(8, 36);
			this.ultraLabel12.Name = "ultraLabel12";
			this.ultraLabel12.Size = new System.Drawing.Size(120, 23);
			this.ultraLabel12.TabIndex = 11;
			this.ultraLabel12.Text = "Телефон";
			// 
			// ultraLabel3
			// 
			this.ultraLabel3.Location = new System.Drawing.Point(8, 7);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(386, 23);
			this.ultraLabel3.TabIndex = 10;
			this.ultraLabel3.Text = "Для продовження роботи Вам необхідно зареєструватись";
			// 
			// uFLYgoda
			// 
			this.uFLYgoda.Location = new System.Drawing.Point(38, 144);
			this.uFLYgoda.Name = "uFLYgoda";
			this.uFLYgoda.Size = new System.Drawing.Size(356, 30);
			this.uFLYgoda.TabIndex = 9;
			this.uFLYgoda.TabStop = true;
			this.uFLYgoda.Value = "text";
			// 
			// uCEymova2
			// 
			this.uCEymova2.Location = new System.Drawing.Point(11, 150);
			this.uCEymova2.Name = "uCEymova2";
			this.uCEymova2.Size = new System.Drawing.Size(21, 32);
			this.uCEymova2.TabIndex = 5;
			this.uCEymova2.CheckedChanged += new System.EventHandler(this.uTEpwd2_AfterExitEditMode);
			// 
			// uTEreplyPWD2
			// 
			appearance15.BackColor = System.Drawing.Color.Transparent;
			appearance15.BorderColor = System.Drawing.Color.Transparent;
			appearance15.Image = global::EvreTix.Properties.Resources.ShowPass;
			appearance15.ImageHAlign = Infragistics.Win.HAlign.Right;
			appearance15.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
			editorButton2.Appearance = appearance15;
			editorButton2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
			editorButton2.Width = 23;
			this.uTEreplyPWD2.ButtonsRight.Add(editorButton2);
			this.uTEreplyPWD2.Location = new System.Drawing.Point(212, 117);
			this.uTEreplyPWD2.Name = "uTEreplyPWD2";
			this.uTEreplyPWD2.PasswordChar = '*';
			this.uTEreplyPWD2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.uTEreplyPWD2.Size = new System.Drawing.Size(169, 21);
			this.uTEreplyPWD2.TabIndex = 4;
			this.uTEreplyPWD2.AfterExitEditMode += new System.EventHandler(this.uTEpwd2_AfterExitEditMode);
			this.uTEreplyPWD2.TextChanged += new System.EventHandler(this.uTEpwd_TextChanged);
			this.uTEreplyPWD2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uTEpwd_MouseDown);
			this.uTEreplyPWD2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.uTEpwd_MouseUp);
			// 
			// uLreplyPwd2
			// 
			this.uLreplyPwd2.Location = new System.Drawing.Point(8, 121);
			this.uLreplyPwd2.Name = "uLreplyPwd2";
			this.uLreplyPwd2.Size = new System.Drawing.Size(217, 23);
			this.uLreplyPwd2.TabIndex = 3;
			this.uLreplyPwd2.Text = "Підтвердження пароля";
			// 
			// uTEpwd2
			// 
			appearance16.BackColor = System.Drawing.Color.Transparent;
			appearance16.BorderColor = System.Drawing.Color.Transparent;
			appearance16.Image = global::EvreTix.Properties.Resources.ShowPass;
			appearance16.ImageHAlign = Infragistics.Win.HAlign.Right;
			appearance16.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
			editorButton3.Appearance = appearance16;
			editorButton3.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
			editorButton3.Width = 23;
			this.uTEpwd2.ButtonsRight.Add(editorButton3);
			this.uTEpwd2.Location = new System.Drawing.Point(212, 88);
			this.uTEpwd2.Name = "uTEpwd2";
			this.uTEpwd2.PasswordChar = '*';
			this.uTEpwd2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.uTEpwd2.Size = new System.Drawing.Size(169, 21);
			this.uTEpwd2.TabIndex = 2;
			this.uTEpwd2.AfterExitEditMode += new System.EventHandler(this.uTEpwd2_AfterExitEditMode);
			this.uTEpwd2.TextChanged += new System.EventHandler(this.uTEpwd_TextChanged);
			this.uTEpwd2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uTEpwd_MouseDown);
			this.uTEpwd2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.uTEpwd_MouseUp);
			// 
			// uLpwd
			// 
			this.uLpwd.Location = new System.Drawing.Point(8, 92);
			this.uLpwd.Name = "uLpwd";
			this.uLpwd.Size = new System.Drawing.Size(217, 23);
			this.uLpwd.TabIndex = 2;
			this.uLpwd.Text = "Пароль (не менше 7 символів)";
			// 
			// uTElogin2
			// 
			this.uTElogin2.Location = new System.Drawing.Point(212, 61);
			this.uTElogin2.Name = "uTElogin2";
			this.uTElogin2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.uTElogin2.Size = new System.Drawing.Size(169, 21);
			this.uTElogin2.TabIndex = 1;
			this.uTElogin2.AfterExitEditMode += new System.EventHandler(this.uTEpwd2_AfterExitEditMode);
			// 
			// uLlogin2
			// 
			this.uLlogin2.Location = new System.Drawing.Point(8, 65);
			this.uLlogin2.Name = "uLlogin2";
			this.uLlogin2.Size = new System.Drawing.Size(120, 23);
			this.uLlogin2.TabIndex = 0;
			this.uLlogin2.Text = "ПІБ";
			// 
			// ultraTabPageControl4
			// 
			this.ultraTabPageControl4.Controls.Add(this.ultraPanel2);
			this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl4.Name = "ultraTabPageControl4";
			this.ultraTabPageControl4.Size = new System.Drawing.Size(418, 260);
			// 
			// ultraPanel2
			// 
			this.ultraPanel2.ClientArea.Controls.Add(this.uLTab4Mes);
			this.ultraPanel2.ClientArea.Controls.Add(this.uFLeula);
			this.ultraPanel2.ClientArea.Controls.Add(this.ultraButton2);
			this.ultraPanel2.Location = new System.Drawing.Point(3, 3);
			this.ultraPanel2.Name = "ultraPanel2";
			this.ultraPanel2.Size = new System.Drawing.Size(404, 239);
			this.ultraPanel2.TabIndex = 8;
			// 
			// uLTab4Mes
			// 
			appearance17.ForeColor = System.Drawing.Color.Red;
			this.uLTab4Mes.Appearance = appearance17;
			this.uLTab4Mes.Location = new System.Drawing.Point(3, 72);
			this.uLTab4Mes.Name = "uLTab4Mes";
			this.uLTab4Mes.Size = new System.Drawing.Size(391, 92);
			this.uLTab4Mes.TabIndex = 16;
			this.uLTab4Mes.Text = "*";
			// 
			// uFLeula
			// 
			this.uFLeula.Location = new System.Drawing.Point(3, 3);
			this.uFLeula.Name = "uFLeula";
			this.uFLeula.Size = new System.Drawing.Size(391, 63);
			this.uFLeula.TabIndex = 11;
			this.uFLeula.TabStop = true;
			this.uFLeula.Value = "text";
			// 
			// ultraButton2
			// 
			this.ultraButton2.Location = new System.Drawing.Point(662, 3);
			this.ultraButton2.Name = "ultraButton2";
			this.ultraButton2.Size = new System.Drawing.Size(103, 23);
			this.ultraButton2.TabIndex = 1;
			this.ultraButton2.Text = "Підписати";
			// 
			// ultraTabPageControl5
			// 
			this.ultraTabPageControl5.Controls.Add(this.ultraPanel3);
			this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl5.Name = "ultraTabPageControl5";
			this.ultraTabPageControl5.Size = new System.Drawing.Size(418, 260);
			// 
			// ultraPanel3
			// 
			this.ultraPanel3.ClientArea.Controls.Add(this.uFLSMS);
			this.ultraPanel3.ClientArea.Controls.Add(this.uLTab5Mes);
			this.ultraPanel3.ClientArea.Controls.Add(this.uMESMS);
			this.ultraPanel3.ClientArea.Controls.Add(this.ultraLabel5);
			this.ultraPanel3.Location = new System.Drawing.Point(3, 3);
			this.ultraPanel3.Name = "ultraPanel3";
			this.ultraPanel3.Size = new System.Drawing.Size(403, 234);
			this.ultraPanel3.TabIndex = 8;
			// 
			// uFLSMS
			// 
			this.uFLSMS.Location = new System.Drawing.Point(112, 36);
			this.uFLSMS.Name = "uFLSMS";
			this.uFLSMS.Size = new System.Drawing.Size(203, 20);
			this.uFLSMS.TabIndex = 16;
			this.uFLSMS.TabStop = true;
			this.uFLSMS.Value = "text";
			// 
			// uLTab5Mes
			// 
			appearance18.ForeColor = System.Drawing.Color.Red;
			this.uLTab5Mes.Appearance = appearance18;
			this.uLTab5Mes.Location = new System.Drawing.Point(3, 62);
			this.uLTab5Mes.Name = "uLTab5Mes";
			this.uLTab5Mes.Size = new System.Drawing.Size(391, 78);
			this.uLTab5Mes.TabIndex = 15;
			this.uLTab5Mes.Text = "*";
			// 
			// uMESMS
			// 
			this.uMESMS.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
			this.uMESMS.InputMask = "99-99-99";
			this.uMESMS.Location = new System.Drawing.Point(3, 36);
			this.uMESMS.Name = "uMESMS";
			this.uMESMS.NonAutoSizeHeight = 20;
			this.uMESMS.NullText = "";
			this.uMESMS.Size = new System.Drawing.Size(103, 20);
			this.uMESMS.TabIndex = 11;
			this.uMESMS.Text = "   ";
			this.uMESMS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uMESMS_KeyDown);
			this.uMESMS.MouseClick += new System.Windows.Forms.MouseEventHandler(this.uMESMS_MouseClick);
			// 
			// ultraLabel5
			// 
			this.ultraLabel5.Location = new System.Drawing.Point(3, 3);
			this.ultraLabel5.Name = "ultraLabel5";
			this.ultraLabel5.Size = new System.Drawing.Size(391, 27);
			this.ultraLabel5.TabIndex = 6;
			this.ultraLabel5.Text = "Введіть код з повідомлення що надійшло на ваш мобільний телефон";
			// 
			// ultraTabPageControl6
			// 
			this.ultraTabPageControl6.Controls.Add(this.ultraPanel4);
			this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl6.Name = "ultraTabPageControl6";
			this.ultraTabPageControl6.Size = new System.Drawing.Size(418, 260);
			// 
			// ultraPanel4
			// 
			this.ultraPanel4.ClientArea.Controls.Add(this.dTPSendPeriod);
			this.ultraPanel4.ClientArea.Controls.Add(this.uLTab6Mes);
			this.ultraPanel4.Location = new System.Drawing.Point(2, 3);
			this.ultraPanel4.Name = "ultraPanel4";
			this.ultraPanel4.Size = new System.Drawing.Size(405, 228);
			this.ultraPanel4.TabIndex = 0;
			// 
			// dTPSendPeriod
			// 
			this.dTPSendPeriod.Location = new System.Drawing.Point(3, 205);
			this.dTPSendPeriod.Name = "dTPSendPeriod";
			this.dTPSendPeriod.ShowCheckBox = true;
			this.dTPSendPeriod.Size = new System.Drawing.Size(169, 20);
			this.dTPSendPeriod.TabIndex = 14;
			this.dTPSendPeriod.Visible = false;
			this.dTPSendPeriod.ValueChanged += new System.EventHandler(this.dTPSendPeriod_ValueChanged);
			// 
			// uLTab6Mes
			// 
			this.uLTab6Mes.Location = new System.Drawing.Point(3, 3);
			this.uLTab6Mes.Name = "uLTab6Mes";
			this.uLTab6Mes.Size = new System.Drawing.Size(392, 196);
			this.uLTab6Mes.TabIndex = 13;
			this.uLTab6Mes.Text = "text";
			// 
			// ultraTabPageControl7
			// 
			this.ultraTabPageControl7.Controls.Add(this.ultraPanel5);
			this.ultraTabPageControl7.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl7.Name = "ultraTabPageControl7";
			this.ultraTabPageControl7.Size = new System.Drawing.Size(418, 260);
			// 
			// ultraPanel5
			// 
			this.ultraPanel5.ClientArea.Controls.Add(this.uFFinishSynch);
			this.ultraPanel5.Location = new System.Drawing.Point(3, 3);
			this.ultraPanel5.Name = "ultraPanel5";
			this.ultraPanel5.Size = new System.Drawing.Size(405, 227);
			this.ultraPanel5.TabIndex = 1;
			// 
			// uFFinishSynch
			// 
			this.uFFinishSynch.Location = new System.Drawing.Point(3, 3);
			this.uFFinishSynch.Name = "uFFinishSynch";
			this.uFFinishSynch.Size = new System.Drawing.Size(391, 176);
			this.uFFinishSynch.TabIndex = 12;
			this.uFFinishSynch.TabStop = true;
			this.uFFinishSynch.Value = "text";
			this.uFFinishSynch.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.uFFinishSynch_LinkClicked);
			// 
			// ultraTabPageControl8
			// 
			this.ultraTabPageControl8.Controls.Add(this.ultraLabel7);
			this.ultraTabPageControl8.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl8.Name = "ultraTabPageControl8";
			this.ultraTabPageControl8.Size = new System.Drawing.Size(418, 260);
			// 
			// ultraLabel7
			// 
			this.ultraLabel7.Location = new System.Drawing.Point(0, 0);
			this.ultraLabel7.Name = "ultraLabel7";
			this.ultraLabel7.Size = new System.Drawing.Size(392, 139);
			this.ultraLabel7.TabIndex = 14;
			this.ultraLabel7.Text = "Обліковий запис створено. Для продовження роботи необхідно авторизуватись, натисніть кнопку \"Далі\"";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = global::EvreTix.Properties.Resources.bar;
			this.pictureBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(97, 292);
			this.pictureBox1.TabIndex = 9;
			this.pictureBox1.TabStop = false;
			// 
			// ultraPanelOper
			// 
			this.ultraPanelOper.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraPanelOper.ClientArea.Controls.Add(this.ubtnHelp);
			this.ultraPanelOper.ClientArea.Controls.Add(this.ultraBtPrevious);
			this.ultraPanelOper.ClientArea.Controls.Add(this.ultraBtNext);
			this.ultraPanelOper.ClientArea.Controls.Add(this.ultraBtCancel);
			this.ultraPanelOper.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ultraPanelOper.Location = new System.Drawing.Point(0, 290);
			this.ultraPanelOper.Name = "ultraPanelOper";
			this.ultraPanelOper.Size = new System.Drawing.Size(526, 40);
			this.ultraPanelOper.TabIndex = 10;
			this.ultraPanelOper.TabStop = false;
			// 
			// ultraTabControl1
			// 
			this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl3);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl4);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl5);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl6);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl7);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl8);
			this.ultraTabControl1.Location = new System.Drawing.Point(103, 12);
			this.ultraTabControl1.Name = "ultraTabControl1";
			this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.ultraTabControl1.Size = new System.Drawing.Size(418, 260);
			this.ultraTabControl1.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
			this.ultraTabControl1.TabIndex = 14;
			ultraTab1.Key = "CheckAccount";
			ultraTab1.TabPage = this.ultraTabPageControl1;
			ultraTab1.Text = "tab1";
			ultraTab2.Key = "CheckPassword";
			ultraTab2.TabPage = this.ultraTabPageControl2;
			ultraTab2.Text = "tab2";
			ultraTab3.Key = "AccountRegistration";
			ultraTab3.TabPage = this.ultraTabPageControl3;
			ultraTab3.Text = "tab3";
			ultraTab4.Key = "Contract";
			ultraTab4.TabPage = this.ultraTabPageControl4;
			ultraTab4.Text = "tab4";
			ultraTab5.Key = "VerifyPhone";
			ultraTab5.TabPage = this.ultraTabPageControl5;
			ultraTab5.Text = "tab5";
			ultraTab6.Key = "SendDocs";
			ultraTab6.TabPage = this.ultraTabPageControl6;
			ultraTab6.Text = "tab6";
			ultraTab7.Key = "FinishSynch";
			ultraTab7.TabPage = this.ultraTabPageControl7;
			ultraTab7.Text = "tab7";
			ultraTab8.Key = "SuccessfulRegistration";
			ultraTab8.TabPage = this.ultraTabPageControl8;
			ultraTab8.Text = "tab8";
			this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
			ultraTab1,
			ultraTab2,
			ultraTab3,
			ultraTab4,
			ultraTab5,
			ultraTab6,
			ultraTab7,
			ultraTab8});
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(418, 260);
			// 
			// ultraBtNext
			// 
			this.ultraBtNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraBtNext.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.ultraBtNext.Appearance.Options.UseFont = true;
			this.ultraBtNext.AutoWidthInLayoutControl = true;
			this.ultraBtNext.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ultraBtNext.Location = new System.Drawing.Point(307, 8);
			this.ultraBtNext.Name = "ultraBtNext";
			this.ultraBtNext.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.ultraBtNext.Size = new System.Drawing.Size(100, 25);
			this.ultraBtNext.TabIndex = 0;
			this.ultraBtNext.Text = "Далі >>";
			this.ultraBtNext.Click += new System.EventHandler(this.ultraBtNext_Click);
			// 
			// ultraBtCancel
			// 
			this.ultraBtCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraBtCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.ultraBtCancel.Appearance.Options.UseFont = true;
			this.ultraBtCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ultraBtCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ultraBtCancel.Location = new System.Drawing.Point(413, 8);
			this.ultraBtCancel.Name = "ultraBtCancel";
			this.ultraBtCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.ultraBtCancel.Size = new System.Drawing.Size(100, 25);
			this.ultraBtCancel.TabIndex = 2;
			this.ultraBtCancel.Text = "Скасувати";
			this.ultraBtCancel.Click += new System.EventHandler(this.ultraBtCancel_Click);
			// 
			// ultraBtPrevious
			// 
			this.ultraBtPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraBtPrevious.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.ultraBtPrevious.Appearance.Options.UseFont = true;
			this.ultraBtPrevious.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ultraBtPrevious.Location = new System.Drawing.Point(201, 8);
			this.ultraBtPrevious.Name = "ultraBtPrevious";
			this.ultraBtPrevious.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.ultraBtPrevious.Size = new System.Drawing.Size(100, 25);
			this.ultraBtPrevious.TabIndex = 1;
			this.ultraBtPrevious.Text = "<< Назад";
			this.ultraBtPrevious.Click += new System.EventHandler(this.ultraBtPrevious_Click);
			// 
			// ubtnHelp
			// 
			this.ubtnHelp.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.ubtnHelp.Appearance.Options.UseFont = true;
			this.ubtnHelp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ubtnHelp.Location = new System.Drawing.Point(8, 8);
			this.ubtnHelp.Name = "ubtnHelp";
			this.ubtnHelp.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.ubtnHelp.Size = new System.Drawing.Size(100, 25);
			this.ubtnHelp.TabIndex = 3;
			this.ubtnHelp.Text = "Допомога";
			this.ubtnHelp.Click += new System.EventHandler(this.ubtnHelp_Click);
			// 
			// FormTransferToBratavex
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(526, 330);
			this.Controls.Add(this.ultraTabControl1);
			this.Controls.Add(this.ultraPanelOper);
			this.Controls.Add(this.pictureBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormTransferToBratavex";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Майстер перенесення організації у веб-сервіс СОТА";
			this.Activated += new System.EventHandler(this.FormTransferToBratavex_Activated);
			this.ultraTabPageControl1.ResumeLayout(false);
			this.ultraPanel1.ClientArea.ResumeLayout(false);
			this.ultraPanel1.ClientArea.PerformLayout();
			this.ultraPanel1.ResumeLayout(false);
			this.ultraTabPageControl2.ResumeLayout(false);
			this.uPlogin.ClientArea.ResumeLayout(false);
			this.uPlogin.ClientArea.PerformLayout();
			this.uPlogin.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uTEphone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uTEpwd)).EndInit();
			this.ultraTabPageControl3.ResumeLayout(false);
			this.uPregister.ClientArea.ResumeLayout(false);
			this.uPregister.ClientArea.PerformLayout();
			this.uPregister.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uTEphone2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uCEymova2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uTEreplyPWD2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uTEpwd2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uTElogin2)).EndInit();
			this.ultraTabPageControl4.ResumeLayout(false);
			this.ultraPanel2.ClientArea.ResumeLayout(false);
			this.ultraPanel2.ResumeLayout(false);
			this.ultraTabPageControl5.ResumeLayout(false);
			this.ultraPanel3.ClientArea.ResumeLayout(false);
			this.ultraPanel3.ClientArea.PerformLayout();
			this.ultraPanel3.ResumeLayout(false);
			this.ultraTabPageControl6.ResumeLayout(false);
			this.ultraPanel4.ClientArea.ResumeLayout(false);
			this.ultraPanel4.ResumeLayout(false);
			this.ultraTabPageControl7.ResumeLayout(false);
			this.ultraPanel5.ClientArea.ResumeLayout(false);
			this.ultraPanel5.ResumeLayout(false);
			this.ultraTabPageControl8.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ultraPanelOper.ClientArea.ResumeLayout(false);
			this.ultraPanelOper.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
			this.ultraTabControl1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.PictureBox pictureBox1;
		private Infragistics.Win.Misc.UltraPanel ultraPanelOper;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.Misc.UltraPanel ultraPanel1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit uMEphone;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private Infragistics.Win.Misc.UltraPanel uPlogin;
		private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel uFLForgotPasword;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor uTEpwd;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
		private Infragistics.Win.Misc.UltraPanel uPregister;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel uFLYgoda;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uCEymova2;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor uTEreplyPWD2;
		private Infragistics.Win.Misc.UltraLabel uLreplyPwd2;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor uTEpwd2;
		private Infragistics.Win.Misc.UltraLabel uLpwd;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor uTElogin2;
		private Infragistics.Win.Misc.UltraLabel uLlogin2;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
		private Infragistics.Win.Misc.UltraPanel ultraPanel2;
		private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel uFLeula;
		private Infragistics.Win.Misc.UltraButton ultraButton2;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
		private Infragistics.Win.Misc.UltraPanel ultraPanel3;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit uMESMS;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
		private Infragistics.Win.Misc.UltraPanel ultraPanel4;
		private Infragistics.Win.Misc.UltraLabel uLTab6Mes;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.Misc.UltraLabel uLpwdPic;
		private Infragistics.Win.Misc.UltraLabel uLpwdMes;
		private Infragistics.Win.Misc.UltraLabel ultraLabel10;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor uTEphone;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor uTEphone2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel12;
		private Infragistics.Win.Misc.UltraLabel uLTab3Mes;
		private Infragistics.Win.Misc.UltraLabel uLTab3Pic1;
		private Infragistics.Win.Misc.UltraLabel uLTab3Pic2;
		private Infragistics.Win.Misc.UltraLabel uLTab3Pic3;
		private Infragistics.Win.Misc.UltraLabel uLphoneErMes;
		private Infragistics.Win.Misc.UltraLabel uLphoneErPic;
		private Infragistics.Win.Misc.UltraLabel uLTab3Pic4;
		private Infragistics.Win.Misc.UltraLabel uLTab5Mes;
		private Infragistics.Win.Misc.UltraLabel uLTab4Mes;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
		private Infragistics.Win.Misc.UltraPanel ultraPanel5;
		private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel uFFinishSynch;
		private System.Windows.Forms.DateTimePicker dTPSendPeriod;
		private Infragistics.Win.Misc.UltraLabel ultraLabel6;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl8;
		private Infragistics.Win.Misc.UltraLabel ultraLabel7;
		private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel uFLSMS;
		private DevExpress.XtraEditors.SimpleButton ubtnHelp;
		private DevExpress.XtraEditors.SimpleButton ultraBtPrevious;
		private DevExpress.XtraEditors.SimpleButton ultraBtNext;
		private DevExpress.XtraEditors.SimpleButton ultraBtCancel;
	}
}
