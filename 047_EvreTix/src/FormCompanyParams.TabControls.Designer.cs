#pragma warning disable 1591

namespace EvreTix
{
    partial class FormCompanyParams
    {
        #region InitializeComponent

        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCompanyParams));
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab28 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab31 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab33 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab37 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab36 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab32 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab34 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab29 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab38 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab30 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab35 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab39 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab40 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab41 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab42 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab43 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab44 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab45 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab47 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab46 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            this.gbLogLevel.Controls.Add(this.panel4);
            resources.ApplyResources(this.gbLogLevel, "gbLogLevel");
            this.gbLogLevel.Name = "gbLogLevel";
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.lblLogLevelName);
            this.panel3.Controls.Add(this.lblServerLogLevel);
            this.panel3.Controls.Add(this.barLogLevel);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";

            appearance40.FontData.BoldAsString = resources.GetString("resource.BoldAsString3");
            resources.ApplyResources(appearance40, "appearance40");
            this.lblLogLevelName.Appearance = appearance40;
            resources.ApplyResources(this.lblLogLevelName, "lblLogLevelName");
            this.lblLogLevelName.Name = "lblLogLevelName";
            this.lblLogLevelName.Padding = new System.Drawing.Size(40, 0);
            resources.ApplyResources(this.lblServerLogLevel, "lblServerLogLevel");
            this.lblServerLogLevel.Name = "lblServerLogLevel";
            this.lblServerLogLevel.Padding = new System.Drawing.Size(16, 0);
            this.lblServerLogLevel.Click += lblServerLogLevel_Click;
            resources.ApplyResources(this.barLogLevel, "barLogLevel");
            this.barLogLevel.LargeChange = 1;
            this.barLogLevel.MaxValue = 4;
            this.barLogLevel.MinValue = 2;
            this.barLogLevel.Name = "barLogLevel";
            this.barLogLevel.Orientation = System.Windows.Forms.Orientation.Vertical;
            appearance14.BackColor = System.Drawing.Color.White;
            appearance14.BackColor2 = System.Drawing.Color.White;
            this.barLogLevel.ThumbAppearance = appearance14;
            appearance15.BackColor = System.Drawing.Color.White;
            this.barLogLevel.ThumbHotTrackAppearance = appearance15;
            appearance16.BackColor = System.Drawing.Color.White;
            this.barLogLevel.ThumbPressedAppearance = appearance16;
            appearance17.BackColor = System.Drawing.Color.White;
            this.barLogLevel.TrackAppearance = appearance17;
            this.barLogLevel.UseAppStyling = false;
            this.barLogLevel.Value = 4;
            this.barLogLevel.ValueObject = ((object)(4));
            this.barLogLevel.ValueChanged += barLogLevel_ValueChanged;
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Controls.Add(this.ultraLabel27);
            this.panel4.Controls.Add(this.ultraLabel49);
            this.panel4.Name = "panel4";
            resources.ApplyResources(this.ultraLabel27, "ultraLabel27");
            this.ultraLabel27.Name = "ultraLabel27";
            this.ultraLabel27.Padding = new System.Drawing.Size(0, 4);
            appearance18.FontData.BoldAsString = resources.GetString("resource.BoldAsString4");
            this.ultraLabel49.Appearance = appearance18;
            resources.ApplyResources(this.ultraLabel49, "ultraLabel49");
            this.ultraLabel49.Name = "ultraLabel49";
            this.ultraTabCtrlNotify.AllowTabClosing = false;
            appearance19.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ultraTabCtrlNotify.Appearance = appearance19;
            this.ultraTabCtrlNotify.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabCtrlNotify.Controls.Add(this.ultraTabPageControl21);
            this.ultraTabCtrlNotify.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabCtrlNotify.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabCtrlNotify.Controls.Add(this.ultraTabPageControl3);
            this.ultraTabCtrlNotify.Controls.Add(this.ultraTabPageControl4);
            this.ultraTabCtrlNotify.Controls.Add(this.ultraTabPageControl6);
            this.ultraTabCtrlNotify.Controls.Add(this.ultraTabPageControl7);
            this.ultraTabCtrlNotify.Controls.Add(this.ultraTabPageControl8);
            this.ultraTabCtrlNotify.Controls.Add(this.ultraTabPageControl12);
            this.ultraTabCtrlNotify.Controls.Add(this.ultraTabPageControl15);
            this.ultraTabCtrlNotify.Controls.Add(this.ultraTabPageControl14);
            this.ultraTabCtrlNotify.Controls.Add(this.ultraTabPageControl16);
            this.ultraTabCtrlNotify.Controls.Add(this.ultraTabPageControl17);
            this.ultraTabCtrlNotify.Controls.Add(this.ultraTabPageControl18);
            this.ultraTabCtrlNotify.Controls.Add(this.ultraTabPageControl5);
            this.ultraTabCtrlNotify.Controls.Add(this.ultraTabPageControl11);
            this.ultraTabCtrlNotify.Controls.Add(this.ultraTabPageControl19);
            this.ultraTabCtrlNotify.Controls.Add(this.ultraTabPageControl20);
            this.ultraTabCtrlNotify.Controls.Add(this.tabPageLog);
            this.ultraTabCtrlNotify.Controls.Add(this.ultraTabPageControl22);
            resources.ApplyResources(this.ultraTabCtrlNotify, "ultraTabCtrlNotify");
            this.ultraTabCtrlNotify.Name = "ultraTabCtrlNotify";
            this.ultraTabCtrlNotify.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabCtrlNotify.ShowPartialTabs = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTabCtrlNotify.ShowTabListButton = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTabCtrlNotify.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.VisualStudio2005Toolbox;
            ultraTab28.Key = FormCompanyParams.TAB_COMMON;
            ultraTab28.TabPage = this.ultraTabPageControl3;

            resources.ApplyResources(ultraTab28, "ultraTab3");
            ultraTab28.ForceApplyResources = "";
            ultraTab31.Key = FormCompanyParams.TAB_SIGNING;
            ultraTab31.TabPage = this.ultraTabPageControl1;

            resources.ApplyResources(ultraTab31, "ultraTab4");
            ultraTab31.ForceApplyResources = "";
            ultraTab33.Key = "check_sign";
            ultraTab33.TabPage = this.ultraTabPageControl15;

            resources.ApplyResources(ultraTab33, "ultraTab5");
            ultraTab33.ForceApplyResources = "";
            ultraTab37.Key = FormCompanyParams.TAB_REP_SETTINGS;
            ultraTab37.TabPage = this.ultraTabPageControl17;

            resources.ApplyResources(ultraTab37, "ultraTab6");
            ultraTab37.ForceApplyResources = "";
            ultraTab36.Key = FormCompanyParams.TAB_DOCFLOW;
            ultraTab36.TabPage = this.ultraTabPageControl14;

            resources.ApplyResources(ultraTab36, "ultraTab7");
            ultraTab36.ForceApplyResources = "";
            ultraTab32.Key = FormCompanyParams.TAB_PDRZVIT;
            ultraTab32.TabPage = this.ultraTabPageControl6;

            resources.ApplyResources(ultraTab32, "ultraTab8");
            ultraTab32.ForceApplyResources = "";
            ultraTab34.Key = FormCompanyParams.TAB_CORP;
            ultraTab34.TabPage = this.ultraTabPageControl8;

            resources.ApplyResources(ultraTab34, "ultraTab9");
            ultraTab34.ForceApplyResources = "";
            ultraTab29.Key = FormCompanyParams.TAB_EMAIL;
            ultraTab29.TabPage = this.ultraTabPageControl2;

            resources.ApplyResources(ultraTab29, "ultraTab10");
            ultraTab29.ForceApplyResources = "";
            ultraTab38.Key = FormCompanyParams.TAB_EMAILADD;
            ultraTab38.TabPage = this.ultraTabPageControl12;

            resources.ApplyResources(ultraTab38, "ultraTab11");
            ultraTab38.ForceApplyResources = "";
            ultraTab30.Key = FormCompanyParams.TAB_PROXY;
            ultraTab30.TabPage = this.ultraTabPageControl7;

            resources.ApplyResources(ultraTab30, "ultraTab12");
            ultraTab30.ForceApplyResources = "";
            ultraTab35.Key = FormCompanyParams.TAB_PDF;
            ultraTab35.TabPage = this.ultraTabPageControl18;

            resources.ApplyResources(ultraTab35, "ultraTab13");
            ultraTab35.ForceApplyResources = "";
            ultraTab39.Key = FormCompanyParams.TAB_BACKUP;
            ultraTab39.TabPage = this.ultraTabPageControl16;

            resources.ApplyResources(ultraTab39, "ultraTab14");
            ultraTab39.ForceApplyResources = "";
            ultraTab40.Key = FormCompanyParams.TAB_SPECOP;
            ultraTab40.TabPage = this.ultraTabPageControl4;

            resources.ApplyResources(ultraTab40, "ultraTab15");
            ultraTab40.ForceApplyResources = "";
            ultraTab41.Key = FormCompanyParams.TAB_SECURESIGN;
            ultraTab41.TabPage = this.ultraTabPageControl5;

            resources.ApplyResources(ultraTab41, "ultraTab17");
            ultraTab41.ForceApplyResources = "";
            ultraTab42.Key = FormCompanyParams.TAB_SECURE;
            ultraTab42.TabPage = this.ultraTabPageControl11;

            resources.ApplyResources(ultraTab42, "ultraTab18");
            ultraTab42.ForceApplyResources = "";
            ultraTab43.Key = FormCompanyParams.TAB_NAKL_DEFAULTS;
            ultraTab43.TabPage = this.ultraTabPageControl19;

            resources.ApplyResources(ultraTab43, "ultraTab19");
            ultraTab43.ForceApplyResources = "";
            ultraTab44.Key = FormCompanyParams.TAB_SIUR;
            ultraTab44.TabPage = this.ultraTabPageControl20;

            resources.ApplyResources(ultraTab44, "ultraTab20");
            ultraTab44.ForceApplyResources = "";
            ultraTab45.Key = FormCompanyParams.TAB_SEVOVV;
            ultraTab45.TabPage = this.ultraTabPageControl21;

            resources.ApplyResources(ultraTab45, "ultraTab21");
            ultraTab45.ForceApplyResources = "";
            ultraTab47.Key = TAB_NBUAPI;
            ultraTab47.TabPage = this.ultraTabPageControl22;

            resources.ApplyResources(ultraTab47, "ultraTab23");
            ultraTab47.ForceApplyResources = "";
            appearance20.BackColor = System.Drawing.Color.White;
            ultraTab46.Appearance = appearance20;
            appearance21.BackColor = System.Drawing.Color.White;
            ultraTab46.ClientAreaAppearance = appearance21;
            ultraTab46.Key = TAB_ADDITIONAL;
            ultraTab46.TabPage = this.tabPageLog;

            resources.ApplyResources(ultraTab46, "ultraTab22");
            ultraTab46.ForceApplyResources = "";
            this.ultraTabCtrlNotify.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab28,
            ultraTab31,
            ultraTab33,
            ultraTab37,
            ultraTab36,
            ultraTab32,
            ultraTab34,
            ultraTab29,
            ultraTab38,
            ultraTab30,
            ultraTab35,
            ultraTab39,
            ultraTab40,
            ultraTab41,
            ultraTab42,
            ultraTab43,
            ultraTab44,
            ultraTab45,
            ultraTab47,
            ultraTab46});
            this.ultraTabCtrlNotify.MouseDown += new System.Windows.Forms.MouseEventHandler(this.edPassword_MouseDown);
            this.ultraTabCtrlNotify.MouseUp += new System.Windows.Forms.MouseEventHandler(this.edPassword_MouseUp);
            this.ultraTabCtrlNotify.TextChanged += new System.EventHandler(this.edPassword_TextChanged);
            resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";

            this.ultraPanel1.ClientArea.Controls.Add(this.sbSave);
            this.ultraPanel1.ClientArea.Controls.Add(this.sbCancel);
            this.ultraPanel1.ClientArea.Controls.Add(this.sbAccept);
            resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
            this.ultraPanel1.Name = "ultraPanel1";
            resources.ApplyResources(this.sbSave, "sbSave");
            this.sbSave.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("sbSave.Appearance.Font")));
            this.sbSave.Appearance.Options.UseFont = true;
            this.sbSave.Name = "sbSave";
            this.sbSave.Click += new System.EventHandler(this.sbSave_Click);
            resources.ApplyResources(this.sbCancel, "sbCancel");
            this.sbCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("sbCancel.Appearance.Font")));
            this.sbCancel.Appearance.Options.UseFont = true;
            this.sbCancel.Name = "sbCancel";
            this.sbCancel.Click += new System.EventHandler(this.sbCancel_Click);
            resources.ApplyResources(this.sbAccept, "sbAccept");
            this.sbAccept.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("sbAccept.Appearance.Font")));
            this.sbAccept.Appearance.Options.UseFont = true;
            this.sbAccept.Name = "sbAccept";
            this.sbAccept.Click += new System.EventHandler(this.sbAccept_Click);
            this.lvNav.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            resources.ApplyResources(this.lvNav, "lvNav");
            this.lvNav.ImageTransparentColor = System.Drawing.Color.White;
            this.lvNav.ItemSettings.DefaultImage = ((System.Drawing.Image)(resources.GetObject("lvNav.ItemSettings.DefaultImage")));
            this.lvNav.ItemSettings.HideSelection = false;
            this.lvNav.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.lvNav.Name = "lvNav";
            this.lvNav.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Tile;
            this.lvNav.ViewSettingsList.MultiColumn = false;
            this.lvNav.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(this.lvNav_ItemActivated);
            ultraToolTipManager1.ContainingControl = this;
            this.zvitColorPanel1.Controls.Add(this.lvNav);
            resources.ApplyResources(this.zvitColorPanel1, "zvitColorPanel1");
            this.zvitColorPanel1.Name = "zvitColorPanel1";
            this.panel2.Controls.Add(this.ultraTabCtrlNotify);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            this.checkDocFlow.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btOk.Appearance.Font")));
            this.checkDocFlow.Appearance.Options.UseFont = true;
            this.checkDocFlow.AutoWidthInLayoutControl = true;
            resources.ApplyResources(this.checkDocFlow, "checkDocFlow");
            this.checkDocFlow.Name = "checkDocFlow";
            this.checkDocFlow.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.checkDocFlow.Click += new System.EventHandler(this.checkDocFlow_Click);
            resources.ApplyResources(this, "$this");

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.zvitColorPanel1);
            this.Controls.Add(this.ultraPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCompanyParams";
            this.ShowInTaskbar = false;
            this.Activated += new System.EventHandler(this.FormCompanyParams_Activated);
            this.Load += new System.EventHandler(this.FormCompanyParams_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormCompanyParams_KeyDown);
            this.ultraTabPageControl9.ResumeLayout(false);
            this.ultraTabPageControl9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceOAuth2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbClearMBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.pSMTPssl.ResumeLayout(false);
            this.pSMTPssl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbSMTPssl)).EndInit();
            this.pSMTPPassword.ResumeLayout(false);
            this.pSMTPPassword.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edSMTPPasw)).EndInit();
            this.pSMTPLogin.ResumeLayout(false);
            this.pSMTPLogin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edSMTPLogin)).EndInit();
            this.pSMTPAutho.ResumeLayout(false);
            this.pSMTPAutho.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbSMTPAuth)).EndInit();
            this.pSMTPPort.ResumeLayout(false);
            this.pSMTPPort.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edSMTPPort)).EndInit();
            this.pSMTPServ.ResumeLayout(false);
            this.pSMTPServ.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edSMTPSrv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.pSSL.ResumeLayout(false);
            this.pSSL.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbPOPssl)).EndInit();
            this.pPassword.ResumeLayout(false);
            this.pPassword.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edPOPPasw)).EndInit();
            this.pLogin.ResumeLayout(false);
            this.pLogin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edPOPLogin)).EndInit();
            this.pAutho.ResumeLayout(false);
            this.pAutho.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbPOPAuth)).EndInit();
            this.pPort.ResumeLayout(false);
            this.pPort.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edPOPPort)).EndInit();
            this.pServ.ResumeLayout(false);
            this.pServ.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edPOPSrv)).EndInit();
            this.pProto.ResumeLayout(false);
            this.pProto.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbProto)).EndInit();
            this.ultraTabPageControl10.ResumeLayout(false);

            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox12)).EndInit();
            this.ultraGroupBox12.ResumeLayout(false);
            this.ultraGroupBox12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GoogleClientSecret_Ute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GoogleClientId_Ute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.useGoogleCloudApp)).EndInit();

            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox11)).EndInit();
            this.ultraGroupBox11.ResumeLayout(false);
            this.ultraGroupBox11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AzureTenantId_Ute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.useAzureApp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AzureAppId_Ute)).EndInit();


            this.ultraTabPageControl3.ResumeLayout(false);
            this.upnl1C.ClientArea.ResumeLayout(false);
            this.upnl1C.ClientArea.PerformLayout();
            this.upnl1C.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Lim1CUsr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChEdAskPassword)).EndInit();
            this.ultraPanel4.ClientArea.ResumeLayout(false);
            this.ultraPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox8)).EndInit();
            this.ultraGroupBox8.ResumeLayout(false);
            this.ultraGroupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceImgView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucePartnerName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceRTFPrintStatuses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceRTFPrintStamps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbPrintFirstPageNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucePrintNumberPageRNN)).EndInit();
            this.ultraPanel10.ClientArea.ResumeLayout(false);
            this.ultraPanel10.ClientArea.PerformLayout();
            this.ultraPanel10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbMultisend)).EndInit();
            this.ultraPanel9.ClientArea.ResumeLayout(false);
            this.ultraPanel9.ClientArea.PerformLayout();
            this.ultraPanel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbSdo2)).EndInit();
            this.ultraPanel8.ClientArea.ResumeLayout(false);
            this.ultraPanel8.ClientArea.PerformLayout();
            this.ultraPanel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uceCanEditSyncPartner)).EndInit();
            this.ultraPanel7.ClientArea.ResumeLayout(false);
            this.ultraPanel7.ClientArea.PerformLayout();
            this.ultraPanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbCDOCCNTUSR)).EndInit();
            this.ultraPanel6.ClientArea.ResumeLayout(false);
            this.ultraPanel6.ClientArea.PerformLayout();
            this.ultraPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uChEdCheckForNewPatches)).EndInit();
            this.ultraPanel5.ClientArea.ResumeLayout(false);
            this.ultraPanel5.ClientArea.PerformLayout();
            this.ultraPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uChEdCheckUsrLoginProcess)).EndInit();
            this.ultraPanel3.ClientArea.ResumeLayout(false);
            this.ultraPanel3.ClientArea.PerformLayout();
            this.ultraPanel3.ResumeLayout(false);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbSignStampStrong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceSavePwd)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ultraTabPageControl15.ResumeLayout(false);
            this.ultraTabPageControl15.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseCrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseOSCP)).EndInit();
            this.ultraTabPageControl17.ResumeLayout(false);
            this.ultraTabPageControl17.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox7)).EndInit();
            this.ultraGroupBox7.ResumeLayout(false);
            this.ultraGroupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceUsePostConnection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceUseDirectConnection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbAutonumParams)).EndInit();
            this.ugbAutonumParams.ResumeLayout(false);
            this.ugbAutonumParams.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucePadZeroes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAutoNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneMaxNumberLen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbSetOnImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPerType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugAutoNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cntNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteSuffix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utePrefix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowChildInPacks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChEdCheckTELDANEXSend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneFetchRowCountRNN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChEdUseShortCurrency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowNewReps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCheckEditorPrintDokRek)).EndInit();
            this.ultraTabPageControl14.ResumeLayout(false);
            this.ultraTabPageControl14.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceFillSigner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugrpFillSigners)).EndInit();
            this.ugrpFillSigners.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.urbPrintQRcode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.urbFillSigner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseOCSP_TSP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChSowExciseSpoiler)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceDuplicateArchived)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChEdNdsRegLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceAllowGrpReturn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChEdSendPartnerIfReg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox6)).EndInit();
            this.ultraGroupBox6.ResumeLayout(false);
            this.ultraGroupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseSdoSync)).EndInit();
            this.pnlSwined.ClientArea.ResumeLayout(false);
            this.pnlSwined.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uosAdd2Transport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProcPtaxMessages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceShowAllEvents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox9)).EndInit();
            this.ultraGroupBox9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uceCheckSigner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceRROCheckSigner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceRTFCheckSigner)).EndInit();
            this.ultraTabPageControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gpbDeptDept)).EndInit();
            this.gpbDeptDept.ResumeLayout(false);
            this.gpbDeptDept.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edMainXchgCert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDeptPdr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAutoSendKVTToMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSendToMainOrg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edMainOrgAddr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpbDeptMain)).EndInit();
            this.gpbDeptMain.ResumeLayout(false);
            this.gpbDeptMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbRcvChildReps)).EndInit();
            this.ultraTabPageControl8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox5)).EndInit();
            this.ultraGroupBox5.ResumeLayout(false);
            this.ultraGroupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceMergedDocEditAllow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCorpSendKvt2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCorpDuplReps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
            this.ultraGroupBox4.ResumeLayout(false);
            this.ultraGroupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbCorpAutoCreateAbsentOrg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCorpUpdateOrgs)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcMail)).EndInit();
            this.tcMail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbMailUseFolders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edEMail)).EndInit();
            this.ultraTabPageControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uosProxyUsage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEdSetAllUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            this.ultraGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteDomainName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceBreakDomain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceA10nSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEdAuthorization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unEdProxyPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utEdProxyUrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utEdProxyPwd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utEdProxyLogin)).EndInit();
            this.ultraTabPageControl18.ResumeLayout(false);
            this.ultraTabPageControl16.ResumeLayout(false);
            this.ultraTabPageControl16.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdDstDir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChEdSaveOnExit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSaveBackup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbBackUp)).EndInit();
            this.ugbBackUp.ResumeLayout(false);
            this.ugbBackUp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneCountStor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheStorBackUps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utePathToBackUps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheEnableBackUp)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.ultraTabPageControl19.ResumeLayout(false);
            this.ultraTabPageControl19.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucForPN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsNaklDefaults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.naklParamsDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucForAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucSetOnImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbInvoice)).EndInit();
            this.gbInvoice.ResumeLayout(false);
            this.gbInvoice.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uosUseSignCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteInvIPN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAdd2)).EndInit();
            this.gbAdd2.ResumeLayout(false);
            this.gbAdd2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uosUseSignCheckAdd2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteIPN)).EndInit();
            this.ultraTabPageControl20.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chbtAutoGetSIURPrmTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btChIsUseSIUR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox10)).EndInit();
            this.ultraGroupBox10.ResumeLayout(false);
            this.ultraGroupBox10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxSIURPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxSIURIpAddr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxSIURPwd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxSIURLogin)).EndInit();
            this.ultraTabPageControl21.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uceUseSevOvv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbSevOvv)).EndInit();
            this.ugbSevOvv.ResumeLayout(false);
            this.ugbSevOvv.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbSEVOVVPwd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSEVOVVLogin)).EndInit();
            this.ultraTabPageControl22.ResumeLayout(false);
            this.ultraTabPageControl22.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteNbuApiPwd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteNbuApiLogin)).EndInit();
            this.tabPageLog.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbLogLevel)).EndInit();
            this.gbLogLevel.ResumeLayout(false);
            this.gbLogLevel.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barLogLevel)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabCtrlNotify)).EndInit();
            this.ultraTabCtrlNotify.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lvNav)).EndInit();
            this.zvitColorPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
