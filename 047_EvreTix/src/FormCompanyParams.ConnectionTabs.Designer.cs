namespace EvreTix {
    using System;
    
    
    /// <summary>
    /// Class <c>FormCompanyParams</c> defines a UI parameter settings window form
    /// and inherits the FormZBase class.
    /// </summary>
    public partial class FormCompanyParams : ZvitClientInterface.FormZBase {
        
        /// <summary>
        /// Lays out further tabs from resources; ApplyResources keys must match resource names.
        /// </summary>
        private void InitializeComponentPart3() {
            System.ComponentModel.ComponentResourceManager appResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(FormCompanyParams));
            Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton6 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton7 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton8 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.ValueListItem valueListItem23 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem24 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton9 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.ValueListItem valueListItem25 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem26 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton10 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton11 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton12 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton13 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            // 
            // valueListItem15
            // 
            valueListItem15.DataValue = 0;
            appResourceManager.ApplyResources(valueListItem15, "valueListItem15");
            valueListItem15.ForceApplyResources = "";
            // 
            // valueListItem16
            // 
            valueListItem16.DataValue = 1;
            appResourceManager.ApplyResources(valueListItem16, "valueListItem16");
            valueListItem16.ForceApplyResources = "";
            // 
            // cbCorpSendKvt2
            // 
            this.cbCorpSendKvt2.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem15,
            valueListItem16});
            appResourceManager.ApplyResources(this.cbCorpSendKvt2, "cbCorpSendKvt2");
            this.cbCorpSendKvt2.Name = "cbCorpSendKvt2";
            // 
            // ultraLabel24
            // 
            appResourceManager.ApplyResources(this.ultraLabel24, "ultraLabel24");
            this.ultraLabel24.Name = "ultraLabel24";
            // 
            // cbCorpDuplReps
            // 
            this.cbCorpDuplReps.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem17.DataValue = 0;
            appResourceManager.ApplyResources(valueListItem17, "valueListItem17");
            valueListItem17.ForceApplyResources = "";
            valueListItem18.DataValue = 1;
            appResourceManager.ApplyResources(valueListItem18, "valueListItem18");
            valueListItem18.ForceApplyResources = "";
            this.cbCorpDuplReps.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem17,
            valueListItem18});
            appResourceManager.ApplyResources(this.cbCorpDuplReps, "cbCorpDuplReps");
            this.cbCorpDuplReps.Name = "cbCorpDuplReps";
            // 
            // ultraLabel23
            // 
            appResourceManager.ApplyResources(this.ultraLabel23, "ultraLabel23");
            this.ultraLabel23.Name = "ultraLabel23";
            // 
            // ultraGroupBox4
            // 
            this.ultraGroupBox4.Controls.Add(this.cbCorpAutoCreateAbsentOrg);
            this.ultraGroupBox4.Controls.Add(this.cbCorpUpdateOrgs);
            appResourceManager.ApplyResources(this.ultraGroupBox4, "ultraGroupBox4");
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            // 
            // cbCorpAutoCreateAbsentOrg
            // 
            appResourceManager.ApplyResources(this.cbCorpAutoCreateAbsentOrg, "cbCorpAutoCreateAbsentOrg");
            this.cbCorpAutoCreateAbsentOrg.Name = "cbCorpAutoCreateAbsentOrg";
            // 
            // cbCorpUpdateOrgs
            // 
            appResourceManager.ApplyResources(this.cbCorpUpdateOrgs, "cbCorpUpdateOrgs");
            this.cbCorpUpdateOrgs.Name = "cbCorpUpdateOrgs";
            // 
            // ultraTabPageControl2
            // 
            appResourceManager.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
            this.ultraTabPageControl2.Controls.Add(this.tcMail);
            this.ultraTabPageControl2.Controls.Add(this.btnCheckMail);
            this.ultraTabPageControl2.Controls.Add(this.btMailTest);
            this.ultraTabPageControl2.Controls.Add(this.cbMailUseFolders);
            this.ultraTabPageControl2.Controls.Add(this.edEMail);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel9);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            // 
            // tcMail
            // 
            this.tcMail.Controls.Add(this.ultraTabSharedControlsPage3);
            this.tcMail.Controls.Add(this.ultraTabPageControl9);
            this.tcMail.Controls.Add(this.ultraTabPageControl10);
            appResourceManager.ApplyResources(this.tcMail, "tcMail");
            this.tcMail.Name = "tcMail";
            appearance12.BorderColor = System.Drawing.Color.Black;
            this.tcMail.SelectedTabAppearance = appearance12;
            this.tcMail.SharedControlsPage = this.ultraTabSharedControlsPage3;
            this.tcMail.ShowButtonSeparators = true;
            this.tcMail.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Flat;
            this.tcMail.TabButtonStyle = Infragistics.Win.UIElementButtonStyle.Button;
            this.tcMail.TabCloseButtonVisibility = Infragistics.Win.UltraWinTabs.TabCloseButtonVisibility.Always;
            appearance13.AlphaLevel = ((short)(255));
            appearance13.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance13.BorderColor = System.Drawing.Color.Black;
            appearance13.BorderColor2 = System.Drawing.Color.Gray;
            this.tcMail.TabHeaderAreaAppearance = appearance13;
            this.tcMail.TabPadding = new System.Drawing.Size(1, 5);
            ultraTab1.TabPage = this.ultraTabPageControl9;
            appResourceManager.ApplyResources(ultraTab1, "ultraTab1");
            ultraTab1.ForceApplyResources = "";
            ultraTab2.TabPage = this.ultraTabPageControl10;
            appResourceManager.ApplyResources(ultraTab2, "ultraTab2");
            ultraTab2.ForceApplyResources = "";
            this.tcMail.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.tcMail.UseAppStyling = false;
            // 
            // ultraTabSharedControlsPage3
            // 
            appResourceManager.ApplyResources(this.ultraTabSharedControlsPage3, "ultraTabSharedControlsPage3");
            this.ultraTabSharedControlsPage3.Name = "ultraTabSharedControlsPage3";
            // 
            // btnCheckMail
            // 
            this.btnCheckMail.Appearance.Font = ((System.Drawing.Font)(appResourceManager.GetObject("btnCheckMail.Appearance.Font")));
            this.btnCheckMail.Appearance.Options.UseFont = true;
            appResourceManager.ApplyResources(this.btnCheckMail, "btnCheckMail");
            this.btnCheckMail.Name = "btnCheckMail";
            this.btnCheckMail.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnCheckMail.Click += new System.EventHandler(this.btnCheckMail_Click);
            // 
            // btMailTest
            // 
            this.btMailTest.Appearance.Font = ((System.Drawing.Font)(appResourceManager.GetObject("btMailTest.Appearance.Font")));
            this.btMailTest.Appearance.Options.UseFont = true;
            appResourceManager.ApplyResources(this.btMailTest, "btMailTest");
            this.btMailTest.Name = "btMailTest";
            this.btMailTest.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btMailTest.Click += new System.EventHandler(this.btMailTest_Click);
            // 
            // cbMailUseFolders
            // 
            this.cbMailUseFolders.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem3.DataValue = 0;
            appResourceManager.ApplyResources(valueListItem3, "valueListItem3");
            valueListItem3.ForceApplyResources = "";
            valueListItem4.DataValue = 1;
            appResourceManager.ApplyResources(valueListItem4, "valueListItem4");
            valueListItem4.ForceApplyResources = "";
            this.cbMailUseFolders.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4});
            appResourceManager.ApplyResources(this.cbMailUseFolders, "cbMailUseFolders");
            this.cbMailUseFolders.Name = "cbMailUseFolders";
            this.cbMailUseFolders.ValueChanged += new System.EventHandler(this.cbMailUseFolders_ValueChanged);
            // 
            // edEMail
            // 
            appearance22.BackColor = System.Drawing.Color.Cornsilk;
            this.edEMail.Appearance = appearance22;
            this.edEMail.BackColor = System.Drawing.Color.Cornsilk;
            this.edEMail.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            appResourceManager.ApplyResources(this.edEMail, "edEMail");
            this.edEMail.Name = "edEMail";
            this.edEMail.TextChanged += new System.EventHandler(this.edEMail_TextChanged);
            this.edEMail.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edEMail_KeyPress);
            // 
            // ultraLabel9
            // 
            appResourceManager.ApplyResources(this.ultraLabel9, "ultraLabel9");
            this.ultraLabel9.Name = "ultraLabel9";
            // 
            // ultraTabPageControl12
            // 
            appResourceManager.ApplyResources(this.ultraTabPageControl12, "ultraTabPageControl12");
            this.ultraTabPageControl12.Name = "ultraTabPageControl12";
            // 
            // ultraTabPageControl7
            // 
            appResourceManager.ApplyResources(this.ultraTabPageControl7, "ultraTabPageControl7");
            this.ultraTabPageControl7.Controls.Add(this.uosProxyUsage);
            this.ultraTabPageControl7.Controls.Add(this.chkEdSetAllUser);
            this.ultraTabPageControl7.Controls.Add(this.ultraGroupBox3);
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            // 
            // uosProxyUsage
            // 
            this.uosProxyUsage.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem7.DataValue = ((short)(0));
            appResourceManager.ApplyResources(valueListItem7, "valueListItem7");
            valueListItem7.ForceApplyResources = "";
            valueListItem8.DataValue = ((short)(1));
            appResourceManager.ApplyResources(valueListItem8, "valueListItem8");
            valueListItem8.ForceApplyResources = "";
            valueListItem9.DataValue = ((short)(2));
            appResourceManager.ApplyResources(valueListItem9, "valueListItem9");
            valueListItem9.ForceApplyResources = "";
            this.uosProxyUsage.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem7,
            valueListItem8,
            valueListItem9});
            this.uosProxyUsage.ItemSpacingVertical = 7;
            appResourceManager.ApplyResources(this.uosProxyUsage, "uosProxyUsage");
            this.uosProxyUsage.Name = "uosProxyUsage";
            this.uosProxyUsage.ValueChanged += new System.EventHandler(this.uosProxyUsage_ValueChanged);
            // 
            // chkEdSetAllUser
            // 
            appResourceManager.ApplyResources(this.chkEdSetAllUser, "chkEdSetAllUser");
            this.chkEdSetAllUser.Name = "chkEdSetAllUser";
            // 
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.Controls.Add(this.ultraLabel38);
            this.ultraGroupBox3.Controls.Add(this.uteDomainName);
            this.ultraGroupBox3.Controls.Add(this.uceBreakDomain);
            this.ultraGroupBox3.Controls.Add(this.uceA10nSettings);
            this.ultraGroupBox3.Controls.Add(this.ubCheckAllAddresses);
            this.ultraGroupBox3.Controls.Add(this.chkEdAuthorization);
            this.ultraGroupBox3.Controls.Add(this.uBtCheckProxyConnection);
            this.ultraGroupBox3.Controls.Add(this.unEdProxyPort);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel21);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel20);
            this.ultraGroupBox3.Controls.Add(this.utEdProxyUrl);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel19);
            this.ultraGroupBox3.Controls.Add(this.utEdProxyPwd);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel18);
            this.ultraGroupBox3.Controls.Add(this.utEdProxyLogin);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel37);
            appResourceManager.ApplyResources(this.ultraGroupBox3, "ultraGroupBox3");
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            // 
            // ultraLabel38
            // 
            appResourceManager.ApplyResources(this.ultraLabel38, "ultraLabel38");
            this.ultraLabel38.Name = "ultraLabel38";
            // 
            // uteDomainName
            // 
            appearance23.BackColor = System.Drawing.Color.White;
            this.uteDomainName.Appearance = appearance23;
            this.uteDomainName.BackColor = System.Drawing.Color.White;
            appResourceManager.ApplyResources(this.uteDomainName, "uteDomainName");
            this.uteDomainName.Name = "uteDomainName";
            // 
            // uceBreakDomain
            // 
            appResourceManager.ApplyResources(this.uceBreakDomain, "uceBreakDomain");
            this.uceBreakDomain.Name = "uceBreakDomain";
            // 
            // uceA10nSettings
            // 
            this.uceA10nSettings.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem10.DataValue = "PL";
            appResourceManager.ApplyResources(valueListItem10, "valueListItem10");
            valueListItem10.ForceApplyResources = "";
            valueListItem11.DataValue = "NP";
            appResourceManager.ApplyResources(valueListItem11, "valueListItem11");
            valueListItem11.ForceApplyResources = "";
            valueListItem12.DataValue = "NTP";
            appResourceManager.ApplyResources(valueListItem12, "valueListItem12");
            valueListItem12.ForceApplyResources = "";
            valueListItem13.DataValue = "KP";
            appResourceManager.ApplyResources(valueListItem13, "valueListItem13");
            valueListItem13.ForceApplyResources = "";
            valueListItem14.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem14.DataValue = "Визначити автоматично";
            this.uceA10nSettings.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem10,
            valueListItem11,
            valueListItem12,
            valueListItem13,
            valueListItem14});
            appResourceManager.ApplyResources(this.uceA10nSettings, "uceA10nSettings");
            this.uceA10nSettings.Name = "uceA10nSettings";
            // 
            // ubCheckAllAddresses
            // 
            this.ubCheckAllAddresses.Appearance.Font = ((System.Drawing.Font)(appResourceManager.GetObject("ubCheckAllAddresses.Appearance.Font")));
            this.ubCheckAllAddresses.Appearance.Options.UseFont = true;
            appResourceManager.ApplyResources(this.ubCheckAllAddresses, "ubCheckAllAddresses");
            this.ubCheckAllAddresses.Name = "ubCheckAllAddresses";
            this.ubCheckAllAddresses.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubCheckAllAddresses.Click += new System.EventHandler(this.ubCheckAllAddresses_Click);
            // 
            // chkEdAuthorization
            // 
            appResourceManager.ApplyResources(this.chkEdAuthorization, "chkEdAuthorization");
            this.chkEdAuthorization.Name = "chkEdAuthorization";
            // 
            // uBtCheckProxyConnection
            // 
            this.uBtCheckProxyConnection.Appearance.Font = ((System.Drawing.Font)(appResourceManager.GetObject("uBtCheckProxyConnection.Appearance.Font")));
            this.uBtCheckProxyConnection.Appearance.Options.UseFont = true;
            appResourceManager.ApplyResources(this.uBtCheckProxyConnection, "uBtCheckProxyConnection");
            this.uBtCheckProxyConnection.Name = "uBtCheckProxyConnection";
            this.uBtCheckProxyConnection.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.uBtCheckProxyConnection.Click += new System.EventHandler(this.uBtCheckProxyConnection_Click);
            // 
            // unEdProxyPort
            // 
            appearance24.BackColor = System.Drawing.Color.Cornsilk;
            this.unEdProxyPort.Appearance = appearance24;
            this.unEdProxyPort.BackColor = System.Drawing.Color.Cornsilk;
            appResourceManager.ApplyResources(this.unEdProxyPort, "unEdProxyPort");
            this.unEdProxyPort.MaskInput = "nnnnn";
            this.unEdProxyPort.MaxValue = 65535;
            this.unEdProxyPort.Name = "unEdProxyPort";
            this.unEdProxyPort.Nullable = true;
            this.unEdProxyPort.PromptChar = ' ';
            this.unEdProxyPort.Value = 3128;
            // 
            // ultraLabel21
            // 
            appResourceManager.ApplyResources(this.ultraLabel21, "ultraLabel21");
            this.ultraLabel21.Name = "ultraLabel21";
            // 
            // ultraLabel20
            // 
            appResourceManager.ApplyResources(this.ultraLabel20, "ultraLabel20");
            this.ultraLabel20.Name = "ultraLabel20";
            // 
            // utEdProxyUrl
            // 
            appearance25.BackColor = System.Drawing.Color.Cornsilk;
            this.utEdProxyUrl.Appearance = appearance25;
            this.utEdProxyUrl.BackColor = System.Drawing.Color.Cornsilk;
            appResourceManager.ApplyResources(this.utEdProxyUrl, "utEdProxyUrl");
            this.utEdProxyUrl.Name = "utEdProxyUrl";
            this.utEdProxyUrl.TextChanged += new System.EventHandler(this.utEdProxyUrl_TextChanged);
            // 
            // ultraLabel19
            // 
            appResourceManager.ApplyResources(this.ultraLabel19, "ultraLabel19");
            this.ultraLabel19.Name = "ultraLabel19";
            // 
            // utEdProxyPwd
            // 
            appearance26.BackColor = System.Drawing.Color.Cornsilk;
            this.utEdProxyPwd.Appearance = appearance26;
            this.utEdProxyPwd.BackColor = System.Drawing.Color.Cornsilk;
            appearance27.BackColor = System.Drawing.Color.Transparent;
            appearance27.BorderColor = System.Drawing.Color.Transparent;
            appearance27.Image = global::EvreTix.Properties.Resources.ShowPass;
            appearance27.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance27.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            editorButton6.Appearance = appearance27;
            editorButton6.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            editorButton6.Width = 23;
            this.utEdProxyPwd.ButtonsRight.Add(editorButton6);
            appResourceManager.ApplyResources(this.utEdProxyPwd, "utEdProxyPwd");
            this.utEdProxyPwd.Name = "utEdProxyPwd";
            this.utEdProxyPwd.PasswordChar = '*';
            this.utEdProxyPwd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.edPassword_MouseDown);
            this.utEdProxyPwd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.edPassword_MouseUp);
            // 
            // ultraLabel18
            // 
            appResourceManager.ApplyResources(this.ultraLabel18, "ultraLabel18");
            this.ultraLabel18.Name = "ultraLabel18";
            // 
            // utEdProxyLogin
            // 
            appearance28.BackColor = System.Drawing.Color.Cornsilk;
            this.utEdProxyLogin.Appearance = appearance28;
            this.utEdProxyLogin.BackColor = System.Drawing.Color.Cornsilk;
            appResourceManager.ApplyResources(this.utEdProxyLogin, "utEdProxyLogin");
            this.utEdProxyLogin.Name = "utEdProxyLogin";
            // 
            // ultraLabel37
            // 
            appResourceManager.ApplyResources(this.ultraLabel37, "ultraLabel37");
            this.ultraLabel37.Name = "ultraLabel37";
            // 
            // ultraTabPageControl18
            // 
            appResourceManager.ApplyResources(this.ultraTabPageControl18, "ultraTabPageControl18");
            this.ultraTabPageControl18.Controls.Add(this.PdfParams);
            this.ultraTabPageControl18.Name = "ultraTabPageControl18";
            // 
            // PdfParams
            // 
            this.PdfParams.AutoExportInterval = 0;
            this.PdfParams.AutoExportOnRcvMail = true;
            appResourceManager.ApplyResources(this.PdfParams, "PdfParams");
            this.PdfParams.ChangesHandler = null;
            this.PdfParams.Name = "PdfParams";
            this.PdfParams.PdfExpPath = "";
            // 
            // ultraTabPageControl16
            // 
            appResourceManager.ApplyResources(this.ultraTabPageControl16, "ultraTabPageControl16");
            this.ultraTabPageControl16.Controls.Add(this.ulblAttention);
            this.ultraTabPageControl16.Controls.Add(this.uTEdDstDir);
            this.ultraTabPageControl16.Controls.Add(this.uChEdSaveOnExit);
            this.ultraTabPageControl16.Controls.Add(this.cbSaveBackup);
            this.ultraTabPageControl16.Controls.Add(this.ugbBackUp);
            this.ultraTabPageControl16.Controls.Add(this.ucheEnableBackUp);
            this.ultraTabPageControl16.Name = "ultraTabPageControl16";
            // 
            // ulblAttention
            // 
            appResourceManager.ApplyResources(this.ulblAttention, "ulblAttention");
            this.ulblAttention.Name = "ulblAttention";
            // 
            // uTEdDstDir
            // 
            appearance29.BackColor = System.Drawing.Color.White;
            this.uTEdDstDir.Appearance = appearance29;
            this.uTEdDstDir.BackColor = System.Drawing.Color.White;
            this.uTEdDstDir.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appResourceManager.ApplyResources(editorButton7, "editorButton6");
            this.uTEdDstDir.ButtonsRight.Add(editorButton7);
            appResourceManager.ApplyResources(this.uTEdDstDir, "uTEdDstDir");
            this.uTEdDstDir.MaxLength = 64;
            this.uTEdDstDir.Name = "uTEdDstDir";
            this.uTEdDstDir.ReadOnly = true;
            this.uTEdDstDir.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uTEdDstDir_EditorButtonClick);
            // 
            // uChEdSaveOnExit
            // 
            appResourceManager.ApplyResources(this.uChEdSaveOnExit, "uChEdSaveOnExit");
            this.uChEdSaveOnExit.Name = "uChEdSaveOnExit";
            // 
            // cbSaveBackup
            // 
            appResourceManager.ApplyResources(this.cbSaveBackup, "cbSaveBackup");
            this.cbSaveBackup.Name = "cbSaveBackup";
            this.cbSaveBackup.CheckedChanged += new System.EventHandler(this.cbSaveBackup_CheckedChanged);
            // 
            // ugbBackUp
            // 
            this.ugbBackUp.Controls.Add(this.ultraLabel36);
            this.ugbBackUp.Controls.Add(this.uneCountStor);
            this.ugbBackUp.Controls.Add(this.ucheStorBackUps);
            this.ugbBackUp.Controls.Add(this.utePathToBackUps);
            appResourceManager.ApplyResources(this.ugbBackUp, "ugbBackUp");
            this.ugbBackUp.Name = "ugbBackUp";
            // 
            // ultraLabel36
            // 
            appResourceManager.ApplyResources(this.ultraLabel36, "ultraLabel36");
            this.ultraLabel36.Name = "ultraLabel36";
            // 
            // uneCountStor
            // 
            appResourceManager.ApplyResources(this.uneCountStor, "uneCountStor");
            this.uneCountStor.MaxValue = 45;
            this.uneCountStor.MinValue = 3;
            this.uneCountStor.Name = "uneCountStor";
            this.uneCountStor.PromptChar = ' ';
            this.uneCountStor.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.uneCountStor.Value = 3;
            // 
            // ucheStorBackUps
            // 
            appResourceManager.ApplyResources(this.ucheStorBackUps, "ucheStorBackUps");
            this.ucheStorBackUps.Name = "ucheStorBackUps";
            this.ucheStorBackUps.CheckedChanged += new System.EventHandler(this.ucheStorBackUps_CheckedChanged);
            // 
            // utePathToBackUps
            // 
            appearance30.BackColor = System.Drawing.Color.White;
            this.utePathToBackUps.Appearance = appearance30;
            this.utePathToBackUps.BackColor = System.Drawing.Color.White;
            appResourceManager.ApplyResources(editorButton8, "editorButton7");
            this.utePathToBackUps.ButtonsRight.Add(editorButton8);
            appResourceManager.ApplyResources(this.utePathToBackUps, "utePathToBackUps");
            this.utePathToBackUps.Name = "utePathToBackUps";
            this.utePathToBackUps.ReadOnly = true;
            this.utePathToBackUps.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utePathToBackUps_EditorButtonClick);
            // 
            // ucheEnableBackUp
            // 
            appResourceManager.ApplyResources(this.ucheEnableBackUp, "ucheEnableBackUp");
            this.ucheEnableBackUp.Name = "ucheEnableBackUp";
            this.ucheEnableBackUp.CheckedChanged += new System.EventHandler(this.ucheEnableBackUp_CheckedChanged);
            // 
            // ultraTabPageControl4
            // 
            appResourceManager.ApplyResources(this.ultraTabPageControl4, "ultraTabPageControl4");
            this.ultraTabPageControl4.Controls.Add(this.btnRegSpOp);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            // 
            // btnRegSpOp
            // 
            this.btnRegSpOp.Appearance.Font = ((System.Drawing.Font)(appResourceManager.GetObject("btnRegSpOp.Appearance.Font")));
            this.btnRegSpOp.Appearance.Options.UseFont = true;
            appResourceManager.ApplyResources(this.btnRegSpOp, "btnRegSpOp");
            this.btnRegSpOp.Name = "btnRegSpOp";
            this.btnRegSpOp.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnRegSpOp.Click += new System.EventHandler(this.btnRegSpOp_Click);
            // 
            // ultraTabPageControl5
            // 
            appResourceManager.ApplyResources(this.ultraTabPageControl5, "ultraTabPageControl5");
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            // 
            // ultraTabPageControl11
            // 
            appResourceManager.ApplyResources(this.ultraTabPageControl11, "ultraTabPageControl11");
            this.ultraTabPageControl11.Name = "ultraTabPageControl11";
            // 
            // ultraTabPageControl19
            // 
            this.ultraTabPageControl19.Controls.Add(this.ultraLabel12);
            this.ultraTabPageControl19.Controls.Add(this.ucForPN);
            this.ultraTabPageControl19.Controls.Add(this.ucForAdd);
            this.ultraTabPageControl19.Controls.Add(this.ucSetOnImport);
            this.ultraTabPageControl19.Controls.Add(this.gbInvoice);
            this.ultraTabPageControl19.Controls.Add(this.gbAdd2);
            appResourceManager.ApplyResources(this.ultraTabPageControl19, "ultraTabPageControl19");
            this.ultraTabPageControl19.Name = "ultraTabPageControl19";
            // 
            // ultraLabel12
            // 
            appResourceManager.ApplyResources(this.ultraLabel12, "ultraLabel12");
            this.ultraLabel12.Name = "ultraLabel12";
            // 
            // ucForPN
            // 
            appResourceManager.ApplyResources(this.ucForPN, "ucForPN");
            this.ucForPN.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsNaklDefaults, "INV_ENABLED", true));
            this.ucForPN.Name = "ucForPN";
            this.ucForPN.CheckedChanged += new System.EventHandler(this.ucForPN_CheckedChanged);
            // 
            // bsNaklDefaults
            // 
            this.bsNaklDefaults.DataMember = "NAKL_DEFAULTS";
            this.bsNaklDefaults.DataSource = this.naklParamsDS;
            // 
            // naklParamsDS
            // 
            this.naklParamsDS.DataSetName = "NaklDS";
            this.naklParamsDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ucForAdd
            // 
            appResourceManager.ApplyResources(this.ucForAdd, "ucForAdd");
            this.ucForAdd.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsNaklDefaults, "ADD2_ENABLED", true));
            this.ucForAdd.Name = "ucForAdd";
            this.ucForAdd.CheckedChanged += new System.EventHandler(this.ucForAdd_CheckedChanged);
            // 
            // ucSetOnImport
            // 
            appResourceManager.ApplyResources(this.ucSetOnImport, "ucSetOnImport");
            this.ucSetOnImport.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsNaklDefaults, "ONIMPORT", true));
            this.ucSetOnImport.Name = "ucSetOnImport";
            // 
            // gbInvoice
            // 
            this.gbInvoice.Controls.Add(this.uosUseSignCheck);
            this.gbInvoice.Controls.Add(this.uteInvIPN);
            this.gbInvoice.Controls.Add(this.ultraLabel32);
            appResourceManager.ApplyResources(this.gbInvoice, "gbInvoice");
            this.gbInvoice.Name = "gbInvoice";
            // 
            // uosUseSignCheck
            // 
            this.uosUseSignCheck.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.uosUseSignCheck.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bsNaklDefaults, "INV_USE_SIGNER_CHECK", true));
            valueListItem23.DataValue = ((short)(1));
            appResourceManager.ApplyResources(valueListItem23, "valueListItem23");
            valueListItem23.ForceApplyResources = "";
            valueListItem24.DataValue = ((short)(0));
            appResourceManager.ApplyResources(valueListItem24, "valueListItem24");
            valueListItem24.ForceApplyResources = "";
            this.uosUseSignCheck.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem23,
            valueListItem24});
            this.uosUseSignCheck.ItemSpacingVertical = 3;
            appResourceManager.ApplyResources(this.uosUseSignCheck, "uosUseSignCheck");
            this.uosUseSignCheck.Name = "uosUseSignCheck";
            this.uosUseSignCheck.ValueChanged += new System.EventHandler(this.uosUseSignCheck_ValueChanged);
            // 
            // uteInvIPN
            // 
            appResourceManager.ApplyResources(editorButton9, "editorButton8");
            this.uteInvIPN.ButtonsRight.Add(editorButton9);
            this.uteInvIPN.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bsNaklDefaults, "INV_INN", true));
            appResourceManager.ApplyResources(this.uteInvIPN, "uteInvIPN");
            this.uteInvIPN.MaxLength = 12;
            this.uteInvIPN.Name = "uteInvIPN";
            this.uteInvIPN.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteInvIPN_EditorButtonClick);
            // 
            // ultraLabel32
            // 
            appResourceManager.ApplyResources(this.ultraLabel32, "ultraLabel32");
            this.ultraLabel32.Name = "ultraLabel32";
            // 
            // gbAdd2
            // 
            this.gbAdd2.Controls.Add(this.uosUseSignCheckAdd2);
            this.gbAdd2.Controls.Add(this.uteIPN);
            this.gbAdd2.Controls.Add(this.ultraLabel10);
            appResourceManager.ApplyResources(this.gbAdd2, "gbAdd2");
            this.gbAdd2.Name = "gbAdd2";
            // 
            // uosUseSignCheckAdd2
            // 
            this.uosUseSignCheckAdd2.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.uosUseSignCheckAdd2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bsNaklDefaults, "ADD2_USE_SIGNER_CHECK", true));
            valueListItem25.DataValue = ((short)(1));
            appResourceManager.ApplyResources(valueListItem25, "valueListItem25");
            valueListItem25.ForceApplyResources = "";
            valueListItem26.DataValue = ((short)(0));
            appResourceManager.ApplyResources(valueListItem26, "valueListItem26");
            valueListItem26.ForceApplyResources = "";
            this.uosUseSignCheckAdd2.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem25,
            valueListItem26});
            this.uosUseSignCheckAdd2.ItemSpacingVertical = 3;
            appResourceManager.ApplyResources(this.uosUseSignCheckAdd2, "uosUseSignCheckAdd2");
            this.uosUseSignCheckAdd2.Name = "uosUseSignCheckAdd2";
            this.uosUseSignCheckAdd2.ValueChanged += new System.EventHandler(this.uosUseSignCheckAdd2_ValueChanged);
            // 
            // uteIPN
            // 
            appResourceManager.ApplyResources(editorButton10, "editorButton9");
            this.uteIPN.ButtonsRight.Add(editorButton10);
            this.uteIPN.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bsNaklDefaults, "ADD2_INN", true));
            appResourceManager.ApplyResources(this.uteIPN, "uteIPN");
            this.uteIPN.MaxLength = 12;
            this.uteIPN.Name = "uteIPN";
            this.uteIPN.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteIPN_EditorButtonClick);
            // 
            // ultraLabel10
            // 
            appResourceManager.ApplyResources(this.ultraLabel10, "ultraLabel10");
            this.ultraLabel10.Name = "ultraLabel10";
            // 
            // ultraTabPageControl20
            // 
            this.ultraTabPageControl20.Controls.Add(this.tmspAutoGetSIURPrmTime);
            this.ultraTabPageControl20.Controls.Add(this.chbtAutoGetSIURPrmTime);
            this.ultraTabPageControl20.Controls.Add(this.btChIsUseSIUR);
            this.ultraTabPageControl20.Controls.Add(this.ultraGroupBox10);
            appResourceManager.ApplyResources(this.ultraTabPageControl20, "ultraTabPageControl20");
            this.ultraTabPageControl20.Name = "ultraTabPageControl20";
            // 
            // tmspAutoGetSIURPrmTime
            // 
            appResourceManager.ApplyResources(this.tmspAutoGetSIURPrmTime, "tmspAutoGetSIURPrmTime");
            this.tmspAutoGetSIURPrmTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.tmspAutoGetSIURPrmTime.Name = "tmspAutoGetSIURPrmTime";
            this.tmspAutoGetSIURPrmTime.ShowUpDown = true;
            this.tmspAutoGetSIURPrmTime.ValueChanged += new System.EventHandler(this.tmspAutoGetSIURPrmTime_ValueChanged);
            // 
            // chbtAutoGetSIURPrmTime
            // 
            appResourceManager.ApplyResources(this.chbtAutoGetSIURPrmTime, "chbtAutoGetSIURPrmTime");
            this.chbtAutoGetSIURPrmTime.Name = "chbtAutoGetSIURPrmTime";
            this.chbtAutoGetSIURPrmTime.CheckedChanged += new System.EventHandler(this.chbtAutoGetSIURPrmTime_CheckedChanged);
            // 
            // btChIsUseSIUR
            // 
            appResourceManager.ApplyResources(this.btChIsUseSIUR, "btChIsUseSIUR");
            this.btChIsUseSIUR.Name = "btChIsUseSIUR";
            this.btChIsUseSIUR.CheckedChanged += new System.EventHandler(this.btChIsUseSIUR_CheckedChanged);
            // 
            // ultraGroupBox10
            // 
            this.ultraGroupBox10.Controls.Add(this.tbxSIURPort);
            this.ultraGroupBox10.Controls.Add(this.btReFillAllSIURTable);
            this.ultraGroupBox10.Controls.Add(this.btCheckSIURConnect);
            this.ultraGroupBox10.Controls.Add(this.ultraLabel33);
            this.ultraGroupBox10.Controls.Add(this.ultraLabel34);
            this.ultraGroupBox10.Controls.Add(this.tbxSIURIpAddr);
            this.ultraGroupBox10.Controls.Add(this.ultraLabel39);
            this.ultraGroupBox10.Controls.Add(this.tbxSIURPwd);
            this.ultraGroupBox10.Controls.Add(this.ultraLabel41);
            this.ultraGroupBox10.Controls.Add(this.tbxSIURLogin);
            appResourceManager.ApplyResources(this.ultraGroupBox10, "ultraGroupBox10");
            this.ultraGroupBox10.Name = "ultraGroupBox10";
            // 
            // tbxSIURPort
            // 
            appearance62.BackColor = System.Drawing.Color.Cornsilk;
            this.tbxSIURPort.Appearance = appearance62;
            this.tbxSIURPort.BackColor = System.Drawing.Color.Cornsilk;
            appResourceManager.ApplyResources(this.tbxSIURPort, "tbxSIURPort");
            this.tbxSIURPort.MaskInput = "nnnnn";
            this.tbxSIURPort.MaxValue = 65535;
            this.tbxSIURPort.MinValue = 0;
            this.tbxSIURPort.Name = "tbxSIURPort";
            this.tbxSIURPort.PromptChar = '\uFFFF';
            this.tbxSIURPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxSIURPort_KeyPress);
            // 
            // btReFillAllSIURTable
            // 
            this.btReFillAllSIURTable.Appearance.Font = ((System.Drawing.Font)(appResourceManager.GetObject("btReFillAllSIURTable.Appearance.Font")));
            this.btReFillAllSIURTable.Appearance.Options.UseFont = true;
            appResourceManager.ApplyResources(this.btReFillAllSIURTable, "btReFillAllSIURTable");
            this.btReFillAllSIURTable.Name = "btReFillAllSIURTable";
            this.btReFillAllSIURTable.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btReFillAllSIURTable.Click += new System.EventHandler(this.btReFillAllSIURTable_Click);
            // 
            // btCheckSIURConnect
            // 
            this.btCheckSIURConnect.Appearance.Font = ((System.Drawing.Font)(appResourceManager.GetObject("btCheckSIURConnect.Appearance.Font")));
            this.btCheckSIURConnect.Appearance.Options.UseFont = true;
            appResourceManager.ApplyResources(this.btCheckSIURConnect, "btCheckSIURConnect");
            this.btCheckSIURConnect.Name = "btCheckSIURConnect";
            this.btCheckSIURConnect.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btCheckSIURConnect.Click += new System.EventHandler(this.btCheckSIURConnect_Click);
            // 
            // ultraLabel33
            // 
            appResourceManager.ApplyResources(this.ultraLabel33, "ultraLabel33");
            this.ultraLabel33.Name = "ultraLabel33";
            // 
            // ultraLabel34
            // 
            appResourceManager.ApplyResources(this.ultraLabel34, "ultraLabel34");
            this.ultraLabel34.Name = "ultraLabel34";
            // 
            // tbxSIURIpAddr
            // 
            appearance63.BackColor = System.Drawing.Color.Cornsilk;
            this.tbxSIURIpAddr.Appearance = appearance63;
            this.tbxSIURIpAddr.BackColor = System.Drawing.Color.Cornsilk;
            appResourceManager.ApplyResources(this.tbxSIURIpAddr, "tbxSIURIpAddr");
            this.tbxSIURIpAddr.Name = "tbxSIURIpAddr";
            // 
            // ultraLabel39
            // 
            appResourceManager.ApplyResources(this.ultraLabel39, "ultraLabel39");
            this.ultraLabel39.Name = "ultraLabel39";
            // 
            // tbxSIURPwd
            // 
            appearance64.BackColor = System.Drawing.Color.Cornsilk;
            this.tbxSIURPwd.Appearance = appearance64;
            this.tbxSIURPwd.BackColor = System.Drawing.Color.Cornsilk;
            appearance65.BackColor = System.Drawing.Color.Transparent;
            appearance65.BorderColor = System.Drawing.Color.Transparent;
            appearance65.Image = global::EvreTix.Properties.Resources.ShowPass;
            appearance65.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance65.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            editorButton11.Appearance = appearance65;
            editorButton11.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            editorButton11.Width = 23;
            this.tbxSIURPwd.ButtonsRight.Add(editorButton11);
            appResourceManager.ApplyResources(this.tbxSIURPwd, "tbxSIURPwd");
            this.tbxSIURPwd.Name = "tbxSIURPwd";
            this.tbxSIURPwd.PasswordChar = '*';
            this.tbxSIURPwd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.edPassword_MouseDown);
            this.tbxSIURPwd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.edPassword_MouseUp);
            // 
            // ultraLabel41
            // 
            appResourceManager.ApplyResources(this.ultraLabel41, "ultraLabel41");
            this.ultraLabel41.Name = "ultraLabel41";
            // 
            // tbxSIURLogin
            // 
            appearance66.BackColor = System.Drawing.Color.Cornsilk;
            this.tbxSIURLogin.Appearance = appearance66;
            this.tbxSIURLogin.BackColor = System.Drawing.Color.Cornsilk;
            appResourceManager.ApplyResources(this.tbxSIURLogin, "tbxSIURLogin");
            this.tbxSIURLogin.Name = "tbxSIURLogin";
            // 
            // ultraTabPageControl21
            // 
            this.ultraTabPageControl21.Controls.Add(this.uceUseSevOvv);
            this.ultraTabPageControl21.Controls.Add(this.ugbSevOvv);
            appResourceManager.ApplyResources(this.ultraTabPageControl21, "ultraTabPageControl21");
            this.ultraTabPageControl21.Name = "ultraTabPageControl21";
            // 
            // uceUseSevOvv
            // 
            appResourceManager.ApplyResources(this.uceUseSevOvv, "uceUseSevOvv");
            this.uceUseSevOvv.Name = "uceUseSevOvv";
            this.uceUseSevOvv.CheckedChanged += new System.EventHandler(this.uceUseSevOvv_CheckedChanged);
            // 
            // ugbSevOvv
            // 
            this.ugbSevOvv.Controls.Add(this.btSEVOVVGetDataFromServer);
            this.ugbSevOvv.Controls.Add(this.btSEVOVVConCheck);
            this.ugbSevOvv.Controls.Add(this.ultraLabel47);
            this.ugbSevOvv.Controls.Add(this.tbSEVOVVPwd);
            this.ugbSevOvv.Controls.Add(this.ultraLabel48);
            this.ugbSevOvv.Controls.Add(this.tbSEVOVVLogin);
            appResourceManager.ApplyResources(this.ugbSevOvv, "ugbSevOvv");
            this.ugbSevOvv.Name = "ugbSevOvv";
            // 
            // btSEVOVVGetDataFromServer
            // 
            this.btSEVOVVGetDataFromServer.Appearance.Font = ((System.Drawing.Font)(appResourceManager.GetObject("btSEVOVVGetDataFromServer.Appearance.Font")));
            this.btSEVOVVGetDataFromServer.Appearance.Options.UseFont = true;
            appResourceManager.ApplyResources(this.btSEVOVVGetDataFromServer, "btSEVOVVGetDataFromServer");
            this.btSEVOVVGetDataFromServer.Name = "btSEVOVVGetDataFromServer";
            this.btSEVOVVGetDataFromServer.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btSEVOVVGetDataFromServer.Click += new System.EventHandler(this.btSEVOVVGetDataFromServer_Click);
            // 
            // btSEVOVVConCheck
            // 
            this.btSEVOVVConCheck.Appearance.Font = ((System.Drawing.Font)(appResourceManager.GetObject("btSEVOVVConCheck.Appearance.Font")));
            this.btSEVOVVConCheck.Appearance.Options.UseFont = true;
            appResourceManager.ApplyResources(this.btSEVOVVConCheck, "btSEVOVVConCheck");
            this.btSEVOVVConCheck.Name = "btSEVOVVConCheck";
            this.btSEVOVVConCheck.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btSEVOVVConCheck.Click += new System.EventHandler(this.btSEVOVVConCheck_Click);
            // 
            // ultraLabel47
            // 
            appResourceManager.ApplyResources(this.ultraLabel47, "ultraLabel47");
            this.ultraLabel47.Name = "ultraLabel47";
            // 
            // tbSEVOVVPwd
            // 
            appearance67.BackColor = System.Drawing.Color.Cornsilk;
            this.tbSEVOVVPwd.Appearance = appearance67;
            this.tbSEVOVVPwd.BackColor = System.Drawing.Color.Cornsilk;
            appearance68.BackColor = System.Drawing.Color.Transparent;
            appearance68.BorderColor = System.Drawing.Color.Transparent;
            appearance68.Image = global::EvreTix.Properties.Resources.ShowPass;
            appearance68.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance68.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            editorButton12.Appearance = appearance68;
            editorButton12.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            editorButton12.Width = 23;
            this.tbSEVOVVPwd.ButtonsRight.Add(editorButton12);
            appResourceManager.ApplyResources(this.tbSEVOVVPwd, "tbSEVOVVPwd");
            this.tbSEVOVVPwd.Name = "tbSEVOVVPwd";
            this.tbSEVOVVPwd.PasswordChar = '*';
            this.tbSEVOVVPwd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.edPassword_MouseDown);
            this.tbSEVOVVPwd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.edPassword_MouseUp);
            // 
            // ultraLabel48
            // 
            appResourceManager.ApplyResources(this.ultraLabel48, "ultraLabel48");
            this.ultraLabel48.Name = "ultraLabel48";
            // 
            // tbSEVOVVLogin
            // 
            appearance69.BackColor = System.Drawing.Color.Cornsilk;
            this.tbSEVOVVLogin.Appearance = appearance69;
            this.tbSEVOVVLogin.BackColor = System.Drawing.Color.Cornsilk;
            appResourceManager.ApplyResources(this.tbSEVOVVLogin, "tbSEVOVVLogin");
            this.tbSEVOVVLogin.Name = "tbSEVOVVLogin";
            // 
            // ultraTabPageControl22
            // 
            this.ultraTabPageControl22.Controls.Add(this.ultraLabel28);
            this.ultraTabPageControl22.Controls.Add(this.ubNbuApiTest);
            this.ultraTabPageControl22.Controls.Add(this.ultraLabel50);
            this.ultraTabPageControl22.Controls.Add(this.ultraLabel51);
            this.ultraTabPageControl22.Controls.Add(this.uteNbuApiPwd);
            this.ultraTabPageControl22.Controls.Add(this.ultraLabel52);
            this.ultraTabPageControl22.Controls.Add(this.uteNbuApiLogin);
            appResourceManager.ApplyResources(this.ultraTabPageControl22, "ultraTabPageControl22");
            this.ultraTabPageControl22.Name = "ultraTabPageControl22";
            // 
            // ultraLabel28
            // 
            appearance70.ForeColor = System.Drawing.Color.Blue;
            this.ultraLabel28.Appearance = appearance70;
            appResourceManager.ApplyResources(this.ultraLabel28, "ultraLabel28");
            this.ultraLabel28.Name = "ultraLabel28";
            // 
            // ubNbuApiTest
            // 
            this.ubNbuApiTest.Appearance.Font = ((System.Drawing.Font)(appResourceManager.GetObject("ubNbuApiTest.Appearance.Font")));
            this.ubNbuApiTest.Appearance.Options.UseFont = true;
            appResourceManager.ApplyResources(this.ubNbuApiTest, "ubNbuApiTest");
            this.ubNbuApiTest.Name = "ubNbuApiTest";
            this.ubNbuApiTest.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubNbuApiTest.Click += new System.EventHandler(this.ubNbuApiTest_Click);
            // 
            // ultraLabel50
            // 
            appResourceManager.ApplyResources(this.ultraLabel50, "ultraLabel50");
            this.ultraLabel50.Name = "ultraLabel50";
            // 
            // ultraLabel51
            // 
            appResourceManager.ApplyResources(this.ultraLabel51, "ultraLabel51");
            this.ultraLabel51.Name = "ultraLabel51";
            // 
            // uteNbuApiPwd
            // 
            appearance71.BackColor = System.Drawing.Color.Cornsilk;
            this.uteNbuApiPwd.Appearance = appearance71;
            this.uteNbuApiPwd.BackColor = System.Drawing.Color.Cornsilk;
            appearance72.BackColor = System.Drawing.Color.Transparent;
            appearance72.BorderColor = System.Drawing.Color.Transparent;
            appearance72.Image = global::EvreTix.Properties.Resources.ShowPass;
            appearance72.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance72.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            editorButton13.Appearance = appearance72;
            editorButton13.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            editorButton13.Width = 23;
            this.uteNbuApiPwd.ButtonsRight.Add(editorButton13);
            appResourceManager.ApplyResources(this.uteNbuApiPwd, "uteNbuApiPwd");
            this.uteNbuApiPwd.Name = "uteNbuApiPwd";
            this.uteNbuApiPwd.PasswordChar = '*';
            this.uteNbuApiPwd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.edPassword_MouseDown);
            this.uteNbuApiPwd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.edPassword_MouseUp);
            // 
            // ultraLabel52
            // 
            appResourceManager.ApplyResources(this.ultraLabel52, "ultraLabel52");
            this.ultraLabel52.Name = "ultraLabel52";
            // 
            // uteNbuApiLogin
            // 
            appearance73.BackColor = System.Drawing.Color.Cornsilk;
            this.uteNbuApiLogin.Appearance = appearance73;
            this.uteNbuApiLogin.BackColor = System.Drawing.Color.Cornsilk;
            appResourceManager.ApplyResources(this.uteNbuApiLogin, "uteNbuApiLogin");
            this.uteNbuApiLogin.Name = "uteNbuApiLogin";
            // 
            // tabPageLog
            // 
            this.tabPageLog.Controls.Add(this.gbLogLevel);
            appResourceManager.ApplyResources(this.tabPageLog, "tabPageLog");
            this.tabPageLog.Name = "tabPageLog";
            // 
            // gbLogLevel
            // 
            this.gbLogLevel.Controls.Add(this.panel3);
        }
    }
}
