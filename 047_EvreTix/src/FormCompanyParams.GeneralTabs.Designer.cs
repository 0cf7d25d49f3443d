namespace EvreTix
{
	public partial class FormCompanyParams : ZvitClientInterface.FormZBase
	{
		private void InitializeComponentPart2()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCompanyParams));
            Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance97 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("RDAUTONUM", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDORG");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SDOCCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NMSUFFIX");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NMPREFIX");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STARTVAL");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PADZEROES");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ENABLED");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SDOCNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PERTYPE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SETONIMPORT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PERYEAR");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PERMONTH");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PERTYPEYCNT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PERTYPEMCNT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MAXNUMLEN");
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton();
            appearance86.BackColor = System.Drawing.Color.Cornsilk;
            this.edPOPSrv.Appearance = appearance86;
            this.edPOPSrv.BackColor = System.Drawing.Color.Cornsilk;
            resources.ApplyResources(this.edPOPSrv, "edPOPSrv");
            this.edPOPSrv.Name = "edPOPSrv";
            resources.ApplyResources(appearance97, "appearance58");
            this.ultraLabel1.Appearance = appearance97;
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // pProto
            // 
            this.pProto.Controls.Add(this.cbProto);
            this.pProto.Controls.Add(this.ultraLabel30);
            resources.ApplyResources(this.pProto, "pProto");
            this.pProto.Name = "pProto";
            // 
            // cbProto
            // 
            resources.ApplyResources(this.cbProto, "cbProto");
            this.cbProto.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = 0;
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "DataValue";
            valueListItem2.DataValue = 1;
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "DataValue";
            this.cbProto.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.cbProto.Name = "cbProto";
            this.cbProto.ValueChanged += new System.EventHandler(this.cbProto_ValueChanged);
            // 
            // ultraLabel30
            // 
            resources.ApplyResources(appearance60, "appearance59");
            this.ultraLabel30.Appearance = appearance60;
            resources.ApplyResources(this.ultraLabel30, "ultraLabel30");
            this.ultraLabel30.Name = "ultraLabel30";
            // 
            // ultraTabPageControl10
            // 
            this.ultraTabPageControl10.Controls.Add(this.ultraGroupBox12);
            this.ultraTabPageControl10.Controls.Add(this.ultraGroupBox11);
            resources.ApplyResources(this.ultraTabPageControl10, "ultraTabPageControl10");
            this.ultraTabPageControl10.Name = "ultraTabPageControl10";
            // 
            // ultraGroupBox12
            // 
            this.ultraGroupBox12.Controls.Add(this.GoogleClientSecret_Ute);
            this.ultraGroupBox12.Controls.Add(this.ultraLabel31);
            this.ultraGroupBox12.Controls.Add(this.GoogleClientId_Ute);
            this.ultraGroupBox12.Controls.Add(this.ultraLabel29);
            this.ultraGroupBox12.Controls.Add(this.useGoogleCloudApp);
            resources.ApplyResources(this.ultraGroupBox12, "ultraGroupBox12");
            this.ultraGroupBox12.Name = "ultraGroupBox12";
            // 
            // GoogleClientSecret_Ute
            // 
            appearance61.BackColor = System.Drawing.Color.Cornsilk;
            this.GoogleClientSecret_Ute.Appearance = appearance61;
            this.GoogleClientSecret_Ute.BackColor = System.Drawing.Color.Cornsilk;
            resources.ApplyResources(this.GoogleClientSecret_Ute, "GoogleClientSecret_Ute");
            this.GoogleClientSecret_Ute.MaxLength = 40;
            this.GoogleClientSecret_Ute.Name = "GoogleClientSecret_Ute";
            // 
            // ultraLabel31
            // 
            resources.ApplyResources(this.ultraLabel31, "ultraLabel31");
            this.ultraLabel31.Name = "ultraLabel31";
            // 
            // GoogleClientId_Ute
            // 
            appearance62.BackColor = System.Drawing.Color.Cornsilk;
            this.GoogleClientId_Ute.Appearance = appearance62;
            this.GoogleClientId_Ute.BackColor = System.Drawing.Color.Cornsilk;
            resources.ApplyResources(this.GoogleClientId_Ute, "GoogleClientId_Ute");
            this.GoogleClientId_Ute.MaxLength = 80;
            this.GoogleClientId_Ute.Name = "GoogleClientId_Ute";
            // 
            // ultraLabel29
            // 
            resources.ApplyResources(this.ultraLabel29, "ultraLabel29");
            this.ultraLabel29.Name = "ultraLabel29";
            // 
            // useGoogleCloudApp
            // 
            resources.ApplyResources(this.useGoogleCloudApp, "useGoogleCloudApp");
            this.useGoogleCloudApp.Name = "useGoogleCloudApp";
            this.useGoogleCloudApp.CheckedChanged += new System.EventHandler(this.useGoogleConsoleApp_CheckedChanged);
            // 
            // ultraGroupBox11
            // 
            this.ultraGroupBox11.Controls.Add(this.ultraLabel25);
            this.ultraGroupBox11.Controls.Add(this.AzureTenantId_Ute);
            this.ultraGroupBox11.Controls.Add(this.useAzureApp);
            this.ultraGroupBox11.Controls.Add(this.ultraLabel26);
            this.ultraGroupBox11.Controls.Add(this.AzureAppId_Ute);
            resources.ApplyResources(this.ultraGroupBox11, "ultraGroupBox11");
            this.ultraGroupBox11.Name = "ultraGroupBox11";
            // 
            // ultraLabel25
            // 
            resources.ApplyResources(this.ultraLabel25, "ultraLabel25");
            this.ultraLabel25.Name = "ultraLabel25";
            // 
            // AzureTenantId_Ute
            // 
            appearance63.BackColor = System.Drawing.Color.Cornsilk;
            this.AzureTenantId_Ute.Appearance = appearance63;
            this.AzureTenantId_Ute.BackColor = System.Drawing.Color.Cornsilk;
            resources.ApplyResources(this.AzureTenantId_Ute, "AzureTenantId_Ute");
            this.AzureTenantId_Ute.MaxLength = 40;
            this.AzureTenantId_Ute.Name = "AzureTenantId_Ute";
            // 
            // useAzureApp
            // 
            resources.ApplyResources(this.useAzureApp, "useAzureApp");
            this.useAzureApp.Name = "useAzureApp";
            this.useAzureApp.CheckedChanged += new System.EventHandler(this.useAzureApp_CheckedChanged);
            // 
            // ultraLabel26
            // 
            resources.ApplyResources(this.ultraLabel26, "ultraLabel26");
            this.ultraLabel26.Name = "ultraLabel26";
            // 
            // AzureAppId_Ute
            // 
            appearance64.BackColor = System.Drawing.Color.Cornsilk;
            this.AzureAppId_Ute.Appearance = appearance64;
            this.AzureAppId_Ute.BackColor = System.Drawing.Color.Cornsilk;
            resources.ApplyResources(this.AzureAppId_Ute, "AzureAppId_Ute");
            this.AzureAppId_Ute.MaxLength = 40;
            this.AzureAppId_Ute.Name = "AzureAppId_Ute";
            // 
            // ultraTabPageControl3
            // 
            resources.ApplyResources(this.ultraTabPageControl3, "ultraTabPageControl3");
            this.ultraTabPageControl3.Controls.Add(this.upnl1C);
            this.ultraTabPageControl3.Controls.Add(this.ultraPanel4);
            this.ultraTabPageControl3.Controls.Add(this.ultraPanel10);
            this.ultraTabPageControl3.Controls.Add(this.ultraPanel9);
            this.ultraTabPageControl3.Controls.Add(this.ultraPanel8);
            this.ultraTabPageControl3.Controls.Add(this.ultraPanel7);
            this.ultraTabPageControl3.Controls.Add(this.ultraPanel6);
            this.ultraTabPageControl3.Controls.Add(this.ultraPanel5);
            this.ultraTabPageControl3.Controls.Add(this.ultraPanel3);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Paint += new System.Windows.Forms.PaintEventHandler(this.ultraTabPageControl3_Paint);
            // 
            // upnl1C
            // 
            // 
            // upnl1C.ClientArea
            // 
            this.upnl1C.ClientArea.Controls.Add(this.ultraButtonClearPath);
            this.upnl1C.ClientArea.Controls.Add(this.Lim1CUsr);
            this.upnl1C.ClientArea.Controls.Add(this.ultraLabel1CPath);
            this.upnl1C.ClientArea.Controls.Add(this.uChEdAskPassword);
            this.upnl1C.ClientArea.Controls.Add(this.ultraLabel35);
            resources.ApplyResources(this.upnl1C, "upnl1C");
            this.upnl1C.Name = "upnl1C";
            // 
            // ultraButtonClearPath
            // 
            this.ultraButtonClearPath.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ultraButtonClearPath.Appearance.Font")));
            this.ultraButtonClearPath.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.ultraButtonClearPath, "ultraButtonClearPath");
            this.ultraButtonClearPath.Name = "ultraButtonClearPath";
            this.ultraButtonClearPath.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ultraButtonClearPath.Click += new System.EventHandler(this.ultraButtonClearPath_Click);
            // 
            // Lim1CUsr
            // 
            resources.ApplyResources(this.Lim1CUsr, "Lim1CUsr");
            this.Lim1CUsr.Name = "Lim1CUsr";
            // 
            // ultraLabel1CPath
            // 
            resources.ApplyResources(this.ultraLabel1CPath, "ultraLabel1CPath");
            this.ultraLabel1CPath.Name = "ultraLabel1CPath";
            // 
            // uChEdAskPassword
            // 
            resources.ApplyResources(this.uChEdAskPassword, "uChEdAskPassword");
            this.uChEdAskPassword.Name = "uChEdAskPassword";
            // 
            // ultraLabel35
            // 
            resources.ApplyResources(this.ultraLabel35, "ultraLabel35");
            this.ultraLabel35.Name = "ultraLabel35";
            // 
            // ultraPanel4
            // 
            // 
            // ultraPanel4.ClientArea
            // 
            this.ultraPanel4.ClientArea.Controls.Add(this.ultraGroupBox8);
            resources.ApplyResources(this.ultraPanel4, "ultraPanel4");
            this.ultraPanel4.Name = "ultraPanel4";
            // 
            // ultraGroupBox8
            // 
            this.ultraGroupBox8.Controls.Add(this.uceImgView);
            this.ultraGroupBox8.Controls.Add(this.ucePartnerName);
            this.ultraGroupBox8.Controls.Add(this.uceRTFPrintStatuses);
            this.ultraGroupBox8.Controls.Add(this.uceRTFPrintStamps);
            this.ultraGroupBox8.Controls.Add(this.ucbPrintFirstPageNum);
            this.ultraGroupBox8.Controls.Add(this.ultraLabel40);
            this.ultraGroupBox8.Controls.Add(this.ucePrintNumberPageRNN);
            resources.ApplyResources(this.ultraGroupBox8, "ultraGroupBox8");
            this.ultraGroupBox8.Name = "ultraGroupBox8";
            // 
            // uceImgView
            // 
            this.uceImgView.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem3.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem3.DataValue = ((short)(0));
            resources.ApplyResources(valueListItem3, "valueListItem5");
            valueListItem3.ForceApplyResources = "DataValue";
            valueListItem4.DataValue = ((short)(1));
            resources.ApplyResources(valueListItem4, "valueListItem6");
            valueListItem4.ForceApplyResources = "DataValue";
            this.uceImgView.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4});
            resources.ApplyResources(this.uceImgView, "uceImgView");
            this.uceImgView.Name = "uceImgView";
            // 
            // ucePartnerName
            // 
            resources.ApplyResources(this.ucePartnerName, "ucePartnerName");
            this.ucePartnerName.Name = "ucePartnerName";
            // 
            // uceRTFPrintStatuses
            // 
            resources.ApplyResources(this.uceRTFPrintStatuses, "uceRTFPrintStatuses");
            this.uceRTFPrintStatuses.Name = "uceRTFPrintStatuses";
            // 
            // uceRTFPrintStamps
            // 
            resources.ApplyResources(this.uceRTFPrintStamps, "uceRTFPrintStamps");
            this.uceRTFPrintStamps.Name = "uceRTFPrintStamps";
            // 
            // ucbPrintFirstPageNum
            // 
            resources.ApplyResources(this.ucbPrintFirstPageNum, "ucbPrintFirstPageNum");
            this.ucbPrintFirstPageNum.Name = "ucbPrintFirstPageNum";
            // 
            // ultraLabel40
            // 
            resources.ApplyResources(this.ultraLabel40, "ultraLabel40");
            this.ultraLabel40.Name = "ultraLabel40";
            // 
            // ucePrintNumberPageRNN
            // 
            resources.ApplyResources(this.ucePrintNumberPageRNN, "ucePrintNumberPageRNN");
            this.ucePrintNumberPageRNN.Name = "ucePrintNumberPageRNN";
            this.ucePrintNumberPageRNN.CheckedChanged += new System.EventHandler(this.ucePrintNumberPageRNN_CheckedChanged);
            // 
            // ultraPanel10
            // 
            // 
            // ultraPanel10.ClientArea
            // 
            this.ultraPanel10.ClientArea.Controls.Add(this.cbMultisend);
            resources.ApplyResources(this.ultraPanel10, "ultraPanel10");
            this.ultraPanel10.Name = "ultraPanel10";
            // 
            // cbMultisend
            // 
            resources.ApplyResources(this.cbMultisend, "cbMultisend");
            this.cbMultisend.Name = "cbMultisend";
            // 
            // ultraPanel9
            // 
            // 
            // ultraPanel9.ClientArea
            // 
            this.ultraPanel9.ClientArea.Controls.Add(this.cbSdo2);
            resources.ApplyResources(this.ultraPanel9, "ultraPanel9");
            this.ultraPanel9.Name = "ultraPanel9";
            // 
            // cbSdo2
            // 
            resources.ApplyResources(this.cbSdo2, "cbSdo2");
            this.cbSdo2.Name = "cbSdo2";
            // 
            // ultraPanel8
            // 
            // 
            // ultraPanel8.ClientArea
            // 
            this.ultraPanel8.ClientArea.Controls.Add(this.uceCanEditSyncPartner);
            resources.ApplyResources(this.ultraPanel8, "ultraPanel8");
            this.ultraPanel8.Name = "ultraPanel8";
            // 
            // uceCanEditSyncPartner
            // 
            resources.ApplyResources(this.uceCanEditSyncPartner, "uceCanEditSyncPartner");
            this.uceCanEditSyncPartner.Name = "uceCanEditSyncPartner";
            // 
            // ultraPanel7
            // 
            // 
            // ultraPanel7.ClientArea
            // 
            this.ultraPanel7.ClientArea.Controls.Add(this.cbCDOCCNTUSR);
            resources.ApplyResources(this.ultraPanel7, "ultraPanel7");
            this.ultraPanel7.Name = "ultraPanel7";
            // 
            // cbCDOCCNTUSR
            // 
            resources.ApplyResources(this.cbCDOCCNTUSR, "cbCDOCCNTUSR");
            this.cbCDOCCNTUSR.Name = "cbCDOCCNTUSR";
            // 
            // ultraPanel6
            // 
            // 
            // ultraPanel6.ClientArea
            // 
            this.ultraPanel6.ClientArea.Controls.Add(this.uChEdCheckForNewPatches);
            resources.ApplyResources(this.ultraPanel6, "ultraPanel6");
            this.ultraPanel6.Name = "ultraPanel6";
            // 
            // uChEdCheckForNewPatches
            // 
            resources.ApplyResources(this.uChEdCheckForNewPatches, "uChEdCheckForNewPatches");
            this.uChEdCheckForNewPatches.Name = "uChEdCheckForNewPatches";
            // 
            // ultraPanel5
            // 
            // 
            // ultraPanel5.ClientArea
            // 
            this.ultraPanel5.ClientArea.Controls.Add(this.uChEdCheckUsrLoginProcess);
            resources.ApplyResources(this.ultraPanel5, "ultraPanel5");
            this.ultraPanel5.Name = "ultraPanel5";
            // 
            // uChEdCheckUsrLoginProcess
            // 
            resources.ApplyResources(this.uChEdCheckUsrLoginProcess, "uChEdCheckUsrLoginProcess");
            this.uChEdCheckUsrLoginProcess.Name = "uChEdCheckUsrLoginProcess";
            // 
            // ultraPanel3
            // 
            // 
            // ultraPanel3.ClientArea
            // 
            this.ultraPanel3.ClientArea.Controls.Add(this.dtpDateBeg);
            this.ultraPanel3.ClientArea.Controls.Add(this.ultraLabel13);
            resources.ApplyResources(this.ultraPanel3, "ultraPanel3");
            this.ultraPanel3.Name = "ultraPanel3";
            // 
            // dtpDateBeg
            // 
            resources.ApplyResources(this.dtpDateBeg, "dtpDateBeg");
            this.dtpDateBeg.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDateBeg.Name = "dtpDateBeg";
            this.dtpDateBeg.ValueChanged += new System.EventHandler(this.dtpDateBeg_ValueChanged);
            // 
            // ultraLabel13
            // 
            resources.ApplyResources(this.ultraLabel13, "ultraLabel13");
            this.ultraLabel13.Name = "ultraLabel13";
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.panel1);
            this.ultraTabPageControl1.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.ultraTabPageControl1, "ultraTabPageControl1");
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.cbSignStampStrong);
            this.panel1.Controls.Add(this.uceSavePwd);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.ultraLabel15);
            this.panel1.Name = "panel1";
            // 
            // cbSignStampStrong
            // 
            resources.ApplyResources(this.cbSignStampStrong, "cbSignStampStrong");
            this.cbSignStampStrong.Name = "cbSignStampStrong";
            // 
            // uceSavePwd
            // 
            resources.ApplyResources(this.uceSavePwd, "uceSavePwd");
            this.uceSavePwd.Name = "uceSavePwd";
            // 
            // label1
            // 
            this.label1.BackColorInternal = System.Drawing.Color.Silver;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // ultraLabel15
            // 
            resources.ApplyResources(this.ultraLabel15, "ultraLabel15");
            this.ultraLabel15.Name = "ultraLabel15";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ucSignSettings);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // ucSignSettings
            // 
            resources.ApplyResources(this.ucSignSettings, "ucSignSettings");
            this.ucSignSettings.Name = "ucSignSettings";
            // 
            // ultraTabPageControl15
            // 
            resources.ApplyResources(this.ultraTabPageControl15, "ultraTabPageControl15");
            this.ultraTabPageControl15.Controls.Add(this.ultraLabel14);
            this.ultraTabPageControl15.Controls.Add(this.ulSignCheck);
            this.ultraTabPageControl15.Controls.Add(this.cbUseCrl);
            this.ultraTabPageControl15.Controls.Add(this.cbUseOSCP);
            this.ultraTabPageControl15.Name = "ultraTabPageControl15";
            // 
            // ultraLabel14
            // 
            resources.ApplyResources(this.ultraLabel14, "ultraLabel14");
            this.ultraLabel14.Name = "ultraLabel14";
            // 
            // ulSignCheck
            // 
            resources.ApplyResources(this.ulSignCheck, "ulSignCheck");
            this.ulSignCheck.Name = "ulSignCheck";
            // 
            // cbUseCrl
            // 
            resources.ApplyResources(this.cbUseCrl, "cbUseCrl");
            this.cbUseCrl.Name = "cbUseCrl";
            this.cbUseCrl.CheckedChanged += new System.EventHandler(this.cbUseCrl_CheckedChanged);
            // 
            // cbUseOSCP
            // 
            resources.ApplyResources(this.cbUseOSCP, "cbUseOSCP");
            this.cbUseOSCP.Name = "cbUseOSCP";
            this.cbUseOSCP.CheckedChanged += new System.EventHandler(this.cbUseOSCP_CheckedChanged);
            // 
            // ultraTabPageControl17
            // 
            resources.ApplyResources(this.ultraTabPageControl17, "ultraTabPageControl17");
            this.ultraTabPageControl17.Controls.Add(this.ultraGroupBox7);
            this.ultraTabPageControl17.Controls.Add(this.ugbAutonumParams);
            this.ultraTabPageControl17.Controls.Add(this.cbShowChildInPacks);
            this.ultraTabPageControl17.Controls.Add(this.uChEdCheckTELDANEXSend);
            this.ultraTabPageControl17.Controls.Add(this.uneFetchRowCountRNN);
            this.ultraTabPageControl17.Controls.Add(this.ultraLabel22);
            this.ultraTabPageControl17.Controls.Add(this.uChEdUseShortCurrency);
            this.ultraTabPageControl17.Controls.Add(this.cbShowNewReps);
            this.ultraTabPageControl17.Controls.Add(this.uCheckEditorPrintDokRek);
            this.ultraTabPageControl17.Name = "ultraTabPageControl17";
            // 
            // ultraGroupBox7
            // 
            this.ultraGroupBox7.Controls.Add(this.uceUsePostConnection);
            this.ultraGroupBox7.Controls.Add(this.uceUseDirectConnection);
            resources.ApplyResources(this.ultraGroupBox7, "ultraGroupBox7");
            this.ultraGroupBox7.Name = "ultraGroupBox7";
            // 
            // uceUsePostConnection
            // 
            resources.ApplyResources(this.uceUsePostConnection, "uceUsePostConnection");
            this.uceUsePostConnection.Name = "uceUsePostConnection";
            // 
            // uceUseDirectConnection
            // 
            resources.ApplyResources(this.uceUseDirectConnection, "uceUseDirectConnection");
            this.uceUseDirectConnection.Checked = true;
            this.uceUseDirectConnection.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uceUseDirectConnection.Name = "uceUseDirectConnection";
            // 
            // ugbAutonumParams
            // 
            this.ugbAutonumParams.Controls.Add(this.ubCopyParams);
            this.ugbAutonumParams.Controls.Add(this.lblNextNum);
            this.ugbAutonumParams.Controls.Add(this.ultraLabel43);
            this.ugbAutonumParams.Controls.Add(this.ucePadZeroes);
            this.ugbAutonumParams.Controls.Add(this.ultraLabel45);
            this.ugbAutonumParams.Controls.Add(this.uneMaxNumberLen);
            this.ugbAutonumParams.Controls.Add(this.ucbSetOnImport);
            this.ugbAutonumParams.Controls.Add(this.ultraLabel44);
            this.ugbAutonumParams.Controls.Add(this.cbPerType);
            this.ugbAutonumParams.Controls.Add(this.ugAutoNum);
            this.ugbAutonumParams.Controls.Add(this.ultraLabel42);
            this.ugbAutonumParams.Controls.Add(this.lbl2);
            this.ugbAutonumParams.Controls.Add(this.lbl1);
            this.ugbAutonumParams.Controls.Add(this.cntNumber);
            this.ugbAutonumParams.Controls.Add(this.uteSuffix);
            this.ugbAutonumParams.Controls.Add(this.utePrefix);
            resources.ApplyResources(this.ugbAutonumParams, "ugbAutonumParams");
            this.ugbAutonumParams.Name = "ugbAutonumParams";
            // 
            // ubCopyParams
            // 
            this.ubCopyParams.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ubCopyParams.Appearance.Font")));
            this.ubCopyParams.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.ubCopyParams, "ubCopyParams");
            this.ubCopyParams.Name = "ubCopyParams";
            this.ubCopyParams.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubCopyParams.Click += new System.EventHandler(this.ubCopyParams_Click);
            // 
            // lblNextNum
            // 
            appearance43.FontData.BoldAsString = resources.GetString("resource.BoldAsString2");
            this.lblNextNum.Appearance = appearance43;
            resources.ApplyResources(this.lblNextNum, "lblNextNum");
            this.lblNextNum.Name = "lblNextNum";
            // 
            // ultraLabel43
            // 
            resources.ApplyResources(this.ultraLabel43, "ultraLabel43");
            this.ultraLabel43.Name = "ultraLabel43";
            // 
            // ucePadZeroes
            // 
            this.ucePadZeroes.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsAutoNum, "PADZEROES", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            resources.ApplyResources(this.ucePadZeroes, "ucePadZeroes");
            this.ucePadZeroes.Name = "ucePadZeroes";
            this.ucePadZeroes.CheckedChanged += new System.EventHandler(this.autoNumCtrl_ValueOrTextChanged);
            // 
            // bsAutoNum
            // 
            this.bsAutoNum.DataSource = typeof(ZvitData.RTFDocDS.RDAUTONUMDataTable);
            this.bsAutoNum.CurrentChanged += new System.EventHandler(this.bsAutoNum_CurrentChanged);
            // 
            // ultraLabel45
            // 
            resources.ApplyResources(this.ultraLabel45, "ultraLabel45");
            this.ultraLabel45.Name = "ultraLabel45";
            // 
            // uneMaxNumberLen
            // 
            this.uneMaxNumberLen.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bsAutoNum, "MAXNUMLEN", true));
            resources.ApplyResources(this.uneMaxNumberLen, "uneMaxNumberLen");
            this.uneMaxNumberLen.MaskInput = "nnnnnnnnn";
            this.uneMaxNumberLen.MaxValue = 20;
            this.uneMaxNumberLen.MinValue = 1;
            this.uneMaxNumberLen.Name = "uneMaxNumberLen";
            this.uneMaxNumberLen.PromptChar = ' ';
            this.uneMaxNumberLen.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.uneMaxNumberLen.Value = 5;
            this.uneMaxNumberLen.ValueChanged += new System.EventHandler(this.autoNumCtrl_ValueOrTextChanged);
            // 
            // ucbSetOnImport
            // 
            this.ucbSetOnImport.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsAutoNum, "SETONIMPORT", true));
            resources.ApplyResources(this.ucbSetOnImport, "ucbSetOnImport");
            this.ucbSetOnImport.Name = "ucbSetOnImport";
            // 
            // ultraLabel44
            // 
            resources.ApplyResources(this.ultraLabel44, "ultraLabel44");
            this.ultraLabel44.Name = "ultraLabel44";
            // 
            // cbPerType
            // 
            this.cbPerType.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bsAutoNum, "PERTYPE", true));
            this.cbPerType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem5.DataValue = ((short)(0));
            resources.ApplyResources(valueListItem5, "valueListItem21");
            valueListItem5.ForceApplyResources = "DataValue";
            valueListItem6.DataValue = ((short)(30));
            resources.ApplyResources(valueListItem6, "valueListItem22");
            valueListItem6.ForceApplyResources = "DataValue";
            this.cbPerType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6});
            resources.ApplyResources(this.cbPerType, "cbPerType");
            this.cbPerType.Name = "cbPerType";
            // 
            // ugAutoNum
            // 
            this.ugAutoNum.DataSource = this.bsAutoNum;
            this.ugAutoNum.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn17.Header.VisiblePosition = 2;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn18.Header.VisiblePosition = 3;
            ultraGridColumn18.Hidden = true;
            ultraGridColumn19.Header.VisiblePosition = 4;
            ultraGridColumn19.Hidden = true;
            ultraGridColumn20.Header.VisiblePosition = 5;
            ultraGridColumn20.Hidden = true;
            resources.ApplyResources(ultraGridColumn21.Header, "ultraGridColumn7.Header");
            ultraGridColumn21.Header.VisiblePosition = 6;
            ultraGridColumn21.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn21.Width = 23;
            ultraGridColumn21.ForceApplyResources = "Header";
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            resources.ApplyResources(ultraGridColumn4.Header, "ultraGridColumn8.Header");
            ultraGridColumn4.Header.VisiblePosition = 7;
            ultraGridColumn4.Width = 145;
            ultraGridColumn4.ForceApplyResources = "Header";
            ultraGridColumn22.Header.VisiblePosition = 8;
            ultraGridColumn22.Hidden = true;
            ultraGridColumn23.Header.VisiblePosition = 9;
            ultraGridColumn23.Hidden = true;
            ultraGridColumn24.Header.VisiblePosition = 10;
            ultraGridColumn24.Hidden = true;
            ultraGridColumn25.Header.VisiblePosition = 11;
            ultraGridColumn25.Hidden = true;
            ultraGridColumn26.Header.VisiblePosition = 12;
            ultraGridColumn26.Hidden = true;
            ultraGridColumn27.Header.VisiblePosition = 13;
            ultraGridColumn27.Hidden = true;
            ultraGridColumn28.Header.VisiblePosition = 14;
            ultraGridColumn28.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn4,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn28});
            this.ugAutoNum.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugAutoNum.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugAutoNum.DisplayLayout.GroupByBox.Hidden = true;
            this.ugAutoNum.DisplayLayout.MaxColScrollRegions = 1;
            this.ugAutoNum.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugAutoNum.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugAutoNum.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugAutoNum.DisplayLayout.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
            this.ugAutoNum.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugAutoNum.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            resources.ApplyResources(this.ugAutoNum, "ugAutoNum");
            this.ugAutoNum.Name = "ugAutoNum";
            this.ugAutoNum.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugAutoNum_CellChange);
            // 
            // ultraLabel42
            // 
            resources.ApplyResources(this.ultraLabel42, "ultraLabel42");
            this.ultraLabel42.Name = "ultraLabel42";
            // 
            // lbl2
            // 
            resources.ApplyResources(this.lbl2, "lbl2");
            this.lbl2.Name = "lbl2";
            // 
            // lbl1
            // 
            resources.ApplyResources(this.lbl1, "lbl1");
            this.lbl1.Name = "lbl1";
            // 
            // cntNumber
            // 
            this.cntNumber.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bsAutoNum, "PERTYPEMCNT", true));
            resources.ApplyResources(this.cntNumber, "cntNumber");
            this.cntNumber.MaskInput = "nnnnnnnnn";
            this.cntNumber.MaxValue = 9999999;
            this.cntNumber.MinValue = 1;
            this.cntNumber.Name = "cntNumber";
            this.cntNumber.PromptChar = ' ';
            this.cntNumber.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.cntNumber.Value = 1;
            this.cntNumber.ValueChanged += new System.EventHandler(this.autoNumCtrl_ValueOrTextChanged);
            // 
            // uteSuffix
            // 
            this.uteSuffix.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bsAutoNum, "NMSUFFIX", true));
            resources.ApplyResources(this.uteSuffix, "uteSuffix");
            this.uteSuffix.Name = "uteSuffix";
            this.uteSuffix.TextChanged += new System.EventHandler(this.autoNumCtrl_ValueOrTextChanged);
            this.uteSuffix.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.utePrefixSuffix_KeyPress);
            // 
            // utePrefix
            // 
            this.utePrefix.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsAutoNum, "NMPREFIX", true));
            resources.ApplyResources(this.utePrefix, "utePrefix");
            this.utePrefix.Name = "utePrefix";
            this.utePrefix.TextChanged += new System.EventHandler(this.autoNumCtrl_ValueOrTextChanged);
            this.utePrefix.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.utePrefixSuffix_KeyPress);
            // 
            // cbShowChildInPacks
            // 
            resources.ApplyResources(this.cbShowChildInPacks, "cbShowChildInPacks");
            this.cbShowChildInPacks.Checked = true;
            this.cbShowChildInPacks.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbShowChildInPacks.Name = "cbShowChildInPacks";
            // 
            // uChEdCheckTELDANEXSend
            // 
            resources.ApplyResources(this.uChEdCheckTELDANEXSend, "uChEdCheckTELDANEXSend");
            this.uChEdCheckTELDANEXSend.Name = "uChEdCheckTELDANEXSend";
            // 
            // uneFetchRowCountRNN
            // 
            resources.ApplyResources(this.uneFetchRowCountRNN, "uneFetchRowCountRNN");
            this.uneFetchRowCountRNN.MaxValue = 10000;
            this.uneFetchRowCountRNN.MinValue = 1;
            this.uneFetchRowCountRNN.Name = "uneFetchRowCountRNN";
            this.uneFetchRowCountRNN.PromptChar = ' ';
            this.uneFetchRowCountRNN.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            // 
            // ultraLabel22
            // 
            resources.ApplyResources(this.ultraLabel22, "ultraLabel22");
            this.ultraLabel22.Name = "ultraLabel22";
            // 
            // uChEdUseShortCurrency
            // 
            resources.ApplyResources(this.uChEdUseShortCurrency, "uChEdUseShortCurrency");
            this.uChEdUseShortCurrency.Name = "uChEdUseShortCurrency";
            // 
            // cbShowNewReps
            // 
            resources.ApplyResources(this.cbShowNewReps, "cbShowNewReps");
            this.cbShowNewReps.Name = "cbShowNewReps";
            // 
            // uCheckEditorPrintDokRek
            // 
            resources.ApplyResources(this.uCheckEditorPrintDokRek, "uCheckEditorPrintDokRek");
            this.uCheckEditorPrintDokRek.Name = "uCheckEditorPrintDokRek";
            // 
            // ultraTabPageControl14
            // 
            resources.ApplyResources(this.ultraTabPageControl14, "ultraTabPageControl14");
            this.ultraTabPageControl14.Controls.Add(this.uceFillSigner);
            this.ultraTabPageControl14.Controls.Add(this.ugrpFillSigners);
            this.ultraTabPageControl14.Controls.Add(this.cbUseOCSP_TSP);
            this.ultraTabPageControl14.Controls.Add(this.uChSowExciseSpoiler);
            this.ultraTabPageControl14.Controls.Add(this.uceDuplicateArchived);
            this.ultraTabPageControl14.Controls.Add(this.uChEdNdsRegLimit);
            this.ultraTabPageControl14.Controls.Add(this.uceAllowGrpReturn);
            this.ultraTabPageControl14.Controls.Add(this.uChEdSendPartnerIfReg);
            this.ultraTabPageControl14.Controls.Add(this.ultraGroupBox6);
            this.ultraTabPageControl14.Controls.Add(this.uceShowAllEvents);
            this.ultraTabPageControl14.Controls.Add(this.ultraGroupBox9);
            this.ultraTabPageControl14.Name = "ultraTabPageControl14";
            // 
            // uceFillSigner
            // 
            resources.ApplyResources(this.uceFillSigner, "uceFillSigner");
            this.uceFillSigner.Name = "uceFillSigner";
            this.uceFillSigner.CheckedChanged += new System.EventHandler(this.uceFillSigner_CheckedChanged);
            // 
            // ugrpFillSigners
            // 
            this.ugrpFillSigners.Controls.Add(this.urbPrintQRcode);
            this.ugrpFillSigners.Controls.Add(this.urbFillSigner);
            resources.ApplyResources(this.ugrpFillSigners, "ugrpFillSigners");
            this.ugrpFillSigners.Name = "ugrpFillSigners";
            // 
            // urbPrintQRcode
            // 
            resources.ApplyResources(this.urbPrintQRcode, "urbPrintQRcode");
            this.urbPrintQRcode.Name = "urbPrintQRcode";
            this.urbPrintQRcode.TabStop = false;
            // 
            // urbFillSigner
            // 
            this.urbFillSigner.Checked = true;
            resources.ApplyResources(this.urbFillSigner, "urbFillSigner");
            this.urbFillSigner.Name = "urbFillSigner";
            // 
            // cbUseOCSP_TSP
            // 
            resources.ApplyResources(this.cbUseOCSP_TSP, "cbUseOCSP_TSP");
            this.cbUseOCSP_TSP.Name = "cbUseOCSP_TSP";
            // 
            // uChSowExciseSpoiler
            // 
            resources.ApplyResources(this.uChSowExciseSpoiler, "uChSowExciseSpoiler");
            this.uChSowExciseSpoiler.Name = "uChSowExciseSpoiler";
            // 
            // uceDuplicateArchived
            // 
            resources.ApplyResources(this.uceDuplicateArchived, "uceDuplicateArchived");
            this.uceDuplicateArchived.Name = "uceDuplicateArchived";
            // 
            // uChEdNdsRegLimit
            // 
            resources.ApplyResources(this.uChEdNdsRegLimit, "uChEdNdsRegLimit");
            this.uChEdNdsRegLimit.Name = "uChEdNdsRegLimit";
            // 
            // uceAllowGrpReturn
            // 
            resources.ApplyResources(this.uceAllowGrpReturn, "uceAllowGrpReturn");
            this.uceAllowGrpReturn.Name = "uceAllowGrpReturn";
            // 
            // uChEdSendPartnerIfReg
            // 
            resources.ApplyResources(this.uChEdSendPartnerIfReg, "uChEdSendPartnerIfReg");
            this.uChEdSendPartnerIfReg.Name = "uChEdSendPartnerIfReg";
            // 
            // ultraGroupBox6
            // 
            this.ultraGroupBox6.Controls.Add(this.checkDocFlow);
            this.ultraGroupBox6.Controls.Add(this.cbUseSdoSync);
            this.ultraGroupBox6.Controls.Add(this.lblSwinedBanned);
            this.ultraGroupBox6.Controls.Add(this.pnlSwined);
            this.ultraGroupBox6.Controls.Add(this.cbProcPtaxMessages);
            this.ultraGroupBox6.Controls.Add(this.ultraFormattedLinkLabel1);
            resources.ApplyResources(this.ultraGroupBox6, "ultraGroupBox6");
            this.ultraGroupBox6.Name = "ultraGroupBox6";
            // 
            // cbUseSdoSync
            // 
            resources.ApplyResources(this.cbUseSdoSync, "cbUseSdoSync");
            this.cbUseSdoSync.Name = "cbUseSdoSync";
            // 
            // lblSwinedBanned
            // 
            appearance65.FontData.BoldAsString = resources.GetString("resource.BoldAsString");
            appearance65.ForeColor = System.Drawing.Color.Red;
            this.lblSwinedBanned.Appearance = appearance65;
            resources.ApplyResources(this.lblSwinedBanned, "lblSwinedBanned");
            this.lblSwinedBanned.Name = "lblSwinedBanned";
            // 
            // pnlSwined
            // 
            this.pnlSwined.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            // 
            // pnlSwined.ClientArea
            // 
            this.pnlSwined.ClientArea.Controls.Add(this.uosAdd2Transport);
            this.pnlSwined.ClientArea.Controls.Add(this.ultraLabel11);
            resources.ApplyResources(this.pnlSwined, "pnlSwined");
            this.pnlSwined.Name = "pnlSwined";
            // 
            // uosAdd2Transport
            // 
            resources.ApplyResources(this.uosAdd2Transport, "uosAdd2Transport");
            appearance66.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.uosAdd2Transport.Appearance = appearance66;
            this.uosAdd2Transport.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this.uosAdd2Transport.ItemOrigin = new System.Drawing.Point(5, 0);
            valueListItem7.DataValue = ((short)(11));
            resources.ApplyResources(valueListItem7, "valueListItem19");
            valueListItem7.ForceApplyResources = "DataValue";
            valueListItem8.DataValue = ((short)(2));
            resources.ApplyResources(valueListItem8, "valueListItem20");
            valueListItem8.ForceApplyResources = "DataValue";
            this.uosAdd2Transport.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem7,
            valueListItem8});
            this.uosAdd2Transport.ItemSpacingHorizontal = 20;
            this.uosAdd2Transport.ItemSpacingVertical = 5;
            this.uosAdd2Transport.Name = "uosAdd2Transport";
            // 
            // ultraLabel11
            // 
            resources.ApplyResources(this.ultraLabel11, "ultraLabel11");
            this.ultraLabel11.Name = "ultraLabel11";
            // 
            // cbProcPtaxMessages
            // 
            resources.ApplyResources(this.cbProcPtaxMessages, "cbProcPtaxMessages");
            this.cbProcPtaxMessages.Checked = true;
            this.cbProcPtaxMessages.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbProcPtaxMessages.Name = "cbProcPtaxMessages";
            // 
            // ultraFormattedLinkLabel1
            // 
            appearance79.FontData.BoldAsString = resources.GetString("resource.BoldAsString1");
            appearance79.FontData.ItalicAsString = resources.GetString("resource.ItalicAsString");
            appearance79.FontData.Name = resources.GetString("resource.Name");
            appearance79.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints")));
            appearance79.FontData.StrikeoutAsString = resources.GetString("resource.StrikeoutAsString");
            appearance79.FontData.UnderlineAsString = resources.GetString("resource.UnderlineAsString");
            this.ultraFormattedLinkLabel1.Appearance = appearance79;
            resources.ApplyResources(this.ultraFormattedLinkLabel1, "ultraFormattedLinkLabel1");
            this.ultraFormattedLinkLabel1.Name = "ultraFormattedLinkLabel1";
            this.ultraFormattedLinkLabel1.TabStop = true;
            this.ultraFormattedLinkLabel1.TreatValueAs = Infragistics.Win.FormattedLinkLabel.TreatValueAs.URL;
            // 
            // uceShowAllEvents
            // 
            resources.ApplyResources(this.uceShowAllEvents, "uceShowAllEvents");
            this.uceShowAllEvents.Name = "uceShowAllEvents";
            // 
            // ultraGroupBox9
            // 
            this.ultraGroupBox9.Controls.Add(this.uceCheckSigner);
            this.ultraGroupBox9.Controls.Add(this.uceRROCheckSigner);
            this.ultraGroupBox9.Controls.Add(this.uceRTFCheckSigner);
            resources.ApplyResources(this.ultraGroupBox9, "ultraGroupBox9");
            this.ultraGroupBox9.Name = "ultraGroupBox9";
            // 
            // uceCheckSigner
            // 
            resources.ApplyResources(this.uceCheckSigner, "uceCheckSigner");
            this.uceCheckSigner.Name = "uceCheckSigner";
            // 
            // uceRROCheckSigner
            // 
            resources.ApplyResources(this.uceRROCheckSigner, "uceRROCheckSigner");
            this.uceRROCheckSigner.Name = "uceRROCheckSigner";
            // 
            // uceRTFCheckSigner
            // 
            resources.ApplyResources(this.uceRTFCheckSigner, "uceRTFCheckSigner");
            this.uceRTFCheckSigner.Name = "uceRTFCheckSigner";
            // 
            // ultraTabPageControl6
            // 
            resources.ApplyResources(this.ultraTabPageControl6, "ultraTabPageControl6");
            this.ultraTabPageControl6.Controls.Add(this.gpbDeptDept);
            this.ultraTabPageControl6.Controls.Add(this.gpbDeptMain);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            // 
            // gpbDeptDept
            // 
            this.gpbDeptDept.Controls.Add(this.edMainXchgCert);
            this.gpbDeptDept.Controls.Add(this.cbDeptPdr);
            this.gpbDeptDept.Controls.Add(this.cbAutoSendKVTToMain);
            this.gpbDeptDept.Controls.Add(this.cbSendToMainOrg);
            this.gpbDeptDept.Controls.Add(this.ultraLabel60);
            this.gpbDeptDept.Controls.Add(this.edMainOrgAddr);
            this.gpbDeptDept.Controls.Add(this.ultraLabel17);
            this.gpbDeptDept.Controls.Add(this.ultraLabel16);
            resources.ApplyResources(this.gpbDeptDept, "gpbDeptDept");
            this.gpbDeptDept.Name = "gpbDeptDept";
            // 
            // edMainXchgCert
            // 
            appearance80.BackColor = System.Drawing.Color.Cornsilk;
            this.edMainXchgCert.Appearance = appearance80;
            this.edMainXchgCert.BackColor = System.Drawing.Color.Cornsilk;
            this.edMainXchgCert.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.edMainXchgCert, "edMainXchgCert");
            this.edMainXchgCert.Name = "edMainXchgCert";
            this.edMainXchgCert.ValueChanged += new System.EventHandler(this.edMainXchgCert_ValueChanged);
            // 
            // cbDeptPdr
            // 
            appearance81.BackColor = System.Drawing.Color.Cornsilk;
            this.cbDeptPdr.Appearance = appearance81;
            this.cbDeptPdr.BackColor = System.Drawing.Color.Cornsilk;
            resources.ApplyResources(editorButton1, "editorButton3");
            this.cbDeptPdr.ButtonsRight.Add(editorButton1);
            resources.ApplyResources(this.cbDeptPdr, "cbDeptPdr");
            this.cbDeptPdr.Name = "cbDeptPdr";
            this.cbDeptPdr.ReadOnly = true;
            this.cbDeptPdr.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.cbDeptPdr_EditorButtonClick);
            // 
            // cbAutoSendKVTToMain
            // 
            resources.ApplyResources(this.cbAutoSendKVTToMain, "cbAutoSendKVTToMain");
            this.cbAutoSendKVTToMain.Name = "cbAutoSendKVTToMain";
            this.cbAutoSendKVTToMain.CheckedValueChanged += new System.EventHandler(this.cbAutoSendKVTToMain_CheckedValueChanged);
            // 
            // cbSendToMainOrg
            // 
            resources.ApplyResources(this.cbSendToMainOrg, "cbSendToMainOrg");
            this.cbSendToMainOrg.Name = "cbSendToMainOrg";
            this.cbSendToMainOrg.CheckedValueChanged += new System.EventHandler(this.cbSendToMainOrg_CheckedValueChanged);
            // 
            // ultraLabel60
            // 
            resources.ApplyResources(this.ultraLabel60, "ultraLabel60");
            this.ultraLabel60.Name = "ultraLabel60";
            // 
            // edMainOrgAddr
            // 
            appearance82.BackColor = System.Drawing.Color.Cornsilk;
            this.edMainOrgAddr.Appearance = appearance82;
            this.edMainOrgAddr.BackColor = System.Drawing.Color.Cornsilk;
            resources.ApplyResources(editorButton2, "editorButton4");
            this.edMainOrgAddr.ButtonsRight.Add(editorButton2);
            resources.ApplyResources(this.edMainOrgAddr, "edMainOrgAddr");
            this.edMainOrgAddr.Name = "edMainOrgAddr";
            this.edMainOrgAddr.ReadOnly = true;
            this.edMainOrgAddr.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.edMainOrgAddr_EditorButtonClick);
            // 
            // ultraLabel17
            // 
            resources.ApplyResources(this.ultraLabel17, "ultraLabel17");
            this.ultraLabel17.Name = "ultraLabel17";
            // 
            // ultraLabel16
            // 
            resources.ApplyResources(this.ultraLabel16, "ultraLabel16");
            this.ultraLabel16.Name = "ultraLabel16";
            // 
            // gpbDeptMain
            // 
            this.gpbDeptMain.Controls.Add(this.cbRcvChildReps);
            resources.ApplyResources(this.gpbDeptMain, "gpbDeptMain");
            this.gpbDeptMain.Name = "gpbDeptMain";
            // 
            // cbRcvChildReps
            // 
            resources.ApplyResources(this.cbRcvChildReps, "cbRcvChildReps");
            this.cbRcvChildReps.Name = "cbRcvChildReps";
            // 
            // ultraTabPageControl8
            // 
            resources.ApplyResources(this.ultraTabPageControl8, "ultraTabPageControl8");
            this.ultraTabPageControl8.Controls.Add(this.ultraGroupBox5);
            this.ultraTabPageControl8.Controls.Add(this.ultraGroupBox4);
            this.ultraTabPageControl8.Name = "ultraTabPageControl8";
            // 
            // ultraGroupBox5
            // 
            this.ultraGroupBox5.Controls.Add(this.uceMergedDocEditAllow);
            this.ultraGroupBox5.Controls.Add(this.cbCorpSendKvt2);
            this.ultraGroupBox5.Controls.Add(this.ultraLabel24);
            this.ultraGroupBox5.Controls.Add(this.cbCorpDuplReps);
            this.ultraGroupBox5.Controls.Add(this.ultraLabel23);
            resources.ApplyResources(this.ultraGroupBox5, "ultraGroupBox5");
            this.ultraGroupBox5.Name = "ultraGroupBox5";
            // 
            // uceMergedDocEditAllow
            // 
            resources.ApplyResources(this.uceMergedDocEditAllow, "uceMergedDocEditAllow");
            this.uceMergedDocEditAllow.Name = "uceMergedDocEditAllow";
            // 
            // cbCorpSendKvt2
            // 
            this.cbCorpSendKvt2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
		}
	}
}
