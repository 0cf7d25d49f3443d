namespace EvreTix.IntegratonSystems
{
    partial class UCIntegrationSystems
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCIntegrationSystems));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl_Main = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.meNewsSelectablePanel1 = new EvreTix.WebSupport2.Controls.MeNewsSelectablePanel();
            this.zvitGroupBoxPanel5 = new ZvitClientInterface.Controls.ZvitGroupBoxPanel();
            this.ubReqOther = new Infragistics.Win.Misc.UltraButton();
            this.label7 = new System.Windows.Forms.Label();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.zvitGroupBoxPanel2 = new ZvitClientInterface.Controls.ZvitGroupBoxPanel();
            this.ubReqSAP = new Infragistics.Win.Misc.UltraButton();
            this.ubDetSap = new Infragistics.Win.Misc.UltraButton();
            this.label4 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.zvitGroupBoxPanel3 = new ZvitClientInterface.Controls.ZvitGroupBoxPanel();
            this.ubReqISPRO = new Infragistics.Win.Misc.UltraButton();
            this.ubDetIsPro = new Infragistics.Win.Misc.UltraButton();
            this.label5 = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.zvitGroupBoxPanel4 = new ZvitClientInterface.Controls.ZvitGroupBoxPanel();
            this.ultraButton4 = new Infragistics.Win.Misc.UltraButton();
            this.ubInstrUni = new Infragistics.Win.Misc.UltraButton();
            this.ubDetCom = new Infragistics.Win.Misc.UltraButton();
            this.label6 = new System.Windows.Forms.Label();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.zvitGroupBoxPanel1 = new ZvitClientInterface.Controls.ZvitGroupBoxPanel();
            this.ultraButton3 = new Infragistics.Win.Misc.UltraButton();
            this.ubInstr1C = new Infragistics.Win.Misc.UltraButton();
            this.ubDet1C = new Infragistics.Win.Misc.UltraButton();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panelTop = new EvreTix.WebSupport2.Controls.MeNewsSelectablePanel();
            this.ultraFormattedLinkLabel10 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.ultraFormattedLinkLabel9 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.ultraFormattedLinkLabel8 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.ultraFormattedLinkLabel7 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.ultraFormattedLinkLabel6 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ultraTabPageControl_FormSend = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.meNewsSelectablePanel2 = new EvreTix.WebSupport2.Controls.MeNewsSelectablePanel();
            this.ultraFormattedLinkLabel5 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.uteComment = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraFormattedLinkLabel4 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.uteMail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraFormattedLinkLabel3 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.utePhone = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraFormattedLinkLabel2 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.uteFIO = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraFormattedLinkLabel1 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.label8 = new System.Windows.Forms.Label();
            this.ubSend = new Infragistics.Win.Misc.UltraButton();
            this.ubBack = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabPageControl_RtfView = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panelRtfView = new System.Windows.Forms.Panel();
            this.richEditControl = new DevExpress.XtraRichEdit.RichEditControl();
            this.panelTopRtf = new System.Windows.Forms.Panel();
            this.ubRtfReq = new Infragistics.Win.Misc.UltraButton();
            this.ubRtfDownLoad = new Infragistics.Win.Misc.UltraButton();
            this.ubRtfSell = new Infragistics.Win.Misc.UltraButton();
            this.ubBackRtf = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl_Main.SuspendLayout();
            this.meNewsSelectablePanel1.SuspendLayout();
            this.zvitGroupBoxPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.zvitGroupBoxPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.zvitGroupBoxPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.zvitGroupBoxPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.zvitGroupBoxPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.ultraTabPageControl_FormSend.SuspendLayout();
            this.meNewsSelectablePanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteMail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utePhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteFIO)).BeginInit();
            this.ultraTabPageControl_RtfView.SuspendLayout();
            this.panelRtfView.SuspendLayout();
            this.panelTopRtf.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl_Main
            // 
            this.ultraTabPageControl_Main.AutoScroll = true;
            this.ultraTabPageControl_Main.Controls.Add(this.meNewsSelectablePanel1);
            this.ultraTabPageControl_Main.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl_Main.Name = "ultraTabPageControl_Main";
            this.ultraTabPageControl_Main.Size = new System.Drawing.Size(1904, 1184);
            // 
            // meNewsSelectablePanel1
            // 
            this.meNewsSelectablePanel1.Controls.Add(this.zvitGroupBoxPanel5);
            this.meNewsSelectablePanel1.Controls.Add(this.zvitGroupBoxPanel2);
            this.meNewsSelectablePanel1.Controls.Add(this.zvitGroupBoxPanel3);
            this.meNewsSelectablePanel1.Controls.Add(this.zvitGroupBoxPanel4);
            this.meNewsSelectablePanel1.Controls.Add(this.zvitGroupBoxPanel1);
            this.meNewsSelectablePanel1.Controls.Add(this.panelTop);
            this.meNewsSelectablePanel1.Location = new System.Drawing.Point(0, 0);
            this.meNewsSelectablePanel1.MinimumSize = new System.Drawing.Size(900, 900);
            this.meNewsSelectablePanel1.Name = "meNewsSelectablePanel1";
            this.meNewsSelectablePanel1.Size = new System.Drawing.Size(1904, 1184);
            this.meNewsSelectablePanel1.TabIndex = 1;
            this.meNewsSelectablePanel1.TabStop = true;
            // 
            // zvitGroupBoxPanel5
            // 
            this.zvitGroupBoxPanel5.Controls.Add(this.ubReqOther);
            this.zvitGroupBoxPanel5.Controls.Add(this.label7);
            this.zvitGroupBoxPanel5.Controls.Add(this.pictureBox6);
            this.zvitGroupBoxPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.zvitGroupBoxPanel5.Location = new System.Drawing.Point(0, 965);
            this.zvitGroupBoxPanel5.Name = "zvitGroupBoxPanel5";
            this.zvitGroupBoxPanel5.Padding = new System.Windows.Forms.Padding(10);
            this.zvitGroupBoxPanel5.Size = new System.Drawing.Size(1904, 180);
            this.zvitGroupBoxPanel5.TabIndex = 5;
            this.zvitGroupBoxPanel5.TabStop = true;
            // 
            // ubReqOther
            // 
            appearance1.BorderColor = System.Drawing.Color.Transparent;
            appearance1.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance1.ImageBackground")));
            this.ubReqOther.Appearance = appearance1;
            this.ubReqOther.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            appearance2.BorderColor = System.Drawing.Color.Transparent;
            appearance2.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance2.ImageBackground")));
            this.ubReqOther.HotTrackAppearance = appearance2;
            this.ubReqOther.Location = new System.Drawing.Point(301, 110);
            this.ubReqOther.Name = "ubReqOther";
            appearance3.BorderColor = System.Drawing.Color.Transparent;
            this.ubReqOther.PressedAppearance = appearance3;
            this.ubReqOther.ShowFocusRect = false;
            this.ubReqOther.ShowOutline = false;
            this.ubReqOther.Size = new System.Drawing.Size(110, 28);
            this.ubReqOther.TabIndex = 5;
            this.ubReqOther.UseAppStyling = false;
            this.ubReqOther.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.ubReqOther.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ubReqOther.Click += new System.EventHandler(this.ubReqOther_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label7.Location = new System.Drawing.Point(298, 45);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(650, 18);
            this.label7.TabIndex = 2;
            this.label7.Text = "Маєте іншу систему, напишіть нам. Ми розповімо, як можна її інтегрувати з MiveNo";
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
            this.pictureBox6.Location = new System.Drawing.Point(100, 40);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(89, 100);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox6.TabIndex = 1;
            this.pictureBox6.TabStop = false;
            // 
            // zvitGroupBoxPanel2
            // 
            this.zvitGroupBoxPanel2.Controls.Add(this.ubReqSAP);
            this.zvitGroupBoxPanel2.Controls.Add(this.ubDetSap);
            this.zvitGroupBoxPanel2.Controls.Add(this.label4);
            this.zvitGroupBoxPanel2.Controls.Add(this.pictureBox3);
            this.zvitGroupBoxPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.zvitGroupBoxPanel2.Location = new System.Drawing.Point(0, 785);
            this.zvitGroupBoxPanel2.Name = "zvitGroupBoxPanel2";
            this.zvitGroupBoxPanel2.Padding = new System.Windows.Forms.Padding(10);
            this.zvitGroupBoxPanel2.Size = new System.Drawing.Size(1904, 180);
            this.zvitGroupBoxPanel2.TabIndex = 2;
            this.zvitGroupBoxPanel2.TabStop = true;
            // 
            // ubReqSAP
            // 
            appearance4.BorderColor = System.Drawing.Color.Transparent;
            appearance4.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance4.ImageBackground")));
            this.ubReqSAP.Appearance = appearance4;
            this.ubReqSAP.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            appearance5.BorderColor = System.Drawing.Color.Transparent;
            appearance5.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance5.ImageBackground")));
            this.ubReqSAP.HotTrackAppearance = appearance5;
            this.ubReqSAP.Location = new System.Drawing.Point(427, 110);
            this.ubReqSAP.Name = "ubReqSAP";
            appearance6.BorderColor = System.Drawing.Color.Transparent;
            appearance6.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance6.ImageBackground")));
            this.ubReqSAP.PressedAppearance = appearance6;
            this.ubReqSAP.ShowFocusRect = false;
            this.ubReqSAP.ShowOutline = false;
            this.ubReqSAP.Size = new System.Drawing.Size(110, 28);
            this.ubReqSAP.TabIndex = 5;
            this.ubReqSAP.UseAppStyling = false;
            this.ubReqSAP.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.ubReqSAP.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ubReqSAP.Click += new System.EventHandler(this.ubReqSAP_Click);
            // 
            // ubDetSap
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            appearance7.BorderColor = System.Drawing.Color.Transparent;
            appearance7.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance7.ImageBackground")));
            this.ubDetSap.Appearance = appearance7;
            this.ubDetSap.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            appearance8.BorderColor = System.Drawing.Color.Transparent;
            appearance8.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance8.ImageBackground")));
            this.ubDetSap.HotTrackAppearance = appearance8;
            this.ubDetSap.Location = new System.Drawing.Point(301, 110);
            this.ubDetSap.Name = "ubDetSap";
            appearance9.BorderColor = System.Drawing.Color.Transparent;
            appearance9.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance9.ImageBackground")));
            this.ubDetSap.PressedAppearance = appearance9;
            this.ubDetSap.ShowFocusRect = false;
            this.ubDetSap.ShowOutline = false;
            this.ubDetSap.Size = new System.Drawing.Size(110, 28);
            this.ubDetSap.TabIndex = 3;
            this.ubDetSap.UseAppStyling = false;
            this.ubDetSap.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.ubDetSap.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ubDetSap.Click += new System.EventHandler(this.ubDetSap_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label4.Location = new System.Drawing.Point(298, 45);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(132, 18);
            this.label4.TabIndex = 2;
            this.label4.Text = "Інтеграція з SAP";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(100, 40);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(91, 100);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 1;
            this.pictureBox3.TabStop = false;
            // 
            // zvitGroupBoxPanel3
            // 
            this.zvitGroupBoxPanel3.Controls.Add(this.ubReqISPRO);
            this.zvitGroupBoxPanel3.Controls.Add(this.ubDetIsPro);
            this.zvitGroupBoxPanel3.Controls.Add(this.label5);
            this.zvitGroupBoxPanel3.Controls.Add(this.pictureBox4);
            this.zvitGroupBoxPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.zvitGroupBoxPanel3.Location = new System.Drawing.Point(0, 605);
            this.zvitGroupBoxPanel3.Name = "zvitGroupBoxPanel3";
            this.zvitGroupBoxPanel3.Padding = new System.Windows.Forms.Padding(10);
            this.zvitGroupBoxPanel3.Size = new System.Drawing.Size(1904, 180);
            this.zvitGroupBoxPanel3.TabIndex = 3;
            this.zvitGroupBoxPanel3.TabStop = true;
            // 
            // ubReqISPRO
            // 
            appearance10.BorderColor = System.Drawing.Color.Transparent;
            appearance10.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance10.ImageBackground")));
            this.ubReqISPRO.Appearance = appearance10;
            this.ubReqISPRO.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            appearance11.BorderColor = System.Drawing.Color.Transparent;
            appearance11.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance11.ImageBackground")));
            this.ubReqISPRO.HotTrackAppearance = appearance11;
            this.ubReqISPRO.Location = new System.Drawing.Point(427, 110);
            this.ubReqISPRO.Name = "ubReqISPRO";
            appearance12.BorderColor = System.Drawing.Color.Transparent;
            appearance12.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance12.ImageBackground")));
            this.ubReqISPRO.PressedAppearance = appearance12;
            this.ubReqISPRO.ShowFocusRect = false;
            this.ubReqISPRO.ShowOutline = false;
            this.ubReqISPRO.Size = new System.Drawing.Size(110, 28);
            this.ubReqISPRO.TabIndex = 5;
            this.ubReqISPRO.UseAppStyling = false;
            this.ubReqISPRO.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.ubReqISPRO.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ubReqISPRO.Click += new System.EventHandler(this.ubReqISPRO_Click);
            // 
            // ubDetIsPro
            // 
            appearance13.BackColor = System.Drawing.Color.White;
            appearance13.BorderColor = System.Drawing.Color.Transparent;
            appearance13.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance13.ImageBackground")));
            this.ubDetIsPro.Appearance = appearance13;
            this.ubDetIsPro.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            appearance14.BorderColor = System.Drawing.Color.Transparent;
            appearance14.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance14.ImageBackground")));
            this.ubDetIsPro.HotTrackAppearance = appearance14;
            this.ubDetIsPro.Location = new System.Drawing.Point(302, 110);
            this.ubDetIsPro.Name = "ubDetIsPro";
            appearance15.BorderColor = System.Drawing.Color.Transparent;
            appearance15.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance15.ImageBackground")));
            this.ubDetIsPro.PressedAppearance = appearance15;
            this.ubDetIsPro.ShowFocusRect = false;
            this.ubDetIsPro.ShowOutline = false;
            this.ubDetIsPro.Size = new System.Drawing.Size(110, 28);
            this.ubDetIsPro.TabIndex = 3;
            this.ubDetIsPro.UseAppStyling = false;
            this.ubDetIsPro.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.ubDetIsPro.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ubDetIsPro.Click += new System.EventHandler(this.ubDetIsPro_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label5.Location = new System.Drawing.Point(298, 45);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(143, 18);
            this.label5.TabIndex = 2;
            this.label5.Text = "Інтеграція з ISpro";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(100, 40);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(91, 100);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox4.TabIndex = 1;
            this.pictureBox4.TabStop = false;
            // 
            // zvitGroupBoxPanel4
            // 
            this.zvitGroupBoxPanel4.Controls.Add(this.ultraButton4);
            this.zvitGroupBoxPanel4.Controls.Add(this.ubInstrUni);
            this.zvitGroupBoxPanel4.Controls.Add(this.ubDetCom);
            this.zvitGroupBoxPanel4.Controls.Add(this.label6);
            this.zvitGroupBoxPanel4.Controls.Add(this.pictureBox5);
            this.zvitGroupBoxPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.zvitGroupBoxPanel4.Location = new System.Drawing.Point(0, 425);
            this.zvitGroupBoxPanel4.Name = "zvitGroupBoxPanel4";
            this.zvitGroupBoxPanel4.Padding = new System.Windows.Forms.Padding(10);
            this.zvitGroupBoxPanel4.Size = new System.Drawing.Size(1904, 180);
            this.zvitGroupBoxPanel4.TabIndex = 4;
            this.zvitGroupBoxPanel4.TabStop = true;
            // 
            // ultraButton4
            // 
            appearance16.BorderColor = System.Drawing.Color.Transparent;
            appearance16.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance16.ImageBackground")));
            this.ultraButton4.Appearance = appearance16;
            this.ultraButton4.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            appearance17.BorderColor = System.Drawing.Color.Transparent;
            appearance17.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance17.ImageBackground")));
            this.ultraButton4.HotTrackAppearance = appearance17;
            this.ultraButton4.Location = new System.Drawing.Point(550, 110);
            this.ultraButton4.Name = "ultraButton4";
            appearance18.BorderColor = System.Drawing.Color.Transparent;
            appearance18.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance18.ImageBackground")));
            this.ultraButton4.PressedAppearance = appearance18;
            this.ultraButton4.ShowFocusRect = false;
            this.ultraButton4.ShowOutline = false;
            this.ultraButton4.Size = new System.Drawing.Size(110, 28);
            this.ultraButton4.TabIndex = 6;
            this.ultraButton4.UseAppStyling = false;
            this.ultraButton4.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.ultraButton4.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraButton4.Click += new System.EventHandler(this.sell_Click);
            // 
            // ubInstrUni
            // 
            appearance19.BorderColor = System.Drawing.Color.Transparent;
            appearance19.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance19.ImageBackground")));
            this.ubInstrUni.Appearance = appearance19;
            this.ubInstrUni.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            appearance20.BorderColor = System.Drawing.Color.Transparent;
            appearance20.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance20.ImageBackground")));
            this.ubInstrUni.HotTrackAppearance = appearance20;
            this.ubInstrUni.Location = new System.Drawing.Point(427, 110);
            this.ubInstrUni.Name = "ubInstrUni";
            appearance21.BorderColor = System.Drawing.Color.Transparent;
            appearance21.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance21.ImageBackground")));
            this.ubInstrUni.PressedAppearance = appearance21;
            this.ubInstrUni.ShowFocusRect = false;
            this.ubInstrUni.ShowOutline = false;
            this.ubInstrUni.Size = new System.Drawing.Size(110, 28);
            this.ubInstrUni.TabIndex = 4;
            this.ubInstrUni.UseAppStyling = false;
            this.ubInstrUni.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.ubInstrUni.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ubInstrUni.Click += new System.EventHandler(this.ubInstrUni_Click);
            // 
            // ubDetCom
            // 
            appearance22.BackColor = System.Drawing.Color.White;
            appearance22.BorderColor = System.Drawing.Color.Transparent;
            appearance22.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance22.ImageBackground")));
            this.ubDetCom.Appearance = appearance22;
            this.ubDetCom.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            appearance23.BorderColor = System.Drawing.Color.Transparent;
            appearance23.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance23.ImageBackground")));
            this.ubDetCom.HotTrackAppearance = appearance23;
            this.ubDetCom.Location = new System.Drawing.Point(302, 110);
            this.ubDetCom.Name = "ubDetCom";
            appearance24.BorderColor = System.Drawing.Color.Transparent;
            appearance24.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance24.ImageBackground")));
            this.ubDetCom.PressedAppearance = appearance24;
            this.ubDetCom.ShowFocusRect = false;
            this.ubDetCom.ShowOutline = false;
            this.ubDetCom.Size = new System.Drawing.Size(110, 28);
            this.ubDetCom.TabIndex = 3;
            this.ubDetCom.UseAppStyling = false;
            this.ubDetCom.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.ubDetCom.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ubDetCom.Click += new System.EventHandler(this.ubDetCom_Click);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label6.Location = new System.Drawing.Point(298, 45);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(948, 41);
            this.label6.TabIndex = 2;
            this.label6.Text = "Маєте власну стиковку з MiveNo або маєте бажання підключитися самостійно? MiveNo надає інтерфейс взаємодії, за допомогою якого Ви можете налагодити двосторонній обмін з  Вашою обліковою системою";
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
            this.pictureBox5.Location = new System.Drawing.Point(100, 40);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(89, 100);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox5.TabIndex = 1;
            this.pictureBox5.TabStop = false;
            // 
            // zvitGroupBoxPanel1
            // 
            this.zvitGroupBoxPanel1.Controls.Add(this.ultraButton3);
            this.zvitGroupBoxPanel1.Controls.Add(this.ubInstr1C);
            this.zvitGroupBoxPanel1.Controls.Add(this.ubDet1C);
            this.zvitGroupBoxPanel1.Controls.Add(this.label3);
            this.zvitGroupBoxPanel1.Controls.Add(this.pictureBox2);
            this.zvitGroupBoxPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.zvitGroupBoxPanel1.Location = new System.Drawing.Point(0, 245);
            this.zvitGroupBoxPanel1.Name = "zvitGroupBoxPanel1";
            this.zvitGroupBoxPanel1.Padding = new System.Windows.Forms.Padding(10);
            this.zvitGroupBoxPanel1.Size = new System.Drawing.Size(1904, 180);
            this.zvitGroupBoxPanel1.TabIndex = 1;
            this.zvitGroupBoxPanel1.TabStop = true;
            // 
            // ultraButton3
            // 
            appearance25.BorderColor = System.Drawing.Color.Transparent;
            appearance25.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance25.ImageBackground")));
            this.ultraButton3.Appearance = appearance25;
            this.ultraButton3.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            appearance26.BorderColor = System.Drawing.Color.Transparent;
            appearance26.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance26.ImageBackground")));
            this.ultraButton3.HotTrackAppearance = appearance26;
            this.ultraButton3.Location = new System.Drawing.Point(550, 110);
            this.ultraButton3.Name = "ultraButton3";
            appearance27.BorderColor = System.Drawing.Color.Transparent;
            appearance27.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance27.ImageBackground")));
            this.ultraButton3.PressedAppearance = appearance27;
            this.ultraButton3.ShowFocusRect = false;
            this.ultraButton3.ShowOutline = false;
            this.ultraButton3.Size = new System.Drawing.Size(110, 28);
            this.ultraButton3.TabIndex = 5;
            this.ultraButton3.UseAppStyling = false;
            this.ultraButton3.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.ultraButton3.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraButton3.Click += new System.EventHandler(this.sell_Click);
            // 
            // ubInstr1C
            // 
            appearance28.BorderColor = System.Drawing.Color.Transparent;
            appearance28.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance28.ImageBackground")));
            this.ubInstr1C.Appearance = appearance28;
            this.ubInstr1C.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            appearance29.BorderColor = System.Drawing.Color.Transparent;
            appearance29.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance29.ImageBackground")));
            this.ubInstr1C.HotTrackAppearance = appearance29;
            this.ubInstr1C.Location = new System.Drawing.Point(427, 110);
            this.ubInstr1C.Name = "ubInstr1C";
            appearance30.BorderColor = System.Drawing.Color.Transparent;
            appearance30.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance30.ImageBackground")));
            this.ubInstr1C.PressedAppearance = appearance30;
            this.ubInstr1C.ShowFocusRect = false;
            this.ubInstr1C.ShowOutline = false;
            this.ubInstr1C.Size = new System.Drawing.Size(110, 28);
            this.ubInstr1C.TabIndex = 4;
            this.ubInstr1C.UseAppStyling = false;
            this.ubInstr1C.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.ubInstr1C.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ubInstr1C.Click += new System.EventHandler(this.ubInstr1C_Click);
            // 
            // ubDet1C
            // 
            appearance31.BackColor = System.Drawing.Color.White;
            appearance31.BorderColor = System.Drawing.Color.Transparent;
            appearance31.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance31.ImageBackground")));
            this.ubDet1C.Appearance = appearance31;
            this.ubDet1C.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            appearance32.BorderColor = System.Drawing.Color.Transparent;
            appearance32.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance32.ImageBackground")));
            this.ubDet1C.HotTrackAppearance = appearance32;
            this.ubDet1C.Location = new System.Drawing.Point(302, 110);
            this.ubDet1C.Name = "ubDet1C";
            appearance33.BorderColor = System.Drawing.Color.Transparent;
            appearance33.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance33.ImageBackground")));
            this.ubDet1C.PressedAppearance = appearance33;
            this.ubDet1C.ShowFocusRect = false;
            this.ubDet1C.ShowOutline = false;
            this.ubDet1C.Size = new System.Drawing.Size(110, 28);
            this.ubDet1C.TabIndex = 3;
            this.ubDet1C.UseAppStyling = false;
            this.ubDet1C.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.ubDet1C.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ubDet1C.Click += new System.EventHandler(this.ubDet1C_Click);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label3.Location = new System.Drawing.Point(298, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(978, 38);
            this.label3.TabIndex = 2;
            this.label3.Text = "Відома Медова стиковка. В цьому розділі Ви завжди знайдете актуальну версію програми  для завантаження/вивантаження первинних документів і регламентованих звітів для типових конфігурацій для України\r\n";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(100, 40);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(90, 100);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.ultraFormattedLinkLabel10);
            this.panelTop.Controls.Add(this.ultraFormattedLinkLabel9);
            this.panelTop.Controls.Add(this.ultraFormattedLinkLabel8);
            this.panelTop.Controls.Add(this.ultraFormattedLinkLabel7);
            this.panelTop.Controls.Add(this.ultraFormattedLinkLabel6);
            this.panelTop.Controls.Add(this.label1);
            this.panelTop.Controls.Add(this.pictureBox1);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(1904, 245);
            this.panelTop.TabIndex = 0;
            this.panelTop.TabStop = true;
            // 
            // ultraFormattedLinkLabel10
            // 
            appearance34.FontData.BoldAsString = "False";
            appearance34.FontData.ItalicAsString = "False";
            appearance34.FontData.Name = "Microsoft Sans Serif";
            appearance34.FontData.SizeInPoints = 8.25F;
            appearance34.FontData.StrikeoutAsString = "False";
            appearance34.FontData.UnderlineAsString = "False";
            this.ultraFormattedLinkLabel10.Appearance = appearance34;
            this.ultraFormattedLinkLabel10.AutoSize = true;
            this.ultraFormattedLinkLabel10.Location = new System.Drawing.Point(304, 158);
            this.ultraFormattedLinkLabel10.Name = "ultraFormattedLinkLabel10";
            this.ultraFormattedLinkLabel10.Size = new System.Drawing.Size(445, 21);
            this.ultraFormattedLinkLabel10.TabIndex = 7;
            this.ultraFormattedLinkLabel10.TabStop = true;
            this.ultraFormattedLinkLabel10.Value = "<span style=\"font-family:Verdana; font-size:12pt;\"><span style=\"font-weight:bold;\">Дозволяє:</span> імпортувати податкові накладні групами</span>";
            // 
            // ultraFormattedLinkLabel9
            // 
            appearance35.FontData.BoldAsString = "False";
            appearance35.FontData.ItalicAsString = "False";
            appearance35.FontData.Name = "Microsoft Sans Serif";
            appearance35.FontData.SizeInPoints = 8.25F;
            appearance35.FontData.StrikeoutAsString = "False";
            appearance35.FontData.UnderlineAsString = "False";
            this.ultraFormattedLinkLabel9.Appearance = appearance35;
            this.ultraFormattedLinkLabel9.AutoSize = true;
            this.ultraFormattedLinkLabel9.Location = new System.Drawing.Point(304, 126);
            this.ultraFormattedLinkLabel9.Name = "ultraFormattedLinkLabel9";
            this.ultraFormattedLinkLabel9.Size = new System.Drawing.Size(542, 21);
            this.ultraFormattedLinkLabel9.TabIndex = 6;
            this.ultraFormattedLinkLabel9.TabStop = true;
            this.ultraFormattedLinkLabel9.Value = "<span style=\"font-family:Verdana; font-size:12pt;\"><span style=\"font-weight:bold;\">Допомагає:</span> автоматично переносити регламентовану звітність</span>";
            // 
            // ultraFormattedLinkLabel8
            // 
            appearance36.FontData.BoldAsString = "False";
            appearance36.FontData.ItalicAsString = "False";
            appearance36.FontData.Name = "Microsoft Sans Serif";
            appearance36.FontData.SizeInPoints = 8.25F;
            appearance36.FontData.StrikeoutAsString = "False";
            appearance36.FontData.UnderlineAsString = "False";
            this.ultraFormattedLinkLabel8.Appearance = appearance36;
            this.ultraFormattedLinkLabel8.AutoSize = true;
            this.ultraFormattedLinkLabel8.Location = new System.Drawing.Point(304, 94);
            this.ultraFormattedLinkLabel8.Name = "ultraFormattedLinkLabel8";
            this.ultraFormattedLinkLabel8.Size = new System.Drawing.Size(395, 21);
            this.ultraFormattedLinkLabel8.TabIndex = 5;
            this.ultraFormattedLinkLabel8.TabStop = true;
            this.ultraFormattedLinkLabel8.Value = "<span style=\"font-family:Verdana; font-size:12pt;\"><span style=\"font-weight:bold;\">Працює:</span> з усіма бухгалтерськими системами&edsp;</span>";
            // 
            // ultraFormattedLinkLabel7
            // 
            appearance37.FontData.BoldAsString = "False";
            appearance37.FontData.ItalicAsString = "False";
            appearance37.FontData.Name = "Microsoft Sans Serif";
            appearance37.FontData.SizeInPoints = 8.25F;
            appearance37.FontData.StrikeoutAsString = "False";
            appearance37.FontData.UnderlineAsString = "False";
            this.ultraFormattedLinkLabel7.Appearance = appearance37;
            this.ultraFormattedLinkLabel7.AutoSize = true;
            this.ultraFormattedLinkLabel7.Location = new System.Drawing.Point(304, 62);
            this.ultraFormattedLinkLabel7.Name = "ultraFormattedLinkLabel7";
            this.ultraFormattedLinkLabel7.Size = new System.Drawing.Size(438, 21);
            this.ultraFormattedLinkLabel7.TabIndex = 4;
            this.ultraFormattedLinkLabel7.TabStop = true;
            this.ultraFormattedLinkLabel7.Value = "<span style=\"font-family:Verdana; font-size:12pt;\"><span style=\"font-weight:bold;\">Вміє:</span> передавати та приймати первинні документи<br/></span>";
            // 
            // ultraFormattedLinkLabel6
            // 
            appearance38.FontData.BoldAsString = "False";
            appearance38.FontData.ItalicAsString = "False";
            appearance38.FontData.Name = "Microsoft Sans Serif";
            appearance38.FontData.SizeInPoints = 8.25F;
            appearance38.FontData.StrikeoutAsString = "False";
            appearance38.FontData.UnderlineAsString = "False";
            this.ultraFormattedLinkLabel6.Appearance = appearance38;
            this.ultraFormattedLinkLabel6.AutoSize = true;
            this.ultraFormattedLinkLabel6.Location = new System.Drawing.Point(304, 190);
            this.ultraFormattedLinkLabel6.Name = "ultraFormattedLinkLabel6";
            this.ultraFormattedLinkLabel6.Size = new System.Drawing.Size(545, 21);
            this.ultraFormattedLinkLabel6.TabIndex = 3;
            this.ultraFormattedLinkLabel6.TabStop = true;
            this.ultraFormattedLinkLabel6.Value = "<span style=\"font-family:Verdana; font-size:12pt;\"><span style=\"font-weight:bold;\">Перенесе:</span> будь-які дані із Вашої облікової системи до <span style=\"font-weight:bold;\">MiveNo</span></span>";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(299, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(503, 25);
            this.label1.TabIndex = 1;
            this.label1.Text = "Інтеграція з обліковими системами від MiveNo";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(13, 13);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(266, 214);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // ultraTabPageControl_FormSend
            // 
            this.ultraTabPageControl_FormSend.Controls.Add(this.meNewsSelectablePanel2);
            this.ultraTabPageControl_FormSend.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl_FormSend.Name = "ultraTabPageControl_FormSend";
            this.ultraTabPageControl_FormSend.Size = new System.Drawing.Size(1904, 1184);
            // 
            // meNewsSelectablePanel2
            // 
            this.meNewsSelectablePanel2.AutoScroll = true;
            this.meNewsSelectablePanel2.Controls.Add(this.ultraFormattedLinkLabel5);
            this.meNewsSelectablePanel2.Controls.Add(this.uteComment);
            this.meNewsSelectablePanel2.Controls.Add(this.ultraFormattedLinkLabel4);
            this.meNewsSelectablePanel2.Controls.Add(this.uteMail);
            this.meNewsSelectablePanel2.Controls.Add(this.ultraFormattedLinkLabel3);
            this.meNewsSelectablePanel2.Controls.Add(this.utePhone);
            this.meNewsSelectablePanel2.Controls.Add(this.ultraFormattedLinkLabel2);
            this.meNewsSelectablePanel2.Controls.Add(this.uteFIO);
            this.meNewsSelectablePanel2.Controls.Add(this.ultraFormattedLinkLabel1);
            this.meNewsSelectablePanel2.Controls.Add(this.label8);
            this.meNewsSelectablePanel2.Controls.Add(this.ubSend);
            this.meNewsSelectablePanel2.Controls.Add(this.ubBack);
            this.meNewsSelectablePanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.meNewsSelectablePanel2.Location = new System.Drawing.Point(0, 0);
            this.meNewsSelectablePanel2.Name = "meNewsSelectablePanel2";
            this.meNewsSelectablePanel2.Size = new System.Drawing.Size(1904, 1184);
            this.meNewsSelectablePanel2.TabIndex = 18;
            this.meNewsSelectablePanel2.TabStop = true;
            // 
            // ultraFormattedLinkLabel5
            // 
            appearance39.FontData.BoldAsString = "False";
            appearance39.FontData.ItalicAsString = "False";
            appearance39.FontData.Name = "Microsoft Sans Serif";
            appearance39.FontData.SizeInPoints = 8.25F;
            appearance39.FontData.StrikeoutAsString = "False";
            appearance39.FontData.UnderlineAsString = "False";
            this.ultraFormattedLinkLabel5.Appearance = appearance39;
            this.ultraFormattedLinkLabel5.AutoSize = true;
            this.ultraFormattedLinkLabel5.Location = new System.Drawing.Point(21, 436);
            this.ultraFormattedLinkLabel5.Name = "ultraFormattedLinkLabel5";
            this.ultraFormattedLinkLabel5.Size = new System.Drawing.Size(204, 15);
            this.ultraFormattedLinkLabel5.TabIndex = 29;
            this.ultraFormattedLinkLabel5.TabStop = true;
            this.ultraFormattedLinkLabel5.Value = "<span style=\"font-family:Verdana;\"><span style=\"color:Red;\">*</span>обов'язкові поля для заповнення</span>";
            this.ultraFormattedLinkLabel5.WrapText = false;
            // 
            // uteComment
            // 
            this.uteComment.Location = new System.Drawing.Point(21, 308);
            this.uteComment.MaxLength = 1000;
            this.uteComment.Multiline = true;
            this.uteComment.Name = "uteComment";
            this.uteComment.Size = new System.Drawing.Size(310, 119);
            this.uteComment.TabIndex = 28;
            // 
            // ultraFormattedLinkLabel4
            // 
            appearance40.FontData.BoldAsString = "False";
            appearance40.FontData.ItalicAsString = "False";
            appearance40.FontData.Name = "Microsoft Sans Serif";
            appearance40.FontData.SizeInPoints = 8.25F;
            appearance40.FontData.StrikeoutAsString = "False";
            appearance40.FontData.UnderlineAsString = "False";
            this.ultraFormattedLinkLabel4.Appearance = appearance40;
            this.ultraFormattedLinkLabel4.AutoSize = true;
            this.ultraFormattedLinkLabel4.Location = new System.Drawing.Point(21, 287);
            this.ultraFormattedLinkLabel4.Name = "ultraFormattedLinkLabel4";
            this.ultraFormattedLinkLabel4.Size = new System.Drawing.Size(66, 15);
            this.ultraFormattedLinkLabel4.TabIndex = 27;
            this.ultraFormattedLinkLabel4.TabStop = true;
            this.ultraFormattedLinkLabel4.Value = "<span style=\"font-family:Verdana;\">Коментар:</span>";
            this.ultraFormattedLinkLabel4.WrapText = false;
            // 
            // uteMail
            // 
            this.uteMail.Location = new System.Drawing.Point(21, 259);
            this.uteMail.Name = "uteMail";
            this.uteMail.Size = new System.Drawing.Size(310, 21);
            this.uteMail.TabIndex = 26;
            // 
            // ultraFormattedLinkLabel3
            // 
            appearance41.FontData.BoldAsString = "False";
            appearance41.FontData.ItalicAsString = "False";
            appearance41.FontData.Name = "Microsoft Sans Serif";
            appearance41.FontData.SizeInPoints = 8.25F;
            appearance41.FontData.StrikeoutAsString = "False";
            appearance41.FontData.UnderlineAsString = "False";
            this.ultraFormattedLinkLabel3.Appearance = appearance41;
            this.ultraFormattedLinkLabel3.AutoSize = true;
            this.ultraFormattedLinkLabel3.Location = new System.Drawing.Point(21, 238);
            this.ultraFormattedLinkLabel3.Name = "ultraFormattedLinkLabel3";
            this.ultraFormattedLinkLabel3.Size = new System.Drawing.Size(117, 15);
            this.ultraFormattedLinkLabel3.TabIndex = 25;
            this.ultraFormattedLinkLabel3.TabStop = true;
            this.ultraFormattedLinkLabel3.Value = "<span style=\"font-family:Verdana;\">Електронна пошта:</span>";
            this.ultraFormattedLinkLabel3.WrapText = false;
            // 
            // utePhone
            // 
            this.utePhone.Location = new System.Drawing.Point(21, 210);
            this.utePhone.MaxLength = 13;
            this.utePhone.Name = "utePhone";
            this.utePhone.Size = new System.Drawing.Size(310, 21);
            this.utePhone.TabIndex = 24;
            this.utePhone.Text = "+38";
            this.utePhone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.utePhone_KeyPress);
            // 
            // ultraFormattedLinkLabel2
            // 
            appearance42.FontData.BoldAsString = "False";
            appearance42.FontData.ItalicAsString = "False";
            appearance42.FontData.Name = "Microsoft Sans Serif";
            appearance42.FontData.SizeInPoints = 8.25F;
            appearance42.FontData.StrikeoutAsString = "False";
            appearance42.FontData.UnderlineAsString = "False";
            this.ultraFormattedLinkLabel2.Appearance = appearance42;
            this.ultraFormattedLinkLabel2.AutoSize = true;
            this.ultraFormattedLinkLabel2.Location = new System.Drawing.Point(21, 189);
            this.ultraFormattedLinkLabel2.Name = "ultraFormattedLinkLabel2";
            this.ultraFormattedLinkLabel2.Size = new System.Drawing.Size(68, 15);
            this.ultraFormattedLinkLabel2.TabIndex = 23;
            this.ultraFormattedLinkLabel2.TabStop = true;
            this.ultraFormattedLinkLabel2.Value = "<span style=\"font-family:Verdana;\">Телефон<span style=\"color:Red;\">*</span>:</span>";
            this.ultraFormattedLinkLabel2.WrapText = false;
            // 
            // uteFIO
            // 
            this.uteFIO.Location = new System.Drawing.Point(21, 161);
            this.uteFIO.Name = "uteFIO";
            this.uteFIO.Size = new System.Drawing.Size(310, 21);
            this.uteFIO.TabIndex = 22;
            // 
            // ultraFormattedLinkLabel1
            // 
            appearance43.FontData.BoldAsString = "False";
            appearance43.FontData.ItalicAsString = "False";
            appearance43.FontData.Name = "Microsoft Sans Serif";
            appearance43.FontData.SizeInPoints = 8.25F;
            appearance43.FontData.StrikeoutAsString = "False";
            appearance43.FontData.UnderlineAsString = "False";
            this.ultraFormattedLinkLabel1.Appearance = appearance43;
            this.ultraFormattedLinkLabel1.AutoSize = true;
            this.ultraFormattedLinkLabel1.Location = new System.Drawing.Point(21, 140);
            this.ultraFormattedLinkLabel1.Name = "ultraFormattedLinkLabel1";
            this.ultraFormattedLinkLabel1.Size = new System.Drawing.Size(186, 15);
            this.ultraFormattedLinkLabel1.TabIndex = 21;
            this.ultraFormattedLinkLabel1.TabStop = true;
            this.ultraFormattedLinkLabel1.Value = "<span style=\"font-family:Verdana;\">Прізвище, ім'я та по батькові<span style=\"color:Red;\">*</span>:</span>";
            this.ultraFormattedLinkLabel1.WrapText = false;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label8.Location = new System.Drawing.Point(18, 55);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(797, 69);
            this.label8.TabIndex = 18;
            this.label8.Text = "Заповніть, будь ласка, форму зворотнього зв’язку, щоб наші спеціалісти зв'язались з Вами. \r\nМи допоможемо підібрати рішення інтеграції саме з Вашою обліковою системою і відповімо на запитання.\r\n";
            // 
            // ubSend
            // 
            appearance44.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance44.ImageBackground")));
            this.ubSend.Appearance = appearance44;
            this.ubSend.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.ubSend.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            appearance45.BorderColor = System.Drawing.Color.Transparent;
            appearance45.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance45.ImageBackground")));
            this.ubSend.HotTrackAppearance = appearance45;
            this.ubSend.Location = new System.Drawing.Point(21, 462);
            this.ubSend.Name = "ubSend";
            appearance46.BorderColor = System.Drawing.Color.Transparent;
            appearance46.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance46.ImageBackground")));
            this.ubSend.PressedAppearance = appearance46;
            this.ubSend.ShowFocusRect = false;
            this.ubSend.ShowOutline = false;
            this.ubSend.Size = new System.Drawing.Size(110, 28);
            this.ubSend.TabIndex = 20;
            this.ubSend.UseAppStyling = false;
            this.ubSend.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.ubSend.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ubSend.Click += new System.EventHandler(this.ubSend_Click);
            // 
            // ubBack
            // 
            appearance47.BackColor = System.Drawing.Color.White;
            appearance47.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance47.ImageBackground")));
            this.ubBack.Appearance = appearance47;
            this.ubBack.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.ubBack.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            appearance48.BorderColor = System.Drawing.Color.Transparent;
            this.ubBack.HotTrackAppearance = appearance48;
            this.ubBack.Location = new System.Drawing.Point(21, 17);
            this.ubBack.Name = "ubBack";
            appearance49.BorderColor = System.Drawing.Color.Transparent;
            this.ubBack.PressedAppearance = appearance49;
            this.ubBack.ShowFocusRect = false;
            this.ubBack.ShowOutline = false;
            this.ubBack.Size = new System.Drawing.Size(76, 28);
            this.ubBack.TabIndex = 19;
            this.ubBack.UseAppStyling = false;
            this.ubBack.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.ubBack.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ubBack.Click += new System.EventHandler(this.ubBack_Click);
            // 
            // ultraTabPageControl_RtfView
            // 
            this.ultraTabPageControl_RtfView.Controls.Add(this.panelRtfView);
            this.ultraTabPageControl_RtfView.Controls.Add(this.panelTopRtf);
            this.ultraTabPageControl_RtfView.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl_RtfView.Name = "ultraTabPageControl_RtfView";
            this.ultraTabPageControl_RtfView.Size = new System.Drawing.Size(1904, 1184);
            // 
            // panelRtfView
            // 
            this.panelRtfView.Controls.Add(this.richEditControl);
            this.panelRtfView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRtfView.Location = new System.Drawing.Point(0, 56);
            this.panelRtfView.Margin = new System.Windows.Forms.Padding(8);
            this.panelRtfView.Name = "panelRtfView";
            this.panelRtfView.Padding = new System.Windows.Forms.Padding(8);
            this.panelRtfView.Size = new System.Drawing.Size(1904, 1128);
            this.panelRtfView.TabIndex = 3;
            // 
            // richEditControl
            // 
            this.richEditControl.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.richEditControl.Appearance.Text.Font = new System.Drawing.Font("Arial", 10F);
            this.richEditControl.Appearance.Text.Options.UseFont = true;
            this.richEditControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richEditControl.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Pixel;
            this.richEditControl.Location = new System.Drawing.Point(8, 8);
            this.richEditControl.Margin = new System.Windows.Forms.Padding(8);
            this.richEditControl.Name = "richEditControl";
            this.richEditControl.Options.DocumentSaveOptions.CurrentFormat = DevExpress.XtraRichEdit.DocumentFormat.PlainText;
            this.richEditControl.ReadOnly = true;
            this.richEditControl.Size = new System.Drawing.Size(1888, 1112);
            this.richEditControl.TabIndex = 2;
            // 
            // panelTopRtf
            // 
            this.panelTopRtf.Controls.Add(this.ubRtfReq);
            this.panelTopRtf.Controls.Add(this.ubRtfDownLoad);
            this.panelTopRtf.Controls.Add(this.ubRtfSell);
            this.panelTopRtf.Controls.Add(this.ubBackRtf);
            this.panelTopRtf.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTopRtf.Location = new System.Drawing.Point(0, 0);
            this.panelTopRtf.Name = "panelTopRtf";
            this.panelTopRtf.Size = new System.Drawing.Size(1904, 56);
            this.panelTopRtf.TabIndex = 0;
            // 
            // ubRtfReq
            // 
            appearance50.BorderColor = System.Drawing.Color.Transparent;
            appearance50.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance50.ImageBackground")));
            this.ubRtfReq.Appearance = appearance50;
            this.ubRtfReq.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.ubRtfReq.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            appearance51.BorderColor = System.Drawing.Color.Transparent;
            appearance51.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance51.ImageBackground")));
            this.ubRtfReq.HotTrackAppearance = appearance51;
            this.ubRtfReq.Location = new System.Drawing.Point(105, 14);
            this.ubRtfReq.Name = "ubRtfReq";
            appearance52.BorderColor = System.Drawing.Color.Transparent;
            appearance52.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance52.ImageBackground")));
            this.ubRtfReq.PressedAppearance = appearance52;
            this.ubRtfReq.ShowFocusRect = false;
            this.ubRtfReq.ShowOutline = false;
            this.ubRtfReq.Size = new System.Drawing.Size(110, 28);
            this.ubRtfReq.TabIndex = 11;
            this.ubRtfReq.UseAppStyling = false;
            this.ubRtfReq.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.ubRtfReq.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ubRtfReq.Click += new System.EventHandler(this.ubRtfAction_Click);
            // 
            // ubRtfDownLoad
            // 
            appearance53.BorderColor = System.Drawing.Color.Transparent;
            appearance53.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance53.ImageBackground")));
            this.ubRtfDownLoad.Appearance = appearance53;
            this.ubRtfDownLoad.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.ubRtfDownLoad.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            appearance54.BorderColor = System.Drawing.Color.Transparent;
            appearance54.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance54.ImageBackground")));
            this.ubRtfDownLoad.HotTrackAppearance = appearance54;
            this.ubRtfDownLoad.Location = new System.Drawing.Point(105, 14);
            this.ubRtfDownLoad.Name = "ubRtfDownLoad";
            appearance55.BorderColor = System.Drawing.Color.Transparent;
            appearance55.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance55.ImageBackground")));
            this.ubRtfDownLoad.PressedAppearance = appearance55;
            this.ubRtfDownLoad.ShowFocusRect = false;
            this.ubRtfDownLoad.ShowOutline = false;
            this.ubRtfDownLoad.Size = new System.Drawing.Size(110, 28);
            this.ubRtfDownLoad.TabIndex = 10;
            this.ubRtfDownLoad.UseAppStyling = false;
            this.ubRtfDownLoad.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.ubRtfDownLoad.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ubRtfDownLoad.Click += new System.EventHandler(this.ubRtfAction_Click);
            // 
            // ubRtfSell
            // 
            appearance56.BorderColor = System.Drawing.Color.Transparent;
            appearance56.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance56.ImageBackground")));
            this.ubRtfSell.Appearance = appearance56;
            this.ubRtfSell.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.ubRtfSell.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            appearance57.BorderColor = System.Drawing.Color.Transparent;
            appearance57.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance57.ImageBackground")));
            this.ubRtfSell.HotTrackAppearance = appearance57;
            this.ubRtfSell.Location = new System.Drawing.Point(105, 14);
            this.ubRtfSell.Name = "ubRtfSell";
            appearance58.BorderColor = System.Drawing.Color.Transparent;
            appearance58.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance58.ImageBackground")));
            this.ubRtfSell.PressedAppearance = appearance58;
            this.ubRtfSell.ShowFocusRect = false;
            this.ubRtfSell.ShowOutline = false;
            this.ubRtfSell.Size = new System.Drawing.Size(110, 28);
            this.ubRtfSell.TabIndex = 9;
            this.ubRtfSell.UseAppStyling = false;
            this.ubRtfSell.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.ubRtfSell.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ubRtfSell.Click += new System.EventHandler(this.ubRtfAction_Click);
            // 
            // ubBackRtf
            // 
            appearance59.BorderColor = System.Drawing.Color.Transparent;
            appearance59.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance59.ImageBackground")));
            this.ubBackRtf.Appearance = appearance59;
            this.ubBackRtf.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.ubBackRtf.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            appearance60.BorderColor = System.Drawing.Color.Transparent;
            this.ubBackRtf.HotTrackAppearance = appearance60;
            this.ubBackRtf.Location = new System.Drawing.Point(16, 14);
            this.ubBackRtf.Name = "ubBackRtf";
            appearance61.BorderColor = System.Drawing.Color.Transparent;
            this.ubBackRtf.PressedAppearance = appearance61;
            this.ubBackRtf.Size = new System.Drawing.Size(76, 28);
            this.ubBackRtf.TabIndex = 8;
            this.ubBackRtf.UseAppStyling = false;
            this.ubBackRtf.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.ubBackRtf.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ubBackRtf.Click += new System.EventHandler(this.ubBack_Click);
            // 
            // ultraTabControl1
            // 
            appearance62.BackColor = System.Drawing.Color.White;
            this.ultraTabControl1.Appearance = appearance62;
            appearance63.BackColor = System.Drawing.Color.White;
            this.ultraTabControl1.ClientAreaAppearance = appearance63;
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl_Main);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl_RtfView);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl_FormSend);
            this.ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTabControl1.Location = new System.Drawing.Point(8, 8);
            this.ultraTabControl1.MinTabWidth = 600;
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.ShowPartialTabs = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTabControl1.ShowTabListButton = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTabControl1.ShowToolTips = false;
            this.ultraTabControl1.Size = new System.Drawing.Size(1904, 1184);
            this.ultraTabControl1.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
            this.ultraTabControl1.TabIndex = 0;
            ultraTab1.Key = "main";
            ultraTab1.TabPage = this.ultraTabPageControl_Main;
            ultraTab1.Text = "main";
            ultraTab2.Key = "sendform";
            ultraTab2.TabPage = this.ultraTabPageControl_FormSend;
            ultraTab2.Text = "sendform";
            ultraTab3.Key = "rtf";
            ultraTab3.TabPage = this.ultraTabPageControl_RtfView;
            ultraTab3.Text = "rtf";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1904, 1184);
            // 
            // UCIntegrationSystems
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraTabControl1);
            this.Margin = new System.Windows.Forms.Padding(8);
            this.Name = "UCIntegrationSystems";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.Size = new System.Drawing.Size(1920, 1200);
            this.ultraTabPageControl_Main.ResumeLayout(false);
            this.meNewsSelectablePanel1.ResumeLayout(false);
            this.zvitGroupBoxPanel5.ResumeLayout(false);
            this.zvitGroupBoxPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.zvitGroupBoxPanel2.ResumeLayout(false);
            this.zvitGroupBoxPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.zvitGroupBoxPanel3.ResumeLayout(false);
            this.zvitGroupBoxPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.zvitGroupBoxPanel4.ResumeLayout(false);
            this.zvitGroupBoxPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.zvitGroupBoxPanel1.ResumeLayout(false);
            this.zvitGroupBoxPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ultraTabPageControl_FormSend.ResumeLayout(false);
            this.meNewsSelectablePanel2.ResumeLayout(false);
            this.meNewsSelectablePanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utePhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteFIO)).EndInit();
            this.ultraTabPageControl_RtfView.ResumeLayout(false);
            this.panelRtfView.ResumeLayout(false);
            this.panelTopRtf.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl_Main;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl_RtfView;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl_FormSend;
        private EvreTix.WebSupport2.Controls.MeNewsSelectablePanel panelTop;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private ZvitClientInterface.Controls.ZvitGroupBoxPanel zvitGroupBoxPanel1;
        private Infragistics.Win.Misc.UltraButton ultraButton3;
        private Infragistics.Win.Misc.UltraButton ubInstr1C;
        private Infragistics.Win.Misc.UltraButton ubDet1C;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private ZvitClientInterface.Controls.ZvitGroupBoxPanel zvitGroupBoxPanel4;
        private Infragistics.Win.Misc.UltraButton ubInstrUni;
        private Infragistics.Win.Misc.UltraButton ubDetCom;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.PictureBox pictureBox5;
        private ZvitClientInterface.Controls.ZvitGroupBoxPanel zvitGroupBoxPanel3;
        private Infragistics.Win.Misc.UltraButton ubReqISPRO;
        private Infragistics.Win.Misc.UltraButton ubDetIsPro;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox pictureBox4;
        private ZvitClientInterface.Controls.ZvitGroupBoxPanel zvitGroupBoxPanel2;
        private Infragistics.Win.Misc.UltraButton ubReqSAP;
        private Infragistics.Win.Misc.UltraButton ubDetSap;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox pictureBox3;
        private ZvitClientInterface.Controls.ZvitGroupBoxPanel zvitGroupBoxPanel5;
        private Infragistics.Win.Misc.UltraButton ubReqOther;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.PictureBox pictureBox6;
        private Infragistics.Win.Misc.UltraButton ultraButton4;
        private System.Windows.Forms.Panel panelTopRtf;
        private Infragistics.Win.Misc.UltraButton ubBackRtf;
        private Infragistics.Win.Misc.UltraButton ubRtfSell;
        private System.Windows.Forms.Panel panelRtfView;
        private Infragistics.Win.Misc.UltraButton ubRtfReq;
        private Infragistics.Win.Misc.UltraButton ubRtfDownLoad;
        private EvreTix.WebSupport2.Controls.MeNewsSelectablePanel meNewsSelectablePanel1;
        private EvreTix.WebSupport2.Controls.MeNewsSelectablePanel meNewsSelectablePanel2;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel ultraFormattedLinkLabel5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteComment;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel ultraFormattedLinkLabel4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteMail;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel ultraFormattedLinkLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utePhone;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel ultraFormattedLinkLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteFIO;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel ultraFormattedLinkLabel1;
        private System.Windows.Forms.Label label8;
        private Infragistics.Win.Misc.UltraButton ubSend;
        private Infragistics.Win.Misc.UltraButton ubBack;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel ultraFormattedLinkLabel6;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel ultraFormattedLinkLabel10;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel ultraFormattedLinkLabel9;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel ultraFormattedLinkLabel8;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel ultraFormattedLinkLabel7;
        private DevExpress.XtraRichEdit.RichEditControl richEditControl;
    }
}
