using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ZvitInterface;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using ZvitData;
using Infragistics.Win.UltraWinToolbars;

namespace EvreTix.Adm.Cert
{
    partial class UCAsignCertReq 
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("CERTREQ", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SERIAL");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NUM");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EMAIL");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STATUS", -1, "ultraDropDown");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DTFILL");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ORGEDRPOU");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CARDCODE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("REQTYPE", -1, 792904938);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCNUM");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ISIMP");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ACSKTYPE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ISGEN");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DT_START");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DT_END", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FROM_DOC");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDSTT");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDORG");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ADMREGNOTES");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CONTR_ADR");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CONTR_IPN");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CONTR_TEL");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TELORG");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FORMCODE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DEALER_INF");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ISKEYINDEVICE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SERIAL2");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SMARTID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECKED", 0, 791471938);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SIGN", 1, 791533532);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KVT", 2, 791543016);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ACSKNAME", 3);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("APIID");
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
			Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(791471938);
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EvreTix.Adm.Cert.UCAsignCertReq));
			Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueList valueList2 = new Infragistics.Win.ValueList(791533532);
			Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueList valueList3 = new Infragistics.Win.ValueList(791543016);
			Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem19 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem20 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueList valueList4 = new Infragistics.Win.ValueList(792904938);
			Infragistics.Win.ValueListItem valueListItem21 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem22 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem23 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem24 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem25 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem26 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem27 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem28 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem29 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem30 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem31 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem32 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem33 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem34 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem35 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem36 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem37 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance("AppEDRPOU", 96565469);
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STATUS");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STATUSNAME", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Descending, false);
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("STATUS");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("STATUSNAME");
			this.ultraGridCert = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.certReqBS = new System.Windows.Forms.BindingSource(this.components);
			this.certDS = new ZvitData.CertDS();
			this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.cbYear = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.cbMon = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ByDate = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ByPeriod = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.toDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.fromDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.ultraTextEditor1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraDropDown = new Infragistics.Win.UltraWinGrid.UltraDropDown();
			this.ultraDataSource = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.ultraGridCert)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.certReqBS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.certDS)).BeginInit();
			this.ultraPanel1.ClientArea.SuspendLayout();
			this.ultraPanel1.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbYear)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbMon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ByDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ByPeriod)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fromDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDropDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSource)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraGridCert
			// 
			this.ultraGridCert.DataSource = this.certReqBS;
			appearance1.BackColor = System.Drawing.SystemColors.Control;
			appearance1.BorderColor = System.Drawing.SystemColors.InactiveBorder;
			this.ultraGridCert.DisplayLayout.Appearance = appearance1;
			ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.Hidden = true;
			ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			ultraGridColumn2.Header.Caption = "Серійний номер";
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn2.Hidden = true;
			ultraGridColumn2.Width = 161;
			ultraGridColumn3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			ultraGridColumn3.Header.Caption = "Код";
			ultraGridColumn3.Header.VisiblePosition = 2;
			ultraGridColumn3.Width = 100;
			ultraGridColumn4.Header.Caption = "Прізвище/Найменування";
			ultraGridColumn4.Header.VisiblePosition = 4;
			ultraGridColumn4.Width = 260;
			ultraGridColumn5.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			ultraGridColumn5.Header.Caption = "E-Mail";
			ultraGridColumn5.Header.VisiblePosition = 5;
			ultraGridColumn5.Width = 116;
			ultraGridColumn6.Header.Caption = "Стан заявки";
			ultraGridColumn6.Header.VisiblePosition = 12;
			ultraGridColumn6.Hidden = true;
			ultraGridColumn6.Width = 100;
			ultraGridColumn7.Format = "dd.MM.yyyy HH:mm";
			ultraGridColumn7.Header.Caption = "Сформовано";
			ultraGridColumn7.Header.VisiblePosition = 6;
			ultraGridColumn7.MaskInput = "";
			ultraGridColumn7.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DateTimeWithoutDropDown;
			ultraGridColumn7.Width = 115;
			ultraGridColumn8.Header.Caption = "ЄДРПОУ";
			ultraGridColumn8.Header.VisiblePosition = 3;
			ultraGridColumn8.Width = 100;
			ultraGridColumn9.Header.VisiblePosition = 16;
			ultraGridColumn9.Hidden = true;
			ultraGridColumn10.Header.Caption = "Тип заявки";
			ultraGridColumn10.Header.VisiblePosition = 7;
			ultraGridColumn10.Width = 100;
			ultraGridColumn11.Header.Caption = "Номер заявки";
			ultraGridColumn11.Header.VisiblePosition = 10;
			ultraGridColumn11.Width = 120;
			ultraGridColumn12.Header.VisiblePosition = 15;
			ultraGridColumn12.Hidden = true;
			ultraGridColumn13.Header.VisiblePosition = 13;
			ultraGridColumn13.Hidden = true;
			ultraGridColumn14.Header.VisiblePosition = 14;
			ultraGridColumn14.Hidden = true;
			ultraGridColumn15.Header.Caption = "Дата початку";
			ultraGridColumn15.Header.VisiblePosition = 29;
			ultraGridColumn15.Width = 150;
			ultraGridColumn16.Header.Caption = "Дата закінчення";
			ultraGridColumn16.Header.VisiblePosition = 30;
			ultraGridColumn16.Width = 150;
			ultraGridColumn17.Header.VisiblePosition = 17;
			ultraGridColumn17.Hidden = true;
			ultraGridColumn18.Header.VisiblePosition = 18;
			ultraGridColumn18.Hidden = true;
			ultraGridColumn19.Header.VisiblePosition = 19;
			ultraGridColumn19.Hidden = true;
			ultraGridColumn20.Header.Caption = "Адміністратор реєстрації";
			ultraGridColumn20.Header.VisiblePosition = 20;
			ultraGridColumn20.Width = 200;
			ultraGridColumn21.Header.Caption = "Місцезнаходження";
			ultraGridColumn21.Header.VisiblePosition = 21;
			ultraGridColumn21.Width = 160;
			ultraGridColumn22.Header.Caption = "ІПН";
			ultraGridColumn22.Header.VisiblePosition = 22;
			ultraGridColumn22.Width = 100;
			ultraGridColumn23.Header.VisiblePosition = 23;
			ultraGridColumn23.Hidden = true;
			ultraGridColumn24.Header.Caption = "Телефон";
			ultraGridColumn24.Header.VisiblePosition = 32;
			ultraGridColumn24.Width = 100;
			ultraGridColumn25.Header.VisiblePosition = 24;
			ultraGridColumn25.Hidden = true;
			ultraGridColumn26.Header.Caption = "Для довідок";
			ultraGridColumn26.Header.VisiblePosition = 31;
			ultraGridColumn26.Width = 150;
			ultraGridColumn27.Header.VisiblePosition = 25;
			ultraGridColumn27.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
			ultraGridColumn28.Header.VisiblePosition = 26;
			ultraGridColumn28.Hidden = true;
			ultraGridColumn29.Header.Caption = "CloudKey";
			ultraGridColumn29.Header.VisiblePosition = 27;
			ultraGridColumn29.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
			ultraGridColumn30.Header.Caption = "Перевірка";
			ultraGridColumn30.Header.VisiblePosition = 8;
			ultraGridColumn30.Width = 100;
			ultraGridColumn31.Header.Caption = "Статус";
			ultraGridColumn31.Header.VisiblePosition = 9;
			ultraGridColumn31.Width = 105;
			ultraGridColumn32.Header.Caption = "Квитанція";
			ultraGridColumn32.Header.VisiblePosition = 11;
			ultraGridColumn32.Hidden = true;
			ultraGridColumn32.Width = 100;
			ultraGridColumn33.Header.Caption = "Сертифікаційний центр";
			ultraGridColumn33.Header.VisiblePosition = 28;
			ultraGridColumn33.Width = 190;
			ultraGridColumn34.Header.VisiblePosition = 33;
			ultraGridColumn34.Hidden = true;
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
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn31,
            ultraGridColumn32,
            ultraGridColumn33,
            ultraGridColumn34});
			ultraGridBand1.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.ultraGridCert.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.ultraGridCert.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraGridCert.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance2.BorderColor = System.Drawing.SystemColors.Window;
			this.ultraGridCert.DisplayLayout.GroupByBox.Appearance = appearance2;
			appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ultraGridCert.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
			this.ultraGridCert.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraGridCert.DisplayLayout.GroupByBox.Hidden = true;
			this.ultraGridCert.DisplayLayout.GroupByBox.Prompt = " ";
			appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance4.BackColor2 = System.Drawing.SystemColors.Control;
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ultraGridCert.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
			this.ultraGridCert.DisplayLayout.MaxColScrollRegions = 1;
			this.ultraGridCert.DisplayLayout.MaxRowScrollRegions = 1;
			appearance5.BackColor = System.Drawing.SystemColors.Window;
			appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ultraGridCert.DisplayLayout.Override.ActiveCellAppearance = appearance5;
			appearance6.BackColor = System.Drawing.SystemColors.Highlight;
			appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ultraGridCert.DisplayLayout.Override.ActiveRowAppearance = appearance6;
			this.ultraGridCert.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.ultraGridCert.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridCert.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridCert.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ultraGridCert.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance7.BackColor = System.Drawing.SystemColors.Window;
			this.ultraGridCert.DisplayLayout.Override.CardAreaAppearance = appearance7;
			appearance8.BorderColor = System.Drawing.Color.Silver;
			appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ultraGridCert.DisplayLayout.Override.CellAppearance = appearance8;
			this.ultraGridCert.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
			this.ultraGridCert.DisplayLayout.Override.CellPadding = 0;
			appearance9.BackColor = System.Drawing.SystemColors.Control;
			appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance9.BorderColor = System.Drawing.SystemColors.Window;
			this.ultraGridCert.DisplayLayout.Override.GroupByRowAppearance = appearance9;
			appearance12.TextHAlignAsString = "Left";
			this.ultraGridCert.DisplayLayout.Override.HeaderAppearance = appearance12;
			this.ultraGridCert.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ultraGridCert.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance10.BackColor = System.Drawing.SystemColors.Window;
			appearance10.BorderColor = System.Drawing.Color.Silver;
			this.ultraGridCert.DisplayLayout.Override.RowAppearance = appearance10;
			this.ultraGridCert.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance11.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ultraGridCert.DisplayLayout.Override.TemplateAddRowAppearance = appearance11;
			this.ultraGridCert.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ultraGridCert.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			valueList1.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.Picture;
			valueList1.Key = "Checked";
			appearance21.Image = ((object)(resources.GetObject("appearance13.Image")));
			appearance21.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance21.ImageVAlign = Infragistics.Win.VAlign.Middle;
			valueListItem3.Appearance = appearance21;
			valueListItem3.DataValue = 1;
			appearance22.Image = ((object)(resources.GetObject("appearance14.Image")));
			appearance22.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance22.ImageVAlign = Infragistics.Win.VAlign.Middle;
			valueListItem4.Appearance = appearance22;
			valueListItem4.DataValue = 2;
			valueList1.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4});
			valueList2.Key = "Sign";
			valueListItem5.DataValue = 1;
			valueListItem5.DisplayText = "Бухгалтер";
			valueListItem6.DataValue = 2;
			valueListItem6.DisplayText = "Директор";
			valueListItem7.DataValue = 3;
			valueListItem7.DisplayText = "Печатка підприємства";
			valueListItem8.DataValue = 17;
			valueListItem8.DisplayText = "Працівник";
			valueListItem9.DataValue = 23;
			valueListItem9.DisplayText = "Адміністратор реєстрації";
			valueListItem10.DataValue = 6;
			valueListItem10.DisplayText = "Повідомлення";
			valueListItem11.DataValue = 7;
			valueListItem11.DisplayText = "Перша квитанція";
			valueListItem12.DataValue = 8;
			valueListItem12.DisplayText = "Друга квитанція";
			valueListItem13.DataValue = 9;
			valueListItem13.DisplayText = "Прийнято";
			valueListItem14.DataValue = 10;
			valueListItem14.DisplayText = "Не прийнято";
			valueListItem15.DataValue = 4;
			valueListItem15.DisplayText = "Відправлено";
			valueList2.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6,
            valueListItem7,
            valueListItem8,
            valueListItem9,
            valueListItem10,
            valueListItem11,
            valueListItem12,
            valueListItem13,
            valueListItem14,
            valueListItem15});
			valueList3.Key = "Kvt";
			valueListItem16.DataValue = 6;
			valueListItem16.DisplayText = "Повідомлення";
			valueListItem17.DataValue = 7;
			valueListItem17.DisplayText = "Перша квитанція";
			valueListItem18.DataValue = 8;
			valueListItem18.DisplayText = "Друга квитанція";
			valueListItem19.DataValue = 9;
			valueListItem19.DisplayText = "Прийнято";
			valueListItem20.DataValue = 10;
			valueListItem20.DisplayText = "Не прийнято";
			valueList3.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem16,
            valueListItem17,
            valueListItem18,
            valueListItem19,
            valueListItem20});
			valueList4.Key = "ReqType";
			valueListItem21.DataValue = 0;
			valueListItem21.DisplayText = "Заявка печатки";
			valueListItem22.DataValue = 1;
			valueListItem22.DisplayText = "Заявка директора";
			valueListItem23.DataValue = 2;
			valueListItem23.DisplayText = "Заявка бухгалтера";
			valueListItem24.DataValue = 3;
			valueListItem24.DisplayText = "Заявка технологічного сертифікату";
			valueListItem25.DataValue = 4;
			valueListItem25.DisplayText = "Заявка співробітника";
			valueListItem26.DataValue = 5;
			valueListItem26.DisplayText = "Заявка фізичної особи";
			valueListItem27.DataValue = 6;
			valueListItem27.DisplayText = "Заявка печатки (шифрування)";
			valueListItem28.DataValue = 7;
			valueListItem28.DisplayText = "Заявка директора (шифрування)";
			valueListItem29.DataValue = 8;
			valueListItem29.DisplayText = "Заявка бухгалтера (шифрування)";
			valueListItem30.DataValue = 9;
			valueListItem30.DisplayText = "Заявка фізичної особи (шифрування)";
			valueListItem31.DataValue = 10;
			valueListItem31.DisplayText = "Заявка співробітника (шифрування)";
			valueListItem32.DataValue = 11;
			valueListItem32.DisplayText = "Заявка печатки";
			valueListItem33.DataValue = 12;
			valueListItem33.DisplayText = "Заявка директора";
			valueListItem34.DataValue = 13;
			valueListItem34.DisplayText = "Заявка бухгалтера";
			valueListItem35.DataValue = 14;
			valueListItem35.DisplayText = "Заявка співробітника";
			valueListItem36.DataValue = 15;
			valueListItem36.DisplayText = "Заявка фізичної особи";
			valueListItem37.DataValue = 19;
			valueListItem37.DisplayText = "Адміністратор реєстрації";
			valueList4.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem21,
            valueListItem22,
            valueListItem23,
            valueListItem24,
            valueListItem25,
            valueListItem26,
            valueListItem27,
            valueListItem28,
            valueListItem29,
            valueListItem30,
            valueListItem31,
            valueListItem32,
            valueListItem33,
            valueListItem34,
            valueListItem35,
            valueListItem36,
            valueListItem37});
			this.ultraGridCert.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList1,
            valueList2,
            valueList3,
            valueList4});
			this.ultraGridCert.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ultraGridCert.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGridCert.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ultraGridCert.Location = new System.Drawing.Point(0, 34);
			this.ultraGridCert.Name = "ultraGridCert";
			this.ultraGridCert.Size = new System.Drawing.Size(823, 434);
			this.ultraGridCert.TabIndex = 16;
			this.ultraGridCert.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnUpdate;
			this.ultraGridCert.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ultraGridCert_InitializeRow);
			this.ultraGridCert.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ultraGridCert_AfterSelectChange);
			this.ultraGridCert.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ultraGridCert_DoubleClickRow);
			this.ultraGridCert.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ultraGridCert_KeyPress);
			// 
			// certReqBS
			// 
			this.certReqBS.DataMember = "CERTREQ";
			this.certReqBS.DataSource = this.certDS;
			this.certReqBS.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.certReqBS_ListChanged);
			// 
			// certDS
			// 
			this.certDS.DataSetName = "CertDS";
			this.certDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// ultraPanel1
			// 
			// 
			// ultraPanel1.ClientArea
			// 
			this.ultraPanel1.ClientArea.Controls.Add(this.ultraGridCert);
			this.ultraPanel1.ClientArea.Controls.Add(this.panel1);
			this.ultraPanel1.ClientArea.Controls.Add(this.ultraTextEditor1);
			this.ultraPanel1.ClientArea.Controls.Add(this.ultraDropDown);
			this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
			this.ultraPanel1.Name = "ultraPanel1";
			this.ultraPanel1.Size = new System.Drawing.Size(823, 468);
			this.ultraPanel1.TabIndex = 11;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.ultraLabel1);
			this.panel1.Controls.Add(this.cbYear);
			this.panel1.Controls.Add(this.cbMon);
			this.panel1.Controls.Add(this.ByDate);
			this.panel1.Controls.Add(this.ByPeriod);
			this.panel1.Controls.Add(this.toDate);
			this.panel1.Controls.Add(this.fromDate);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(823, 34);
			this.panel1.TabIndex = 20;
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.AutoSize = true;
			this.ultraLabel1.Location = new System.Drawing.Point(544, 10);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(17, 14);
			this.ultraLabel1.TabIndex = 12;
			this.ultraLabel1.Text = "по";
			// 
			// cbYear
			// 
			this.cbYear.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.cbYear.Location = new System.Drawing.Point(218, 6);
			this.cbYear.Name = "cbYear";
			this.cbYear.Size = new System.Drawing.Size(100, 21);
			this.cbYear.TabIndex = 11;
			this.cbYear.ValueChanged += new System.EventHandler(this.Period_ValueChanged);
			// 
			// cbMon
			// 
			this.cbMon.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.cbMon.Location = new System.Drawing.Point(112, 6);
			this.cbMon.Name = "cbMon";
			this.cbMon.Size = new System.Drawing.Size(100, 21);
			this.cbMon.TabIndex = 10;
			this.cbMon.ValueChanged += new System.EventHandler(this.Period_ValueChanged);
			// 
			// ByDate
			// 
			this.ByDate.Location = new System.Drawing.Point(324, 9);
			this.ByDate.Name = "ByDate";
			this.ByDate.Size = new System.Drawing.Size(102, 17);
			this.ByDate.TabIndex = 9;
			this.ByDate.Text = "На дату з";
			// 
			// ByPeriod
			// 
			this.ByPeriod.Location = new System.Drawing.Point(3, 7);
			this.ByPeriod.Name = "ByPeriod";
			this.ByPeriod.Size = new System.Drawing.Size(103, 20);
			this.ByPeriod.TabIndex = 8;
			this.ByPeriod.Text = "За період";
			// 
			// toDate
			// 
			this.toDate.Location = new System.Drawing.Point(568, 6);
			this.toDate.Name = "toDate";
			this.toDate.Size = new System.Drawing.Size(105, 21);
			this.toDate.TabIndex = 5;
			this.toDate.ValueChanged += new System.EventHandler(this.fromDate_ValueChanged);
			// 
			// fromDate
			// 
			this.fromDate.Location = new System.Drawing.Point(427, 6);
			this.fromDate.Name = "fromDate";
			this.fromDate.Size = new System.Drawing.Size(105, 21);
			this.fromDate.TabIndex = 4;
			this.fromDate.ValueChanged += new System.EventHandler(this.fromDate_ValueChanged);
			// 
			// ultraTextEditor1
			// 
			this.ultraTextEditor1.Appearance = new Infragistics.Win.LinkedAppearance(96565469);
			appearance13.BackColor = System.Drawing.Color.White;
			appearance13.BackColor2 = System.Drawing.Color.White;
			appearance13.BorderColor = System.Drawing.Color.Black;
			appearance13.BorderColor2 = System.Drawing.Color.Black;
			this.ultraTextEditor1.Appearances.Add(appearance13);
			this.ultraTextEditor1.BackColor = System.Drawing.Color.White;
			this.ultraTextEditor1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Inset;
			this.ultraTextEditor1.Location = new System.Drawing.Point(402, 332);
			this.ultraTextEditor1.Name = "ultraTextEditor1";
			this.ultraTextEditor1.ShowInkButton = Infragistics.Win.ShowInkButton.OnDemand;
			this.ultraTextEditor1.Size = new System.Drawing.Size(100, 21);
			this.ultraTextEditor1.TabIndex = 17;
			// 
			// ultraDropDown
			// 
			this.ultraDropDown.DataMember = "Band 0";
			this.ultraDropDown.DataSource = this.ultraDataSource;
			appearance14.BackColor = System.Drawing.SystemColors.Window;
			appearance14.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ultraDropDown.DisplayLayout.Appearance = appearance14;
			ultraGridBand2.ColHeadersVisible = false;
			ultraGridColumn35.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn35.Header.Enabled = false;
			ultraGridColumn35.Header.VisiblePosition = 0;
			ultraGridColumn35.Hidden = true;
			ultraGridColumn36.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			ultraGridColumn36.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			ultraGridColumn36.Header.Enabled = false;
			ultraGridColumn36.Header.VisiblePosition = 1;
			ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn35,
            ultraGridColumn36});
			ultraGridBand2.Header.Caption = "";
			ultraGridBand2.Header.Enabled = false;
			ultraGridBand2.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.GroupLayout;
			this.ultraDropDown.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
			this.ultraDropDown.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraDropDown.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.ultraDropDown.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.False;
			appearance15.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance15.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance15.BorderColor = System.Drawing.SystemColors.Window;
			this.ultraDropDown.DisplayLayout.GroupByBox.Appearance = appearance15;
			appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ultraDropDown.DisplayLayout.GroupByBox.BandLabelAppearance = appearance16;
			this.ultraDropDown.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraDropDown.DisplayLayout.GroupByBox.Hidden = true;
			this.ultraDropDown.DisplayLayout.GroupByBox.Prompt = " ";
			appearance17.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance17.BackColor2 = System.Drawing.SystemColors.Control;
			appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ultraDropDown.DisplayLayout.GroupByBox.PromptAppearance = appearance17;
			this.ultraDropDown.DisplayLayout.MaxColScrollRegions = 1;
			this.ultraDropDown.DisplayLayout.MaxRowScrollRegions = 1;
			appearance18.BackColor = System.Drawing.SystemColors.Window;
			appearance18.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ultraDropDown.DisplayLayout.Override.ActiveCellAppearance = appearance18;
			appearance19.BackColor = System.Drawing.SystemColors.Highlight;
			appearance19.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ultraDropDown.DisplayLayout.Override.ActiveRowAppearance = appearance19;
			this.ultraDropDown.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ultraDropDown.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance20.BackColor = System.Drawing.SystemColors.Window;
			this.ultraDropDown.DisplayLayout.Override.CardAreaAppearance = appearance20;
			appearance27.BorderColor = System.Drawing.Color.Silver;
			appearance27.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ultraDropDown.DisplayLayout.Override.CellAppearance = appearance27;
			this.ultraDropDown.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.ultraDropDown.DisplayLayout.Override.CellPadding = 0;
			this.ultraDropDown.DisplayLayout.Override.ColumnSizingArea = Infragistics.Win.UltraWinGrid.ColumnSizingArea.EntireColumn;
			appearance23.BackColor = System.Drawing.SystemColors.Control;
			appearance23.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance23.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance23.BorderColor = System.Drawing.SystemColors.Window;
			this.ultraDropDown.DisplayLayout.Override.GroupByRowAppearance = appearance23;
			appearance24.TextHAlignAsString = "Left";
			this.ultraDropDown.DisplayLayout.Override.HeaderAppearance = appearance24;
			this.ultraDropDown.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ultraDropDown.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance25.BackColor = System.Drawing.SystemColors.Window;
			appearance25.BorderColor = System.Drawing.Color.Silver;
			this.ultraDropDown.DisplayLayout.Override.RowAppearance = appearance25;
			this.ultraDropDown.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance26.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ultraDropDown.DisplayLayout.Override.TemplateAddRowAppearance = appearance26;
			this.ultraDropDown.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ultraDropDown.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ultraDropDown.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ultraDropDown.DisplayMember = "STATUSNAME";
			this.ultraDropDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.ultraDropDown.Location = new System.Drawing.Point(265, 132);
			this.ultraDropDown.Name = "ultraDropDown";
			this.ultraDropDown.Size = new System.Drawing.Size(197, 102);
			this.ultraDropDown.TabIndex = 19;
			this.ultraDropDown.ValueMember = "STATUS";
			this.ultraDropDown.Visible = false;
			// 
			// ultraDataSource
			// 
			ultraDataColumn1.AllowDBNull = Infragistics.Win.DefaultableBoolean.False;
			ultraDataColumn1.DataType = typeof(int);
			ultraDataColumn2.AllowDBNull = Infragistics.Win.DefaultableBoolean.False;
			this.ultraDataSource.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2});
			this.ultraDataSource.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "STATUS",
                        0,
                        "STATUSNAME",
                        "Не визначено"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "STATUS",
                        1,
                        "STATUSNAME",
                        "Не визначено"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "STATUS",
                        2,
                        "STATUSNAME",
                        "Отримано сертифікат"})});
			// 
			// UCAsignCertReq
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ultraPanel1);
			this.Name = "UCAsignCertReq";
			this.Size = new System.Drawing.Size(823, 468);
			this.Load += new System.EventHandler(this.UCAsignCertReq_Load);
			((System.ComponentModel.ISupportInitialize)(this.ultraGridCert)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.certReqBS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.certDS)).EndInit();
			this.ultraPanel1.ClientArea.ResumeLayout(false);
			this.ultraPanel1.ClientArea.PerformLayout();
			this.ultraPanel1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbYear)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbMon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ByDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ByPeriod)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fromDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDropDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSource)).EndInit();
			this.ResumeLayout(false);

         }

        #endregion

        private System.Windows.Forms.BindingSource certReqBS;

        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridCert;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;

        private CertDS certDS;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor1;
        private Infragistics.Win.UltraWinGrid.UltraDropDown ultraDropDown;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource;
		private Panel panel1;
		private UltraLabel ultraLabel1;
		private UltraComboEditor cbYear;
		private UltraComboEditor cbMon;
		private UltraCheckEditor ByDate;
		private UltraCheckEditor ByPeriod;
		private UltraDateTimeEditor toDate;
		private UltraDateTimeEditor fromDate;
	}
}
