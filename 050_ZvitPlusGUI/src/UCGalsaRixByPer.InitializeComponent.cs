/*
 * Lays out a user control around a two-band grid bound to report rows, with value lists mapping
 * numeric codes to images or captions, plus a hidden classification panel, toolbar and menu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;
using DevExpress.LookAndFeel;

using ZvitData;
using EvreTix;
using ZvitInterface;
using ZvitShared;
using ZvitClientInterface;
using Common.UI;

using MELVILIA.Config;
using MELVILIA.Document;

namespace ZvitPlusGUI
{
    /// <summary> 
    /// Документи на основі встановленого періоду
    /// </summary>
    public partial class UCGalsaRixByPer : ZvitPlusGUI.Doc.GalsaRixPlus, ITabUserControl2, ITabUserControl
    {
        #region Component Designer generated code

        /// <summary>
        /// Both the period and year combos share one change handler, and MODDATE starts out sorted
        /// descending.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("REPRST2_PARENT", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FORM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDSTT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STATUS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHARCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MODDATE", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Descending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PARTNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDSTTIMG");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECKED");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SIGN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KVT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDSTTNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PERTYPE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PERDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GROUPNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PART");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EMAILABLE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CONSOLED");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NOTES");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NOTATION");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MODUSERNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GRPCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TEST");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDPARENT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDCLASSIF");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UREAD");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CARDFLAGS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FLAGSNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STAN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PACKPRNT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("INTRASH");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ERRKVT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("READONLYBLNK");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ISARCHIVE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CRTUSERNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("REPRST2_PARENT_REPRST2_CHILD");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("REPRST2_PARENT_REPRST2_CHILD", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FORM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDSTT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STATUS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHARCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MODDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PARTNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDSTTIMG");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn49 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECKED");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn50 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SIGN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn51 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KVT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn52 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDSTTNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn53 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PERTYPE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn54 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PERDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn55 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GROUPNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn56 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PART");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn57 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EMAILABLE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn58 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CONSOLED");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn59 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NOTES");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn60 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NOTATION");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn61 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MODUSERNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn62 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GRPCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn63 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TEST");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn64 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDPARENT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn65 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDCLASSIF");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn66 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UREAD");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn67 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CARDFLAGS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn68 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FLAGSNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn69 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STAN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn70 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PACKPRNT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn71 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("INTRASH");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn72 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ERRKVT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn73 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("READONLYBLNK");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn74 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ISARCHIVE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn75 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CRTUSERNAME");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(27604032);
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCGalsaRixByPer));
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList2 = new Infragistics.Win.ValueList(27740407);
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueList valueList3 = new Infragistics.Win.ValueList(27853391);
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList4 = new Infragistics.Win.ValueList(27890282);
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueList valueList5 = new Infragistics.Win.ValueList(27965032);
            Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem19 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem20 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem21 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem22 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem23 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem24 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            this.bsRepDS = new System.Windows.Forms.BindingSource(this.components);
            this.bsCLSDS = new System.Windows.Forms.BindingSource(this.components);
            this.bsRepChldDS = new System.Windows.Forms.BindingSource(this.components);
            this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panelCLS = new System.Windows.Forms.Panel();
            this.panelCLS_Fill_Panel = new System.Windows.Forms.Panel();
            this.ugCLS = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsLblPer = new System.Windows.Forms.ToolStripLabel();
            this.tsComboPeriod = new System.Windows.Forms.ToolStripComboBox();
            this.tsComboYear = new System.Windows.Forms.ToolStripComboBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.sdgsdgfdgToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsAddNew = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem19 = new System.Windows.Forms.ToolStripMenuItem();
            this.копіюватиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem21 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem20 = new System.Windows.Forms.ToolStripMenuItem();
            this.друкДокументаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.експортToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.імпортToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.оновитиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.miReceive = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.вихідToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem22 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem23 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem24 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem25 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem26 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem27 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem28 = new System.Windows.Forms.ToolStripMenuItem();
            this.miFilterOn = new System.Windows.Forms.ToolStripMenuItem();
            this.miFilterOff = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem31 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem32 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem33 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem34 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem35 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem36 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem37 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem38 = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.bsRepDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCLSDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsRepChldDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            this.panelCLS.SuspendLayout();
            this.panelCLS_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugCLS)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bsRepDS
            // 
            this.bsRepDS.DataMember = "REPRST2_PARENT";
            this.bsRepDS.DataSource = typeof(RepDS5);
            this.bsRepDS.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.bsRepDS_ListChanged);
            // 
            // bsCLSDS
            // 
            this.bsCLSDS.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.bsCLSDS_ListChanged);
            // 
            // bsRepChldDS
            // 
            this.bsRepChldDS.DataMember = "REPRST2_CHILD";
            this.bsRepChldDS.DataSource = typeof(ZvitData.RepDS5);
            // 
            // ultraGrid1
            // 
            this.ultraGrid1.DataSource = this.bsRepDS;
            ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn1.Header.VisiblePosition = 33;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn1.Width = 14;
            ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn2.Header.VisiblePosition = 34;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn2.Width = 27;
            ultraGridColumn3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn3.Header.VisiblePosition = 1;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn3.Width = 38;
            ultraGridColumn4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn4.Header.VisiblePosition = 2;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn4.Width = 68;
            ultraGridColumn5.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Width = 97;
            ultraGridColumn6.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.Width = 120;
            ultraGridColumn7.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn7.Format = "dd.MM.yyyy HH:mm:ss";
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.ShowInkButton = Infragistics.Win.ShowInkButton.Never;
            ultraGridColumn7.Width = 120;
            ultraGridColumn8.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn8.Header.VisiblePosition = 7;
            ultraGridColumn8.Width = 99;
            ultraGridColumn9.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn9.Header.VisiblePosition = 8;
            ultraGridColumn9.Width = 87;
            appearance4.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance4.ImageVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn10.CellAppearance = appearance4;
            ultraGridColumn10.Header.Caption = "";
            ultraGridColumn10.Header.VisiblePosition = 0;
            ultraGridColumn10.Width = 78;
            ultraGridColumn11.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn11.Header.VisiblePosition = 11;
            ultraGridColumn11.Width = 70;
            ultraGridColumn12.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn12.Header.VisiblePosition = 12;
            ultraGridColumn12.Width = 70;
            ultraGridColumn13.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn13.Header.VisiblePosition = 13;
            ultraGridColumn13.Width = 70;
            ultraGridColumn14.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn14.Header.VisiblePosition = 3;
            ultraGridColumn14.Width = 48;
            ultraGridColumn15.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn15.Header.VisiblePosition = 14;
            ultraGridColumn15.Hidden = true;
            ultraGridColumn15.Width = 61;
            ultraGridColumn16.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn16.Format = "dd.MM.yyyy";
            ultraGridColumn16.Header.VisiblePosition = 15;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn16.Width = 84;
            ultraGridColumn17.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn17.Header.VisiblePosition = 10;
            ultraGridColumn17.Width = 70;
            ultraGridColumn18.Header.VisiblePosition = 16;
            ultraGridColumn18.Hidden = true;
            ultraGridColumn18.Width = 74;
            ultraGridColumn19.Header.VisiblePosition = 17;
            ultraGridColumn19.Hidden = true;
            ultraGridColumn20.Header.VisiblePosition = 18;
            ultraGridColumn20.Hidden = true;
            ultraGridColumn21.Header.VisiblePosition = 19;
            ultraGridColumn21.Hidden = true;
            ultraGridColumn22.Header.VisiblePosition = 20;
            ultraGridColumn22.Hidden = true;
            ultraGridColumn23.Header.VisiblePosition = 21;
            ultraGridColumn23.Hidden = true;
            ultraGridColumn24.Header.VisiblePosition = 22;
            ultraGridColumn24.Hidden = true;
            ultraGridColumn25.Header.VisiblePosition = 23;
            ultraGridColumn25.Hidden = true;
            ultraGridColumn26.Header.VisiblePosition = 24;
            ultraGridColumn26.Hidden = true;
            ultraGridColumn27.Header.VisiblePosition = 25;
            ultraGridColumn27.Hidden = true;
            ultraGridColumn28.Header.VisiblePosition = 26;
            ultraGridColumn28.Hidden = true;
            ultraGridColumn29.Header.VisiblePosition = 27;
            ultraGridColumn29.Hidden = true;
            ultraGridColumn30.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn30.Header.Caption = "Код інспекції";
            ultraGridColumn30.Header.VisiblePosition = 9;
            ultraGridColumn30.Width = 83;
            ultraGridColumn31.Header.VisiblePosition = 28;
            ultraGridColumn31.Hidden = true;
            ultraGridColumn32.Header.VisiblePosition = 29;
            ultraGridColumn32.Hidden = true;
            ultraGridColumn33.Header.VisiblePosition = 30;
            ultraGridColumn33.Hidden = true;
            ultraGridColumn34.Header.VisiblePosition = 31;
            ultraGridColumn34.Hidden = true;
            ultraGridColumn34.Width = 56;
            ultraGridColumn35.Header.VisiblePosition = 32;
            ultraGridColumn35.Hidden = true;
            ultraGridColumn35.Width = 91;
            ultraGridColumn36.Header.VisiblePosition = 35;
            ultraGridColumn36.Hidden = true;
            ultraGridColumn37.Header.VisiblePosition = 36;
            ultraGridColumn37.Hidden = true;
            ultraGridColumn38.Header.VisiblePosition = 37;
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
            ultraGridColumn34,
            ultraGridColumn35,
            ultraGridColumn36,
            ultraGridColumn37,
            ultraGridColumn38});
            appearance9.BorderColor = System.Drawing.Color.Silver;
            ultraGridBand1.Override.CellAppearance = appearance9;
            ultraGridBand1.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            appearance10.FontData.BoldAsString = "True";
            appearance10.FontData.SizeInPoints = 12F;
            appearance10.ForeColor = System.Drawing.Color.RoyalBlue;
            ultraGridBand1.Override.GroupByRowAppearance = appearance10;
            ultraGridBand1.Override.GroupByRowDescriptionMask = "[value]";
            ultraGridBand1.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.FixedOnTop;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            ultraGridBand1.Override.RowAppearance = appearance11;
            ultraGridBand2.ColHeadersVisible = false;
            ultraGridColumn39.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn39.Header.VisiblePosition = 33;
            ultraGridColumn39.Hidden = true;
            ultraGridColumn39.Width = 14;
            ultraGridColumn40.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn40.Header.VisiblePosition = 34;
            ultraGridColumn40.Width = 8;
            ultraGridColumn41.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn41.Header.VisiblePosition = 1;
            ultraGridColumn41.Hidden = true;
            ultraGridColumn41.Width = 68;
            ultraGridColumn42.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn42.Header.VisiblePosition = 2;
            ultraGridColumn42.Width = 48;
            ultraGridColumn43.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn43.Header.VisiblePosition = 4;
            ultraGridColumn43.Width = 120;
            ultraGridColumn44.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn44.Header.VisiblePosition = 5;
            ultraGridColumn44.Width = 120;
            ultraGridColumn45.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn45.Format = "dd.MM.yyyy HH:mm:ss";
            ultraGridColumn45.Header.VisiblePosition = 6;
            ultraGridColumn45.ShowInkButton = Infragistics.Win.ShowInkButton.Never;
            ultraGridColumn45.Width = 99;
            ultraGridColumn46.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn46.Header.VisiblePosition = 7;
            ultraGridColumn46.Width = 87;
            ultraGridColumn47.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn47.Header.VisiblePosition = 8;
            ultraGridColumn47.Width = 83;
            ultraGridColumn48.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance12.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance12.ImageVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn48.CellAppearance = appearance12;
            ultraGridColumn48.Header.VisiblePosition = 0;
            ultraGridColumn48.Width = 59;
            ultraGridColumn49.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn49.Header.VisiblePosition = 11;
            ultraGridColumn49.Width = 70;
            ultraGridColumn50.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn50.Header.VisiblePosition = 12;
            ultraGridColumn50.Width = 70;
            ultraGridColumn51.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn51.Header.VisiblePosition = 14;
            ultraGridColumn51.Width = 38;
            ultraGridColumn52.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn52.Header.VisiblePosition = 3;
            ultraGridColumn52.Width = 97;
            ultraGridColumn53.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn53.Header.VisiblePosition = 13;
            ultraGridColumn53.Width = 43;
            ultraGridColumn54.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn54.Format = "dd.MM.yyyy";
            ultraGridColumn54.Header.VisiblePosition = 15;
            ultraGridColumn54.Width = 17;
            ultraGridColumn55.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn55.Header.VisiblePosition = 10;
            ultraGridColumn55.Width = 70;
            ultraGridColumn56.Header.VisiblePosition = 16;
            ultraGridColumn56.Width = 8;
            ultraGridColumn57.Header.VisiblePosition = 17;
            ultraGridColumn57.Hidden = true;
            ultraGridColumn57.Width = 17;
            ultraGridColumn58.Header.VisiblePosition = 18;
            ultraGridColumn58.Hidden = true;
            ultraGridColumn58.Width = 17;
            ultraGridColumn59.Header.VisiblePosition = 19;
            ultraGridColumn59.Hidden = true;
            ultraGridColumn59.Width = 19;
            ultraGridColumn60.Header.VisiblePosition = 20;
            ultraGridColumn60.Hidden = true;
            ultraGridColumn60.Width = 19;
            ultraGridColumn61.Header.VisiblePosition = 21;
            ultraGridColumn61.Hidden = true;
            ultraGridColumn61.Width = 22;
            ultraGridColumn62.Header.VisiblePosition = 22;
            ultraGridColumn62.Hidden = true;
            ultraGridColumn62.Width = 19;
            ultraGridColumn63.Header.VisiblePosition = 23;
            ultraGridColumn63.Hidden = true;
            ultraGridColumn63.Width = 14;
            ultraGridColumn64.Header.VisiblePosition = 24;
            ultraGridColumn64.Hidden = true;
            ultraGridColumn64.Width = 16;
            ultraGridColumn65.Header.VisiblePosition = 25;
            ultraGridColumn65.Hidden = true;
            ultraGridColumn65.Width = 16;
            ultraGridColumn66.Header.VisiblePosition = 26;
            ultraGridColumn66.Hidden = true;
            ultraGridColumn66.Width = 14;
            ultraGridColumn67.Header.VisiblePosition = 27;
            ultraGridColumn67.Hidden = true;
            ultraGridColumn67.Width = 18;
            ultraGridColumn68.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn68.Header.VisiblePosition = 9;
            ultraGridColumn68.Width = 70;
            ultraGridColumn69.Header.VisiblePosition = 28;
            ultraGridColumn69.Hidden = true;
            ultraGridColumn69.Width = 19;
            ultraGridColumn70.Header.VisiblePosition = 29;
            ultraGridColumn70.Hidden = true;
            ultraGridColumn70.Width = 16;
            ultraGridColumn71.Header.VisiblePosition = 30;
            ultraGridColumn71.Hidden = true;
            ultraGridColumn71.Width = 15;
            ultraGridColumn72.Header.VisiblePosition = 31;
            ultraGridColumn72.Hidden = true;
            ultraGridColumn72.Width = 56;
            ultraGridColumn73.Header.VisiblePosition = 32;
            ultraGridColumn73.Width = 46;
            ultraGridColumn74.Header.VisiblePosition = 35;
            ultraGridColumn74.Hidden = true;
            ultraGridColumn75.Header.VisiblePosition = 36;
            ultraGridColumn75.Hidden = true;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn39,
            ultraGridColumn40,
            ultraGridColumn41,
            ultraGridColumn42,
            ultraGridColumn43,
            ultraGridColumn44,
            ultraGridColumn45,
            ultraGridColumn46,
            ultraGridColumn47,
            ultraGridColumn48,
            ultraGridColumn49,
            ultraGridColumn50,
            ultraGridColumn51,
            ultraGridColumn52,
            ultraGridColumn53,
            ultraGridColumn54,
            ultraGridColumn55,
            ultraGridColumn56,
            ultraGridColumn57,
            ultraGridColumn58,
            ultraGridColumn59,
            ultraGridColumn60,
            ultraGridColumn61,
            ultraGridColumn62,
            ultraGridColumn63,
            ultraGridColumn64,
            ultraGridColumn65,
            ultraGridColumn66,
            ultraGridColumn67,
            ultraGridColumn68,
            ultraGridColumn69,
            ultraGridColumn70,
            ultraGridColumn71,
            ultraGridColumn72,
            ultraGridColumn73,
            ultraGridColumn74,
            ultraGridColumn75});
            ultraGridBand2.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            ultraGridBand2.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            ultraGridBand2.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
            ultraGridBand2.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            appearance13.BorderColor = System.Drawing.Color.Silver;
            ultraGridBand2.Override.CellAppearance = appearance13;
            ultraGridBand2.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            appearance14.FontData.BoldAsString = "True";
            appearance14.FontData.SizeInPoints = 12F;
            appearance14.ForeColor = System.Drawing.Color.RoyalBlue;
            ultraGridBand2.Override.GroupByRowAppearance = appearance14;
            ultraGridBand2.Override.GroupByRowDescriptionMask = "[value]";
            ultraGridBand2.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.FixedOnTop;
            appearance15.BorderColor = System.Drawing.Color.Silver;
            ultraGridBand2.Override.RowAppearance = appearance15;
            this.ultraGrid1.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraGrid1.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.ultraGrid1.DisplayLayout.GroupByBox.Hidden = true;
            this.ultraGrid1.DisplayLayout.GroupByBox.Prompt = " ";
            this.ultraGrid1.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid1.DisplayLayout.MaxRowScrollRegions = 1;
            this.ultraGrid1.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ultraGrid1.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.Override.ExpansionIndicator = Infragistics.Win.UltraWinGrid.ShowExpansionIndicator.CheckOnExpand;
            this.ultraGrid1.DisplayLayout.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.FixedOnTop;
            this.ultraGrid1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.ultraGrid1.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.ultraGrid1.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ultraGrid1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            appearance16.TextHAlignAsString = "Center";
            appearance16.TextVAlignAsString = "Middle";
            valueList1.Appearance = appearance16;
            valueList1.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.Picture;
            valueList1.Key = "SendSttImg";
            appearance17.Image = ((object)(resources.GetObject("appearance10.Image")));
            valueListItem1.Appearance = appearance17;
            valueListItem1.DataValue = 1;
            appearance18.Image = ((object)(resources.GetObject("appearance11.Image")));
            valueListItem2.Appearance = appearance18;
            valueListItem2.DataValue = 2;
            appearance19.Image = ((object)(resources.GetObject("appearance12.Image")));
            valueListItem3.Appearance = appearance19;
            valueListItem3.DataValue = 3;
            appearance20.Image = ((object)(resources.GetObject("appearance13.Image")));
            valueListItem4.Appearance = appearance20;
            valueListItem4.DataValue = 4;
            appearance21.Image = ((object)(resources.GetObject("appearance14.Image")));
            valueListItem5.Appearance = appearance21;
            valueListItem5.DataValue = 5;
            appearance27.Image = global::ZvitPlusGUI.Properties.Resources.galsarix6;
            valueListItem23.Appearance = appearance27;
            valueListItem23.DataValue = 6;
            valueList1.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem23});
            valueList2.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DisplayTextAndPicture;
            valueList2.Key = "SendSttName";
            valueListItem6.DataValue = 1;
            valueListItem6.DisplayText = "Не створено";
            valueListItem7.DataValue = 2;
            valueListItem7.DisplayText = "Готуються";
            valueListItem8.DataValue = 3;
            valueListItem8.DisplayText = "На підпис";
            valueListItem9.DataValue = 4;
            valueListItem9.DisplayText = "Подані";
            valueListItem10.DataValue = 5;
            valueListItem10.DisplayText = "Здані";
            valueListItem24.DataValue = 6;
            valueListItem24.DisplayText = "Отримано";
            valueList2.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem6,
            valueListItem7,
            valueListItem8,
            valueListItem9,
            valueListItem10,
            valueListItem24});
            valueList3.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.Picture;
            valueList3.Key = "Checked";
            appearance22.Image = ((object)(resources.GetObject("appearance15.Image")));
            appearance22.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance22.ImageVAlign = Infragistics.Win.VAlign.Middle;
            valueListItem11.Appearance = appearance22;
            valueListItem11.DataValue = 1;
            appearance23.Image = ((object)(resources.GetObject("appearance16.Image")));
            appearance23.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance23.ImageVAlign = Infragistics.Win.VAlign.Middle;
            valueListItem12.Appearance = appearance23;
            valueListItem12.DataValue = 2;
            valueList3.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem11,
            valueListItem12});
            valueList4.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DisplayTextAndPicture;
            valueList4.Key = "Sign";
            valueListItem13.DataValue = 1;
            valueListItem13.DisplayText = "Бухгалтер";
            valueListItem14.DataValue = 2;
            valueListItem14.DisplayText = "Директор";
            valueListItem15.DataValue = 3;
            valueListItem15.DisplayText = "Печатка підприємства";
            valueListItem16.DataValue = 17;
            valueListItem16.DisplayText = "Працівник";
            valueListItem17.DataValue = 23;
            valueListItem17.DisplayText = "Адміністратор реєстрації";
            valueList4.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem13,
            valueListItem14,
            valueListItem15,
            valueListItem16,
            valueListItem17});
            valueList5.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DisplayTextAndPicture;
            valueList5.Key = "Kvt";
            valueListItem18.DataValue = 6;
            valueListItem18.DisplayText = "Повідомлення";
            valueListItem19.DataValue = 7;
            valueListItem19.DisplayText = "Перша квитанція";
            valueListItem20.DataValue = 8;
            valueListItem20.DisplayText = "Друга квитанція";
            valueListItem21.DataValue = 9;
            valueListItem21.DisplayText = "Здано";
            valueListItem22.DataValue = 10;
            valueListItem22.DisplayText = "Не прийнято";
            valueList5.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem18,
            valueListItem19,
            valueListItem20,
            valueListItem21,
            valueListItem22});
            this.ultraGrid1.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList1,
            valueList2,
            valueList3,
            valueList4,
            valueList5});
            this.ultraGrid1.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraGrid1.Location = new System.Drawing.Point(0, 25);
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.Size = new System.Drawing.Size(824, 207);
            this.ultraGrid1.TabIndex = 11;
            this.ultraGrid1.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ultraGrid1_InitializeRow_1);
            this.ultraGrid1.AfterRowActivate += new System.EventHandler(this.ultraGrid1_AfterRowActivate);
            this.ultraGrid1.AfterRowCollapsed += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ultraGrid1_AfterRowCollapsed);
            this.ultraGrid1.AfterRowExpanded += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ultraGrid1_AfterRowExpanded);
            this.ultraGrid1.AfterGroupPosChanged += new Infragistics.Win.UltraWinGrid.AfterGroupPosChangedEventHandler(this.ultraGrid1_AfterGroupPosChanged);
            this.ultraGrid1.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ultraGrid1_DoubleClickRow);
            this.ultraGrid1.BeforeSortChange += new Infragistics.Win.UltraWinGrid.BeforeSortChangeEventHandler(this.ultraGrid1_BeforeSortChange);
            this.ultraGrid1.AfterSortChange += new Infragistics.Win.UltraWinGrid.BandEventHandler(this.ultraGrid1_AfterSortChange);
            this.ultraGrid1.AfterColPosChanged += new Infragistics.Win.UltraWinGrid.AfterColPosChangedEventHandler(this.ultraGrid1_AfterColPosChanged);
            this.ultraGrid1.Enter += new System.EventHandler(this.ultraGrid1_Enter);
            this.ultraGrid1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ultraGrid1_KeyPress);
            // 
            // ultraLabel2
            // 
            appearance24.FontData.SizeInPoints = 13F;
            appearance24.TextVAlignAsString = "Middle";
            this.ultraLabel2.Appearance = appearance24;
            this.ultraLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel2.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(824, 25);
            this.ultraLabel2.TabIndex = 33;
            this.ultraLabel2.Visible = false;
            // 
            // splitter1
            // 
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 232);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(824, 3);
            this.splitter1.TabIndex = 15;
            this.splitter1.TabStop = false;
            // 
            // panelCLS
            // 
            this.panelCLS.Controls.Add(this.panelCLS_Fill_Panel);
            this.panelCLS.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCLS.Location = new System.Drawing.Point(0, 235);
            this.panelCLS.Name = "panelCLS";
            this.panelCLS.Size = new System.Drawing.Size(824, 206);
            this.panelCLS.TabIndex = 14;
            this.panelCLS.Visible = false;
            // 
            // panelCLS_Fill_Panel
            // 
            this.panelCLS_Fill_Panel.Controls.Add(this.ugCLS);
            this.panelCLS_Fill_Panel.Controls.Add(this.ultraLabel1);
            this.panelCLS_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelCLS_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCLS_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.panelCLS_Fill_Panel.Name = "panelCLS_Fill_Panel";
            this.panelCLS_Fill_Panel.Size = new System.Drawing.Size(824, 206);
            this.panelCLS_Fill_Panel.TabIndex = 0;
            // 
            // ugCLS
            // 
            this.ugCLS.DataSource = this.bsCLSDS;
            this.ugCLS.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.ugCLS.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugCLS.DisplayLayout.GroupByBox.Hidden = true;
            this.ugCLS.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugCLS.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugCLS.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            appearance25.BorderColor = System.Drawing.Color.DarkGray;
            this.ugCLS.DisplayLayout.Override.CellAppearance = appearance25;
            this.ugCLS.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            appearance26.BorderColor = System.Drawing.Color.DarkGray;
            this.ugCLS.DisplayLayout.Override.RowAppearance = appearance26;
            this.ugCLS.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugCLS.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ugCLS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugCLS.Location = new System.Drawing.Point(0, 14);
            this.ugCLS.Name = "ugCLS";
            this.ugCLS.Size = new System.Drawing.Size(824, 192);
            this.ugCLS.TabIndex = 1;
            this.ugCLS.Text = "Класифікаційний розріз звітів";
            this.ugCLS.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugCLS_InitializeRow);
            this.ugCLS.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ugCLS_DoubleClickRow);
            this.ugCLS.Enter += new System.EventHandler(this.ugCLS_Enter);
            this.ugCLS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ugCLS_KeyPress);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel1.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(824, 14);
            this.ultraLabel1.TabIndex = 2;
            this.ultraLabel1.Text = "Класифікаційний розріз звітів";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsLblPer,
            this.tsComboPeriod,
            this.tsComboYear});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(597, 25);
            this.toolStrip1.TabIndex = 13;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.Visible = false;
            // 
            // tsLblPer
            // 
            this.tsLblPer.Name = "tsLblPer";
            this.tsLblPer.Size = new System.Drawing.Size(51, 22);
            this.tsLblPer.Text = "Період  ";
            // 
            // tsComboPeriod
            // 
            this.tsComboPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsComboPeriod.Name = "tsComboPeriod";
            this.tsComboPeriod.Size = new System.Drawing.Size(121, 25);
            this.tsComboPeriod.SelectedIndexChanged += new System.EventHandler(this.tsComboPeriod_SelectedIndexChanged);
            // 
            // tsComboYear
            // 
            this.tsComboYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsComboYear.Name = "tsComboYear";
            this.tsComboYear.Size = new System.Drawing.Size(75, 25);
            this.tsComboYear.SelectedIndexChanged += new System.EventHandler(this.tsComboPeriod_SelectedIndexChanged);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sdgsdgfdgToolStripMenuItem,
            this.toolStripMenuItem22,
            this.toolStripMenuItem28,
            this.toolStripMenuItem31,
            this.toolStripMenuItem35});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(597, 24);
            this.menuStrip1.TabIndex = 12;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.Visible = false;
            // 
            // sdgsdgfdgToolStripMenuItem
            // 
            this.sdgsdgfdgToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsAddNew,
            this.viewToolStripMenuItem,
            this.toolStripMenuItem19,
            this.копіюватиToolStripMenuItem,
            this.toolStripMenuItem21,
            this.toolStripSeparator3,
            this.toolStripMenuItem20,
            this.друкДокументаToolStripMenuItem,
            this.toolStripSeparator4,
            this.експортToolStripMenuItem,
            this.імпортToolStripMenuItem,
            this.toolStripSeparator6,
            this.оновитиToolStripMenuItem,
            this.toolStripSeparator7,
            this.miReceive,
            this.toolStripSeparator10,
            this.вихідToolStripMenuItem});
            this.sdgsdgfdgToolStripMenuItem.Name = "sdgsdgfdgToolStripMenuItem";
            this.sdgsdgfdgToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.sdgsdgfdgToolStripMenuItem.Text = "Файл";
            // 
            // tsAddNew
            // 
            this.tsAddNew.Name = "tsAddNew";
            this.tsAddNew.Size = new System.Drawing.Size(210, 22);
            this.tsAddNew.Text = "Створити";
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.viewToolStripMenuItem.Text = "Відкрити";
            // 
            // toolStripMenuItem19
            // 
            this.toolStripMenuItem19.Name = "toolStripMenuItem19";
            this.toolStripMenuItem19.Size = new System.Drawing.Size(210, 22);
            this.toolStripMenuItem19.Text = "Видалити";
            // 
            // копіюватиToolStripMenuItem
            // 
            this.копіюватиToolStripMenuItem.Name = "копіюватиToolStripMenuItem";
            this.копіюватиToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.копіюватиToolStripMenuItem.Text = "Копіювати";
            // 
            // toolStripMenuItem21
            // 
            this.toolStripMenuItem21.Name = "toolStripMenuItem21";
            this.toolStripMenuItem21.Size = new System.Drawing.Size(210, 22);
            this.toolStripMenuItem21.Text = "Закрити вкладку";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(207, 6);
            // 
            // toolStripMenuItem20
            // 
            this.toolStripMenuItem20.Name = "toolStripMenuItem20";
            this.toolStripMenuItem20.Size = new System.Drawing.Size(210, 22);
            this.toolStripMenuItem20.Text = "Друк";
            // 
            // друкДокументаToolStripMenuItem
            // 
            this.друкДокументаToolStripMenuItem.Name = "друкДокументаToolStripMenuItem";
            this.друкДокументаToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.друкДокументаToolStripMenuItem.Text = "Друк документа";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(207, 6);
            // 
            // експортToolStripMenuItem
            // 
            this.експортToolStripMenuItem.Name = "експортToolStripMenuItem";
            this.експортToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.експортToolStripMenuItem.Text = "Експорт";
            // 
            // імпортToolStripMenuItem
            // 
            this.імпортToolStripMenuItem.Name = "імпортToolStripMenuItem";
            this.імпортToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.імпортToolStripMenuItem.Text = "Імпорт";
            this.імпортToolStripMenuItem.Visible = false;
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(207, 6);
            // 
            // оновитиToolStripMenuItem
            // 
            this.оновитиToolStripMenuItem.Name = "оновитиToolStripMenuItem";
            this.оновитиToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.оновитиToolStripMenuItem.Text = "Оновити";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(207, 6);
            // 
            // miReceive
            // 
            this.miReceive.Name = "miReceive";
            this.miReceive.Size = new System.Drawing.Size(210, 22);
            this.miReceive.Text = "Отримати повідомлення";
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(207, 6);
            // 
            // вихідToolStripMenuItem
            // 
            this.вихідToolStripMenuItem.Name = "вихідToolStripMenuItem";
            this.вихідToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.вихідToolStripMenuItem.Text = "Вихід";
            // 
            // toolStripMenuItem22
            // 
            this.toolStripMenuItem22.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem23,
            this.toolStripMenuItem24,
            this.toolStripMenuItem25,
            this.toolStripSeparator2,
            this.toolStripMenuItem26,
            this.toolStripMenuItem27});
            this.toolStripMenuItem22.Name = "toolStripMenuItem22";
            this.toolStripMenuItem22.Size = new System.Drawing.Size(59, 20);
            this.toolStripMenuItem22.Text = "Правка";
            // 
            // toolStripMenuItem23
            // 
            this.toolStripMenuItem23.Name = "toolStripMenuItem23";
            this.toolStripMenuItem23.Size = new System.Drawing.Size(161, 22);
            this.toolStripMenuItem23.Text = "Відмітити";
            // 
            // toolStripMenuItem24
            // 
            this.toolStripMenuItem24.Name = "toolStripMenuItem24";
            this.toolStripMenuItem24.Size = new System.Drawing.Size(161, 22);
            this.toolStripMenuItem24.Text = "Скасувати все";
            // 
            // toolStripMenuItem25
            // 
            this.toolStripMenuItem25.Name = "toolStripMenuItem25";
            this.toolStripMenuItem25.Size = new System.Drawing.Size(161, 22);
            this.toolStripMenuItem25.Text = "Зняти позначки";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(158, 6);
            // 
            // toolStripMenuItem26
            // 
            this.toolStripMenuItem26.Name = "toolStripMenuItem26";
            this.toolStripMenuItem26.Size = new System.Drawing.Size(161, 22);
            this.toolStripMenuItem26.Text = "Знайти запис";
            // 
            // toolStripMenuItem27
            // 
            this.toolStripMenuItem27.Name = "toolStripMenuItem27";
            this.toolStripMenuItem27.Size = new System.Drawing.Size(161, 22);
            this.toolStripMenuItem27.Text = "Знайти далі";
            // 
            // toolStripMenuItem28
            // 
            this.toolStripMenuItem28.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFilterOn,
            this.miFilterOff});
            this.toolStripMenuItem28.Name = "toolStripMenuItem28";
            this.toolStripMenuItem28.Size = new System.Drawing.Size(57, 20);
            this.toolStripMenuItem28.Text = "Вигляд";
            // 
            // miFilterOn
            // 
            this.miFilterOn.Name = "miFilterOn";
            this.miFilterOn.Size = new System.Drawing.Size(177, 22);
            this.miFilterOn.Text = "Встановити фільтр";
            // 
            // miFilterOff
            // 
            this.miFilterOff.Name = "miFilterOff";
            this.miFilterOff.Size = new System.Drawing.Size(177, 22);
            this.miFilterOff.Text = "Зняти фільтр";
            // 
            // toolStripMenuItem31
            // 
            this.toolStripMenuItem31.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem32,
            this.toolStripMenuItem33,
            this.toolStripMenuItem34});
            this.toolStripMenuItem31.Name = "toolStripMenuItem31";
            this.toolStripMenuItem31.Size = new System.Drawing.Size(55, 20);
            this.toolStripMenuItem31.Text = "Сервіс";
            // 
            // toolStripMenuItem32
            // 
            this.toolStripMenuItem32.Name = "toolStripMenuItem32";
            this.toolStripMenuItem32.Size = new System.Drawing.Size(154, 22);
            this.toolStripMenuItem32.Text = "Калькулятор";
            // 
            // toolStripMenuItem33
            // 
            this.toolStripMenuItem33.Name = "toolStripMenuItem33";
            this.toolStripMenuItem33.Size = new System.Drawing.Size(154, 22);
            this.toolStripMenuItem33.Text = "Календар";
            // 
            // toolStripMenuItem34
            // 
            this.toolStripMenuItem34.Name = "toolStripMenuItem34";
            this.toolStripMenuItem34.Size = new System.Drawing.Size(154, 22);
            this.toolStripMenuItem34.Text = "Планувальник";
            // 
            // toolStripMenuItem35
            // 
            this.toolStripMenuItem35.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem36,
            this.toolStripMenuItem37,
            this.toolStripMenuItem38});
            this.toolStripMenuItem35.Name = "toolStripMenuItem35";
            this.toolStripMenuItem35.Size = new System.Drawing.Size(61, 20);
            this.toolStripMenuItem35.Text = "Довідка";
            // 
            // toolStripMenuItem36
            // 
            this.toolStripMenuItem36.Name = "toolStripMenuItem36";
            this.toolStripMenuItem36.Size = new System.Drawing.Size(154, 22);
            this.toolStripMenuItem36.Text = "Визов довідки";
            // 
            // toolStripMenuItem37
            // 
            this.toolStripMenuItem37.Name = "toolStripMenuItem37";
            this.toolStripMenuItem37.Size = new System.Drawing.Size(154, 22);
            this.toolStripMenuItem37.Text = "Про програму";
            // 
            // toolStripMenuItem38
            // 
            this.toolStripMenuItem38.Name = "toolStripMenuItem38";
            this.toolStripMenuItem38.Size = new System.Drawing.Size(154, 22);
            this.toolStripMenuItem38.Text = "Керування";
            // 
            // UCGalsaRixByPer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGrid1);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panelCLS);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Name = "UCGalsaRixByPer";
            this.Size = new System.Drawing.Size(824, 441);
            this.Load += new System.EventHandler(this.UCGalsaRixByPer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bsRepDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCLSDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsRepChldDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            this.panelCLS.ResumeLayout(false);
            this.panelCLS_Fill_Panel.ResumeLayout(false);
            this.panelCLS_Fill_Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugCLS)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
