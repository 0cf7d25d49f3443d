using DevExpress.Utils;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitData;
using EvreTix;
using EvreTix.Doc.DocProps;

namespace ZvitDocFlowGUI.Rst
{
    public partial class UCDFMon : UserControl, ITabUserControl, ITabUserControl4, ITabUserControl2, ITabPropsDocEditAdapter, IConditionalFullyUpdatingTab
    {
        /// <summary>
        /// Builds three navigation tabs (the set tab starts hidden) beside three read-only grids.
        /// Both document grids route KeyUp to ugOperDocs_KeyDown; the operations grid also counts
        /// rows and totals DOCSUM.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinTree.Override _OUTLOOK_BAR_TEMPLATE_Unbound_Node_Override = new Infragistics.Win.UltraWinTree.Override();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZvitDocFlowGUI.Rst.UCDFMon));
			Infragistics.Win.UltraWinEditors.SpinEditorButton ultraSpinEditorButton1 = new Infragistics.Win.UltraWinEditors.SpinEditorButton();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTree.Override node_Override = new Infragistics.Win.UltraWinTree.Override();
			Infragistics.Win.UltraWinTree.Override node_Override1 = new Infragistics.Win.UltraWinTree.Override();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("GALSARIX", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SDOCTYPE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDSTT");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCDATE", -1, null, 5060517, 2, 0);
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCNUM", -1, null, 5060517, 3, 0);
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCSUM", -1, null, 5060517, 4, 0);
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PTNEDRPOU", -1, null, 5060518, 0, 0);
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PTNNAME", -1, null, 5060518, 1, 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCNAME", -1, null, 5060517, 1, 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDSTTNAME", -1, null, 5060517, 5, 0, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("XCHGCODE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ISCARD");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CRTDATE", -1, null, 5060517, 6, 0);
			Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LASTOPERDATE", -1, null, 5060517, 7, 0);
			Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ROUTE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ROUTENAME");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STATUS");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDPERSON");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDDPA");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("INTRASH");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ERR");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("XCHGNAME");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HASUREAD");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DPARNN");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DPADATE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SUMPDV");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SUMWITHOUTPDV");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OSSKL");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UKTZED");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NDOG");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("INTRASHDATE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHARCODE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RISTT");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EFORM");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GRPID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("READONLYTMPL");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UMARK", 0, null, 5060517, 0, 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PDFSTT", 1, null, 5060518, 2, 0);
			Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup1 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Документ", 5060517);
			Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup2 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Контрагент", 5060518);
			Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.SummarySettings summarySettings1 = new Infragistics.Win.UltraWinGrid.SummarySettings("DOCNUM", Infragistics.Win.UltraWinGrid.SummaryType.Count, null, "DOCNUM", 4, true, "GALSARIX", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "DOCNUM", 4, true);
			Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.SummarySettings summarySettings2 = new Infragistics.Win.UltraWinGrid.SummarySettings("DOCSUM", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "DOCSUM", 5, true, "GALSARIX", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "DOCSUM", 5, true);
			Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("GALSARIX", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SDOCTYPE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDSTT");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCDATE", -1, null, 5049971, 1, 0);
			Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCNUM", -1, null, 5049971, 2, 0);
			Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCSUM", -1, null, 5049971, 3, 0);
			Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PTNEDRPOU");
			Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PTNNAME");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCNAME", -1, null, 5049971, 0, 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDSTTNAME", -1, null, 5049971, 4, 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn49 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("XCHGCODE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn50 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ISCARD");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn51 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CRTDATE", -1, null, 5049971, 5, 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn52 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LASTOPERDATE", -1, null, 5049971, 6, 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn53 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ROUTE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn54 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ROUTENAME");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn55 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STATUS");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn56 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDPERSON");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn57 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDDPA");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn58 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("INTRASH");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn59 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ERR");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn60 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("XCHGNAME");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn61 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HASUREAD");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn62 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DPARNN");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn63 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DPADATE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn64 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SUMPDV");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn65 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SUMWITHOUTPDV");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn66 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OSSKL");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn67 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UKTZED");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn68 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NDOG");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn69 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("INTRASHDATE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn70 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHARCODE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn71 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RISTT");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn72 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EFORM");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn73 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GRPID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn74 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("READONLYTMPL");
			Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup3 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Документ", 5049971);
			Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("CMPLRST", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn75 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CMPLID");
			Infragistics.Win.Appearance appearance89 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance90 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn76 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RFCODE");
			Infragistics.Win.Appearance appearance91 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance92 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn77 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RFDATE", -1, null, 5049971, 0, 0);
			Infragistics.Win.Appearance appearance93 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance94 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn78 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RFNUM", -1, null, 5049971, 1, 0);
			Infragistics.Win.Appearance appearance95 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance96 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn79 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NNCODE");
			Infragistics.Win.Appearance appearance97 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance98 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn80 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NNDATE", -1, null, 5049972, 0, 0);
			Infragistics.Win.Appearance appearance99 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance100 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn81 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NNNUM", -1, null, 5049972, 1, 0);
			Infragistics.Win.Appearance appearance101 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance102 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn82 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AKTCODE");
			Infragistics.Win.Appearance appearance103 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance104 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn83 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AKTDATE", -1, null, 5049973, 0, 0);
			Infragistics.Win.Appearance appearance105 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance106 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn84 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AKTNUM", -1, null, 5049973, 1, 0);
			Infragistics.Win.Appearance appearance107 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance108 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn85 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RSNAKCODE");
			Infragistics.Win.Appearance appearance109 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance110 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn86 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RSNAKDATE", -1, null, 5049974, 0, 0);
			Infragistics.Win.Appearance appearance111 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance112 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn87 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RSNAKNUM", -1, null, 5049974, 1, 0);
			Infragistics.Win.Appearance appearance113 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance114 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup4 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("РАхунок", 5049971);
			Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup5 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Податкова накладна", 5049972);
			Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup6 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Акт виконаниз робыт", 5049973);
			Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup7 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup3", 5049974);
			Infragistics.Win.Appearance appearance115 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance116 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance117 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance118 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance119 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance120 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance121 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance122 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance123 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance124 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance125 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.tpOper = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.upOperNav = new Infragistics.Win.Misc.UltraPanel();
			this.twOperFilter = new Infragistics.Win.UltraWinTree.UltraTree();
			this.zcl1 = new ZvitClientInterface.ZvitColorLabel();
			this.splitter4 = new System.Windows.Forms.Splitter();
			this.splProps = new System.Windows.Forms.Splitter();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.uPanelFind = new Infragistics.Win.Misc.UltraPanel();
			this.ucePage = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.ubtnFind = new Infragistics.Win.Misc.UltraButton();
			this.uteSearchCriteria = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.twPtns = new Infragistics.Win.UltraWinTree.UltraTree();
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.twCmpl = new Infragistics.Win.UltraWinTree.UltraTree();
			this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ugOperDocs = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.bsOperDocs = new System.Windows.Forms.BindingSource(this.components);
			this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ugPtnDocs = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.bsPtnDocs = new System.Windows.Forms.BindingSource(this.components);
			this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ugCmpl = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.bsCmplDocs = new System.Windows.Forms.BindingSource(this.components);
			this.pnlProps = new System.Windows.Forms.Panel();
			this.tcFilter = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.tcGrids = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.zcp = new ZvitClientInterface.ZvitColorPanel();
			this.pnlMainContainer = new System.Windows.Forms.Panel();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.zcpTop = new ZvitClientInterface.ZvitColorPanel();
			this.tpOper.SuspendLayout();
			this.upOperNav.ClientArea.SuspendLayout();
			this.upOperNav.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.twOperFilter)).BeginInit();
			this.ultraTabPageControl2.SuspendLayout();
			this.uPanelFind.ClientArea.SuspendLayout();
			this.uPanelFind.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ucePage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uteSearchCriteria)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.twPtns)).BeginInit();
			this.ultraTabPageControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.twCmpl)).BeginInit();
			this.ultraTabPageControl4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugOperDocs)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsOperDocs)).BeginInit();
			this.ultraTabPageControl5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugPtnDocs)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsPtnDocs)).BeginInit();
			this.ultraTabPageControl6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugCmpl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsCmplDocs)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tcFilter)).BeginInit();
			this.tcFilter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tcGrids)).BeginInit();
			this.tcGrids.SuspendLayout();
			this.zcp.SuspendLayout();
			this.pnlMainContainer.SuspendLayout();
			this.SuspendLayout();
			// 
			// tpOper
			// 
			this.tpOper.Controls.Add(this.upOperNav);
			this.tpOper.Location = new System.Drawing.Point(1, 1);
			this.tpOper.Name = "tpOper";
			this.tpOper.Size = new System.Drawing.Size(276, 620);
			// 
			// upOperNav
			// 
			// 
			// upOperNav.ClientArea
			// 
			this.upOperNav.ClientArea.Controls.Add(this.twOperFilter);
			this.upOperNav.ClientArea.Controls.Add(this.zcl1);
			this.upOperNav.ClientArea.Controls.Add(this.splitter4);
			this.upOperNav.ClientArea.Controls.Add(this.splProps);
			this.upOperNav.Dock = System.Windows.Forms.DockStyle.Fill;
			this.upOperNav.Location = new System.Drawing.Point(0, 0);
			this.upOperNav.Name = "upOperNav";
			this.upOperNav.Size = new System.Drawing.Size(276, 620);
			this.upOperNav.TabIndex = 0;
			// 
			// twOperFilter
			// 
			this.twOperFilter.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.twOperFilter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.twOperFilter.HideSelection = false;
			this.twOperFilter.Location = new System.Drawing.Point(0, 28);
			this.twOperFilter.Name = "twOperFilter";
			_OUTLOOK_BAR_TEMPLATE_Unbound_Node_Override.SelectionType = Infragistics.Win.UltraWinTree.SelectType.None;
			this.twOperFilter.Override = _OUTLOOK_BAR_TEMPLATE_Unbound_Node_Override;
			this.twOperFilter.Size = new System.Drawing.Size(276, 244);
			this.twOperFilter.TabIndex = 1;
			this.twOperFilter.AfterActivate += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.twOperFilter_AfterActivate);
			// 
			// zcl1
			// 
			appearance1.BackColor = System.Drawing.SystemColors.ButtonFace;
			appearance1.BorderColor3DBase = System.Drawing.SystemColors.Control;
			appearance1.TextVAlignAsString = "Middle";
			this.zcl1.Appearance = appearance1;
			this.zcl1.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			this.zcl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.zcl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.zcl1.Location = new System.Drawing.Point(0, 0);
			this.zcl1.Name = "zcl1";
			this.zcl1.Size = new System.Drawing.Size(276, 28);
			this.zcl1.TabIndex = 4;
			this.zcl1.Text = "Навігація";
			this.zcl1.UseAppStyling = false;
			// 
			// splitter4
			// 
			this.splitter4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter4.Location = new System.Drawing.Point(0, 272);
			this.splitter4.Name = "splitter4";
			this.splitter4.Size = new System.Drawing.Size(276, 3);
			this.splitter4.TabIndex = 5;
			this.splitter4.TabStop = false;
			// 
			// splProps
			// 
			this.splProps.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splProps.Location = new System.Drawing.Point(0, 275);
			this.splProps.Name = "splProps";
			this.splProps.Size = new System.Drawing.Size(276, 3);
			this.splProps.TabIndex = 3;
			this.splProps.TabStop = false;
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.uPanelFind);
			this.ultraTabPageControl2.Controls.Add(this.twPtns);
			this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(276, 620);
			// 
			// uPanelFind
			// 
			appearance3.BackColor = System.Drawing.SystemColors.ButtonFace;
			appearance3.BorderColor = System.Drawing.SystemColors.ControlLight;
			appearance3.BorderColor2 = System.Drawing.SystemColors.ControlDark;
			appearance3.BorderColor3DBase = System.Drawing.SystemColors.ControlLight;
			this.uPanelFind.Appearance = appearance3;
			// 
			// uPanelFind.ClientArea
			// 
			this.uPanelFind.ClientArea.Controls.Add(this.ucePage);
			this.uPanelFind.ClientArea.Controls.Add(this.ultraLabel2);
			this.uPanelFind.ClientArea.Controls.Add(this.ubtnFind);
			this.uPanelFind.ClientArea.Controls.Add(this.uteSearchCriteria);
			this.uPanelFind.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.uPanelFind.Location = new System.Drawing.Point(0, 590);
			this.uPanelFind.Name = "uPanelFind";
			this.uPanelFind.Size = new System.Drawing.Size(276, 30);
			this.uPanelFind.TabIndex = 7;
			this.uPanelFind.Visible = false;
			// 
			// ucePage
			// 
			this.ucePage.ButtonsRight.Add(ultraSpinEditorButton1);
			this.ucePage.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.ucePage.Location = new System.Drawing.Point(229, 4);
			this.ucePage.Name = "ucePage";
			this.ucePage.Size = new System.Drawing.Size(87, 21);
			this.ucePage.TabIndex = 3;
			// 
			// ultraLabel2
			// 
			this.ultraLabel2.Location = new System.Drawing.Point(169, 8);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(67, 17);
			this.ultraLabel2.TabIndex = 2;
			this.ultraLabel2.Text = "Сторінка:";
			// 
			// ubtnFind
			// 
			appearance4.Image = ((object)(resources.GetObject("appearance3.Image")));
			this.ubtnFind.Appearance = appearance4;
			this.ubtnFind.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ubtnFind.ImageTransparentColor = System.Drawing.Color.White;
			this.ubtnFind.Location = new System.Drawing.Point(140, 3);
			this.ubtnFind.Name = "ubtnFind";
			this.ubtnFind.Size = new System.Drawing.Size(23, 23);
			this.ubtnFind.TabIndex = 1;
			// 
			// uteSearchCriteria
			// 
			this.uteSearchCriteria.Location = new System.Drawing.Point(4, 4);
			this.uteSearchCriteria.Name = "uteSearchCriteria";
			this.uteSearchCriteria.Size = new System.Drawing.Size(130, 21);
			this.uteSearchCriteria.TabIndex = 0;
			// 
			// twPtns
			// 
			this.twPtns.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.twPtns.Dock = System.Windows.Forms.DockStyle.Fill;
			this.twPtns.HideSelection = false;
			this.twPtns.Location = new System.Drawing.Point(0, 0);
			this.twPtns.Name = "twPtns";
			node_Override.SelectionType = Infragistics.Win.UltraWinTree.SelectType.None;
			this.twPtns.Override = node_Override;
			this.twPtns.Size = new System.Drawing.Size(276, 620);
			this.twPtns.TabIndex = 1;
			this.twPtns.AfterActivate += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.twPtns_AfterActivate);
			// 
			// ultraTabPageControl3
			// 
			this.ultraTabPageControl3.Controls.Add(this.twCmpl);
			this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			this.ultraTabPageControl3.Size = new System.Drawing.Size(276, 620);
			// 
			// twCmpl
			// 
			this.twCmpl.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.twCmpl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.twCmpl.HideSelection = false;
			this.twCmpl.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.twCmpl.Location = new System.Drawing.Point(0, 0);
			this.twCmpl.Name = "twCmpl";
			this.twCmpl.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
			node_Override1.SelectionType = Infragistics.Win.UltraWinTree.SelectType.None;
			node_Override1.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.CheckOnExpand;
			this.twCmpl.Override = node_Override1;
			this.twCmpl.ShowLines = false;
			this.twCmpl.ShowRootLines = false;
			this.twCmpl.Size = new System.Drawing.Size(276, 620);
			this.twCmpl.TabIndex = 1;
			this.twCmpl.AfterActivate += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.twCmpl_AfterActivate);
			// 
			// ultraTabPageControl4
			// 
			this.ultraTabPageControl4.Controls.Add(this.ugOperDocs);
			this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl4.Name = "ultraTabPageControl4";
			this.ultraTabPageControl4.Size = new System.Drawing.Size(369, 665);
			// 
			// ugOperDocs
			// 
			this.ugOperDocs.DataSource = this.bsOperDocs;
			appearance10.BackColor = System.Drawing.SystemColors.Window;
			appearance10.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ugOperDocs.DisplayLayout.Appearance = appearance10;
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn2.Header.VisiblePosition = 3;
			ultraGridColumn3.Header.VisiblePosition = 13;
			appearance15.TextHAlignAsString = "Right";
			ultraGridColumn4.CellAppearance = appearance15;
			ultraGridColumn4.Format = "dd.MM.yyyy";
			ultraGridColumn4.MaxWidth = 110;
			ultraGridColumn4.Width = 101;
			appearance17.TextHAlignAsString = "Right";
			ultraGridColumn5.CellAppearance = appearance17;
			ultraGridColumn5.MaxWidth = 150;
			ultraGridColumn5.Width = 110;
			appearance19.TextHAlignAsString = "Right";
			ultraGridColumn6.CellAppearance = appearance19;
			ultraGridColumn6.Format = "#0.00";
			ultraGridColumn6.MaxWidth = 200;
			ultraGridColumn6.Width = 135;
			appearance21.TextHAlignAsString = "Right";
			ultraGridColumn7.CellAppearance = appearance21;
			ultraGridColumn7.MaxWidth = 150;
			ultraGridColumn7.Width = 120;
			ultraGridColumn8.MinWidth = 150;
			ultraGridColumn9.Width = 200;
			ultraGridColumn9.MinWidth = 150;
			ultraGridColumn10.MinWidth = 150;
			ultraGridColumn10.Width = 150;
			ultraGridColumn11.Header.VisiblePosition = 14;
			ultraGridColumn12.Header.VisiblePosition = 15;
			appearance52.TextHAlignAsString = "Right";
			ultraGridColumn13.CellAppearance = appearance52;
			ultraGridColumn13.Format = "dd.MM.yyyy";
			ultraGridColumn13.Header.Caption = "Створено";
			ultraGridColumn13.MaxWidth = 110;
			ultraGridColumn13.Width = 110;
			appearance54.TextHAlignAsString = "Right";
			ultraGridColumn14.CellAppearance = appearance54;
			ultraGridColumn14.Format = "dd.MM.yyyy";
			ultraGridColumn14.Header.Caption = "Остання операція";
			ultraGridColumn14.MaxWidth = 180;
			ultraGridColumn14.MinWidth = 140;
			ultraGridColumn14.Width = 140;
			ultraGridColumn15.Header.VisiblePosition = 16;
			ultraGridColumn16.Header.VisiblePosition = 17;
			ultraGridColumn17.Header.VisiblePosition = 18;
			ultraGridColumn17.MinWidth = 110;
			ultraGridColumn18.Header.VisiblePosition = 19;
			ultraGridColumn19.Header.VisiblePosition = 20;
			ultraGridColumn20.Header.VisiblePosition = 21;
			ultraGridColumn21.Header.VisiblePosition = 22;
			ultraGridColumn22.Header.VisiblePosition = 23;
			ultraGridColumn23.Header.VisiblePosition = 24;
			ultraGridColumn24.Header.VisiblePosition = 25;
			ultraGridColumn25.Header.VisiblePosition = 26;
			ultraGridColumn26.Header.VisiblePosition = 27;
			ultraGridColumn27.Header.VisiblePosition = 28;
			ultraGridColumn28.Header.VisiblePosition = 29;
			ultraGridColumn29.Header.VisiblePosition = 31;
			ultraGridColumn29.Hidden = true;
			ultraGridColumn30.Header.VisiblePosition = 30;
			ultraGridColumn31.Header.VisiblePosition = 32;
			ultraGridColumn32.Header.VisiblePosition = 33;
			ultraGridColumn33.Header.VisiblePosition = 34;
			ultraGridColumn34.Header.VisiblePosition = 35;
			ultraGridColumn35.Header.VisiblePosition = 36;
			ultraGridColumn36.Header.VisiblePosition = 37;
			ultraGridColumn37.DataType = typeof(System.Drawing.Bitmap);
			ultraGridColumn37.Header.Caption = "";
			ultraGridColumn37.Width = 18;
			ultraGridColumn38.Header.Caption = "Документообіг";
			ultraGridColumn38.MaxWidth = 100;
			ultraGridColumn38.MinWidth = 100;
			ultraGridColumn38.Width = 100;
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
			appearance56.FontData.BoldAsString = "True";
			ultraGridGroup1.Header.Appearance = appearance56;
			ultraGridGroup1.Header.VisiblePosition = 1;
			ultraGridGroup1.Key = "Документ";
			ultraGridGroup1.RowLayoutGroupInfo.LabelSpan = 1;
			appearance57.FontData.BoldAsString = "True";
			ultraGridGroup2.Header.Appearance = appearance57;
			ultraGridGroup2.Header.VisiblePosition = 0;
			ultraGridGroup2.Key = "Контрагент";
			ultraGridGroup2.RowLayoutGroupInfo.LabelSpan = 1;
			ultraGridBand1.Groups.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridGroup[] {
            ultraGridGroup1,
            ultraGridGroup2});
			ultraGridBand1.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.InGroupByRows;
			appearance58.BackColor = System.Drawing.Color.PaleGoldenrod;
			ultraGridBand1.Override.SummaryFooterAppearance = appearance58;
			ultraGridBand1.Override.SummaryFooterCaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			summarySettings1.DisplayFormat = "Строк = {0}";
			summarySettings1.GroupBySummaryValueAppearance = appearance59;
			summarySettings2.DisplayFormat = "{0:F2}";
			summarySettings2.GroupBySummaryValueAppearance = appearance60;
			ultraGridBand1.Summaries.AddRange(new Infragistics.Win.UltraWinGrid.SummarySettings[] {
            summarySettings1,
            summarySettings2});
			this.ugOperDocs.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.ugOperDocs.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.ugOperDocs.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance61.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance61.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance61.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance61.BorderColor = System.Drawing.SystemColors.Window;
			this.ugOperDocs.DisplayLayout.GroupByBox.Appearance = appearance61;
			appearance62.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugOperDocs.DisplayLayout.GroupByBox.BandLabelAppearance = appearance62;
			this.ugOperDocs.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			appearance63.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance63.BackColor2 = System.Drawing.SystemColors.Control;
			appearance63.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance63.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugOperDocs.DisplayLayout.GroupByBox.PromptAppearance = appearance63;
			this.ugOperDocs.DisplayLayout.MaxColScrollRegions = 1;
			this.ugOperDocs.DisplayLayout.MaxRowScrollRegions = 1;
			appearance64.BackColor = System.Drawing.SystemColors.Window;
			appearance64.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ugOperDocs.DisplayLayout.Override.ActiveCellAppearance = appearance64;
			appearance65.BackColor = System.Drawing.SystemColors.Highlight;
			appearance65.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ugOperDocs.DisplayLayout.Override.ActiveRowAppearance = appearance65;
			this.ugOperDocs.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.ugOperDocs.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ugOperDocs.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.ugOperDocs.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ugOperDocs.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance66.BackColor = System.Drawing.SystemColors.Window;
			this.ugOperDocs.DisplayLayout.Override.CardAreaAppearance = appearance66;
			appearance67.BorderColor = System.Drawing.Color.Silver;
			appearance67.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ugOperDocs.DisplayLayout.Override.CellAppearance = appearance67;
			this.ugOperDocs.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.ugOperDocs.DisplayLayout.Override.CellPadding = 0;
			appearance68.BackColor = System.Drawing.SystemColors.Control;
			appearance68.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance68.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance68.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance68.BorderColor = System.Drawing.SystemColors.Window;
			this.ugOperDocs.DisplayLayout.Override.GroupByRowAppearance = appearance68;
			appearance69.TextHAlignAsString = "Center";
			this.ugOperDocs.DisplayLayout.Override.HeaderAppearance = appearance69;
			this.ugOperDocs.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ugOperDocs.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance70.BackColor = System.Drawing.SystemColors.Window;
			appearance70.BorderColor = System.Drawing.Color.Silver;
			this.ugOperDocs.DisplayLayout.Override.RowAppearance = appearance70;
			this.ugOperDocs.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.ugOperDocs.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ugOperDocs.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
			appearance71.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ugOperDocs.DisplayLayout.Override.TemplateAddRowAppearance = appearance71;
			this.ugOperDocs.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ugOperDocs.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ugOperDocs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ugOperDocs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ugOperDocs.Location = new System.Drawing.Point(0, 0);
			this.ugOperDocs.Name = "ugOperDocs";
			this.ugOperDocs.Size = new System.Drawing.Size(369, 665);
			this.ugOperDocs.TabIndex = 0;
			this.ugOperDocs.Text = "ultraGrid1";
			this.ugOperDocs.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugOperDocs_InitializeRow);
			this.ugOperDocs.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.ugOperDocs_DoubleClickCell);
			this.ugOperDocs.KeyUp += ugOperDocs_KeyDown;
			// 
			// bsOperDocs
			// 
			this.bsOperDocs.DataSource = typeof(ZvitData.V2.DFDocsDS.GALSARIXDataTable);
			this.bsOperDocs.CurrentChanged += new System.EventHandler(this.bsOperDocs_CurrentChanged);
			// 
			// ultraTabPageControl5
			// 
			this.ultraTabPageControl5.Controls.Add(this.ugPtnDocs);
			this.ultraTabPageControl5.Location = new System.Drawing.Point(0, 0);
			this.ultraTabPageControl5.Name = "ultraTabPageControl5";
			this.ultraTabPageControl5.Size = new System.Drawing.Size(369, 665);
			// 
			// ugPtnDocs
			// 
			this.ugPtnDocs.DataSource = this.bsPtnDocs;
			appearance72.BackColor = System.Drawing.SystemColors.Window;
			appearance72.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ugPtnDocs.DisplayLayout.Appearance = appearance72;
			this.ugPtnDocs.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			ultraGridColumn39.Header.VisiblePosition = 0;
			ultraGridColumn39.Hidden = true;
			ultraGridColumn40.Header.VisiblePosition = 10;
			ultraGridColumn40.Hidden = true;
			ultraGridColumn41.Header.VisiblePosition = 11;
			ultraGridColumn41.Hidden = true;
			appearance73.TextHAlignAsString = "Right";
			ultraGridColumn42.CellAppearance = appearance73;
			ultraGridColumn42.Format = "dd.MM.yyyy";
			ultraGridColumn42.MaxWidth = 110;
			ultraGridColumn42.Width = 110;
			appearance74.TextHAlignAsString = "Right";
			ultraGridColumn43.CellAppearance = appearance74;
			ultraGridColumn43.MaxWidth = 150;
			ultraGridColumn43.Width = 110;
			appearance75.TextHAlignAsString = "Right";
			ultraGridColumn44.CellAppearance = appearance75;
			ultraGridColumn44.Format = "#0.00";
			ultraGridColumn44.MaxWidth = 200;
			ultraGridColumn44.Width = 135;
			appearance76.TextHAlignAsString = "Right";
			ultraGridColumn45.CellAppearance = appearance76;
			ultraGridColumn45.Header.VisiblePosition = 8;
			ultraGridColumn45.MaxWidth = 100;
			ultraGridColumn45.Width = 51;
			ultraGridColumn46.Header.VisiblePosition = 9;
			ultraGridColumn46.Width = 59;
			ultraGridColumn47.Width = 200;
			ultraGridColumn48.MinWidth = 100;
			ultraGridColumn48.Width = 250;
			ultraGridColumn49.Header.VisiblePosition = 12;
			ultraGridColumn50.Header.VisiblePosition = 13;
			ultraGridColumn51.Format = "dd.MM.yyyy";
			ultraGridColumn51.Header.Caption = "Створено";
			ultraGridColumn51.MaxWidth = 200;
			ultraGridColumn51.Width = 104;
			ultraGridColumn52.Format = "dd.MM.yyyy";
			ultraGridColumn52.Header.Caption = "Остання операція";
			ultraGridColumn52.MaxWidth = 200;
			ultraGridColumn52.MinWidth = 140;
			ultraGridColumn52.Width = 140;
			ultraGridColumn53.Header.VisiblePosition = 14;
			ultraGridColumn54.Header.VisiblePosition = 15;
			ultraGridColumn55.Header.VisiblePosition = 16;
			ultraGridColumn55.MinWidth = 110;
			ultraGridColumn56.Header.VisiblePosition = 17;
			ultraGridColumn57.Header.VisiblePosition = 18;
			ultraGridColumn58.Header.VisiblePosition = 19;
			ultraGridColumn59.Header.VisiblePosition = 20;
			ultraGridColumn60.Header.VisiblePosition = 21;
			ultraGridColumn61.Header.VisiblePosition = 22;
			ultraGridColumn62.Header.VisiblePosition = 23;
			ultraGridColumn63.Header.VisiblePosition = 24;
			ultraGridColumn64.Header.VisiblePosition = 25;
			ultraGridColumn65.Header.VisiblePosition = 26;
			ultraGridColumn66.Header.VisiblePosition = 27;
			ultraGridColumn67.Header.VisiblePosition = 28;
			ultraGridColumn67.Hidden = true;
			ultraGridColumn68.Header.VisiblePosition = 29;
			ultraGridColumn69.Header.VisiblePosition = 30;
			ultraGridColumn70.Header.VisiblePosition = 31;
			ultraGridColumn71.Header.VisiblePosition = 32;
			ultraGridColumn72.Header.VisiblePosition = 33;
			ultraGridColumn73.Header.VisiblePosition = 34;
			ultraGridColumn74.Header.VisiblePosition = 35;
			ultraGridGroup3.Key = "Документ";
			ultraGridGroup3.RowLayoutGroupInfo.LabelSpan = 1;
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
            ultraGridColumn74});
			ultraGridBand2.Groups.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridGroup[] {
            ultraGridGroup3});
			this.ugPtnDocs.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
			this.ugPtnDocs.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.ugPtnDocs.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance77.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance77.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance77.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance77.BorderColor = System.Drawing.SystemColors.Window;
			this.ugPtnDocs.DisplayLayout.GroupByBox.Appearance = appearance77;
			appearance78.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugPtnDocs.DisplayLayout.GroupByBox.BandLabelAppearance = appearance78;
			this.ugPtnDocs.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			appearance79.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance79.BackColor2 = System.Drawing.SystemColors.Control;
			appearance79.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance79.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugPtnDocs.DisplayLayout.GroupByBox.PromptAppearance = appearance79;
			this.ugPtnDocs.DisplayLayout.MaxColScrollRegions = 1;
			this.ugPtnDocs.DisplayLayout.MaxRowScrollRegions = 1;
			appearance80.BackColor = System.Drawing.SystemColors.Window;
			appearance80.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ugPtnDocs.DisplayLayout.Override.ActiveCellAppearance = appearance80;
			appearance81.BackColor = System.Drawing.SystemColors.Highlight;
			appearance81.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ugPtnDocs.DisplayLayout.Override.ActiveRowAppearance = appearance81;
			this.ugPtnDocs.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.ugPtnDocs.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ugPtnDocs.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.ugPtnDocs.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ugPtnDocs.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance82.BackColor = System.Drawing.SystemColors.Window;
			this.ugPtnDocs.DisplayLayout.Override.CardAreaAppearance = appearance82;
			appearance83.BorderColor = System.Drawing.Color.Silver;
			appearance83.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ugPtnDocs.DisplayLayout.Override.CellAppearance = appearance83;
			this.ugPtnDocs.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.ugPtnDocs.DisplayLayout.Override.CellPadding = 0;
			appearance84.BackColor = System.Drawing.SystemColors.Control;
			appearance84.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance84.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance84.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance84.BorderColor = System.Drawing.SystemColors.Window;
			this.ugPtnDocs.DisplayLayout.Override.GroupByRowAppearance = appearance84;
			appearance85.TextHAlignAsString = "Center";
			this.ugPtnDocs.DisplayLayout.Override.HeaderAppearance = appearance85;
			this.ugPtnDocs.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ugPtnDocs.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance86.BackColor = System.Drawing.SystemColors.Window;
			appearance86.BorderColor = System.Drawing.Color.Silver;
			this.ugPtnDocs.DisplayLayout.Override.RowAppearance = appearance86;
			this.ugPtnDocs.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.ugPtnDocs.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ugPtnDocs.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
			appearance87.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ugPtnDocs.DisplayLayout.Override.TemplateAddRowAppearance = appearance87;
			this.ugPtnDocs.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ugPtnDocs.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ugPtnDocs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ugPtnDocs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ugPtnDocs.Location = new System.Drawing.Point(0, 0);
			this.ugPtnDocs.Name = "ugPtnDocs";
			this.ugPtnDocs.Size = new System.Drawing.Size(369, 665);
			this.ugPtnDocs.TabIndex = 1;
			this.ugPtnDocs.Text = "ultraGrid1";
			this.ugPtnDocs.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugPtnDocs_InitializeRow);
			this.ugPtnDocs.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.ugPtnDocs_DoubleClickCell);
			this.ugPtnDocs.KeyUp += ugOperDocs_KeyDown;
			// 
			// bsPtnDocs
			// 
			this.bsPtnDocs.DataSource = typeof(ZvitData.V2.DFDocsDS.GALSARIXDataTable);
			this.bsPtnDocs.CurrentChanged += new System.EventHandler(this.bsPtnDocs_CurrentChanged);
			// 
			// ultraTabPageControl6
			// 
			this.ultraTabPageControl6.Controls.Add(this.ugCmpl);
			this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl6.Name = "ultraTabPageControl6";
			this.ultraTabPageControl6.Size = new System.Drawing.Size(369, 665);
			// 
			// ugCmpl
			// 
			this.ugCmpl.DataSource = this.bsCmplDocs;
			appearance88.BackColor = System.Drawing.SystemColors.Window;
			appearance88.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ugCmpl.DisplayLayout.Appearance = appearance88;
			this.ugCmpl.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			appearance89.TextHAlignAsString = "Right";
			ultraGridColumn75.CellAppearance = appearance89;
			appearance90.TextHAlignAsString = "Center";
			ultraGridColumn75.Header.Appearance = appearance90;
			ultraGridColumn75.Header.VisiblePosition = 0;
			ultraGridColumn75.Width = 18;
			appearance91.TextHAlignAsString = "Right";
			ultraGridColumn76.CellAppearance = appearance91;
			appearance92.TextHAlignAsString = "Center";
			ultraGridColumn76.Header.Appearance = appearance92;
			ultraGridColumn76.Header.VisiblePosition = 9;
			ultraGridColumn76.Width = 27;
			appearance93.TextHAlignAsString = "Right";
			ultraGridColumn77.CellAppearance = appearance93;
			appearance94.TextHAlignAsString = "Center";
			ultraGridColumn77.Header.Appearance = appearance94;
			ultraGridColumn77.Header.Caption = "Дата";
			ultraGridColumn77.Width = 43;
			appearance95.TextHAlignAsString = "Right";
			ultraGridColumn78.CellAppearance = appearance95;
			appearance96.TextHAlignAsString = "Center";
			ultraGridColumn78.Header.Appearance = appearance96;
			ultraGridColumn78.Header.Caption = "Номер";
			ultraGridColumn78.Width = 19;
			appearance97.TextHAlignAsString = "Right";
			ultraGridColumn79.CellAppearance = appearance97;
			appearance98.TextHAlignAsString = "Center";
			ultraGridColumn79.Header.Appearance = appearance98;
			ultraGridColumn79.Header.VisiblePosition = 10;
			ultraGridColumn79.Width = 27;
			appearance99.TextHAlignAsString = "Right";
			ultraGridColumn80.CellAppearance = appearance99;
			appearance100.TextHAlignAsString = "Center";
			ultraGridColumn80.Header.Appearance = appearance100;
			ultraGridColumn80.Header.Caption = "Дата";
			ultraGridColumn80.Width = 67;
			appearance101.TextHAlignAsString = "Right";
			ultraGridColumn81.CellAppearance = appearance101;
			appearance102.TextHAlignAsString = "Center";
			ultraGridColumn81.Header.Appearance = appearance102;
			ultraGridColumn81.Header.Caption = "Номер";
			ultraGridColumn81.Width = 90;
			appearance103.TextHAlignAsString = "Right";
			ultraGridColumn82.CellAppearance = appearance103;
			appearance104.TextHAlignAsString = "Center";
			ultraGridColumn82.Header.Appearance = appearance104;
			ultraGridColumn82.Header.VisiblePosition = 11;
			ultraGridColumn82.Width = 27;
			appearance105.TextHAlignAsString = "Right";
			ultraGridColumn83.CellAppearance = appearance105;
			appearance106.TextHAlignAsString = "Center";
			ultraGridColumn83.Header.Appearance = appearance106;
			ultraGridColumn83.Header.Caption = "Дата";
			ultraGridColumn83.Width = 39;
			appearance107.TextHAlignAsString = "Right";
			ultraGridColumn84.CellAppearance = appearance107;
			appearance108.TextHAlignAsString = "Center";
			ultraGridColumn84.Header.Appearance = appearance108;
			ultraGridColumn84.Header.Caption = "Номер";
			ultraGridColumn84.Width = 27;
			appearance109.TextHAlignAsString = "Right";
			ultraGridColumn85.CellAppearance = appearance109;
			appearance110.TextHAlignAsString = "Center";
			ultraGridColumn85.Header.Appearance = appearance110;
			ultraGridColumn85.Header.VisiblePosition = 12;
			ultraGridColumn85.Width = 27;
			appearance111.TextHAlignAsString = "Right";
			ultraGridColumn86.CellAppearance = appearance111;
			appearance112.TextHAlignAsString = "Center";
			ultraGridColumn86.Header.Appearance = appearance112;
			ultraGridColumn86.Header.Caption = "Дата";
			ultraGridColumn86.Width = 39;
			appearance113.TextHAlignAsString = "Right";
			ultraGridColumn87.CellAppearance = appearance113;
			appearance114.TextHAlignAsString = "Center";
			ultraGridColumn87.Header.Appearance = appearance114;
			ultraGridColumn87.Header.Caption = "Номер";
			ultraGridColumn87.Width = 26;
			ultraGridGroup4.Header.Caption = "Рахунок";
			ultraGridGroup4.Key = "РАхунок";
			ultraGridGroup5.Key = "Податкова накладна";
			ultraGridGroup6.Header.Caption = "Акт виконаних робіт";
			ultraGridGroup6.Key = "Акт виконаниз робыт";
			ultraGridGroup7.Header.Caption = "Видаткова накладна";
			ultraGridGroup7.Key = "NewGroup3";
			ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn75,
            ultraGridColumn76,
            ultraGridColumn77,
            ultraGridColumn78,
            ultraGridColumn79,
            ultraGridColumn80,
            ultraGridColumn81,
            ultraGridColumn82,
            ultraGridColumn83,
            ultraGridColumn84,
            ultraGridColumn85,
            ultraGridColumn86,
            ultraGridColumn87});
			ultraGridBand3.Groups.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridGroup[] {
            ultraGridGroup4,
            ultraGridGroup5,
            ultraGridGroup6,
            ultraGridGroup7});
			this.ugCmpl.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
			this.ugCmpl.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.ugCmpl.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance115.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance115.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance115.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance115.BorderColor = System.Drawing.SystemColors.Window;
			this.ugCmpl.DisplayLayout.GroupByBox.Appearance = appearance115;
			appearance116.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugCmpl.DisplayLayout.GroupByBox.BandLabelAppearance = appearance116;
			this.ugCmpl.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			appearance117.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance117.BackColor2 = System.Drawing.SystemColors.Control;
			appearance117.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance117.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugCmpl.DisplayLayout.GroupByBox.PromptAppearance = appearance117;
			this.ugCmpl.DisplayLayout.MaxColScrollRegions = 1;
			this.ugCmpl.DisplayLayout.MaxRowScrollRegions = 1;
			appearance118.BackColor = System.Drawing.SystemColors.Window;
			appearance118.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ugCmpl.DisplayLayout.Override.ActiveCellAppearance = appearance118;
			appearance119.BackColor = System.Drawing.SystemColors.Highlight;
			appearance119.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ugCmpl.DisplayLayout.Override.ActiveRowAppearance = appearance119;
			this.ugCmpl.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.ugCmpl.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ugCmpl.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.ugCmpl.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ugCmpl.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance120.BackColor = System.Drawing.SystemColors.Window;
			this.ugCmpl.DisplayLayout.Override.CardAreaAppearance = appearance120;
			appearance121.BorderColor = System.Drawing.Color.Silver;
			appearance121.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ugCmpl.DisplayLayout.Override.CellAppearance = appearance121;
			this.ugCmpl.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.ugCmpl.DisplayLayout.Override.CellPadding = 0;
			appearance122.BackColor = System.Drawing.SystemColors.Control;
			appearance122.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance122.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance122.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance122.BorderColor = System.Drawing.SystemColors.Window;
			this.ugCmpl.DisplayLayout.Override.GroupByRowAppearance = appearance122;
			appearance123.TextHAlignAsString = "Center";
			this.ugCmpl.DisplayLayout.Override.HeaderAppearance = appearance123;
			this.ugCmpl.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ugCmpl.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance124.BackColor = System.Drawing.SystemColors.Window;
			appearance124.BorderColor = System.Drawing.Color.Silver;
			this.ugCmpl.DisplayLayout.Override.RowAppearance = appearance124;
			this.ugCmpl.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance125.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ugCmpl.DisplayLayout.Override.TemplateAddRowAppearance = appearance125;
			this.ugCmpl.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ugCmpl.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ugCmpl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ugCmpl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ugCmpl.Location = new System.Drawing.Point(0, 0);
			this.ugCmpl.Name = "ugCmpl";
			this.ugCmpl.Size = new System.Drawing.Size(369, 665);
			this.ugCmpl.TabIndex = 1;
			this.ugCmpl.Text = "ultraGrid3";
			this.ugCmpl.AfterCellActivate += new System.EventHandler(this.ugCmpl_AfterCellActivate);
			this.ugCmpl.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.ugCmpl_DoubleClickCell);
			// 
			// bsCmplDocs
			// 
			this.bsCmplDocs.DataSource = typeof(ZvitData.V2.DFDocsDS.CMPLRSTDataTable);
			this.bsCmplDocs.CurrentChanged += new System.EventHandler(this.bsCmplDocs_CurrentChanged);
			// 
			// pnlProps
			// 
			this.pnlProps.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlProps.Location = new System.Drawing.Point(6, 674);
			this.pnlProps.Name = "pnlProps";
			this.pnlProps.Size = new System.Drawing.Size(369, 24);
			this.pnlProps.TabIndex = 1;
			// 
			// tcFilter
			// 
			this.tcFilter.AllowTabClosing = false;
			this.tcFilter.Controls.Add(this.ultraTabSharedControlsPage1);
			this.tcFilter.Controls.Add(this.tpOper);
			this.tcFilter.Controls.Add(this.ultraTabPageControl2);
			this.tcFilter.Controls.Add(this.ultraTabPageControl3);
			this.tcFilter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tcFilter.Location = new System.Drawing.Point(6, 6);
			this.tcFilter.Name = "tcFilter";
			this.tcFilter.ScrollButtons = Infragistics.Win.UltraWinTabs.TabScrollButtons.None;
			this.tcFilter.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.tcFilter.ShowPartialTabs = Infragistics.Win.DefaultableBoolean.False;
			this.tcFilter.ShowTabListButton = Infragistics.Win.DefaultableBoolean.False;
			this.tcFilter.Size = new System.Drawing.Size(280, 686);
			this.tcFilter.TabIndex = 0;
			this.tcFilter.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.MultiRowTabsPerRow;
			this.tcFilter.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
			appearance11.TextHAlignAsString = "Left";
			ultraTab1.Appearance = appearance11;
			ultraTab1.Key = "Oper";
			ultraTab1.TabPage = this.tpOper;
			ultraTab1.Text = "Операції";
			appearance6.TextHAlignAsString = "Left";
			ultraTab2.Appearance = appearance6;
			ultraTab2.Key = "Partner";
			ultraTab2.TabPage = this.ultraTabPageControl2;
			ultraTab2.Text = "Контрагенти";
			appearance7.TextHAlignAsString = "Left";
			ultraTab3.Appearance = appearance7;
			ultraTab3.Key = "Cmpl";
			ultraTab3.TabPage = this.ultraTabPageControl3;
			ultraTab3.Text = "Комплект";
			ultraTab3.Visible = false;
			this.tcFilter.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
			this.tcFilter.TabsPerRow = 1;
			this.tcFilter.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.tcFilter_SelectedTabChanged);
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(276, 620);
			// 
			// tcGrids
			// 
			this.tcGrids.Controls.Add(this.ultraTabSharedControlsPage2);
			this.tcGrids.Controls.Add(this.ultraTabPageControl4);
			this.tcGrids.Controls.Add(this.ultraTabPageControl5);
			this.tcGrids.Controls.Add(this.ultraTabPageControl6);
			this.tcGrids.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tcGrids.Location = new System.Drawing.Point(6, 6);
			this.tcGrids.Name = "tcGrids";
			this.tcGrids.SharedControlsPage = this.ultraTabSharedControlsPage2;
			this.tcGrids.Size = new System.Drawing.Size(369, 665);
			this.tcGrids.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Office2007Ribbon;
			this.tcGrids.TabIndex = 2;
			ultraTab4.TabPage = this.ultraTabPageControl4;
			ultraTab4.Text = "tab1";
			ultraTab5.TabPage = this.ultraTabPageControl5;
			ultraTab5.Text = "tab2";
			ultraTab6.TabPage = this.ultraTabPageControl6;
			ultraTab6.Text = "tab3";
			this.tcGrids.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab4,
            ultraTab5,
            ultraTab6});
			// 
			// ultraTabSharedControlsPage2
			// 
			this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
			this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(369, 665);
			// 
			// zcp
			// 
			this.zcp.Controls.Add(this.tcFilter);
			this.zcp.Dock = System.Windows.Forms.DockStyle.Left;
			this.zcp.Location = new System.Drawing.Point(0, 0);
			this.zcp.Name = "zcp";
			this.zcp.Padding = new System.Windows.Forms.Padding(6);
			this.zcp.Size = new System.Drawing.Size(292, 698);
			this.zcp.TabIndex = 3;
			// 
			// pnlMainContainer
			// 
			this.pnlMainContainer.BackColor = System.Drawing.Color.White;
			this.pnlMainContainer.Controls.Add(this.tcGrids);
			this.pnlMainContainer.Controls.Add(this.splitter1);
			this.pnlMainContainer.Controls.Add(this.zcpTop);
			this.pnlMainContainer.Controls.Add(this.pnlProps);
			this.pnlMainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMainContainer.Location = new System.Drawing.Point(292, 0);
			this.pnlMainContainer.Name = "pnlMainContainer";
			this.pnlMainContainer.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
			this.pnlMainContainer.Size = new System.Drawing.Size(375, 698);
			this.pnlMainContainer.TabIndex = 4;
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter1.Location = new System.Drawing.Point(6, 671);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(369, 3);
			this.splitter1.TabIndex = 6;
			this.splitter1.TabStop = false;
			// 
			// zcpTop
			// 
			this.zcpTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.zcpTop.Location = new System.Drawing.Point(6, 0);
			this.zcpTop.Name = "zcpTop";
			this.zcpTop.Padding = new System.Windows.Forms.Padding(6);
			this.zcpTop.Size = new System.Drawing.Size(369, 6);
			this.zcpTop.TabIndex = 5;
			// 
			// UCDFMon
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ControlDark;
			this.Controls.Add(this.pnlMainContainer);
			this.Controls.Add(this.zcp);
			this.Name = "UCDFMon";
			this.Size = new System.Drawing.Size(667, 698);
			this.Load += new System.EventHandler(this.UCDFMon_Load);
			this.tpOper.ResumeLayout(false);
			this.upOperNav.ClientArea.ResumeLayout(false);
			this.upOperNav.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.twOperFilter)).EndInit();
			this.ultraTabPageControl2.ResumeLayout(false);
			this.uPanelFind.ClientArea.ResumeLayout(false);
			this.uPanelFind.ClientArea.PerformLayout();
			this.uPanelFind.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ucePage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uteSearchCriteria)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.twPtns)).EndInit();
			this.ultraTabPageControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.twCmpl)).EndInit();
			this.ultraTabPageControl4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugOperDocs)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsOperDocs)).EndInit();
			this.ultraTabPageControl5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugPtnDocs)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsPtnDocs)).EndInit();
			this.ultraTabPageControl6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugCmpl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsCmplDocs)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tcFilter)).EndInit();
			this.tcFilter.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tcGrids)).EndInit();
			this.tcGrids.ResumeLayout(false);
			this.zcp.ResumeLayout(false);
			this.pnlMainContainer.ResumeLayout(false);
			this.ResumeLayout(false);

        }
    }
}
