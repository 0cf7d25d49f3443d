using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Windows.Forms;
using System.Drawing;

namespace EvreTix.Spr
{
	public partial class UCPartner : System.Windows.Forms.UserControl, ITabUserControl
	{
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCPartner));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Завантажити сертифікат", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton6 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("HBPARTNERBNK", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDPARTNER");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MAIN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BANK");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ACCNUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ACCTYPE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CURR");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BANKNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ACCTYPENAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CURRNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BankMFO");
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
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("HBPARTNERADR", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDPARTNER");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("COUNTRY");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("REGION");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ZIP");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ADDADDRESS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("WWW");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EMAIL");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("JUR");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("COMMENTS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("COUNTRYNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("REGIONNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AREA");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AREANAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LOCALITY");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LOCALITYNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STREET");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STREETNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STREETCAT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STREETCATNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BUILDNUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BUILDLETTER");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CORPSNUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("APARTNUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CITYTYPE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CITYTYPENAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("APARTTYPE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("APARTTYPENAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DISTRICT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DISTRICTNAME");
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
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("HBPARTNERHISTORY", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDPARTNER");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HISTORYTEXT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("COMMENTS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HISTORYDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EVENTKIND");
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
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("HBPARTNEREXT", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn49 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn50 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDPARTNER");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn51 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOG_DATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn52 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOG_NUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn53 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECKED");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn54 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOG_NAME");
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand5 = new Infragistics.Win.UltraWinGrid.UltraGridBand("HBPARTNER_CHECKPOINT", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn55 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn56 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDPARTNER");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn57 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EDRPOU");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn58 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DEPT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn59 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("INDTAXNUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn60 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SHORTNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn61 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LONGNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn62 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ADDRESS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn63 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PHONENUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn64 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECKDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn65 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DATEFROM");
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand6 = new Infragistics.Win.UltraWinGrid.UltraGridBand("HBPARTNERCONTACTS", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn66 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn67 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDPARTNER");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn68 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn69 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DESCRIPTION");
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
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem1 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Загальні дані", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem2 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Рахунки", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem3 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Адреси", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem4 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Історія", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem5 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Додатково", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem6 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Історія оновлень в ЄДК", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem7 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Контактні дані", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem8 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Для аудитора", null, null);
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab _UltraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTab(true);
            Infragistics.Win.UltraWinTabControl.UltraTab _UltraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab _UltraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab _UltraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab _UltraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab _UltraTabPageControl8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab _UltraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab _UltraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar UltraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("add_rec");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("edit_rec");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("del_rec");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnChkContrAgent = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnChkContrAgent");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("add_rec");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("edit_rec");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("del_rec");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnPartnerOneAud = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnChkContrAgent");

            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.NUM_NREZ_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.HBPARTNER_bSource = new System.Windows.Forms.BindingSource(this.components);
            this.PartnerOneDS = new ZvitData.PartnerDS();
            this.ultraLabel28 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel27 = new Infragistics.Win.Misc.UltraLabel();
            this.uteKB = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.utePartnerTextID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.uteChkDate = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditor1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditor2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteRespPers = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.uteLeadFio = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uceDFDenied = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uteCert = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.uteLic = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.ultrBtnLoadFromInet = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtDept = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraCheckEditor2 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.NUM_NREZ_uce = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.DRAGMET_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.Address_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.Adr_bSource = new System.Windows.Forms.BindingSource(this.components);
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.INDTAXNUM_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.CodeNDS_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.SHORTNAME_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.NAME_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.NUM_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.Acc_ultraGroupBox = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.CurrName_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.Bnk_bSource = new System.Windows.Forms.BindingSource(this.components);
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.AccTypeName_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.BankName_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.AccNum_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGrid2 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGrid3 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.History_bSource = new System.Windows.Forms.BindingSource(this.components);
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ugPartnerExt = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.Ext_bSource = new System.Windows.Forms.BindingSource(this.components);
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ugPartnerHistory = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bsEDKHistory = new System.Windows.Forms.BindingSource(this.components);
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ugContacts = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.Contacts_bSource = new System.Windows.Forms.BindingSource(this.components);
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.uceSendDocUrl = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraTabPageControl8 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraLabel26 = new Infragistics.Win.Misc.UltraLabel();
            this.btIfrsLoadLic = new Infragistics.Win.Misc.UltraButton();
            this.edIfrsLicDate = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.edIfrsNameChild = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.edIfrsEdrpouChild = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel25 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel24 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel23 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
            this.edIfrsOrgType = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.zvitColorPanel1 = new ZvitClientInterface.ZvitColorPanel();
            this.ulvNav = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraLabel13 = new ZvitClientInterface.ZvitColorLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabPages = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.zvitColorLabel1 = new ZvitClientInterface.ZvitColorLabel();
            this._UCPartner_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.uToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._UCPartner_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UCPartner_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UCPartner_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.AdrTel_bSource = new System.Windows.Forms.BindingSource(this.components);
            this.ContactsTel_bSource = new System.Windows.Forms.BindingSource(this.components);
            this.ContactsEMail_bSource = new System.Windows.Forms.BindingSource(this.components);

            this.ultraTabPageControl1.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUM_NREZ_ultraTextEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HBPARTNER_bSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PartnerOneDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteKB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utePartnerTextID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteChkDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteRespPers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteLeadFio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceDFDenied)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteCert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteLic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtDept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUM_NREZ_uce)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DRAGMET_ultraTextEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Address_ultraTextEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Adr_bSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.INDTAXNUM_ultraTextEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CodeNDS_ultraTextEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SHORTNAME_ultraTextEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NAME_ultraTextEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUM_ultraTextEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Acc_ultraGroupBox)).BeginInit();
            this.Acc_ultraGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CurrName_ultraTextEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Bnk_bSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AccTypeName_ultraTextEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BankName_ultraTextEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AccNum_ultraTextEditor)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid2)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.History_bSource)).BeginInit();
            this.ultraTabPageControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugPartnerExt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Ext_bSource)).BeginInit();
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugPartnerHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsEDKHistory)).BeginInit();
            this.ultraTabPageControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugContacts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Contacts_bSource)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceSendDocUrl)).BeginInit();
            this.ultraTabPageControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edIfrsLicDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edIfrsNameChild)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edIfrsEdrpouChild)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edIfrsOrgType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.zvitColorPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ulvNav)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabPages)).BeginInit();
            this.tabPages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uToolbarsManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AdrTel_bSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContactsTel_bSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContactsEMail_bSource)).BeginInit();
            this.SuspendLayout();
            resources.ApplyResources(this.ultraTabPageControl1, "ultraTabPageControl1");
            this.ultraTabPageControl1.Controls.Add(this.ultraPanel1);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.NUM_NREZ_ultraTextEditor);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel28);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel27);
            this.ultraPanel1.ClientArea.Controls.Add(this.uteKB);
            this.ultraPanel1.ClientArea.Controls.Add(this.Acc_ultraGroupBox);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel19);
            this.ultraPanel1.ClientArea.Controls.Add(this.utePartnerTextID);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel18);
            this.ultraPanel1.ClientArea.Controls.Add(this.uteChkDate);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel20);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraTextEditor1);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel21);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel17);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraTextEditor2);
            this.ultraPanel1.ClientArea.Controls.Add(this.uteRespPers);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel16);
            this.ultraPanel1.ClientArea.Controls.Add(this.uteLeadFio);
            this.ultraPanel1.ClientArea.Controls.Add(this.uceDFDenied);
            this.ultraPanel1.ClientArea.Controls.Add(this.uteCert);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel15);
            this.ultraPanel1.ClientArea.Controls.Add(this.uteLic);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel14);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultrBtnLoadFromInet);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel12);
            this.ultraPanel1.ClientArea.Controls.Add(this.utxtDept);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraCheckEditor2);
            this.ultraPanel1.ClientArea.Controls.Add(this.NUM_NREZ_uce);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel11);
            this.ultraPanel1.ClientArea.Controls.Add(this.DRAGMET_ultraTextEditor);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel8);
            this.ultraPanel1.ClientArea.Controls.Add(this.Address_ultraTextEditor);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel5);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel4);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel3);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel2);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanel1.ClientArea.Controls.Add(this.INDTAXNUM_ultraTextEditor);
            this.ultraPanel1.ClientArea.Controls.Add(this.CodeNDS_ultraTextEditor);
            this.ultraPanel1.ClientArea.Controls.Add(this.SHORTNAME_ultraTextEditor);
            this.ultraPanel1.ClientArea.Controls.Add(this.NAME_ultraTextEditor);
            this.ultraPanel1.ClientArea.Controls.Add(this.NUM_ultraTextEditor);
            this.ultraPanel1.ClientArea.Controls.Add(this.Acc_ultraGroupBox);
            resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.PaintClient += new System.Windows.Forms.PaintEventHandler(this.ultraPanel1_PaintClient);
            this.ultraPanel1.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // NUM_NREZ_ultraTextEditor
            // 
            resources.ApplyResources(this.NUM_NREZ_ultraTextEditor, "NUM_NREZ_ultraTextEditor");
            appearance1.BackColor = System.Drawing.Color.White;
            this.NUM_NREZ_ultraTextEditor.Appearance = appearance1;
            this.NUM_NREZ_ultraTextEditor.BackColor = System.Drawing.Color.White;
            this.NUM_NREZ_ultraTextEditor.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.HBPARTNER_bSource, "NUM_NREZ", true));
            this.NUM_NREZ_ultraTextEditor.MaxLength = 20;
            this.NUM_NREZ_ultraTextEditor.Name = "NUM_NREZ_ultraTextEditor";
            // 
            // HBPARTNER_bSource
            // 
            this.HBPARTNER_bSource.DataMember = "HBPARTNERONE";
            this.HBPARTNER_bSource.DataSource = this.PartnerOneDS;
            this.HBPARTNER_bSource.CurrentItemChanged += new System.EventHandler(this.DataChanged);
            this.HBPARTNER_bSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.bSource_ListChanged);
            // 
            // PartnerOneDS
            // 
            this.PartnerOneDS.DataSetName = "PartnerDS";
            this.PartnerOneDS.Locale = new System.Globalization.CultureInfo("uk-UA");
            this.PartnerOneDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ultraLabel28
            // 
            resources.ApplyResources(this.ultraLabel28, "ultraLabel28");
            this.ultraLabel28.Name = "ultraLabel28";
            // 
            // ultraLabel27
            // 
            resources.ApplyResources(this.ultraLabel27, "ultraLabel27");
            this.ultraLabel27.Name = "ultraLabel27";
            // 
            // uteKB
            // 
            resources.ApplyResources(this.uteKB, "uteKB");
            editorButton1.Key = "show";
            resources.ApplyResources(editorButton1, "editorButton1");
            editorButton2.Key = "del";
            resources.ApplyResources(editorButton2, "editorButton2");
            this.uteKB.ButtonsRight.Add(editorButton1);
            this.uteKB.ButtonsRight.Add(editorButton2);
            this.uteKB.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.HBPARTNER_bSource, "KB", true));
            this.uteKB.Name = "uteKB";
            this.uteKB.ReadOnly = true;
            this.uteKB.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteKB_EditorButtonClick);
            // 
            // ultraLabel19
            // 
            resources.ApplyResources(this.ultraLabel19, "ultraLabel19");
            this.ultraLabel19.Name = "ultraLabel19";
            // 
            // utePartnerTextID
            // 
            resources.ApplyResources(this.utePartnerTextID, "utePartnerTextID");
            this.utePartnerTextID.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.HBPARTNER_bSource, "PARTNERTXTID", true));
            this.utePartnerTextID.MaxLength = 10;
            this.utePartnerTextID.Name = "utePartnerTextID";
            // 
            // ultraLabel18
            // 
            resources.ApplyResources(this.ultraLabel18, "ultraLabel18");
            this.ultraLabel18.Name = "ultraLabel18";
            // 
            // uteChkDate
            // 
            resources.ApplyResources(this.uteChkDate, "uteChkDate");
            appearance2.BackColor = System.Drawing.Color.White;
            this.uteChkDate.Appearance = appearance2;
            this.uteChkDate.BackColor = System.Drawing.Color.White;
            this.uteChkDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.HBPARTNER_bSource, "ETALONDATE", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "dd.MM.yyyy"));
            this.uteChkDate.MaxLength = 8;
            this.uteChkDate.Name = "uteChkDate";
            this.uteChkDate.ReadOnly = true;
            // 
            // ultraLabel20
            // 
            resources.ApplyResources(this.ultraLabel20, "ultraLabel20");
            this.ultraLabel20.Name = "ultraLabel20";
            // 
            // ultraTextEditor1
            // 
            resources.ApplyResources(this.ultraTextEditor1, "ultraTextEditor1");
            this.ultraTextEditor1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.HBPARTNER_bSource, "LEADPOS", true));
            this.ultraTextEditor1.MaxLength = 80;
            this.ultraTextEditor1.Name = "ultraTextEditor1";
            // 
            // ultraLabel21
            // 
            resources.ApplyResources(this.ultraLabel21, "ultraLabel21");
            this.ultraLabel21.Name = "ultraLabel21";
            // 
            // ultraLabel17
            // 
            resources.ApplyResources(this.ultraLabel17, "ultraLabel17");
            this.ultraLabel17.Name = "ultraLabel17";
            // 
            // ultraTextEditor2
            // 
            resources.ApplyResources(this.ultraTextEditor2, "ultraTextEditor2");
            this.ultraTextEditor2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.HBPARTNER_bSource, "RESPPERSPOS", true));
            this.ultraTextEditor2.MaxLength = 80;
            this.ultraTextEditor2.Name = "ultraTextEditor2";
            // 
            // uteRespPers
            // 
            resources.ApplyResources(this.uteRespPers, "uteRespPers");
            this.uteRespPers.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.HBPARTNER_bSource, "RESPPERS", true));
            this.uteRespPers.MaxLength = 80;
            this.uteRespPers.Name = "uteRespPers";
            // 
            // ultraLabel16
            // 
            resources.ApplyResources(this.ultraLabel16, "ultraLabel16");
            this.ultraLabel16.Name = "ultraLabel16";
            // 
            // uteLeadFio
            // 
            resources.ApplyResources(this.uteLeadFio, "uteLeadFio");
            this.uteLeadFio.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.HBPARTNER_bSource, "LEADFIO", true));
            this.uteLeadFio.MaxLength = 50;
            this.uteLeadFio.Name = "uteLeadFio";
            // 
            // uceDFDenied
            // 
            resources.ApplyResources(this.uceDFDenied, "uceDFDenied");
            this.uceDFDenied.Name = "uceDFDenied";
            this.uceDFDenied.CheckedChanged += new System.EventHandler(this.uceDFDenied_CheckedChanged);
            // 
            // uteCert
            // 
            resources.ApplyResources(this.uteCert, "uteCert");
            appearance3.BackColor = System.Drawing.Color.Cornsilk;
            this.uteCert.Appearance = appearance3;
            this.uteCert.BackColor = System.Drawing.Color.Cornsilk;
            this.uteCert.MaxLength = 11;
            this.uteCert.Name = "uteCert";
            // 
            // ultraLabel15
            // 
            resources.ApplyResources(this.ultraLabel15, "ultraLabel15");
            this.ultraLabel15.Name = "ultraLabel15";
            // 
            // uteLic
            // 
            resources.ApplyResources(this.uteLic, "uteLic");
            appearance4.BackColor = System.Drawing.Color.Cornsilk;
            this.uteLic.Appearance = appearance4;
            this.uteLic.BackColor = System.Drawing.Color.Cornsilk;
            this.uteLic.MaxLength = 11;
            this.uteLic.Name = "uteLic";
            // 
            // ultraLabel14
            // 
            resources.ApplyResources(this.ultraLabel14, "ultraLabel14");
            this.ultraLabel14.Name = "ultraLabel14";
            // 
            // ultrBtnLoadFromInet
            // 
            resources.ApplyResources(this.ultrBtnLoadFromInet, "ultrBtnLoadFromInet");
            this.ultrBtnLoadFromInet.Name = "ultrBtnLoadFromInet";
            resources.ApplyResources(ultraToolTipInfo1, "ultraToolTipInfo1");
            this.ultraToolTipManager1.SetUltraToolTip(this.ultrBtnLoadFromInet, ultraToolTipInfo1);
            this.ultrBtnLoadFromInet.Click += new System.EventHandler(this.ultrBtnLoadFromInet_Click);
            // 
            // ultraLabel12
            // 
            resources.ApplyResources(this.ultraLabel12, "ultraLabel12");
            this.ultraLabel12.Name = "ultraLabel12";
            // 
            // utxtDept
            // 
            resources.ApplyResources(this.utxtDept, "utxtDept");
            this.utxtDept.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.HBPARTNER_bSource, "DEPT", true));
            this.utxtDept.MaxLength = 4;
            this.utxtDept.Name = "utxtDept";
            this.utxtDept.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // ultraCheckEditor2
            // 
            this.ultraCheckEditor2.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.HBPARTNER_bSource, "CALCCONTROL", true));
            resources.ApplyResources(this.ultraCheckEditor2, "ultraCheckEditor2");
            this.ultraCheckEditor2.Name = "ultraCheckEditor2";
            // 
            // NUM_NREZ_uce
            // 
            this.NUM_NREZ_uce.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.HBPARTNER_bSource, "NREZ", true));
            resources.ApplyResources(this.NUM_NREZ_uce, "NUM_NREZ_uce");
            this.NUM_NREZ_uce.Name = "NUM_NREZ_uce";
            this.NUM_NREZ_uce.CheckedChanged += new System.EventHandler(this.NUM_NEZ_uce_CheckedChanged);
            // 
            // ultraLabel11
            // 
            resources.ApplyResources(this.ultraLabel11, "ultraLabel11");
            this.ultraLabel11.Name = "ultraLabel11";
            // 
            // DRAGMET_ultraTextEditor
            // 
            resources.ApplyResources(this.DRAGMET_ultraTextEditor, "DRAGMET_ultraTextEditor");
            this.DRAGMET_ultraTextEditor.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.HBPARTNER_bSource, "DRAGMET", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.DRAGMET_ultraTextEditor.MaxLength = 8;
            this.DRAGMET_ultraTextEditor.Name = "DRAGMET_ultraTextEditor";
            this.DRAGMET_ultraTextEditor.TextChanged += new System.EventHandler(this.DataChanged);
            this.DRAGMET_ultraTextEditor.Validating += new System.ComponentModel.CancelEventHandler(this.DRAGMET_ultraTextEditor_Validating);
            // 
            // ultraLabel8
            // 
            resources.ApplyResources(this.ultraLabel8, "ultraLabel8");
            this.ultraLabel8.Name = "ultraLabel8";
            // 
            // Address_ultraTextEditor
            // 
            this.Address_ultraTextEditor.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.Adr_bSource, "ADDADDRESS", true));
            resources.ApplyResources(this.Address_ultraTextEditor, "Address_ultraTextEditor");
            this.Address_ultraTextEditor.MaxLength = 250;
            this.Address_ultraTextEditor.Name = "Address_ultraTextEditor";
            this.Address_ultraTextEditor.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // Adr_bSource
            // 
            this.Adr_bSource.DataMember = "HBPARTNERADR";
            this.Adr_bSource.DataSource = this.PartnerOneDS;
            this.Adr_bSource.CurrentItemChanged += new System.EventHandler(this.DataChanged);
            this.Adr_bSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.bSource_ListChanged);
            // 
            // ultraLabel5
            // 
            resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
            this.ultraLabel5.Name = "ultraLabel5";
            // 
            // ultraLabel4
            // 
            resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
            this.ultraLabel4.Name = "ultraLabel4";
            // 
            // ultraLabel3
            // 
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.Name = "ultraLabel3";
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // INDTAXNUM_ultraTextEditor
            // 
            resources.ApplyResources(this.INDTAXNUM_ultraTextEditor, "INDTAXNUM_ultraTextEditor");
            this.INDTAXNUM_ultraTextEditor.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.HBPARTNER_bSource, "INDTAXNUM", true));
            this.INDTAXNUM_ultraTextEditor.MaxLength = 12;
            this.INDTAXNUM_ultraTextEditor.Name = "INDTAXNUM_ultraTextEditor";
            this.INDTAXNUM_ultraTextEditor.TextChanged += new System.EventHandler(this.INDTAXNUM_ultraTextEditor_TextChanged);
            this.INDTAXNUM_ultraTextEditor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.INDTAXNUM_ultraTextEditor_KeyPress);
            this.INDTAXNUM_ultraTextEditor.Validating += new System.ComponentModel.CancelEventHandler(this.INDTAXNUM_ultraTextEditor_Validating);
            // 
            // CodeNDS_ultraTextEditor
            // 
            resources.ApplyResources(this.CodeNDS_ultraTextEditor, "CodeNDS_ultraTextEditor");
            this.CodeNDS_ultraTextEditor.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.HBPARTNER_bSource, "CODENDS", true));
            this.CodeNDS_ultraTextEditor.MaxLength = 10;
            this.CodeNDS_ultraTextEditor.Name = "CodeNDS_ultraTextEditor";
            this.CodeNDS_ultraTextEditor.TextChanged += new System.EventHandler(this.DataChanged);
            this.CodeNDS_ultraTextEditor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ultraTextEditor_KeyPress);
            this.CodeNDS_ultraTextEditor.Validating += new System.ComponentModel.CancelEventHandler(this.CodeNDS_ultraTextEditor_Validating);
            // 
            // SHORTNAME_ultraTextEditor
            // 
            resources.ApplyResources(this.SHORTNAME_ultraTextEditor, "SHORTNAME_ultraTextEditor");
            appearance5.BackColor = System.Drawing.Color.Cornsilk;
            this.SHORTNAME_ultraTextEditor.Appearance = appearance5;
            this.SHORTNAME_ultraTextEditor.BackColor = System.Drawing.Color.Cornsilk;
            this.SHORTNAME_ultraTextEditor.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.HBPARTNER_bSource, "SHORTNAME", true));
            this.SHORTNAME_ultraTextEditor.MaxLength = 500;
            this.SHORTNAME_ultraTextEditor.Name = "SHORTNAME_ultraTextEditor";
            this.SHORTNAME_ultraTextEditor.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // NAME_ultraTextEditor
            // 
            resources.ApplyResources(this.NAME_ultraTextEditor, "NAME_ultraTextEditor");
            appearance6.BackColor = System.Drawing.Color.Cornsilk;
            this.NAME_ultraTextEditor.Appearance = appearance6;
            this.NAME_ultraTextEditor.BackColor = System.Drawing.Color.Cornsilk;
            this.NAME_ultraTextEditor.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.HBPARTNER_bSource, "NAME", true));
            this.NAME_ultraTextEditor.MaxLength = 500;
            this.NAME_ultraTextEditor.Name = "NAME_ultraTextEditor";
            this.NAME_ultraTextEditor.TextChanged += new System.EventHandler(this.DataChanged);
            this.NAME_ultraTextEditor.Validated += new System.EventHandler(this.NAME_ultraTextEditor_Validated);
            // 
            // NUM_ultraTextEditor
            // 
            resources.ApplyResources(this.NUM_ultraTextEditor, "NUM_ultraTextEditor");
            appearance7.BackColor = System.Drawing.Color.Cornsilk;
            this.NUM_ultraTextEditor.Appearance = appearance7;
            this.NUM_ultraTextEditor.BackColor = System.Drawing.Color.Cornsilk;
            this.NUM_ultraTextEditor.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.HBPARTNER_bSource, "NUM", true));
            this.NUM_ultraTextEditor.MaxLength = 10;
            this.NUM_ultraTextEditor.Name = "NUM_ultraTextEditor";
            this.NUM_ultraTextEditor.ValueChanged += new System.EventHandler(this.DataChanged);
            this.NUM_ultraTextEditor.TextChanged += new System.EventHandler(this.DataChanged);
            this.NUM_ultraTextEditor.Validating += new System.ComponentModel.CancelEventHandler(this.NUM_ultraTextEditor_Validating);
            // 
            // Acc_ultraGroupBox
            // 
            this.Acc_ultraGroupBox.Controls.Add(this.ultraLabel7);
            this.Acc_ultraGroupBox.Controls.Add(this.CurrName_ultraTextEditor);
            this.Acc_ultraGroupBox.Controls.Add(this.ultraLabel9);
            this.Acc_ultraGroupBox.Controls.Add(this.ultraLabel10);
            this.Acc_ultraGroupBox.Controls.Add(this.ultraLabel6);
            this.Acc_ultraGroupBox.Controls.Add(this.AccTypeName_ultraTextEditor);
            this.Acc_ultraGroupBox.Controls.Add(this.BankName_ultraTextEditor);
            this.Acc_ultraGroupBox.Controls.Add(this.AccNum_ultraTextEditor);
            resources.ApplyResources(this.Acc_ultraGroupBox, "Acc_ultraGroupBox");
            this.Acc_ultraGroupBox.Name = "Acc_ultraGroupBox";
            // 
            // ultraLabel7
            // 
            resources.ApplyResources(this.ultraLabel7, "ultraLabel7");
            this.ultraLabel7.Name = "ultraLabel7";
            // 
            // CurrName_ultraTextEditor
            // 
            resources.ApplyResources(editorButton4, "editorButton4");
            this.CurrName_ultraTextEditor.ButtonsRight.Add(editorButton4);
            this.CurrName_ultraTextEditor.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.Bnk_bSource, "CURRNAME", true));
            resources.ApplyResources(this.CurrName_ultraTextEditor, "CurrName_ultraTextEditor");
            this.CurrName_ultraTextEditor.Name = "CurrName_ultraTextEditor";
            this.CurrName_ultraTextEditor.ReadOnly = true;
            this.CurrName_ultraTextEditor.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.CurrName_ultraTextEditor_EditorButtonClick);
            this.CurrName_ultraTextEditor.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // Bnk_bSource
            // 
            this.Bnk_bSource.DataMember = "HBPARTNERBNK";
            this.Bnk_bSource.DataSource = this.PartnerOneDS;
            this.Bnk_bSource.CurrentItemChanged += new System.EventHandler(this.DataChanged);
            this.Bnk_bSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.bSource_ListChanged);
            // 
            // ultraLabel9
            // 
            resources.ApplyResources(this.ultraLabel9, "ultraLabel9");
            this.ultraLabel9.Name = "ultraLabel9";
            // 
            // ultraLabel10
            // 
            resources.ApplyResources(this.ultraLabel10, "ultraLabel10");
            this.ultraLabel10.Name = "ultraLabel10";
            // 
            // ultraLabel6
            // 
            resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
            this.ultraLabel6.Name = "ultraLabel6";
            // 
            // AccTypeName_ultraTextEditor
            // 
            resources.ApplyResources(editorButton5, "editorButton5");
            this.AccTypeName_ultraTextEditor.ButtonsRight.Add(editorButton5);
            this.AccTypeName_ultraTextEditor.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.Bnk_bSource, "ACCTYPENAME", true));
            resources.ApplyResources(this.AccTypeName_ultraTextEditor, "AccTypeName_ultraTextEditor");
            this.AccTypeName_ultraTextEditor.Name = "AccTypeName_ultraTextEditor";
            this.AccTypeName_ultraTextEditor.ReadOnly = true;
            this.AccTypeName_ultraTextEditor.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.AccTypeName_ultraTextEditor_EditorButtonClick);
            this.AccTypeName_ultraTextEditor.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // BankName_ultraTextEditor
            // 
            resources.ApplyResources(editorButton6, "editorButton6");
            this.BankName_ultraTextEditor.ButtonsRight.Add(editorButton6);
            this.BankName_ultraTextEditor.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.Bnk_bSource, "BANKNAME", true));
            resources.ApplyResources(this.BankName_ultraTextEditor, "BankName_ultraTextEditor");
            this.BankName_ultraTextEditor.Name = "BankName_ultraTextEditor";
            this.BankName_ultraTextEditor.ReadOnly = true;
            this.BankName_ultraTextEditor.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.BankName_ultraTextEditor_EditorButtonClick);
            this.BankName_ultraTextEditor.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // AccNum_ultraTextEditor
            // 
            this.AccNum_ultraTextEditor.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.Bnk_bSource, "ACCNUM", true));
            resources.ApplyResources(this.AccNum_ultraTextEditor, "AccNum_ultraTextEditor");
            this.AccNum_ultraTextEditor.MaxLength = 20;
            this.AccNum_ultraTextEditor.Name = "AccNum_ultraTextEditor";
            this.AccNum_ultraTextEditor.TextChanged += new System.EventHandler(this.DataChanged);
            //
            // ultraTabPageControl2
            // 
            resources.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
            this.ultraTabPageControl2.Controls.Add(this.ultraGrid1);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            // 
            // ultraGrid1
            // 
            this.ultraGrid1.DataSource = this.Bnk_bSource;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraGrid1.DisplayLayout.Appearance = appearance8;
            this.ultraGrid1.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn1.Width = 14;
            ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn2.Width = 72;
            ultraGridColumn3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn3.Width = 51;
            ultraGridColumn4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn4.Header.VisiblePosition = 4;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn4.Width = 45;
            ultraGridColumn5.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn5.Header.VisiblePosition = 6;
            ultraGridColumn5.MinWidth = 80;
            ultraGridColumn5.Width = 132;
            ultraGridColumn6.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn6.Header.VisiblePosition = 3;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn6.Width = 75;
            ultraGridColumn7.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn7.Header.VisiblePosition = 5;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn7.Width = 94;
            ultraGridColumn8.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn8.Header.VisiblePosition = 9;
            ultraGridColumn8.MinWidth = 100;
            ultraGridColumn8.Width = 265;
            ultraGridColumn9.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn9.Header.VisiblePosition = 7;
            ultraGridColumn9.MinWidth = 150;
            ultraGridColumn9.Width = 249;
            ultraGridColumn10.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn10.Header.VisiblePosition = 8;
            ultraGridColumn10.MinWidth = 100;
            ultraGridColumn10.Width = 112;
            ultraGridColumn11.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn11.Header.VisiblePosition = 10;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn11.MinWidth = 95;
            ultraGridColumn11.Width = 95;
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
            ultraGridColumn11});
            ultraGridBand1.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ultraGrid1.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraGrid1.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGrid1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance9.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid1.DisplayLayout.GroupByBox.Appearance = appearance9;
            appearance10.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGrid1.DisplayLayout.GroupByBox.BandLabelAppearance = appearance10;
            this.ultraGrid1.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGrid1.DisplayLayout.GroupByBox.Hidden = true;
            appearance11.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance11.BackColor2 = System.Drawing.SystemColors.Control;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance11.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGrid1.DisplayLayout.GroupByBox.PromptAppearance = appearance11;
            this.ultraGrid1.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid1.DisplayLayout.MaxRowScrollRegions = 1;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraGrid1.DisplayLayout.Override.ActiveCellAppearance = appearance12;
            appearance13.BackColor = System.Drawing.SystemColors.Highlight;
            appearance13.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraGrid1.DisplayLayout.Override.ActiveRowAppearance = appearance13;
            this.ultraGrid1.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ultraGrid1.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            this.ultraGrid1.DisplayLayout.Override.CardAreaAppearance = appearance14;
            appearance15.BorderColor = System.Drawing.Color.Silver;
            appearance15.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraGrid1.DisplayLayout.Override.CellAppearance = appearance15;
            this.ultraGrid1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraGrid1.DisplayLayout.Override.CellPadding = 0;
            appearance16.BackColor = System.Drawing.SystemColors.Control;
            appearance16.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance16.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance16.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid1.DisplayLayout.Override.GroupByRowAppearance = appearance16;
            resources.ApplyResources(appearance17, "appearance16");
            this.ultraGrid1.DisplayLayout.Override.HeaderAppearance = appearance17;
            this.ultraGrid1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGrid1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            appearance18.BorderColor = System.Drawing.Color.Silver;
            this.ultraGrid1.DisplayLayout.Override.RowAppearance = appearance18;
            this.ultraGrid1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid1.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid1.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance19.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraGrid1.DisplayLayout.Override.TemplateAddRowAppearance = appearance19;
            this.ultraGrid1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGrid1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGrid1.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ultraGrid1.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            resources.ApplyResources(this.ultraGrid1, "ultraGrid1");
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ugBank_DoubleClickRow);
            // 
            // ultraTabPageControl3
            // 
            resources.ApplyResources(this.ultraTabPageControl3, "ultraTabPageControl3");
            this.ultraTabPageControl3.Controls.Add(this.ultraGrid2);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            // 
            // ultraGrid2
            // 
            this.ultraGrid2.DataSource = this.Adr_bSource;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            appearance20.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraGrid2.DisplayLayout.Appearance = appearance20;
            this.ultraGrid2.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn12.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn12.Header.VisiblePosition = 0;
            ultraGridColumn12.Hidden = true;
            ultraGridColumn12.Width = 14;
            ultraGridColumn13.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn13.Header.VisiblePosition = 1;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn13.Width = 22;
            ultraGridColumn14.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn14.Header.VisiblePosition = 2;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn14.MinWidth = 150;
            ultraGridColumn14.Width = 150;
            ultraGridColumn15.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn15.Header.VisiblePosition = 3;
            ultraGridColumn15.Hidden = true;
            ultraGridColumn15.Width = 50;
            ultraGridColumn16.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn16.Header.VisiblePosition = 4;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn16.Width = 66;
            ultraGridColumn17.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn17.Header.VisiblePosition = 11;
            ultraGridColumn17.MinWidth = 150;
            ultraGridColumn17.Width = 424;
            ultraGridColumn18.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn18.Header.VisiblePosition = 5;
            ultraGridColumn18.Hidden = true;
            ultraGridColumn18.Width = 90;
            ultraGridColumn19.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn19.Header.VisiblePosition = 6;
            ultraGridColumn19.Hidden = true;
            ultraGridColumn19.Width = 107;
            ultraGridColumn20.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            resources.ApplyResources(ultraGridColumn20.Header, "ultraGridColumn64.Header");
            ultraGridColumn20.Header.VisiblePosition = 7;
            ultraGridColumn20.MinWidth = 100;
            ultraGridColumn20.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn20.Width = 104;
            ultraGridColumn20.ForceApplyResources = "Header";
            ultraGridColumn21.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn21.Header.VisiblePosition = 8;
            ultraGridColumn21.Hidden = true;
            ultraGridColumn21.Width = 132;
            ultraGridColumn22.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn22.Header.VisiblePosition = 9;
            ultraGridColumn22.MinWidth = 100;
            ultraGridColumn22.Width = 102;
            ultraGridColumn23.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn23.Header.VisiblePosition = 10;
            ultraGridColumn23.MinWidth = 126;
            ultraGridColumn23.Width = 128;
            ultraGridColumn24.Header.VisiblePosition = 12;
            ultraGridColumn24.Hidden = true;
            ultraGridColumn24.Width = 15;
            ultraGridColumn25.Header.VisiblePosition = 13;
            ultraGridColumn25.Hidden = true;
            ultraGridColumn25.Width = 32;
            ultraGridColumn26.Header.VisiblePosition = 14;
            ultraGridColumn26.Hidden = true;
            ultraGridColumn26.Width = 27;
            ultraGridColumn27.Header.VisiblePosition = 15;
            ultraGridColumn27.Hidden = true;
            ultraGridColumn27.Width = 38;
            ultraGridColumn28.Header.VisiblePosition = 16;
            ultraGridColumn28.Hidden = true;
            ultraGridColumn28.Width = 27;
            ultraGridColumn29.Header.VisiblePosition = 17;
            ultraGridColumn29.Hidden = true;
            ultraGridColumn29.Width = 42;
            ultraGridColumn30.Header.VisiblePosition = 18;
            ultraGridColumn30.Hidden = true;
            ultraGridColumn30.Width = 36;
            ultraGridColumn31.Header.VisiblePosition = 19;
            ultraGridColumn31.Hidden = true;
            ultraGridColumn31.Width = 53;
            ultraGridColumn32.Header.VisiblePosition = 20;
            ultraGridColumn32.Hidden = true;
            ultraGridColumn32.Width = 54;
            ultraGridColumn33.Header.VisiblePosition = 21;
            ultraGridColumn33.Hidden = true;
            ultraGridColumn33.Width = 65;
            ultraGridColumn34.Header.VisiblePosition = 22;
            ultraGridColumn34.Hidden = true;
            ultraGridColumn34.Width = 70;
            ultraGridColumn35.Header.VisiblePosition = 23;
            ultraGridColumn35.Hidden = true;
            ultraGridColumn35.Width = 84;
            ultraGridColumn36.Header.VisiblePosition = 24;
            ultraGridColumn36.Hidden = true;
            ultraGridColumn36.Width = 64;
            ultraGridColumn37.Header.VisiblePosition = 25;
            ultraGridColumn37.Hidden = true;
            ultraGridColumn37.Width = 86;
            ultraGridColumn38.Header.VisiblePosition = 26;
            ultraGridColumn38.Hidden = true;
            ultraGridColumn38.Width = 63;
            ultraGridColumn39.Header.VisiblePosition = 27;
            ultraGridColumn39.Hidden = true;
            ultraGridColumn39.Width = 94;
            ultraGridColumn40.Header.VisiblePosition = 28;
            ultraGridColumn40.Hidden = true;
            ultraGridColumn40.Width = 51;
            ultraGridColumn41.Header.VisiblePosition = 29;
            ultraGridColumn41.Hidden = true;
            ultraGridColumn41.Width = 85;
            ultraGridBand2.Columns.AddRange(new object[] {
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
            ultraGridColumn38,
            ultraGridColumn39,
            ultraGridColumn40,
            ultraGridColumn41});
            ultraGridBand2.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ultraGrid2.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.ultraGrid2.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGrid2.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance21.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance21.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid2.DisplayLayout.GroupByBox.Appearance = appearance21;
            appearance22.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGrid2.DisplayLayout.GroupByBox.BandLabelAppearance = appearance22;
            this.ultraGrid2.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGrid2.DisplayLayout.GroupByBox.Hidden = true;
            appearance23.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance23.BackColor2 = System.Drawing.SystemColors.Control;
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance23.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGrid2.DisplayLayout.GroupByBox.PromptAppearance = appearance23;
            this.ultraGrid2.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid2.DisplayLayout.MaxRowScrollRegions = 1;
            appearance24.BackColor = System.Drawing.SystemColors.Window;
            appearance24.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraGrid2.DisplayLayout.Override.ActiveCellAppearance = appearance24;
            appearance25.BackColor = System.Drawing.SystemColors.Highlight;
            appearance25.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraGrid2.DisplayLayout.Override.ActiveRowAppearance = appearance25;
            this.ultraGrid2.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ultraGrid2.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid2.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid2.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid2.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            this.ultraGrid2.DisplayLayout.Override.CardAreaAppearance = appearance26;
            appearance27.BorderColor = System.Drawing.Color.Silver;
            appearance27.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraGrid2.DisplayLayout.Override.CellAppearance = appearance27;
            this.ultraGrid2.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraGrid2.DisplayLayout.Override.CellPadding = 0;
            appearance28.BackColor = System.Drawing.SystemColors.Control;
            appearance28.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance28.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance28.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance28.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid2.DisplayLayout.Override.GroupByRowAppearance = appearance28;
            resources.ApplyResources(appearance29, "appearance28");
            this.ultraGrid2.DisplayLayout.Override.HeaderAppearance = appearance29;
            this.ultraGrid2.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGrid2.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance30.BackColor = System.Drawing.SystemColors.Window;
            appearance30.BorderColor = System.Drawing.Color.Silver;
            this.ultraGrid2.DisplayLayout.Override.RowAppearance = appearance30;
            this.ultraGrid2.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid2.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid2.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid2.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance31.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraGrid2.DisplayLayout.Override.TemplateAddRowAppearance = appearance31;
            this.ultraGrid2.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGrid2.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGrid2.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            resources.ApplyResources(this.ultraGrid2, "ultraGrid2");
            this.ultraGrid2.Name = "ultraGrid2";
            this.ultraGrid2.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ugAdr_DoubleClickRow);
            // 
            // ultraTabPageControl4
            // 
            resources.ApplyResources(this.ultraTabPageControl4, "ultraTabPageControl4");
            this.ultraTabPageControl4.Controls.Add(this.ultraGrid3);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            // 
            // ultraGrid3
            // 
            this.ultraGrid3.DataSource = this.History_bSource;
            appearance32.BackColor = System.Drawing.SystemColors.Window;
            appearance32.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraGrid3.DisplayLayout.Appearance = appearance32;
            this.ultraGrid3.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn42.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn42.Header.VisiblePosition = 0;
            ultraGridColumn42.Hidden = true;
            ultraGridColumn42.Width = 32;
            ultraGridColumn43.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn43.Header.VisiblePosition = 2;
            ultraGridColumn43.Width = 154;
            ultraGridColumn44.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn44.Header.VisiblePosition = 3;
            ultraGridColumn44.Hidden = true;
            ultraGridColumn44.Width = 97;
            ultraGridColumn45.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn45.Header.VisiblePosition = 4;
            ultraGridColumn45.Width = 507;
            ultraGridColumn46.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn46.Header.VisiblePosition = 5;
            ultraGridColumn46.Hidden = true;
            ultraGridColumn46.Width = 131;
            ultraGridColumn47.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn47.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
            ultraGridColumn47.Header.VisiblePosition = 1;
            ultraGridColumn47.Width = 97;
            ultraGridColumn48.Header.VisiblePosition = 6;
            ultraGridColumn48.Hidden = true;
            ultraGridColumn48.Width = 80;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn42,
            ultraGridColumn43,
            ultraGridColumn44,
            ultraGridColumn45,
            ultraGridColumn46,
            ultraGridColumn47,
            ultraGridColumn48});
            ultraGridBand3.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ultraGrid3.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.ultraGrid3.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGrid3.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance33.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance33.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance33.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance33.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid3.DisplayLayout.GroupByBox.Appearance = appearance33;
            appearance34.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGrid3.DisplayLayout.GroupByBox.BandLabelAppearance = appearance34;
            this.ultraGrid3.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGrid3.DisplayLayout.GroupByBox.Hidden = true;
            appearance35.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance35.BackColor2 = System.Drawing.SystemColors.Control;
            appearance35.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance35.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGrid3.DisplayLayout.GroupByBox.PromptAppearance = appearance35;
            this.ultraGrid3.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid3.DisplayLayout.MaxRowScrollRegions = 1;
            appearance36.BackColor = System.Drawing.SystemColors.Window;
            appearance36.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraGrid3.DisplayLayout.Override.ActiveCellAppearance = appearance36;
            appearance37.BackColor = System.Drawing.SystemColors.Highlight;
            appearance37.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraGrid3.DisplayLayout.Override.ActiveRowAppearance = appearance37;
            this.ultraGrid3.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid3.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance38.BackColor = System.Drawing.SystemColors.Window;
            this.ultraGrid3.DisplayLayout.Override.CardAreaAppearance = appearance38;
            appearance39.BorderColor = System.Drawing.Color.Silver;
            appearance39.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraGrid3.DisplayLayout.Override.CellAppearance = appearance39;
            this.ultraGrid3.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraGrid3.DisplayLayout.Override.CellPadding = 0;
            appearance40.BackColor = System.Drawing.SystemColors.Control;
            appearance40.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance40.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance40.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance40.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid3.DisplayLayout.Override.GroupByRowAppearance = appearance40;
            resources.ApplyResources(appearance41, "appearance40");
            this.ultraGrid3.DisplayLayout.Override.HeaderAppearance = appearance41;
            this.ultraGrid3.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGrid3.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance42.BackColor = System.Drawing.SystemColors.Window;
            appearance42.BorderColor = System.Drawing.Color.Silver;
            this.ultraGrid3.DisplayLayout.Override.RowAppearance = appearance42;
            this.ultraGrid3.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid3.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid3.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid3.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance43.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraGrid3.DisplayLayout.Override.TemplateAddRowAppearance = appearance43;
            this.ultraGrid3.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGrid3.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGrid3.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            resources.ApplyResources(this.ultraGrid3, "ultraGrid3");
            this.ultraGrid3.Name = "ultraGrid3";
            this.ultraGrid3.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ultraGrid3_DoubleClickRow);
            // 
            // History_bSource
            // 
            this.History_bSource.DataMember = "HBPARTNERHISTORY";
            this.History_bSource.DataSource = this.PartnerOneDS;
            this.History_bSource.CurrentItemChanged += new System.EventHandler(this.DataChanged);
            this.History_bSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.bSource_ListChanged);
            // 
            // ultraTabPageControl5
            // 
            resources.ApplyResources(this.ultraTabPageControl5, "ultraTabPageControl5");
            this.ultraTabPageControl5.Controls.Add(this.ugPartnerExt);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            // 
            // ugPartnerExt
            // 
            this.ugPartnerExt.DataSource = this.Ext_bSource;
            ultraGridColumn49.Header.VisiblePosition = 0;
            ultraGridColumn49.Hidden = true;
            ultraGridColumn50.Header.VisiblePosition = 1;
            ultraGridColumn50.Hidden = true;
            resources.ApplyResources(ultraGridColumn51.Header, "ultraGridColumn3.Header");
            ultraGridColumn51.Header.VisiblePosition = 5;
            ultraGridColumn51.ForceApplyResources = "Header";
            resources.ApplyResources(ultraGridColumn52.Header, "ultraGridColumn4.Header");
            ultraGridColumn52.Header.VisiblePosition = 4;
            ultraGridColumn52.ForceApplyResources = "Header";
            resources.ApplyResources(ultraGridColumn53.Header, "ultraGridColumn5.Header");
            ultraGridColumn53.Header.VisiblePosition = 2;
            ultraGridColumn53.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn53.ForceApplyResources = "Header";
            ultraGridColumn54.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            ultraGridColumn54.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance44.Image = ((object)(resources.GetObject("appearance43.Image")));
            resources.ApplyResources(appearance44, "appearance43");
            ultraGridColumn54.CellButtonAppearance = appearance44;
            ultraGridColumn54.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            resources.ApplyResources(ultraGridColumn54.Header, "ultraGridColumn7.Header");
            ultraGridColumn54.Header.VisiblePosition = 3;
            ultraGridColumn54.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn54.Width = 279;
            ultraGridColumn54.ForceApplyResources = "Header";
            ultraGridBand4.Columns.AddRange(new object[] {
            ultraGridColumn49,
            ultraGridColumn50,
            ultraGridColumn51,
            ultraGridColumn52,
            ultraGridColumn53,
            ultraGridColumn54});
            ultraGridBand4.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            ultraGridBand4.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            ultraGridBand4.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.ugPartnerExt.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.ugPartnerExt.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugPartnerExt.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugPartnerExt.DisplayLayout.GroupByBox.Hidden = true;
            this.ugPartnerExt.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            resources.ApplyResources(this.ugPartnerExt, "ugPartnerExt");
            this.ugPartnerExt.Name = "ugPartnerExt";
            this.ugPartnerExt.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugPartnerExt_AfterCellUpdate);
            this.ugPartnerExt.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugPartnerExt_CellChange);
            this.ugPartnerExt.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugPartnerExt_ClickCellButton);
            this.ugPartnerExt.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.ugPartnerExt_CellDataError);
            this.ugPartnerExt.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.ugPartnerExt_ClickCell);
            // 
            // Ext_bSource
            // 
            this.Ext_bSource.DataMember = "HBPARTNEREXT";
            this.Ext_bSource.DataSource = this.PartnerOneDS;
            this.Ext_bSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.bSource_ListChanged);
            // 
            // ultraTabPageControl6
            // 
            resources.ApplyResources(this.ultraTabPageControl6, "ultraTabPageControl6");
            this.ultraTabPageControl6.Controls.Add(this.ugPartnerHistory);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            // 
            // ugPartnerHistory
            // 
            this.ugPartnerHistory.DataSource = this.bsEDKHistory;
            ultraGridColumn55.Header.VisiblePosition = 0;
            ultraGridColumn55.Hidden = true;
            ultraGridColumn56.Header.VisiblePosition = 1;
            ultraGridColumn56.Hidden = true;
            resources.ApplyResources(ultraGridColumn57.Header, "ultraGridColumn105.Header");
            ultraGridColumn57.Header.VisiblePosition = 3;
            ultraGridColumn57.Width = 86;
            ultraGridColumn57.ForceApplyResources = "Header";
            resources.ApplyResources(ultraGridColumn58.Header, "ultraGridColumn106.Header");
            ultraGridColumn58.Header.VisiblePosition = 4;
            ultraGridColumn58.Width = 60;
            ultraGridColumn58.ForceApplyResources = "Header";
            resources.ApplyResources(ultraGridColumn59.Header, "ultraGridColumn107.Header");
            ultraGridColumn59.Header.VisiblePosition = 5;
            ultraGridColumn59.Width = 90;
            ultraGridColumn59.ForceApplyResources = "Header";
            ultraGridColumn60.Header.VisiblePosition = 6;
            ultraGridColumn60.Hidden = true;
            ultraGridColumn60.Width = 131;
            resources.ApplyResources(ultraGridColumn61.Header, "ultraGridColumn109.Header");
            ultraGridColumn61.Header.VisiblePosition = 7;
            ultraGridColumn61.Width = 131;
            ultraGridColumn61.ForceApplyResources = "Header";
            resources.ApplyResources(ultraGridColumn62.Header, "ultraGridColumn110.Header");
            ultraGridColumn62.Header.VisiblePosition = 8;
            ultraGridColumn62.Width = 169;
            ultraGridColumn62.ForceApplyResources = "Header";
            resources.ApplyResources(ultraGridColumn63.Header, "ultraGridColumn111.Header");
            ultraGridColumn63.Header.VisiblePosition = 9;
            ultraGridColumn63.ForceApplyResources = "Header";
            resources.ApplyResources(ultraGridColumn64, "ultraGridColumn112");
            resources.ApplyResources(ultraGridColumn64.Header, "ultraGridColumn112.Header");
            ultraGridColumn64.Header.VisiblePosition = 10;
            ultraGridColumn64.ForceApplyResources = "|Header";
            resources.ApplyResources(ultraGridColumn65, "ultraGridColumn113");
            resources.ApplyResources(ultraGridColumn65.Header, "ultraGridColumn113.Header");
            ultraGridColumn65.Header.VisiblePosition = 2;
            ultraGridColumn65.ForceApplyResources = "|Header";
            ultraGridBand5.Columns.AddRange(new object[] {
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
            ultraGridColumn65});
            this.ugPartnerHistory.DisplayLayout.BandsSerializer.Add(ultraGridBand5);
            this.ugPartnerHistory.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugPartnerHistory.DisplayLayout.GroupByBox.Hidden = true;
            this.ugPartnerHistory.DisplayLayout.MaxColScrollRegions = 1;
            this.ugPartnerHistory.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugPartnerHistory.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugPartnerHistory.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugPartnerHistory.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugPartnerHistory.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugPartnerHistory.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugPartnerHistory.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            resources.ApplyResources(this.ugPartnerHistory, "ugPartnerHistory");
            this.ugPartnerHistory.Name = "ugPartnerHistory";
            this.ugPartnerHistory.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ugPartnerHistory_DoubleClickRow);
            // 
            // bsEDKHistory
            // 
            this.bsEDKHistory.DataMember = "HBPARTNER_CHECKPOINT";
            this.bsEDKHistory.DataSource = this.PartnerOneDS;
            // 
            // ultraTabPageControl7
            // 
            resources.ApplyResources(this.ultraTabPageControl7, "ultraTabPageControl7");
            this.ultraTabPageControl7.Controls.Add(this.ugContacts);
            this.ultraTabPageControl7.Controls.Add(this.ultraPanel2);
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            // 
            // ugContacts
            // 
            this.ugContacts.DataSource = this.Contacts_bSource;
            appearance45.BackColor = System.Drawing.SystemColors.Window;
            appearance45.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugContacts.DisplayLayout.Appearance = appearance45;
            this.ugContacts.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn66.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn66.Header.VisiblePosition = 0;
            ultraGridColumn66.Hidden = true;
            ultraGridColumn66.Width = 14;
            ultraGridColumn67.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn67.Header.VisiblePosition = 1;
            ultraGridColumn67.Hidden = true;
            ultraGridColumn67.Width = 72;
            ultraGridColumn68.Header.VisiblePosition = 2;
            ultraGridColumn68.Width = 384;
            ultraGridColumn69.Header.VisiblePosition = 3;
            ultraGridColumn69.Width = 374;
            ultraGridBand6.Columns.AddRange(new object[] {
            ultraGridColumn66,
            ultraGridColumn67,
            ultraGridColumn68,
            ultraGridColumn69});
            ultraGridBand6.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugContacts.DisplayLayout.BandsSerializer.Add(ultraGridBand6);
            this.ugContacts.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugContacts.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance46.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance46.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance46.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance46.BorderColor = System.Drawing.SystemColors.Window;
            this.ugContacts.DisplayLayout.GroupByBox.Appearance = appearance46;
            appearance47.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugContacts.DisplayLayout.GroupByBox.BandLabelAppearance = appearance47;
            this.ugContacts.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugContacts.DisplayLayout.GroupByBox.Hidden = true;
            appearance48.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance48.BackColor2 = System.Drawing.SystemColors.Control;
            appearance48.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance48.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugContacts.DisplayLayout.GroupByBox.PromptAppearance = appearance48;
            this.ugContacts.DisplayLayout.MaxColScrollRegions = 1;
            this.ugContacts.DisplayLayout.MaxRowScrollRegions = 1;
            appearance49.BackColor = System.Drawing.SystemColors.Window;
            appearance49.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugContacts.DisplayLayout.Override.ActiveCellAppearance = appearance49;
            appearance50.BackColor = System.Drawing.SystemColors.Highlight;
            appearance50.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugContacts.DisplayLayout.Override.ActiveRowAppearance = appearance50;
            this.ugContacts.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugContacts.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugContacts.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugContacts.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugContacts.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance51.BackColor = System.Drawing.SystemColors.Window;
            this.ugContacts.DisplayLayout.Override.CardAreaAppearance = appearance51;
            appearance52.BorderColor = System.Drawing.Color.Silver;
            appearance52.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugContacts.DisplayLayout.Override.CellAppearance = appearance52;
            this.ugContacts.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugContacts.DisplayLayout.Override.CellPadding = 0;
            appearance53.BackColor = System.Drawing.SystemColors.Control;
            appearance53.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance53.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance53.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance53.BorderColor = System.Drawing.SystemColors.Window;
            this.ugContacts.DisplayLayout.Override.GroupByRowAppearance = appearance53;
            resources.ApplyResources(appearance54, "appearance53");
            this.ugContacts.DisplayLayout.Override.HeaderAppearance = appearance54;
            this.ugContacts.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugContacts.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance55.BackColor = System.Drawing.SystemColors.Window;
            appearance55.BorderColor = System.Drawing.Color.Silver;
            this.ugContacts.DisplayLayout.Override.RowAppearance = appearance55;
            this.ugContacts.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugContacts.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugContacts.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugContacts.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance56.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugContacts.DisplayLayout.Override.TemplateAddRowAppearance = appearance56;
            this.ugContacts.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugContacts.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugContacts.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ugContacts.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            resources.ApplyResources(this.ugContacts, "ugContacts");
            this.ugContacts.Name = "ugContacts";
            this.ugContacts.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ugContacts_DoubleClickRow);
            // 
            // Contacts_bSource
            // 
            this.Contacts_bSource.DataMember = "HBPARTNERCONTACTS";
            this.Contacts_bSource.DataSource = this.PartnerOneDS;
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.uceSendDocUrl);
            resources.ApplyResources(this.ultraPanel2, "ultraPanel2");
            this.ultraPanel2.Name = "ultraPanel2";
            // 
            // uceSendDocUrl
            // 
            this.uceSendDocUrl.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.HBPARTNER_bSource, "SENDDOCURL", true));
            resources.ApplyResources(this.uceSendDocUrl, "uceSendDocUrl");
            this.uceSendDocUrl.Name = "uceSendDocUrl";
            this.uceSendDocUrl.CheckedChanged += new System.EventHandler(this.uceSendDocUrl_CheckedChanged);
            // 
            // ultraTabPageControl8
            // 
            resources.ApplyResources(this.ultraTabPageControl8, "ultraTabPageControl8");
            this.ultraTabPageControl8.Controls.Add(this.ultraLabel26);
            this.ultraTabPageControl8.Controls.Add(this.btIfrsLoadLic);
            this.ultraTabPageControl8.Controls.Add(this.edIfrsLicDate);
            this.ultraTabPageControl8.Controls.Add(this.edIfrsNameChild);
            this.ultraTabPageControl8.Controls.Add(this.edIfrsEdrpouChild);
            this.ultraTabPageControl8.Controls.Add(this.ultraLabel25);
            this.ultraTabPageControl8.Controls.Add(this.ultraLabel24);
            this.ultraTabPageControl8.Controls.Add(this.ultraLabel23);
            this.ultraTabPageControl8.Controls.Add(this.ultraLabel22);
            this.ultraTabPageControl8.Controls.Add(this.edIfrsOrgType);
            this.ultraTabPageControl8.Name = "ultraTabPageControl8";
            // 
            // ultraLabel26
            // 
            resources.ApplyResources(this.ultraLabel26, "ultraLabel26");
            this.ultraLabel26.Name = "ultraLabel26";
            // 
            // btIfrsLoadLic
            // 
            resources.ApplyResources(this.btIfrsLoadLic, "btIfrsLoadLic");
            this.btIfrsLoadLic.Name = "btIfrsLoadLic";
            this.btIfrsLoadLic.Click += new System.EventHandler(this.btIfrsLoadLic_Click);
            // 
            // edIfrsLicDate
            // 
            appearance57.BackColor = System.Drawing.Color.White;
            this.edIfrsLicDate.Appearance = appearance57;
            this.edIfrsLicDate.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.edIfrsLicDate, "edIfrsLicDate");
            this.edIfrsLicDate.MaxLength = 14;
            this.edIfrsLicDate.Name = "edIfrsLicDate";
            this.edIfrsLicDate.ReadOnly = true;
            // 
            // edIfrsNameChild
            // 
            resources.ApplyResources(this.edIfrsNameChild, "edIfrsNameChild");
            this.edIfrsNameChild.MaxLength = 250;
            this.edIfrsNameChild.Name = "edIfrsNameChild";
            this.edIfrsNameChild.TextChanged += new System.EventHandler(this.edIfrsNameChild_TextChanged);
            // 
            // edIfrsEdrpouChild
            // 
            resources.ApplyResources(this.edIfrsEdrpouChild, "edIfrsEdrpouChild");
            this.edIfrsEdrpouChild.MaxLength = 14;
            this.edIfrsEdrpouChild.Name = "edIfrsEdrpouChild";
            this.edIfrsEdrpouChild.TextChanged += new System.EventHandler(this.edIfrsEdrpouChild_TextChanged);
            // 
            // ultraLabel25
            // 
            resources.ApplyResources(this.ultraLabel25, "ultraLabel25");
            this.ultraLabel25.Name = "ultraLabel25";
            // 
            // ultraLabel24
            // 
            resources.ApplyResources(this.ultraLabel24, "ultraLabel24");
            this.ultraLabel24.Name = "ultraLabel24";
            // 
            // ultraLabel23
            // 
            resources.ApplyResources(this.ultraLabel23, "ultraLabel23");
            this.ultraLabel23.Name = "ultraLabel23";
            // 
            // ultraLabel22
            // 
            resources.ApplyResources(this.ultraLabel22, "ultraLabel22");
            this.ultraLabel22.Name = "ultraLabel22";
            // 
            // edIfrsOrgType
            // 
            resources.ApplyResources(this.edIfrsOrgType, "edIfrsOrgType");
            appearance58.BackColor = System.Drawing.Color.Cornsilk;
            this.edIfrsOrgType.Appearance = appearance58;
            this.edIfrsOrgType.BackColor = System.Drawing.Color.Cornsilk;
            resources.ApplyResources(editorButton3, "editorButton3");
            this.edIfrsOrgType.ButtonsRight.Add(editorButton3);
            this.edIfrsOrgType.Name = "edIfrsOrgType";
            this.edIfrsOrgType.ReadOnly = true;
            this.edIfrsOrgType.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.edIfrsOrgType_EditorButtonClick);
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.zvitColorPanel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            // 
            // zvitColorPanel1
            // 
            this.zvitColorPanel1.Controls.Add(this.ulvNav);
            this.zvitColorPanel1.Controls.Add(this.ultraLabel13);
            resources.ApplyResources(this.zvitColorPanel1, "zvitColorPanel1");
            this.zvitColorPanel1.Name = "zvitColorPanel1";
            // 
            // ulvNav
            // 
            this.ulvNav.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            resources.ApplyResources(this.ulvNav, "ulvNav");
            ultraListViewItem1.Key = "0";
            ultraListViewItem2.Key = "1";
            ultraListViewItem3.Key = "2";
            ultraListViewItem4.Key = "3";
            ultraListViewItem5.Key = "4";
            ultraListViewItem6.Key = "5";
            ultraListViewItem7.Key = "6";
            ultraListViewItem8.Key = "7";
            this.ulvNav.Items.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewItem[] {
            ultraListViewItem1,
            ultraListViewItem2,
            ultraListViewItem3,
            ultraListViewItem4,
            ultraListViewItem5,
            ultraListViewItem6,
            ultraListViewItem7,
            ultraListViewItem8});
            this.ulvNav.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.ulvNav.ItemSettings.HideSelection = false;
            this.ulvNav.Name = "ulvNav";
            this.ulvNav.ShowGroups = false;
            this.ulvNav.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.ulvNav.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
            this.ulvNav.ViewSettingsList.MultiColumn = false;
            this.ulvNav.ItemActivating += new Infragistics.Win.UltraWinListView.ItemActivatingEventHandler(this.ultraListView2_ItemActivating);
            this.ulvNav.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(this.ultraListView2_ItemActivated);
            // 
            // ultraLabel13
            // 
            appearance59.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints")));
            this.ultraLabel13.Appearance = appearance59;
            this.ultraLabel13.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            resources.ApplyResources(this.ultraLabel13, "ultraLabel13");
            this.ultraLabel13.Name = "ultraLabel13";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tabPages);
            this.panel1.Controls.Add(this.zvitColorLabel1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // tabPages
            // 
            appearance60.BackColor = System.Drawing.SystemColors.Control;
            appearance60.BackColor2 = System.Drawing.SystemColors.Control;
            appearance60.BackColorDisabled = System.Drawing.SystemColors.Control;
            appearance60.BackColorDisabled2 = System.Drawing.SystemColors.Control;
            this.tabPages.Appearance = appearance60;
            this.tabPages.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tabPages.Controls.Add(this.ultraTabPageControl1);
            this.tabPages.Controls.Add(this.ultraTabPageControl2);
            this.tabPages.Controls.Add(this.ultraTabPageControl3);
            this.tabPages.Controls.Add(this.ultraTabPageControl4);
            this.tabPages.Controls.Add(this.ultraTabPageControl5);
            this.tabPages.Controls.Add(this.ultraTabPageControl6);
            this.tabPages.Controls.Add(this.ultraTabPageControl7);
            this.tabPages.Controls.Add(this.ultraTabPageControl8);
            resources.ApplyResources(this.tabPages, "tabPages");
            this.tabPages.Name = "tabPages";
            this.tabPages.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tabPages.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Panel;
            appearance61.BackColor = System.Drawing.SystemColors.Control;
            appearance61.BackColor2 = System.Drawing.SystemColors.Control;
            _UltraTabPageControl1.Appearance = appearance61;
            _UltraTabPageControl1.TabPage = this.ultraTabPageControl1;
            resources.ApplyResources(_UltraTabPageControl1, "ultraTab1");
            _UltraTabPageControl1.ForceApplyResources = "";
            _UltraTabPageControl2.TabPage = this.ultraTabPageControl2;
            resources.ApplyResources(_UltraTabPageControl2, "ultraTab2");
            _UltraTabPageControl2.ForceApplyResources = "";
            _UltraTabPageControl3.TabPage = this.ultraTabPageControl3;
            resources.ApplyResources(_UltraTabPageControl3, "ultraTab3");
            _UltraTabPageControl3.ForceApplyResources = "";
            _UltraTabPageControl4.TabPage = this.ultraTabPageControl4;
            resources.ApplyResources(_UltraTabPageControl4, "ultraTab4");
            _UltraTabPageControl4.ForceApplyResources = "";
            _UltraTabPageControl5.Key = "4";
            _UltraTabPageControl5.TabPage = this.ultraTabPageControl5;
            resources.ApplyResources(_UltraTabPageControl5, "ultraTab5");
            _UltraTabPageControl5.ForceApplyResources = "";
            _UltraTabPageControl8.Key = "5";
            _UltraTabPageControl8.TabPage = this.ultraTabPageControl6;
            resources.ApplyResources(_UltraTabPageControl8, "ultraTab6");
            _UltraTabPageControl8.ForceApplyResources = "";
            _UltraTabPageControl7.TabPage = this.ultraTabPageControl7;
            resources.ApplyResources(_UltraTabPageControl7, "ultraTab7");
            _UltraTabPageControl7.ForceApplyResources = "";
            _UltraTabPageControl6.TabPage = this.ultraTabPageControl8;
            resources.ApplyResources(_UltraTabPageControl6, "ultraTab8");
            _UltraTabPageControl6.ForceApplyResources = "";
            this.tabPages.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            _UltraTabPageControl1,
            _UltraTabPageControl2,
            _UltraTabPageControl3,
            _UltraTabPageControl4,
            _UltraTabPageControl5,
            _UltraTabPageControl8,
            _UltraTabPageControl7,
            _UltraTabPageControl6});
            this.tabPages.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControl1_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            // 
            // zvitColorLabel1
            // 
            appearance62.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints1")));
            this.zvitColorLabel1.Appearance = appearance62;
            this.zvitColorLabel1.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            resources.ApplyResources(this.zvitColorLabel1, "zvitColorLabel1");
            this.zvitColorLabel1.Name = "zvitColorLabel1";
            // 
            // _UCPartner_Toolbars_Dock_Area_Left
            // 
            this._UCPartner_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCPartner_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._UCPartner_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._UCPartner_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._UCPartner_Toolbars_Dock_Area_Left, "_UCPartner_Toolbars_Dock_Area_Left");
            this._UCPartner_Toolbars_Dock_Area_Left.Name = "_UCPartner_Toolbars_Dock_Area_Left";
            this._UCPartner_Toolbars_Dock_Area_Left.ToolbarsManager = this.uToolbarsManager;
            // 
            // uToolbarsManager
            // 
            this.uToolbarsManager.DesignerFlags = 1;
            this.uToolbarsManager.DockWithinContainer = this;
            this.uToolbarsManager.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this.uToolbarsManager.LockToolbars = true;
            this.uToolbarsManager.ShowFullMenusDelay = 500;
            this.uToolbarsManager.ShowQuickCustomizeButton = false;
            UltraToolbar1.DockedColumn = 0;
            UltraToolbar1.DockedRow = 0;
            UltraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ButtonTool1,
            ButtonTool2,
            ButtonTool3,
            btnChkContrAgent});
            this.uToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            UltraToolbar1});
            resources.ApplyResources(ButtonTool4.SharedPropsInternal, "buttonTool1.SharedPropsInternal");
            ButtonTool4.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(ButtonTool5.SharedPropsInternal, "buttonTool2.SharedPropsInternal");
            ButtonTool5.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(ButtonTool6.SharedPropsInternal, "buttonTool3.SharedPropsInternal");
            ButtonTool6.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(btnPartnerOneAud.SharedPropsInternal, "buttonTool7.SharedPropsInternal");
            btnPartnerOneAud.ForceApplyResources = "SharedPropsInternal";
            this.uToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ButtonTool4,
            ButtonTool5,
            ButtonTool6,
            btnPartnerOneAud});
            this.uToolbarsManager.Visible = false;
            this.uToolbarsManager.BeforeToolbarListDropdown += new Infragistics.Win.UltraWinToolbars.BeforeToolbarListDropdownEventHandler(this.uToolbarsManager_BeforeToolbarListDropdown);
            this.uToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.uToolbarsManager_ToolClick);
            // 
            // _UCPartner_Toolbars_Dock_Area_Right
            // 
            this._UCPartner_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCPartner_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._UCPartner_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._UCPartner_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._UCPartner_Toolbars_Dock_Area_Right, "_UCPartner_Toolbars_Dock_Area_Right");
            this._UCPartner_Toolbars_Dock_Area_Right.Name = "_UCPartner_Toolbars_Dock_Area_Right";
            this._UCPartner_Toolbars_Dock_Area_Right.ToolbarsManager = this.uToolbarsManager;
            // 
            // _UCPartner_Toolbars_Dock_Area_Top
            // 
            this._UCPartner_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCPartner_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._UCPartner_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._UCPartner_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._UCPartner_Toolbars_Dock_Area_Top, "_UCPartner_Toolbars_Dock_Area_Top");
            this._UCPartner_Toolbars_Dock_Area_Top.Name = "_UCPartner_Toolbars_Dock_Area_Top";
            this._UCPartner_Toolbars_Dock_Area_Top.ToolbarsManager = this.uToolbarsManager;
            // 
            // _UCPartner_Toolbars_Dock_Area_Bottom
            // 
            this._UCPartner_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCPartner_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._UCPartner_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._UCPartner_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._UCPartner_Toolbars_Dock_Area_Bottom, "_UCPartner_Toolbars_Dock_Area_Bottom");
            this._UCPartner_Toolbars_Dock_Area_Bottom.Name = "_UCPartner_Toolbars_Dock_Area_Bottom";
            this._UCPartner_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.uToolbarsManager;
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.ContainingControl = this;
            // 
            // AdrTel_bSource
            // 
            this.AdrTel_bSource.DataMember = "HBPARTNERADRTEL";
            this.AdrTel_bSource.DataSource = this.PartnerOneDS;
            this.AdrTel_bSource.CurrentItemChanged += new System.EventHandler(this.DataChanged);
            this.AdrTel_bSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.bSource_ListChanged);
            // 
            // ContactsTel_bSource
            // 
            this.ContactsTel_bSource.DataMember = "HBPARTNERCONTACTSTEL";
            this.ContactsTel_bSource.DataSource = this.PartnerOneDS;
            // 
            // ContactsEMail_bSource
            // 
            this.ContactsEMail_bSource.DataMember = "HBPARTNERCONTACTSEMAIL";
            this.ContactsEMail_bSource.DataSource = this.PartnerOneDS;
            // 
            // UCPartner
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this._UCPartner_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._UCPartner_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._UCPartner_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._UCPartner_Toolbars_Dock_Area_Top);
            this.Name = "UCPartner";
            this.Load += new System.EventHandler(this.UCPartner_Load);

            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.NUM_NREZ_ultraTextEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HBPARTNER_bSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PartnerOneDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteKB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utePartnerTextID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteChkDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteRespPers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteLeadFio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceDFDenied)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteCert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteLic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtDept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUM_NREZ_uce)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DRAGMET_ultraTextEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Address_ultraTextEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Adr_bSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.INDTAXNUM_ultraTextEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CodeNDS_ultraTextEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SHORTNAME_ultraTextEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NAME_ultraTextEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUM_ultraTextEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Acc_ultraGroupBox)).EndInit();
            this.Acc_ultraGroupBox.ResumeLayout(false);
            this.Acc_ultraGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CurrName_ultraTextEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Bnk_bSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AccTypeName_ultraTextEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BankName_ultraTextEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AccNum_ultraTextEditor)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid2)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.History_bSource)).EndInit();
            this.ultraTabPageControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugPartnerExt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Ext_bSource)).EndInit();
            this.ultraTabPageControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugPartnerHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsEDKHistory)).EndInit();
            this.ultraTabPageControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugContacts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Contacts_bSource)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uceSendDocUrl)).EndInit();
            this.ultraTabPageControl8.ResumeLayout(false);
            this.ultraTabPageControl8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edIfrsLicDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edIfrsNameChild)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edIfrsEdrpouChild)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edIfrsOrgType)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.zvitColorPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ulvNav)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabPages)).EndInit();
            this.tabPages.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uToolbarsManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AdrTel_bSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContactsTel_bSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContactsEMail_bSource)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
