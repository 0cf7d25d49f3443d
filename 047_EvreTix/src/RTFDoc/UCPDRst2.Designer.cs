using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ZvitClientInterface;
using System.Threading;
using Infragistics.Win.UltraWinToolbars;
using System.Data;
using MELVILIA.Document;
using System.Linq;
using Infragistics.Win.UltraWinDock;

namespace EvreTix.RTFDoc
{
    public partial class UCPDRst2 : UserControl, IRTFGalsaRix, ITabUserControl, Doc.DocProps.ITabPropsDocEditAdapter, ITabUserClose
    {
        /// <summary>
        /// Column display order follows VisiblePosition, not the AddRange order; the record-count
        /// summary counts CODE but is shown under PEDRPOU.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("RDRST", -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCPDRst2));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CARDCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCDATE");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NUM");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PEDRPOU");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCSUM");
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PARTCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UREADCNT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SDOCTYPE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PCTTYPE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ROUTE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OPUREADCNT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("APPUREADCNT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NTUREADCNT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("INSUMFACT");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("INSUM");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OUTSUMFACT");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OUTSUM");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDSTT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STATUS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDDPA");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDPERSON");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MODDATE");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SUMWITHOUTPDV");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SUMPDV");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NNSTAN");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STAN");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13c = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCTYPE");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DPARNN");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MODUSERNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DPADATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOGNUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29b = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UREAD", 0);
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings1 = new Infragistics.Win.UltraWinGrid.SummarySettings("INSUM", Infragistics.Win.UltraWinGrid.SummaryType.Formula, null, "INSUM", 17, true, "RDRST", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "INSUM", 17, true);
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings2 = new Infragistics.Win.UltraWinGrid.SummarySettings("INSUMFACT", Infragistics.Win.UltraWinGrid.SummaryType.Formula, null, "INSUMFACT", 16, true, "RDRST", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "INSUMFACT", 16, true);
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings3 = new Infragistics.Win.UltraWinGrid.SummarySettings("OUTSUM", Infragistics.Win.UltraWinGrid.SummaryType.Formula, null, "OUTSUM", 19, true, "RDRST", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "OUTSUM", 19, true);
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings4 = new Infragistics.Win.UltraWinGrid.SummarySettings("OUTSUMFACT", Infragistics.Win.UltraWinGrid.SummaryType.Formula, null, "OUTSUMFACT", 18, true, "RDRST", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "OUTSUMFACT", 18, true);
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings5 = new Infragistics.Win.UltraWinGrid.SummarySettings("DOCSUM", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "DOCSUM", 6, true, "RDRST", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "DOCSUM", 6, true);
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings6 = new Infragistics.Win.UltraWinGrid.SummarySettings("COUNT", Infragistics.Win.UltraWinGrid.SummaryType.Count, null, "CODE", 0, true, "RDRST", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "PEDRPOU", 4, true);
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings7 = new Infragistics.Win.UltraWinGrid.SummarySettings("SUMWITHOUTPDV", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "SUMWITHOUTPDV", 25, true, "RDRST", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "SUMWITHOUTPDV", 25, true);
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings8 = new Infragistics.Win.UltraWinGrid.SummarySettings("SUMPDV", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "SUMPDV", 26, true, "RDRST", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "SUMPDV", 26, true);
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
            Infragistics.Win.UltraWinTree.Override tvStt_Override = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand = new Infragistics.Win.UltraWinGrid.UltraGridBand("RDOPWAITRST", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15b = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16b = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CARDCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18b = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19b = new Infragistics.Win.UltraWinGrid.UltraGridColumn("POPEDRPOU");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20b = new Infragistics.Win.UltraWinGrid.UltraGridColumn("POPNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCTYPE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22b = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OPNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23b = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PCTNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24b = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ROUTE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25b = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCTYPENAME");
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
            
            ugRst = new Infragistics.Win.UltraWinGrid.UltraGrid();
            bsRst = new System.Windows.Forms.BindingSource(components);
            ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            lvParts = new Infragistics.Win.UltraWinListView.UltraListView();
            lbDocTypes = new Infragistics.Win.Misc.UltraLabel();
            splitter1 = new System.Windows.Forms.Splitter();
            tvStt = new Infragistics.Win.UltraWinTree.UltraTree();
            ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            panelOper = new System.Windows.Forms.Panel();
            propsSplitter = new System.Windows.Forms.Splitter();
            splitter2 = new System.Windows.Forms.Splitter();
            timerBlinkNew = new System.Windows.Forms.Timer(components);
            ugOpWaitRst = new Infragistics.Win.UltraWinGrid.UltraGrid();
            bSOpWaitRst = new System.Windows.Forms.BindingSource(components);
            ((System.ComponentModel.ISupportInitialize)(ugRst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bsRst)).BeginInit();
            ultraPanel1.ClientArea.SuspendLayout();
            ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(lvParts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tvStt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ugOpWaitRst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bSOpWaitRst)).BeginInit();
            this.SuspendLayout();
            // 
            // ugRst
            // 
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugRst.DisplayLayout.Appearance = appearance2;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn1.Width = 14;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn2.Width = 56;
            resources.ApplyResources(appearance1, "appearance2");
            ultraGridColumn3.CellAppearance = appearance1;
            resources.ApplyResources(ultraGridColumn3, "ultraGridColumn3");
            ultraGridColumn3.Header.VisiblePosition = 4;
            ultraGridColumn3.MaxWidth = 100;
            ultraGridColumn3.MinWidth = 80;
            ultraGridColumn3.Width = 80;
            resources.ApplyResources(ultraGridColumn3.Header, "ultraGridColumn3.Header");
            ultraGridColumn3.ForceApplyResources = "|Header";
            resources.ApplyResources(appearance3, "appearance3");
            ultraGridColumn4.CellAppearance = appearance3;
            ultraGridColumn4.Header.VisiblePosition = 5;
            ultraGridColumn4.MinWidth = 80;
            ultraGridColumn4.Width = 80;
            resources.ApplyResources(ultraGridColumn4.Header, "ultraGridColumn4.Header");
            ultraGridColumn4.ForceApplyResources = "Header";
            ultraGridColumn6.Header.VisiblePosition = 9;
            ultraGridColumn6.MinWidth = 100;
            ultraGridColumn6.Width = 100;
            resources.ApplyResources(ultraGridColumn6.Header, "ultraGridColumn5.Header");
            ultraGridColumn6.ForceApplyResources = "Header";
            ultraGridColumn7.Header.VisiblePosition = 11;
            ultraGridColumn7.MinWidth = 140;
            ultraGridColumn7.Width = 140;
            resources.ApplyResources(ultraGridColumn7.Header, "ultraGridColumn6.Header");
            ultraGridColumn7.ForceApplyResources = "Header";
            resources.ApplyResources(appearance27, "appearance4");
            ultraGridColumn32.CellAppearance = appearance27;
            resources.ApplyResources(ultraGridColumn32, "ultraGridColumn7");
            ultraGridColumn32.Header.VisiblePosition = 12;
            ultraGridColumn32.MinWidth = 90;
            ultraGridColumn32.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            ultraGridColumn32.Width = 90;
            resources.ApplyResources(ultraGridColumn32.Header, "ultraGridColumn7.Header");
            ultraGridColumn32.ForceApplyResources = "|Header";
            ultraGridColumn31.Header.VisiblePosition = 10;
            ultraGridColumn31.Hidden = true;
            ultraGridColumn31.Width = 92;
            ultraGridColumn18.Header.VisiblePosition = 32;
            ultraGridColumn18.Hidden = true;
            ultraGridColumn18.Width = 14;
            resources.ApplyResources(ultraGridColumn18.Header, "ultraGridColumn31.Header");
            ultraGridColumn18.ForceApplyResources = "Header";
            ultraGridColumn17.Header.VisiblePosition = 15;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn17.Width = 14;
            ultraGridColumn15.Header.VisiblePosition = 18;
            ultraGridColumn15.Hidden = true;
            ultraGridColumn15.Width = 14;
            ultraGridColumn5.Header.VisiblePosition = 8;
            ultraGridColumn5.MinWidth = 200;
            ultraGridColumn5.Width = 200;
            resources.ApplyResources(ultraGridColumn5.Header, "ultraGridColumn11.Header");
            ultraGridColumn5.ForceApplyResources = "Header";
            ultraGridColumn12.Header.VisiblePosition = 16;
            ultraGridColumn12.Hidden = true;
            ultraGridColumn12.Width = 14;
            ultraGridColumn13.Header.VisiblePosition = 17;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn13.Width = 14;
            ultraGridColumn14.Header.VisiblePosition = 19;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn14.Width = 14;
            ultraGridColumn16.Header.VisiblePosition = 20;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn16.Width = 14;
            resources.ApplyResources(appearance4, "appearance5");
            ultraGridColumn20.CellAppearance = appearance4;
            resources.ApplyResources(ultraGridColumn20, "ultraGridColumn17");
            ultraGridColumn20.Header.VisiblePosition = 22;
            ultraGridColumn20.Hidden = true;
            ultraGridColumn20.MinWidth = 100;
            ultraGridColumn20.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            ultraGridColumn20.Width = 100;
            resources.ApplyResources(ultraGridColumn20.Header, "ultraGridColumn17.Header");
            ultraGridColumn20.ForceApplyResources = "|Header";
            resources.ApplyResources(appearance5, "appearance6");
            ultraGridColumn19.CellAppearance = appearance5;
            resources.ApplyResources(ultraGridColumn19, "ultraGridColumn16");
            ultraGridColumn19.Header.VisiblePosition = 21;
            ultraGridColumn19.Hidden = true;
            ultraGridColumn19.MinWidth = 100;
            ultraGridColumn19.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            ultraGridColumn19.Width = 100;
            resources.ApplyResources(ultraGridColumn19.Header, "ultraGridColumn16.Header");
            ultraGridColumn19.ForceApplyResources = "|Header";
            resources.ApplyResources(appearance6, "appearance7");
            ultraGridColumn23.CellAppearance = appearance6;
            resources.ApplyResources(ultraGridColumn23, "ultraGridColumn19");
            ultraGridColumn23.Header.VisiblePosition = 25;
            ultraGridColumn23.Hidden = true;
            ultraGridColumn23.MinWidth = 100;
            ultraGridColumn23.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            ultraGridColumn23.Width = 100;
            resources.ApplyResources(ultraGridColumn23.Header, "ultraGridColumn19.Header");
            ultraGridColumn23.ForceApplyResources = "|Header";
            resources.ApplyResources(appearance7, "appearance8");
            ultraGridColumn22.CellAppearance = appearance7;
            resources.ApplyResources(ultraGridColumn22, "ultraGridColumn18");
            ultraGridColumn22.Header.VisiblePosition = 23;
            ultraGridColumn22.Hidden = true;
            ultraGridColumn22.MinWidth = 100;
            ultraGridColumn22.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            ultraGridColumn22.Width = 100;
            resources.ApplyResources(ultraGridColumn22.Header, "ultraGridColumn18.Header");
            ultraGridColumn22.ForceApplyResources = "|Header";
            ultraGridColumn24.Header.VisiblePosition = 24;
            ultraGridColumn24.Hidden = true;
            ultraGridColumn24.Width = 14;
            ultraGridColumn27.Header.VisiblePosition = 26;
            ultraGridColumn27.Hidden = true;
            ultraGridColumn27.Width = 14;
            ultraGridColumn28.Header.VisiblePosition = 28;
            ultraGridColumn28.Hidden = true;
            ultraGridColumn28.Width = 14;
            ultraGridColumn26.Header.VisiblePosition = 27;
            ultraGridColumn26.Hidden = true;
            ultraGridColumn26.Width = 14;
            resources.ApplyResources(appearance9, "appearance9");
            ultraGridColumn29.CellAppearance = appearance9;
            ultraGridColumn29.Header.VisiblePosition = 31;
            ultraGridColumn29.MinWidth = 110;
            ultraGridColumn29.Width = 110;
            resources.ApplyResources(ultraGridColumn29.Header, "ultraGridColumn30.Header");
            ultraGridColumn29.ForceApplyResources = "Header";
            resources.ApplyResources(appearance10, "appearance10");
            ultraGridColumn25.CellAppearance = appearance10;
            resources.ApplyResources(ultraGridColumn25, "ultraGridColumn24");
            ultraGridColumn25.Header.VisiblePosition = 13;
            ultraGridColumn25.MinWidth = 90;
            ultraGridColumn25.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            ultraGridColumn25.Width = 90;
            resources.ApplyResources(ultraGridColumn25.Header, "ultraGridColumn24.Header");
            ultraGridColumn25.ForceApplyResources = "|Header";
            resources.ApplyResources(appearance11, "appearance11");
            ultraGridColumn33.CellAppearance = appearance11;
            resources.ApplyResources(ultraGridColumn33, "ultraGridColumn25");
            ultraGridColumn33.Header.VisiblePosition = 14;
            ultraGridColumn33.MinWidth = 90;
            ultraGridColumn33.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            ultraGridColumn33.Width = 90;
            resources.ApplyResources(ultraGridColumn33.Header, "ultraGridColumn25.Header");
            ultraGridColumn33.ForceApplyResources = "|Header";
            resources.ApplyResources(appearance12, "appearance12");
            ultraGridColumn10.CellAppearance = appearance12;
            ultraGridColumn10.Header.VisiblePosition = 29;
            ultraGridColumn10.MinWidth = 100;
            resources.ApplyResources(appearance13, "appearance13");
            ultraGridColumn11.CellAppearance = appearance13;
            ultraGridColumn11.Header.VisiblePosition = 30;
            ultraGridColumn11.MinWidth = 100;
            ultraGridColumn11.Width = 100;
            resources.ApplyResources(ultraGridColumn11.Header, "ultraGridColumn26.Header");
            ultraGridColumn11.ForceApplyResources = "Header";
            resources.ApplyResources(appearance14, "appearance14");
            ultraGridColumn13c.CellAppearance = appearance14;
            ultraGridColumn13c.Header.VisiblePosition = 3;
            ultraGridColumn13c.MinWidth = 100;
            ultraGridColumn13c.Width = 100;
            resources.ApplyResources(ultraGridColumn13c.Header, "ultraGridColumn27.Header");
            ultraGridColumn13c.ForceApplyResources = "Header";
            resources.ApplyResources(appearance15, "appearance15");
            ultraGridColumn30.CellAppearance = appearance15;
            ultraGridColumn30.Header.VisiblePosition = 6;
            ultraGridColumn30.MinWidth = 80;
            ultraGridColumn30.Width = 80;
            resources.ApplyResources(ultraGridColumn30.Header, "ultraGridColumn28.Header");
            ultraGridColumn30.ForceApplyResources = "Header";
            ultraGridColumn34.Header.VisiblePosition = 33;
            ultraGridColumn44.Header.VisiblePosition = 7;
            resources.ApplyResources(ultraGridColumn44.Header, "ultraGridColumn44.Header");
            ultraGridColumn44.ForceApplyResources = "Header";
            ultraGridColumn38.Header.VisiblePosition = 34;
            ultraGridColumn29b.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn29b.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn29b.DataType = typeof(System.Drawing.Bitmap);
            ultraGridColumn29b.Header.Caption = resources.GetString("resource.Caption");
            ultraGridColumn29b.Header.VisiblePosition = 2;
            ultraGridColumn29b.MaxWidth = 18;
            ultraGridColumn29b.MinWidth = 18;
            ultraGridColumn29b.Width = 18;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn32,
            ultraGridColumn31,
            ultraGridColumn18,
            ultraGridColumn17,
            ultraGridColumn15,
            ultraGridColumn5,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn16,
            ultraGridColumn20,
            ultraGridColumn19,
            ultraGridColumn23,
            ultraGridColumn22,
            ultraGridColumn24,
            ultraGridColumn27,
            ultraGridColumn28,
            ultraGridColumn26,
            ultraGridColumn29,
            ultraGridColumn25,
            ultraGridColumn33,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn13c,
            ultraGridColumn30,
            ultraGridColumn34,
            ultraGridColumn44,
            ultraGridColumn38,
            ultraGridColumn29b});
            ultraGridBand1.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.GroupByRowsFooter;
            appearance16.BackColor = System.Drawing.Color.PaleGoldenrod;
            appearance16.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            ultraGridBand1.Override.SummaryFooterAppearance = appearance16;
            ultraGridBand1.Override.SummaryFooterCaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance17.BackColor = System.Drawing.Color.PaleGoldenrod;
            appearance17.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            ultraGridBand1.Override.SummaryValueAppearance = appearance17;
            resources.ApplyResources(appearance18, "appearance18");
            summarySettings1.Appearance = appearance18;
            summarySettings1.DisplayFormat = "{0:0.00}";
            summarySettings1.GroupBySummaryValueAppearance = appearance19;
            resources.ApplyResources(appearance20, "appearance20");
            summarySettings2.Appearance = appearance20;
            summarySettings2.DisplayFormat = "{0:0.00}";
            summarySettings2.GroupBySummaryValueAppearance = appearance21;
            resources.ApplyResources(appearance22, "appearance22");
            summarySettings3.Appearance = appearance22;
            summarySettings3.DisplayFormat = "{0:0.00}";
            summarySettings3.GroupBySummaryValueAppearance = appearance23;
            resources.ApplyResources(appearance24, "appearance24");
            summarySettings4.Appearance = appearance24;
            summarySettings4.DisplayFormat = "{0:0.00}";
            summarySettings4.GroupBySummaryValueAppearance = appearance25;
            resources.ApplyResources(appearance26, "appearance26");
            summarySettings5.Appearance = appearance26;
            summarySettings5.DisplayFormat = "{0:0.00}";
            summarySettings5.GroupBySummaryValueAppearance = appearance28;
            summarySettings6.DisplayFormat = "Записів = {0}";
            summarySettings6.GroupBySummaryValueAppearance = appearance29;
            resources.ApplyResources(appearance30, "appearance29");
            summarySettings7.Appearance = appearance30;
            summarySettings7.DisplayFormat = "{0:0.00}";
            summarySettings7.GroupBySummaryValueAppearance = appearance31;
            resources.ApplyResources(appearance32, "appearance31");
            summarySettings8.Appearance = appearance32;
            summarySettings8.DisplayFormat = "{0:0.00}";
            summarySettings8.GroupBySummaryValueAppearance = appearance33;
            ultraGridBand1.Summaries.AddRange(new Infragistics.Win.UltraWinGrid.SummarySettings[] {
            summarySettings1,
            summarySettings2,
            summarySettings3,
            summarySettings4,
            summarySettings5,
            summarySettings6,
            summarySettings7,
            summarySettings8});
            resources.ApplyResources(ultraGridBand1, "ultraGridBand1");
            this.ugRst.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugRst.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugRst.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance34.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance34.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance34.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance34.BorderColor = System.Drawing.SystemColors.Window;
            this.ugRst.DisplayLayout.GroupByBox.Appearance = appearance34;
            appearance35.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugRst.DisplayLayout.GroupByBox.BandLabelAppearance = appearance35;
            this.ugRst.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugRst.DisplayLayout.GroupByBox.Prompt = resources.GetString("ugRst.DisplayLayout.GroupByBox.Prompt");
            appearance36.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance36.BackColor2 = System.Drawing.SystemColors.Control;
            appearance36.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance36.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugRst.DisplayLayout.GroupByBox.PromptAppearance = appearance36;
            this.ugRst.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
            this.ugRst.DisplayLayout.MaxColScrollRegions = 1;
            this.ugRst.DisplayLayout.MaxRowScrollRegions = 1;
            appearance37.BackColor = System.Drawing.SystemColors.Window;
            appearance37.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugRst.DisplayLayout.Override.ActiveCellAppearance = appearance37;
            appearance38.BackColor = System.Drawing.SystemColors.Highlight;
            appearance38.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugRst.DisplayLayout.Override.ActiveRowAppearance = appearance38;
            this.ugRst.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Synchronized;
            this.ugRst.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugRst.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugRst.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugRst.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance39.BackColor = System.Drawing.SystemColors.Window;
            this.ugRst.DisplayLayout.Override.CardAreaAppearance = appearance39;
            appearance40.BorderColor = System.Drawing.Color.Silver;
            appearance40.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugRst.DisplayLayout.Override.CellAppearance = appearance40;
            this.ugRst.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugRst.DisplayLayout.Override.CellPadding = 0;
            appearance41.BackColor = System.Drawing.SystemColors.Control;
            appearance41.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance41.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance41.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance41.BorderColor = System.Drawing.SystemColors.Window;
            this.ugRst.DisplayLayout.Override.GroupByRowAppearance = appearance41;
            this.ugRst.DisplayLayout.Override.GroupByRowDescriptionMask = resources.GetString("resource.GroupByRowDescriptionMask");
            this.ugRst.DisplayLayout.Override.GroupBySummaryDisplayStyle = Infragistics.Win.UltraWinGrid.GroupBySummaryDisplayStyle.SummaryCells;
            this.ugRst.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugRst.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance42.BackColor = System.Drawing.SystemColors.Window;
            appearance42.BorderColor = System.Drawing.Color.Silver;
            this.ugRst.DisplayLayout.Override.RowAppearance = appearance42;
            this.ugRst.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance43.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugRst.DisplayLayout.Override.TemplateAddRowAppearance = appearance43;
            this.ugRst.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugRst.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugRst.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            resources.ApplyResources(this.ugRst, "ugRst");
            this.ugRst.Name = "ugRst";
            this.ugRst.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugRst_InitializeRow);
            this.ugRst.AfterRowActivate += new System.EventHandler(this.ugRst_AfterRowActivate);
            this.ugRst.BeforeRowActivate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ugRst_BeforeRowActivate);
            this.ugRst.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ugRst_AfterSelectChange);
            this.ugRst.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ugRst_DoubleClickRow);
            // 
            // bsRst
            // 
            this.bsRst.AllowNew = false;
            this.bsRst.DataSource = typeof(ZvitData.RTFDocDS.RDRSTDataTable);
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.lvParts);
            this.ultraPanel1.ClientArea.Controls.Add(this.lbDocTypes);
            this.ultraPanel1.ClientArea.Controls.Add(this.splitter1);
            this.ultraPanel1.ClientArea.Controls.Add(this.tvStt);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel1);
            resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
            this.ultraPanel1.Name = "ultraPanel1";
            // 
            // lvParts
            // 
            this.lvParts.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            resources.ApplyResources(this.lvParts, "lvParts");
            this.lvParts.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.lvParts.ItemSettings.HideSelection = false;
            this.lvParts.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.lvParts.Name = "lvParts";
            this.lvParts.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.lvParts.ViewSettingsList.ImageSize = new System.Drawing.Size(16, 16);
            this.lvParts.ViewSettingsList.MultiColumn = false;
            this.lvParts.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(this.lvPart_ItemActivated);
            // 
            // lbDocTypes
            // 
            appearance44.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance44.BorderColor3DBase = System.Drawing.SystemColors.Control;
            this.lbDocTypes.Appearance = appearance44;
            this.lbDocTypes.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            resources.ApplyResources(this.lbDocTypes, "lbDocTypes");
            this.lbDocTypes.Name = "lbDocTypes";
            this.lbDocTypes.UseAppStyling = false;
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // tvStt
            // 
            this.tvStt.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            resources.ApplyResources(this.tvStt, "tvStt");
            this.tvStt.FullRowSelect = true;
            this.tvStt.HideSelection = false;
            this.tvStt.ImagePadding = 0;
            this.tvStt.Indent = 12;
            this.tvStt.Name = "tvStt";
            tvStt_Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            tvStt_Override.AllowPaste = Infragistics.Win.DefaultableBoolean.False;
            tvStt_Override.CellClickAction = Infragistics.Win.UltraWinTree.CellClickAction.Edit;
            tvStt_Override.LabelEdit = Infragistics.Win.DefaultableBoolean.False;
            tvStt_Override.NodeDoubleClickAction = Infragistics.Win.UltraWinTree.NodeDoubleClickAction.ToggleExpansion;
            tvStt_Override.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Single;
            tvStt_Override.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.CheckOnExpand;
            this.tvStt.Override = tvStt_Override;
            this.tvStt.ShowLines = false;
            this.tvStt.ShowRootLines = false;
            this.tvStt.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.tvStt_AfterSelect);
            // 
            // ultraLabel1
            // 
            appearance45.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance45.BorderColor3DBase = System.Drawing.SystemColors.Control;
            this.ultraLabel1.Appearance = appearance45;
            this.ultraLabel1.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.UseAppStyling = false;
            // 
            // panelOper
            // 
            resources.ApplyResources(this.panelOper, "panelOper");
            this.panelOper.Name = "panelOper";
            // 
            // propsSplitter
            // 
            resources.ApplyResources(this.propsSplitter, "propsSplitter");
            this.propsSplitter.Name = "propsSplitter";
            this.propsSplitter.TabStop = false;
            // 
            // splitter2
            // 
            this.splitter2.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.splitter2, "splitter2");
            this.splitter2.Name = "splitter2";
            this.splitter2.TabStop = false;
            // 
            // timerBlinkNew
            // 
            this.timerBlinkNew.Interval = 800;
            this.timerBlinkNew.Tick += new System.EventHandler(this.timerBlinkNew_Tick);
            // 
            // ugOpWaitRst
            // 
            this.ugOpWaitRst.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn15b.Header.VisiblePosition = 0;
            ultraGridColumn15b.Hidden = true;
            ultraGridColumn15b.Width = 14;
            ultraGridColumn16b.Header.VisiblePosition = 1;
            ultraGridColumn16b.Hidden = true;
            ultraGridColumn16b.Width = 56;
            ultraGridColumn18b.Header.VisiblePosition = 3;
            ultraGridColumn18b.Hidden = true;
            ultraGridColumn18b.MaxWidth = 100;
            ultraGridColumn18b.Width = 100;
            ultraGridColumn19b.Header.VisiblePosition = 7;
            ultraGridColumn19b.MinWidth = 100;
            ultraGridColumn19b.Width = 100;
            ultraGridColumn20b.Header.VisiblePosition = 8;
            ultraGridColumn20b.MinWidth = 200;
            ultraGridColumn20b.Width = 200;
            ultraGridColumn21.Header.VisiblePosition = 2;
            ultraGridColumn21.Hidden = true;
            ultraGridColumn21.Width = 14;
            ultraGridColumn22b.Header.VisiblePosition = 5;
            ultraGridColumn22b.MinWidth = 150;
            ultraGridColumn22b.Width = 150;
            ultraGridColumn23b.Header.VisiblePosition = 6;
            ultraGridColumn23b.MinWidth = 200;
            ultraGridColumn23b.Width = 200;
            ultraGridColumn24b.Header.VisiblePosition = 9;
            ultraGridColumn24b.Hidden = true;
            ultraGridColumn24b.Width = 14;
            ultraGridColumn25b.Header.VisiblePosition = 4;
            ultraGridColumn25b.MinWidth = 200;
            ultraGridColumn25b.Width = 200;
            ultraGridBand.Columns.AddRange(new object[] {
            ultraGridColumn15b,
            ultraGridColumn16b,
            ultraGridColumn18b,
            ultraGridColumn19b,
            ultraGridColumn20b,
            ultraGridColumn21,
            ultraGridColumn22b,
            ultraGridColumn23b,
            ultraGridColumn24b,
            ultraGridColumn25b});
            this.ugOpWaitRst.DisplayLayout.BandsSerializer.Add(ultraGridBand);
            this.ugOpWaitRst.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugOpWaitRst.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance46.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance46.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance46.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance46.BorderColor = System.Drawing.SystemColors.Window;
            this.ugOpWaitRst.DisplayLayout.GroupByBox.Appearance = appearance46;
            appearance47.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugOpWaitRst.DisplayLayout.GroupByBox.BandLabelAppearance = appearance47;
            this.ugOpWaitRst.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugOpWaitRst.DisplayLayout.GroupByBox.Hidden = true;
            this.ugOpWaitRst.DisplayLayout.GroupByBox.Prompt = resources.GetString("ugOpWaitRst.DisplayLayout.GroupByBox.Prompt");
            appearance48.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance48.BackColor2 = System.Drawing.SystemColors.Control;
            appearance48.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance48.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugOpWaitRst.DisplayLayout.GroupByBox.PromptAppearance = appearance48;
            this.ugOpWaitRst.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
            this.ugOpWaitRst.DisplayLayout.MaxColScrollRegions = 1;
            this.ugOpWaitRst.DisplayLayout.MaxRowScrollRegions = 1;
            appearance49.BackColor = System.Drawing.SystemColors.Window;
            appearance49.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugOpWaitRst.DisplayLayout.Override.ActiveCellAppearance = appearance49;
            appearance50.BackColor = System.Drawing.SystemColors.Highlight;
            appearance50.ForeColor = System.Drawing.SystemColors.HighlightText;
            resources.ApplyResources(appearance50, "appearance49");
            this.ugOpWaitRst.DisplayLayout.Override.ActiveRowAppearance = appearance50;
            this.ugOpWaitRst.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugOpWaitRst.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugOpWaitRst.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugOpWaitRst.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance51.BackColor = System.Drawing.SystemColors.Window;
            this.ugOpWaitRst.DisplayLayout.Override.CardAreaAppearance = appearance51;
            appearance52.BorderColor = System.Drawing.Color.Silver;
            appearance52.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugOpWaitRst.DisplayLayout.Override.CellAppearance = appearance52;
            this.ugOpWaitRst.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugOpWaitRst.DisplayLayout.Override.CellPadding = 0;
            appearance53.BackColor = System.Drawing.SystemColors.Control;
            appearance53.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance53.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance53.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance53.BorderColor = System.Drawing.SystemColors.Window;
            this.ugOpWaitRst.DisplayLayout.Override.GroupByRowAppearance = appearance53;
            this.ugOpWaitRst.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugOpWaitRst.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance54.BackColor = System.Drawing.SystemColors.Window;
            appearance54.BorderColor = System.Drawing.Color.Silver;
            this.ugOpWaitRst.DisplayLayout.Override.RowAppearance = appearance54;
            this.ugOpWaitRst.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance55.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugOpWaitRst.DisplayLayout.Override.TemplateAddRowAppearance = appearance55;
            this.ugOpWaitRst.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugOpWaitRst.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            resources.ApplyResources(this.ugOpWaitRst, "ugOpWaitRst");
            this.ugOpWaitRst.Name = "ugOpWaitRst";
            this.ugOpWaitRst.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ugOpWaitRst_DoubleClickRow);
            // 
            // bSOpWaitRst
            // 
            this.bSOpWaitRst.AllowNew = false;
            // 
            // $this (UCPDRst2)
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugRst);
            this.Controls.Add(this.propsSplitter);
            this.Controls.Add(this.panelOper);
            this.Controls.Add(this.splitter2);
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this.ugOpWaitRst);
            this.Name = "UCPDRst2";
            ((System.ComponentModel.ISupportInitialize)(ugRst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bsRst)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(lvParts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tvStt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ugOpWaitRst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bSOpWaitRst)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
