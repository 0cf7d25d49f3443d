namespace EvreTix.Nakl
{
    partial class UCDocNaklRst2
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn _DODp_TAB2_WMDTYPE_0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB2_WMDTYPE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn _DODp_TAB2_WMDTYPENAME_0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB2_WMDTYPENAME");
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
            Infragistics.Win.UltraWinDataSource.UltraDataColumn _DODp_TAB2_WMDTYPE_1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("TAB2_WMDTYPE");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn _DODp_TAB2_WMDTYPENAME_1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("TAB2_WMDTYPENAME");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.SpinEditorButton spinEditorButton1 = new Infragistics.Win.UltraWinEditors.SpinEditorButton();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("FJ1201501_TAB2", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn DODp_KodHer_0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn DODp_KodAg_0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CARDCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn DODp_NRec_0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RECNO");
            Infragistics.Win.UltraWinGrid.UltraGridColumn DODp_1N_004_0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB2_A1");
            Infragistics.Win.UltraWinGrid.UltraGridColumn _VRozldok_0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB2_A2");
            Infragistics.Win.UltraWinGrid.UltraGridColumn DODp_EmName_0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB2_A3");
            Infragistics.Win.UltraWinGrid.UltraGridColumn DODp_EmName9_0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB2_A4");
            Infragistics.Win.UltraWinGrid.UltraGridColumn DODp_EmName10_0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB2_A5");
            Infragistics.Win.UltraWinGrid.UltraGridColumn DODp_SuDocKl1_0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB2_A6");
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn DODp_SuPayn1_0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB2_A7");
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn DODp_Su20_0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB2_A8");
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn DODp_SuPdv20_0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB2_A9");
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn DODp_SuPreEks_0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB2_A10");
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn DODp_SuEks_0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB2_A11");
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn DODp_EKa1_0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB2_A3I");
            Infragistics.Win.UltraWinGrid.UltraGridColumn _EVp_ea595417_bfd3_4801_a50a_41f43faf9a75_0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAKLCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn DODp_DODT_0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAKLTYPE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn DODp_DODkt_0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PZOB");
            Infragistics.Win.UltraWinGrid.UltraGridColumn DODp_DODDatZap_0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB2_A1I");
            Infragistics.Win.UltraWinGrid.UltraGridColumn _VRTp_VRT_0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB2_WMDTYPE_STR");
            Infragistics.Win.UltraWinGrid.UltraGridColumn DODp_VRT_0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB2_WMDTYPE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn DODp_Pokaz_KOR_0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB2_KOR");
            Infragistics.Win.UltraWinGrid.UltraGridColumn DODp_Pokaz_NREZ_0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB2_NREZ");
            Infragistics.Win.UltraWinGrid.UltraGridColumn DODp_Rektifikaciya_0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB2_A5U");
            Infragistics.Win.UltraWinGrid.UltraGridColumn DODp_Pokaz_YERPN_0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAKLREG");
            Infragistics.Win.UltraWinGrid.UltraGridColumn DODp_Pokaz_PORCIYA_0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HNP");
            Infragistics.Win.UltraWinGrid.UltraGridColumn DODp_KodADGpl_0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB2_ABLEDRPOU");
            Infragistics.Win.UltraWinGrid.UltraGridColumn DODp_KodADGfilia_0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB2_ABLDEPT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn _DODp_f_2a_0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB2_A13");
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ALLp_VRT_0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB2_TP");
            Infragistics.Win.UltraWinGrid.UltraGridColumn DODp_DODp_NZ_0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB2_LIT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn DODp_f_3a_0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB2_A31");
            Infragistics.Win.UltraWinGrid.UltraGridColumn _DODp_f_3b_0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB2_D1_DKOR");
            Infragistics.Win.UltraWinGrid.UltraGridColumn DODp_f_3c_0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB2_D1_NUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn DODp_f_3d_0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB2_D1_DOTR");
            Infragistics.Win.UltraWinGrid.UltraGridColumn DODp_f_3e_0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB2_D1_PID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn DODp_f_10_0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB2_A71");
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn DODp_f_11_0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB2_A81");
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn DODp_f_12_0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB2_A14");
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn DODp_NRecTemp_0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB2_CX", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn _DODp_f_2b_0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB2_LGOT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn DODp_f_76_0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB2_A73");
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn DODp_f_77_0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB2_A83");
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn DODp_f_78_0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB2_Z");
            Infragistics.Win.UltraWinGrid.UltraGridColumn DODp_DKVNUZD_0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB2_CUSTDECDTR");
            Infragistics.Win.UltraWinGrid.UltraGridGroup _DODpg_1_0 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup0", 170561938);
            Infragistics.Win.UltraWinGrid.UltraGridGroup _DODpg_2_0 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup1", 170561939);
            Infragistics.Win.UltraWinGrid.UltraGridGroup _DODpg_3_0 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup2", 170561940);
            Infragistics.Win.UltraWinGrid.UltraGridGroup _DODpg_4_0 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup3", 170561941);
            Infragistics.Win.UltraWinGrid.UltraGridGroup _DODpg_5_0 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup4", 170561942);
            Infragistics.Win.UltraWinGrid.UltraGridGroup _DODpg_6_0 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup5", 170561943);
            Infragistics.Win.UltraWinGrid.UltraGridGroup _DODpg_8_0 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup6", 170561944);
            Infragistics.Win.UltraWinGrid.UltraGridGroup _DODpg_9_0 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup7", 170561945);
            Infragistics.Win.UltraWinGrid.UltraGridGroup _DODpg_10_0 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup8", 170561946);
            Infragistics.Win.UltraWinGrid.UltraGridGroup _DODpg_13_0 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup9", 170561947);
            Infragistics.Win.UltraWinGrid.UltraGridGroup _DODpg_14_0 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup10", 170561948);
            Infragistics.Win.UltraWinGrid.UltraGridGroup _DODpg_15_0 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("DocTypeGroup", 170561949);
            Infragistics.Win.UltraWinGrid.UltraGridGroup _lp_f_2a_0 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("A13_GRP", 170561950);
            Infragistics.Win.UltraWinGrid.UltraGridGroup _lp_f_3a3_7_0 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup11", 170561951);
            Infragistics.Win.UltraWinGrid.UltraGridGroup _lp_f_3b3_7_0 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup12", 170561952);
            Infragistics.Win.UltraWinGrid.UltraGridGroup _lp_f_3b_0 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup13", 170561953);
            Infragistics.Win.UltraWinGrid.UltraGridGroup _lp_f_3c_0 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup14", 170561954);
            Infragistics.Win.UltraWinGrid.UltraGridGroup _lp_f_3d_7_0 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup15", 170561955);
            Infragistics.Win.UltraWinGrid.UltraGridGroup _lp_f_3e_0 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup16", 170561956);
            Infragistics.Win.UltraWinGrid.UltraGridGroup _lp_f_3f_0 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup17", 170561957);
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings _SUMsl_DODp_1N_0_0 = new Infragistics.Win.UltraWinGrid.SummarySettings("A6_SUM", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "TAB2_A6", 8, true, "FJ1201501_TAB2", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "TAB2_A6", 8, true);
            Infragistics.Win.UltraWinGrid.SummarySettings _SUMsl_DODp_1N_1_0 = new Infragistics.Win.UltraWinGrid.SummarySettings("A7_SUM", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "TAB2_A7", 9, true, "FJ1201501_TAB2", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "TAB2_A7", 9, true);
            Infragistics.Win.UltraWinGrid.SummarySettings _SUMsl_DODp_1N_2_0 = new Infragistics.Win.UltraWinGrid.SummarySettings("A8_SUM", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "TAB2_A8", 10, true, "FJ1201501_TAB2", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "TAB2_A8", 10, true);
            Infragistics.Win.UltraWinGrid.SummarySettings _SUMsl_DODp_1N_3_0 = new Infragistics.Win.UltraWinGrid.SummarySettings("A9_SUM", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "TAB2_A9", 11, true, "FJ1201501_TAB2", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "TAB2_A9", 11, true);
            Infragistics.Win.UltraWinGrid.SummarySettings _SUMsl_DODp_1N_4_0 = new Infragistics.Win.UltraWinGrid.SummarySettings("A10_SUM", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "TAB2_A10", 12, true, "FJ1201501_TAB2", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "TAB2_A10", 12, true);
            Infragistics.Win.UltraWinGrid.SummarySettings _SUMsl_DODp_1N_5_0 = new Infragistics.Win.UltraWinGrid.SummarySettings("A11_SUM", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "TAB2_A11", 13, true, "FJ1201501_TAB2", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "TAB2_A11", 13, true);
            Infragistics.Win.UltraWinGrid.SummarySettings _SUMsl_DODp_f_2a_0 = new Infragistics.Win.UltraWinGrid.SummarySettings("A13_SUM", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "TAB2_A13", 28, true, "FJ1201501_TAB2", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "TAB2_A13", 28, true);
            Infragistics.Win.UltraWinGrid.SummarySettings _SUMsl_DODp_f_10_0 = new Infragistics.Win.UltraWinGrid.SummarySettings("A71_SUM", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "TAB2_A71", 36, true, "FJ1201501_TAB2", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "TAB2_A71", 36, true);
            Infragistics.Win.UltraWinGrid.SummarySettings _SUMsl_DODp_f_11_7_0 = new Infragistics.Win.UltraWinGrid.SummarySettings("A81_SUM", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "TAB2_A81", 37, true, "FJ1201501_TAB2", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "TAB2_A81", 37, true);
            Infragistics.Win.UltraWinGrid.SummarySettings _SUMsl_DODp_f_12_7_0 = new Infragistics.Win.UltraWinGrid.SummarySettings("A14_SUM", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "TAB2_A14", 38, true, "FJ1201501_TAB2", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "TAB2_A14", 38, true);
            Infragistics.Win.UltraWinGrid.SummarySettings _SUMsl_DODp_f_76_0 = new Infragistics.Win.UltraWinGrid.SummarySettings("A73_SUM", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "TAB2_A73", 41, true, "FJ1201501_TAB2", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "TAB2_A73", 41, true);
            Infragistics.Win.UltraWinGrid.SummarySettings _SUMsl_DODp_f_77_2_0 = new Infragistics.Win.UltraWinGrid.SummarySettings("A83_SUM", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "TAB2_A83", 42, true, "FJ1201501_TAB2", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "TAB2_A83", 42, true);
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsLblPer = new System.Windows.Forms.ToolStripLabel();
            this.tsComboPeriod = new System.Windows.Forms.ToolStripComboBox();
            this.tsComboYear = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.TypeRst_toolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.tsTypeRst = new System.Windows.Forms.ToolStripComboBox();
            this.tsLblStatus = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.tscbDept = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsState = new System.Windows.Forms.ToolStripComboBox();
            this.tsLblPortion = new System.Windows.Forms.ToolStripLabel();
            this.tsPortion = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btLoad1C = new System.Windows.Forms.ToolStripButton();
            this.ts = new ZvitClientInterface.ToolStripCheckBox();
            this.ultraDropDown1 = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            this.uDSrc = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.Top_uPanel = new Infragistics.Win.Misc.UltraPanel();
            this.uDateTimeEditor2 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.uDateTimeEditor1 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraTextEditor7 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditor4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTextEditor3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTextEditor2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTextEditor1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.Panel_Spec = new Infragistics.Win.Misc.UltraPanel();
            this.ultraTextEditor6 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditor5 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.uCheck3 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uCheck2 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uCheck1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.Tab2_bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.naklDS = new ZvitData.NaklDS();
            this.Main_bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.upState = new Infragistics.Win.Misc.UltraPanel();
            this.uCEditorPages = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uceState = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.uGrid = new ZvitClientInterface.InputGrid();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDropDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uDSrc)).BeginInit();
            this.Top_uPanel.ClientArea.SuspendLayout();
            this.Top_uPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uDateTimeEditor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uDateTimeEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).BeginInit();
            this.Panel_Spec.ClientArea.SuspendLayout();
            this.Panel_Spec.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCheck3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCheck2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCheck1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tab2_bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.naklDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Main_bindingSource)).BeginInit();
            this.upState.ClientArea.SuspendLayout();
            this.upState.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uCEditorPages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsLblPer,
            this.tsComboPeriod,
            this.tsComboYear,
            this.toolStripSeparator2,
            this.TypeRst_toolStripLabel,
            this.tsTypeRst,
            this.tsLblStatus,
            this.toolStripLabel2,
            this.tscbDept,
            this.toolStripLabel1,
            this.tsState,
            this.tsLblPortion,
            this.tsPortion,
            this.toolStripSeparator1,
            this.btLoad1C,
            this.ts});
            this.toolStrip1.Location = new System.Drawing.Point(0, 52);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1035, 31);
            this.toolStrip1.TabIndex = 10;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.Visible = false;
            // 
            // tsLblPer
            // 
            this.tsLblPer.Name = "tsLblPer";
            this.tsLblPer.Size = new System.Drawing.Size(58, 28);
            this.tsLblPer.Text = "Період";
            // 
            // tsComboPeriod
            // 
            this.tsComboPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsComboPeriod.Name = "tsComboPeriod";
            this.tsComboPeriod.Size = new System.Drawing.Size(121, 31);
            this.tsComboPeriod.SelectedIndexChanged += new System.EventHandler(this.tsComboPeriod_SelectedIndexChanged);
            // 
            // tsComboYear
            // 
            this.tsComboYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsComboYear.Name = "tsComboYear";
            this.tsComboYear.Size = new System.Drawing.Size(75, 31);
            this.tsComboYear.SelectedIndexChanged += new System.EventHandler(this.tsComboYear_SelectedIndexChanged);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // TypeRst_toolStripLabel
            // 
            this.TypeRst_toolStripLabel.Name = "TypeRst_toolStripLabel";
            this.TypeRst_toolStripLabel.Size = new System.Drawing.Size(35, 28);
            this.TypeRst_toolStripLabel.Text = "Тип";
            // 
            // tsTypeRst
            // 
            this.tsTypeRst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsTypeRst.Name = "tsTypeRst";
            this.tsTypeRst.Size = new System.Drawing.Size(220, 31);
            this.tsTypeRst.SelectedIndexChanged += new System.EventHandler(this.tsTypeRst_SelectedIndexChanged);
            // 
            // tsLblStatus
            // 
            this.tsLblStatus.Name = "tsLblStatus";
            this.tsLblStatus.Size = new System.Drawing.Size(0, 28);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(44, 28);
            this.toolStripLabel2.Text = "Філія";
            // 
            // tscbDept
            // 
            this.tscbDept.Name = "tscbDept";
            this.tscbDept.Size = new System.Drawing.Size(121, 31);
            this.tscbDept.SelectedIndexChanged += new System.EventHandler(this.tscbDept_SelectedIndexChanged);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(152, 28);
            this.toolStripLabel1.Text = "До Декларації з ПДВ";
            // 
            // tsState
            // 
            this.tsState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsState.Items.AddRange(new object[] {
            "Звітної",
            "Звітної нової"});
            this.tsState.Name = "tsState";
            this.tsState.Size = new System.Drawing.Size(121, 31);
            this.tsState.SelectedIndexChanged += new System.EventHandler(this.tsState_SelectedIndexChanged);
            // 
            // tsLblPortion
            // 
            this.tsLblPortion.Name = "tsLblPortion";
            this.tsLblPortion.Size = new System.Drawing.Size(63, 20);
            this.tsLblPortion.Text = " Порція";
            // 
            // tsPortion
            // 
            this.tsPortion.Name = "tsPortion";
            this.tsPortion.Size = new System.Drawing.Size(75, 28);
            this.tsPortion.SelectedIndexChanged += new System.EventHandler(this.tsPortion_SelectedIndexChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // btLoad1C
            // 
            this.btLoad1C.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btLoad1C.Image = global::EvreTix.Properties.Resources.Load1C;
            this.btLoad1C.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btLoad1C.Name = "btLoad1C";
            this.btLoad1C.Size = new System.Drawing.Size(29, 28);
            this.btLoad1C.Text = "Заповнити";
            this.btLoad1C.Click += new System.EventHandler(this.btLoad1C_Click);
            // 
            // ts
            // 
            this.ts.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.ts.Name = "ts";
            this.ts.Size = new System.Drawing.Size(210, 28);
            this.ts.Text = "Ознака квартального звітування";
            // 
            // ultraDropDown1
            // 
            this.ultraDropDown1.DataMember = "Band 0";
            this.ultraDropDown1.DataSource = this.uDSrc;
            appearance27.BackColor = System.Drawing.SystemColors.Window;
            appearance27.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraDropDown1.DisplayLayout.Appearance = appearance27;
            ultraGridBand3.ColHeadersVisible = false;
            _DODp_TAB2_WMDTYPE_0.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            _DODp_TAB2_WMDTYPE_0.Header.Caption = "Триває завантаження сторінки {0}...";
            _DODp_TAB2_WMDTYPE_0.Header.Enabled = false;
            _DODp_TAB2_WMDTYPE_0.Header.VisiblePosition = 0;
            _DODp_TAB2_WMDTYPE_0.Hidden = true;
            _DODp_TAB2_WMDTYPENAME_0.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            _DODp_TAB2_WMDTYPENAME_0.Header.Caption = "Триває завантаження сторінки {0}...";
            _DODp_TAB2_WMDTYPENAME_0.Header.Enabled = false;
            _DODp_TAB2_WMDTYPENAME_0.Header.VisiblePosition = 1;
            ultraGridBand3.Columns.AddRange(new object[] {
            _DODp_TAB2_WMDTYPE_0,
            _DODp_TAB2_WMDTYPENAME_0});
            ultraGridBand3.Header.Caption = "Триває завантаження сторінки {0}...";
            ultraGridBand3.Header.Enabled = false;
            ultraGridBand3.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.GroupLayout;
            this.ultraDropDown1.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.ultraDropDown1.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraDropDown1.DisplayLayout.BorderStyleCaption = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraDropDown1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance5.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance5.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance5.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraDropDown1.DisplayLayout.GroupByBox.Appearance = appearance5;
            appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraDropDown1.DisplayLayout.GroupByBox.BandLabelAppearance = appearance6;
            this.ultraDropDown1.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance7.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance7.BackColor2 = System.Drawing.SystemColors.Control;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraDropDown1.DisplayLayout.GroupByBox.PromptAppearance = appearance7;
            this.ultraDropDown1.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraDropDown1.DisplayLayout.MaxRowScrollRegions = 1;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraDropDown1.DisplayLayout.Override.ActiveCellAppearance = appearance8;
            appearance9.BackColor = System.Drawing.SystemColors.Highlight;
            appearance9.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraDropDown1.DisplayLayout.Override.ActiveRowAppearance = appearance9;
            this.ultraDropDown1.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraDropDown1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            this.ultraDropDown1.DisplayLayout.Override.CardAreaAppearance = appearance10;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            appearance11.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraDropDown1.DisplayLayout.Override.CellAppearance = appearance11;
            this.ultraDropDown1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.ultraDropDown1.DisplayLayout.Override.CellPadding = 0;
            appearance12.BackColor = System.Drawing.SystemColors.Control;
            appearance12.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance12.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance12.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraDropDown1.DisplayLayout.Override.GroupByRowAppearance = appearance12;
            appearance13.TextHAlignAsString = "Left";
            this.ultraDropDown1.DisplayLayout.Override.HeaderAppearance = appearance13;
            this.ultraDropDown1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraDropDown1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.BorderColor = System.Drawing.Color.Silver;
            this.ultraDropDown1.DisplayLayout.Override.RowAppearance = appearance14;
            this.ultraDropDown1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance15.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraDropDown1.DisplayLayout.Override.TemplateAddRowAppearance = appearance15;
            this.ultraDropDown1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraDropDown1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraDropDown1.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraDropDown1.DisplayMember = "TAB2_WMDTYPENAME";
            this.ultraDropDown1.Location = new System.Drawing.Point(14, 335);
            this.ultraDropDown1.Name = "ultraDropDown1";
            this.ultraDropDown1.Size = new System.Drawing.Size(103, 70);
            this.ultraDropDown1.TabIndex = 11;
            this.ultraDropDown1.Text = "ultraDropDown1";
            this.ultraDropDown1.ValueMember = "TAB2_WMDTYPE";
            this.ultraDropDown1.Visible = false;
            // 
            // uDSrc
            // 
            this.uDSrc.AllowAdd = false;
            this.uDSrc.AllowDelete = false;
            _DODp_TAB2_WMDTYPE_1.DataType = typeof(decimal);
            this.uDSrc.Band.Columns.AddRange(new object[] {
            _DODp_TAB2_WMDTYPE_1,
            _DODp_TAB2_WMDTYPENAME_1});
            this.uDSrc.ReadOnly = true;
            this.uDSrc.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "TAB2_WMDTYPE",
                        new decimal(new int[] {
                                1,
                                0,
                                0,
                                0}),
                        "TAB2_WMDTYPENAME",
                        "податкова"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "TAB2_WMDTYPE",
                        new decimal(new int[] {
                                2,
                                0,
                                0,
                                0}),
                        "TAB2_WMDTYPENAME",
                        "ВМД"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "TAB2_WMDTYPE",
                        new decimal(new int[] {
                                3,
                                0,
                                0,
                                0}),
                        "TAB2_WMDTYPENAME",
                        "чек"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "TAB2_WMDTYPE",
                        new decimal(new int[] {
                                4,
                                0,
                                0,
                                0}),
                        "TAB2_WMDTYPENAME",
                        "інше"})});
            // 
            // Top_uPanel
            // 
            appearance16.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.Top_uPanel.Appearance = appearance16;
            this.Top_uPanel.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            // 
            // Top_uPanel.ClientArea
            // 
            this.Top_uPanel.ClientArea.Controls.Add(this.uDateTimeEditor2);
            this.Top_uPanel.ClientArea.Controls.Add(this.uDateTimeEditor1);
            this.Top_uPanel.ClientArea.Controls.Add(this.ultraTextEditor7);
            this.Top_uPanel.ClientArea.Controls.Add(this.ultraLabel7);
            this.Top_uPanel.ClientArea.Controls.Add(this.ultraTextEditor4);
            this.Top_uPanel.ClientArea.Controls.Add(this.ultraTextEditor3);
            this.Top_uPanel.ClientArea.Controls.Add(this.ultraTextEditor2);
            this.Top_uPanel.ClientArea.Controls.Add(this.ultraTextEditor1);
            this.Top_uPanel.ClientArea.Controls.Add(this.ultraLabel4);
            this.Top_uPanel.ClientArea.Controls.Add(this.ultraLabel3);
            this.Top_uPanel.ClientArea.Controls.Add(this.ultraLabel2);
            this.Top_uPanel.ClientArea.Controls.Add(this.ultraLabel1);
            this.Top_uPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.Top_uPanel.Location = new System.Drawing.Point(0, 52);
            this.Top_uPanel.Name = "Top_uPanel";
            this.Top_uPanel.Size = new System.Drawing.Size(1035, 36);
            this.Top_uPanel.TabIndex = 12;
            // 
            // uDateTimeEditor2
            // 
            appearance17.BackColor = System.Drawing.Color.Cornsilk;
            this.uDateTimeEditor2.Appearance = appearance17;
            this.uDateTimeEditor2.BackColor = System.Drawing.Color.Cornsilk;
            this.uDateTimeEditor2.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.uDateTimeEditor2.FormatString = "dd.MM.yyyy";
            this.uDateTimeEditor2.Location = new System.Drawing.Point(296, 8);
            this.uDateTimeEditor2.MaskInput = "";
            this.uDateTimeEditor2.Name = "uDateTimeEditor2";
            this.uDateTimeEditor2.ShowInkButton = Infragistics.Win.ShowInkButton.WhenInkAvailable;
            this.uDateTimeEditor2.Size = new System.Drawing.Size(82, 21);
            this.uDateTimeEditor2.TabIndex = 3;
            // 
            // uDateTimeEditor1
            // 
            appearance18.BackColor = System.Drawing.Color.Cornsilk;
            this.uDateTimeEditor1.Appearance = appearance18;
            this.uDateTimeEditor1.BackColor = System.Drawing.Color.Cornsilk;
            this.uDateTimeEditor1.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.uDateTimeEditor1.FormatString = "dd.MM.yyyy";
            this.uDateTimeEditor1.Location = new System.Drawing.Point(148, 8);
            this.uDateTimeEditor1.MaskInput = "";
            this.uDateTimeEditor1.Name = "uDateTimeEditor1";
            this.uDateTimeEditor1.ShowInkButton = Infragistics.Win.ShowInkButton.WhenInkAvailable;
            this.uDateTimeEditor1.Size = new System.Drawing.Size(82, 21);
            this.uDateTimeEditor1.TabIndex = 2;
            // 
            // ultraTextEditor7
            // 
            this.ultraTextEditor7.Location = new System.Drawing.Point(626, 8);
            this.ultraTextEditor7.MaxLength = 200;
            this.ultraTextEditor7.Name = "ultraTextEditor7";
            this.ultraTextEditor7.Size = new System.Drawing.Size(79, 21);
            this.ultraTextEditor7.TabIndex = 5;
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.Location = new System.Drawing.Point(559, 12);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(61, 14);
            this.ultraLabel7.TabIndex = 10;
            this.ultraLabel7.Text = "Спец. реж.";
            // 
            // ultraTextEditor4
            // 
            appearance19.BackColor = System.Drawing.Color.Cornsilk;
            this.ultraTextEditor4.Appearance = appearance19;
            this.ultraTextEditor4.BackColor = System.Drawing.Color.Cornsilk;
            this.ultraTextEditor4.Location = new System.Drawing.Point(446, 8);
            this.ultraTextEditor4.Name = "ultraTextEditor4";
            this.ultraTextEditor4.Size = new System.Drawing.Size(107, 21);
            this.ultraTextEditor4.TabIndex = 4;
            // 
            // ultraTextEditor3
            // 
            this.ultraTextEditor3.Location = new System.Drawing.Point(296, 8);
            this.ultraTextEditor3.Name = "ultraTextEditor3";
            this.ultraTextEditor3.Size = new System.Drawing.Size(79, 21);
            this.ultraTextEditor3.TabIndex = 6;
            this.ultraTextEditor3.Visible = false;
            // 
            // ultraTextEditor2
            // 
            this.ultraTextEditor2.Location = new System.Drawing.Point(148, 8);
            this.ultraTextEditor2.Name = "ultraTextEditor2";
            this.ultraTextEditor2.Size = new System.Drawing.Size(79, 21);
            this.ultraTextEditor2.TabIndex = 5;
            this.ultraTextEditor2.Visible = false;
            // 
            // ultraTextEditor1
            // 
            appearance20.BackColor = System.Drawing.Color.Cornsilk;
            this.ultraTextEditor1.Appearance = appearance20;
            this.ultraTextEditor1.BackColor = System.Drawing.Color.Cornsilk;
            this.ultraTextEditor1.Location = new System.Drawing.Point(28, 8);
            this.ultraTextEditor1.Name = "ultraTextEditor1";
            this.ultraTextEditor1.Size = new System.Drawing.Size(48, 21);
            this.ultraTextEditor1.TabIndex = 1;
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(381, 12);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(55, 14);
            this.ultraLabel4.TabIndex = 3;
            this.ultraLabel4.Text = "Зберігати";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(233, 12);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(57, 14);
            this.ultraLabel3.TabIndex = 2;
            this.ultraLabel3.Text = "Закінчено";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(82, 12);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(60, 14);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "Розпочато";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(7, 12);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(15, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "№";
            // 
            // Panel_Spec
            // 
            appearance21.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.Panel_Spec.Appearance = appearance21;
            this.Panel_Spec.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            // 
            // Panel_Spec.ClientArea
            // 
            this.Panel_Spec.ClientArea.Controls.Add(this.ultraTextEditor6);
            this.Panel_Spec.ClientArea.Controls.Add(this.ultraLabel6);
            this.Panel_Spec.ClientArea.Controls.Add(this.ultraTextEditor5);
            this.Panel_Spec.ClientArea.Controls.Add(this.ultraLabel5);
            this.Panel_Spec.ClientArea.Controls.Add(this.uCheck3);
            this.Panel_Spec.ClientArea.Controls.Add(this.uCheck2);
            this.Panel_Spec.ClientArea.Controls.Add(this.uCheck1);
            this.Panel_Spec.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel_Spec.Location = new System.Drawing.Point(0, 88);
            this.Panel_Spec.Name = "Panel_Spec";
            this.Panel_Spec.Size = new System.Drawing.Size(1035, 29);
            this.Panel_Spec.TabIndex = 18;
            // 
            // ultraTextEditor6
            // 
            this.ultraTextEditor6.Location = new System.Drawing.Point(577, 2);
            this.ultraTextEditor6.Name = "ultraTextEditor6";
            this.ultraTextEditor6.Size = new System.Drawing.Size(48, 21);
            this.ultraTextEditor6.TabIndex = 14;
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new System.Drawing.Point(530, 6);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(41, 14);
            this.ultraLabel6.TabIndex = 13;
            this.ultraLabel6.Text = "р. ПВН";
            // 
            // ultraTextEditor5
            // 
            this.ultraTextEditor5.Location = new System.Drawing.Point(465, 2);
            this.ultraTextEditor5.Name = "ultraTextEditor5";
            this.ultraTextEditor5.Size = new System.Drawing.Size(48, 21);
            this.ultraTextEditor5.TabIndex = 12;
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(427, 6);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(32, 14);
            this.ultraLabel5.TabIndex = 11;
            this.ultraLabel5.Text = "р. ПВ";
            // 
            // uCheck3
            // 
            this.uCheck3.Location = new System.Drawing.Point(327, 3);
            this.uCheck3.Name = "uCheck3";
            this.uCheck3.Size = new System.Drawing.Size(89, 20);
            this.uCheck3.TabIndex = 10;
            this.uCheck3.Text = "Режим 0133";
            // 
            // uCheck2
            // 
            this.uCheck2.Location = new System.Drawing.Point(232, 3);
            this.uCheck2.Name = "uCheck2";
            this.uCheck2.Size = new System.Drawing.Size(89, 20);
            this.uCheck2.TabIndex = 9;
            this.uCheck2.Text = "Режим 0132";
            // 
            // uCheck1
            // 
            this.uCheck1.Location = new System.Drawing.Point(138, 3);
            this.uCheck1.Name = "uCheck1";
            this.uCheck1.Size = new System.Drawing.Size(88, 20);
            this.uCheck1.TabIndex = 8;
            this.uCheck1.Text = "Режим 0131";
            // 
            // Tab2_bindingSource
            // 
            this.Tab2_bindingSource.DataMember = "FJ1201501_TAB2";
            this.Tab2_bindingSource.DataSource = this.naklDS;
            // 
            // naklDS
            // 
            this.naklDS.DataSetName = "NaklDS";
            this.naklDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // Main_bindingSource
            // 
            this.Main_bindingSource.DataMember = "FJ1201501_MAIN";
            this.Main_bindingSource.DataSource = this.naklDS;
            // 
            // ultraLabel9
            // 
            appearance22.FontData.SizeInPoints = 13F;
            appearance22.TextVAlignAsString = "Middle";
            this.ultraLabel9.Appearance = appearance22;
            this.ultraLabel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel9.Location = new System.Drawing.Point(0, 27);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(1035, 25);
            this.ultraLabel9.TabIndex = 37;
            this.ultraLabel9.Visible = false;
            // 
            // upState
            // 
            // 
            // upState.ClientArea
            // 
            this.upState.ClientArea.Controls.Add(this.uCEditorPages);
            this.upState.ClientArea.Controls.Add(this.uceState);
            this.upState.ClientArea.Controls.Add(this.ultraLabel8);
            this.upState.Dock = System.Windows.Forms.DockStyle.Top;
            this.upState.Location = new System.Drawing.Point(0, 0);
            this.upState.Name = "upState";
            this.upState.Size = new System.Drawing.Size(1035, 27);
            this.upState.TabIndex = 38;
            // 
            // uCEditorPages
            // 
            this.uCEditorPages.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.uCEditorPages.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            spinEditorButton1.Interval = 100;
            spinEditorButton1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.uCEditorPages.ButtonsRight.Add(spinEditorButton1);
            this.uCEditorPages.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.uCEditorPages.Location = new System.Drawing.Point(0, 3);
            this.uCEditorPages.Name = "uCEditorPages";
            this.uCEditorPages.Size = new System.Drawing.Size(200, 21);
            this.uCEditorPages.TabIndex = 2;
            this.uCEditorPages.EditorSpinButtonClick += new Infragistics.Win.UltraWinEditors.SpinButtonClickEventHandler(this.uCEditorPages_EditorSpinButtonClick);
            // 
            // uceState
            // 
            this.uceState.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = "Звітної";
            valueListItem2.DataValue = 1;
            valueListItem2.DisplayText = "Звітної нової";
            this.uceState.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.uceState.Location = new System.Drawing.Point(503, 3);
            this.uceState.Name = "uceState";
            this.uceState.Size = new System.Drawing.Size(144, 21);
            this.uceState.TabIndex = 1;
            this.uceState.Visible = false;
            this.uceState.ValueChanged += new System.EventHandler(this.uceState_ValueChanged);
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.Location = new System.Drawing.Point(206, 7);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(291, 14);
            this.ultraLabel8.TabIndex = 0;
            this.ultraLabel8.Text = "Подається до декларації з податку на додану вартість";
            this.ultraLabel8.Visible = false;
            // 
            // uGrid
            // 
            this.uGrid.DataSource = this.Tab2_bindingSource;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.uGrid.DisplayLayout.Appearance = appearance23;
            DODp_KodHer_0.Hidden = true;
            DODp_KodHer_0.Header.VisiblePosition = 0;
            DODp_KodAg_0.Hidden = true;
            DODp_KodAg_0.Header.VisiblePosition = 1;
            DODp_NRec_0.Hidden = true;
            DODp_NRec_0.Header.VisiblePosition = 2;
            DODp_1N_004_0.Header.Caption = "1";
            DODp_1N_004_0.Header.VisiblePosition = 5;
            DODp_1N_004_0.MaxLength = 8;
            DODp_1N_004_0.RowLayoutColumnInfo.OriginX = 0;
            DODp_1N_004_0.RowLayoutColumnInfo.OriginY = 0;
            DODp_1N_004_0.RowLayoutColumnInfo.ParentGroupIndex = 0;
            DODp_1N_004_0.RowLayoutColumnInfo.ParentGroupKey = "NewGroup0";
            DODp_1N_004_0.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 20);
            DODp_1N_004_0.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            DODp_1N_004_0.RowLayoutColumnInfo.SpanX = 2;
            DODp_1N_004_0.RowLayoutColumnInfo.SpanY = 1;
            DODp_1N_004_0.Width = 32;
            _VRozldok_0.Header.Caption = "2";
            _VRozldok_0.Header.VisiblePosition = 7;
            _VRozldok_0.RowLayoutColumnInfo.OriginX = 0;
            _VRozldok_0.RowLayoutColumnInfo.OriginY = 0;
            _VRozldok_0.RowLayoutColumnInfo.ParentGroupIndex = 1;
            _VRozldok_0.RowLayoutColumnInfo.ParentGroupKey = "NewGroup1";
            _VRozldok_0.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(83, 0);
            _VRozldok_0.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            _VRozldok_0.RowLayoutColumnInfo.SpanX = 2;
            _VRozldok_0.RowLayoutColumnInfo.SpanY = 1;
            _VRozldok_0.Width = 67;
            DODp_EmName_0.Header.Caption = "3";
            DODp_EmName_0.Header.VisiblePosition = 8;
            DODp_EmName_0.MaxLength = 50;
            DODp_EmName_0.RowLayoutColumnInfo.OriginX = 0;
            DODp_EmName_0.RowLayoutColumnInfo.OriginY = 0;
            DODp_EmName_0.RowLayoutColumnInfo.ParentGroupIndex = 2;
            DODp_EmName_0.RowLayoutColumnInfo.ParentGroupKey = "NewGroup2";
            DODp_EmName_0.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(94, 0);
            DODp_EmName_0.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            DODp_EmName_0.RowLayoutColumnInfo.SpanX = 2;
            DODp_EmName_0.RowLayoutColumnInfo.SpanY = 1;
            DODp_EmName_0.Width = 114;
            DODp_EmName9_0.Header.Caption = "4";
            DODp_EmName9_0.Header.VisiblePosition = 12;
            DODp_EmName9_0.MaxLength = 500;
            DODp_EmName9_0.RowLayoutColumnInfo.OriginX = 0;
            DODp_EmName9_0.RowLayoutColumnInfo.OriginY = 0;
            DODp_EmName9_0.RowLayoutColumnInfo.ParentGroupIndex = 3;
            DODp_EmName9_0.RowLayoutColumnInfo.ParentGroupKey = "NewGroup3";
            DODp_EmName9_0.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            DODp_EmName9_0.RowLayoutColumnInfo.SpanX = 2;
            DODp_EmName9_0.RowLayoutColumnInfo.SpanY = 1;
            DODp_EmName9_0.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            DODp_EmName10_0.Header.Caption = "5";
            DODp_EmName10_0.Header.VisiblePosition = 14;
            DODp_EmName10_0.MaxLength = 20;
            DODp_EmName10_0.RowLayoutColumnInfo.OriginX = 0;
            DODp_EmName10_0.RowLayoutColumnInfo.OriginY = 0;
            DODp_EmName10_0.RowLayoutColumnInfo.ParentGroupIndex = 4;
            DODp_EmName10_0.RowLayoutColumnInfo.ParentGroupKey = "NewGroup4";
            DODp_EmName10_0.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(123, 0);
            DODp_EmName10_0.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            DODp_EmName10_0.RowLayoutColumnInfo.SpanX = 2;
            DODp_EmName10_0.RowLayoutColumnInfo.SpanY = 1;
            DODp_EmName10_0.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            DODp_EmName10_0.Width = 159;
            appearance28.TextHAlignAsString = "Right";
            DODp_SuDocKl1_0.CellAppearance = appearance28;
            DODp_SuDocKl1_0.Header.Caption = "6";
            DODp_SuDocKl1_0.Header.VisiblePosition = 16;
            DODp_SuDocKl1_0.MaskInput = "{double:-12.2}";
            DODp_SuDocKl1_0.PromptChar = ' ';
            DODp_SuDocKl1_0.RowLayoutColumnInfo.OriginX = 0;
            DODp_SuDocKl1_0.RowLayoutColumnInfo.OriginY = 0;
            DODp_SuDocKl1_0.RowLayoutColumnInfo.ParentGroupIndex = 5;
            DODp_SuDocKl1_0.RowLayoutColumnInfo.ParentGroupKey = "NewGroup5";
            DODp_SuDocKl1_0.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(138, 0);
            DODp_SuDocKl1_0.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            DODp_SuDocKl1_0.RowLayoutColumnInfo.SpanX = 2;
            DODp_SuDocKl1_0.RowLayoutColumnInfo.SpanY = 1;
            DODp_SuDocKl1_0.Width = 105;
            appearance29.TextHAlignAsString = "Right";
            DODp_SuPayn1_0.CellAppearance = appearance29;
            DODp_SuPayn1_0.Header.Caption = "7";
            DODp_SuPayn1_0.Header.VisiblePosition = 17;
            DODp_SuPayn1_0.MaskInput = "{double:-12.2}";
            DODp_SuPayn1_0.PromptChar = ' ';
            DODp_SuPayn1_0.RowLayoutColumnInfo.OriginX = 0;
            DODp_SuPayn1_0.RowLayoutColumnInfo.OriginY = 0;
            DODp_SuPayn1_0.RowLayoutColumnInfo.ParentGroupIndex = 6;
            DODp_SuPayn1_0.RowLayoutColumnInfo.ParentGroupKey = "NewGroup6";
            DODp_SuPayn1_0.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(140, 0);
            DODp_SuPayn1_0.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            DODp_SuPayn1_0.RowLayoutColumnInfo.SpanX = 2;
            DODp_SuPayn1_0.RowLayoutColumnInfo.SpanY = 1;
            DODp_SuPayn1_0.Width = 102;
            appearance30.TextHAlignAsString = "Right";
            DODp_Su20_0.CellAppearance = appearance30;
            DODp_Su20_0.Header.Caption = "8";
            DODp_Su20_0.Header.VisiblePosition = 18;
            DODp_Su20_0.MaskInput = "{double:-12.2}";
            DODp_Su20_0.PromptChar = ' ';
            DODp_Su20_0.RowLayoutColumnInfo.OriginX = 0;
            DODp_Su20_0.RowLayoutColumnInfo.OriginY = 0;
            DODp_Su20_0.RowLayoutColumnInfo.ParentGroupIndex = 7;
            DODp_Su20_0.RowLayoutColumnInfo.ParentGroupKey = "NewGroup7";
            DODp_Su20_0.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(141, 0);
            DODp_Su20_0.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            DODp_Su20_0.RowLayoutColumnInfo.SpanX = 2;
            DODp_Su20_0.RowLayoutColumnInfo.SpanY = 1;
            appearance31.TextHAlignAsString = "Right";
            DODp_SuPdv20_0.CellAppearance = appearance31;
            DODp_SuPdv20_0.Header.Caption = "9";
            DODp_SuPdv20_0.Header.VisiblePosition = 19;
            DODp_SuPdv20_0.MaskInput = "{double:-12.2}";
            DODp_SuPdv20_0.PromptChar = ' ';
            DODp_SuPdv20_0.RowLayoutColumnInfo.OriginX = 0;
            DODp_SuPdv20_0.RowLayoutColumnInfo.OriginY = 0;
            DODp_SuPdv20_0.RowLayoutColumnInfo.ParentGroupIndex = 9;
            DODp_SuPdv20_0.RowLayoutColumnInfo.ParentGroupKey = "NewGroup9";
            DODp_SuPdv20_0.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(127, 0);
            DODp_SuPdv20_0.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            DODp_SuPdv20_0.RowLayoutColumnInfo.SpanX = 2;
            DODp_SuPdv20_0.RowLayoutColumnInfo.SpanY = 1;
            DODp_SuPdv20_0.Width = 104;
            appearance32.TextHAlignAsString = "Right";
            DODp_SuPreEks_0.CellAppearance = appearance32;
            DODp_SuPreEks_0.Header.Caption = "10";
            DODp_SuPreEks_0.Header.VisiblePosition = 20;
            DODp_SuPreEks_0.MaskInput = "{double:-12.2}";
            DODp_SuPreEks_0.PromptChar = ' ';
            DODp_SuPreEks_0.RowLayoutColumnInfo.OriginX = 2;
            DODp_SuPreEks_0.RowLayoutColumnInfo.OriginY = 0;
            DODp_SuPreEks_0.RowLayoutColumnInfo.ParentGroupIndex = 8;
            DODp_SuPreEks_0.RowLayoutColumnInfo.ParentGroupKey = "NewGroup8";
            DODp_SuPreEks_0.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            DODp_SuPreEks_0.RowLayoutColumnInfo.SpanX = 2;
            DODp_SuPreEks_0.RowLayoutColumnInfo.SpanY = 1;
            DODp_SuPreEks_0.Width = 119;
            appearance33.TextHAlignAsString = "Right";
            DODp_SuEks_0.CellAppearance = appearance33;
            DODp_SuEks_0.Header.Caption = "11";
            DODp_SuEks_0.Header.VisiblePosition = 21;
            DODp_SuEks_0.MaskInput = "{double:-12.2}";
            DODp_SuEks_0.PromptChar = ' ';
            DODp_SuEks_0.RowLayoutColumnInfo.OriginX = 0;
            DODp_SuEks_0.RowLayoutColumnInfo.OriginY = 0;
            DODp_SuEks_0.RowLayoutColumnInfo.ParentGroupIndex = 10;
            DODp_SuEks_0.RowLayoutColumnInfo.ParentGroupKey = "NewGroup10";
            DODp_SuEks_0.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(127, 0);
            DODp_SuEks_0.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            DODp_SuEks_0.RowLayoutColumnInfo.SpanX = 2;
            DODp_SuEks_0.RowLayoutColumnInfo.SpanY = 1;
            DODp_SuEks_0.Width = 97;
            DODp_EKa1_0.Hidden = true;
            DODp_EKa1_0.Header.VisiblePosition = 22;
            _EVp_ea595417_bfd3_4801_a50a_41f43faf9a75_0.Hidden = true;
            _EVp_ea595417_bfd3_4801_a50a_41f43faf9a75_0.Header.VisiblePosition = 23;
            DODp_DODT_0.Header.Caption = "";
            DODp_DODT_0.Header.VisiblePosition = 4;
            DODp_DODT_0.RowLayoutColumnInfo.OriginX = 0;
            DODp_DODT_0.RowLayoutColumnInfo.OriginY = 0;
            DODp_DODT_0.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(38, 20);
            DODp_DODT_0.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 82);
            DODp_DODT_0.RowLayoutColumnInfo.SpanX = 4;
            DODp_DODT_0.RowLayoutColumnInfo.SpanY = 3;
            DODp_DODT_0.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Image;
            DODp_DODT_0.Width = 31;
            DODp_DODkt_0.Header.VisiblePosition = 11;
            DODp_DODkt_0.MaskInput = "nnnn";
            DODp_DODkt_0.PromptChar = ' ';
            DODp_DODkt_0.RowLayoutColumnInfo.OriginX = 25;
            DODp_DODkt_0.RowLayoutColumnInfo.OriginY = 0;
            DODp_DODkt_0.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(44, 0);
            DODp_DODkt_0.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 82);
            DODp_DODkt_0.RowLayoutColumnInfo.SpanX = 2;
            DODp_DODkt_0.RowLayoutColumnInfo.SpanY = 3;
            DODp_DODkt_0.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            DODp_DODkt_0.Width = 97;
            DODp_DODDatZap_0.Header.Caption = "";
            DODp_DODDatZap_0.Header.VisiblePosition = 24;
            DODp_DODDatZap_0.Hidden = true;
            DODp_DODDatZap_0.RowLayoutColumnInfo.OriginX = 12;
            DODp_DODDatZap_0.RowLayoutColumnInfo.OriginY = 0;
            DODp_DODDatZap_0.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 90);
            DODp_DODDatZap_0.RowLayoutColumnInfo.SpanX = 2;
            DODp_DODDatZap_0.RowLayoutColumnInfo.SpanY = 3;
            DODp_DODDatZap_0.Width = 31;
            _VRTp_VRT_0.Header.Caption = "4";
            _VRTp_VRT_0.Header.VisiblePosition = 10;
            _VRTp_VRT_0.RowLayoutColumnInfo.OriginX = 0;
            _VRTp_VRT_0.RowLayoutColumnInfo.OriginY = 0;
            _VRTp_VRT_0.RowLayoutColumnInfo.ParentGroupIndex = 11;
            _VRTp_VRT_0.RowLayoutColumnInfo.ParentGroupKey = "DocTypeGroup";
            _VRTp_VRT_0.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(45, 0);
            _VRTp_VRT_0.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            _VRTp_VRT_0.RowLayoutColumnInfo.SpanX = 2;
            _VRTp_VRT_0.RowLayoutColumnInfo.SpanY = 3;
            _VRTp_VRT_0.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            DODp_VRT_0.Header.VisiblePosition = 9;
            DODp_VRT_0.RowLayoutColumnInfo.OriginX = 12;
            DODp_VRT_0.RowLayoutColumnInfo.OriginY = 0;
            DODp_VRT_0.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(74, 20);
            DODp_VRT_0.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 90);
            DODp_VRT_0.RowLayoutColumnInfo.SpanX = 2;
            DODp_VRT_0.RowLayoutColumnInfo.SpanY = 6;
            DODp_Pokaz_KOR_0.Header.TextOrientation = new Infragistics.Win.TextOrientationInfo(90, Infragistics.Win.TextFlowDirection.Horizontal);
            DODp_Pokaz_KOR_0.Header.VisiblePosition = 6;
            DODp_Pokaz_KOR_0.RowLayoutColumnInfo.OriginX = 8;
            DODp_Pokaz_KOR_0.RowLayoutColumnInfo.OriginY = 0;
            DODp_Pokaz_KOR_0.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(30, 0);
            DODp_Pokaz_KOR_0.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 82);
            DODp_Pokaz_KOR_0.RowLayoutColumnInfo.SpanX = 2;
            DODp_Pokaz_KOR_0.RowLayoutColumnInfo.SpanY = 3;
            DODp_Pokaz_KOR_0.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            DODp_Pokaz_KOR_0.Width = 58;
            DODp_Pokaz_NREZ_0.Header.TextOrientation = new Infragistics.Win.TextOrientationInfo(90, Infragistics.Win.TextFlowDirection.Horizontal);
            DODp_Pokaz_NREZ_0.Header.VisiblePosition = 15;
            DODp_Pokaz_NREZ_0.RowLayoutColumnInfo.OriginX = 34;
            DODp_Pokaz_NREZ_0.RowLayoutColumnInfo.OriginY = 0;
            DODp_Pokaz_NREZ_0.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(30, 0);
            DODp_Pokaz_NREZ_0.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 90);
            DODp_Pokaz_NREZ_0.RowLayoutColumnInfo.SpanX = 2;
            DODp_Pokaz_NREZ_0.RowLayoutColumnInfo.SpanY = 3;
            DODp_Pokaz_NREZ_0.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            DODp_Rektifikaciya_0.Header.Caption = "Уточ.";
            DODp_Rektifikaciya_0.Header.TextOrientation = new Infragistics.Win.TextOrientationInfo(90, Infragistics.Win.TextFlowDirection.Horizontal);
            DODp_Rektifikaciya_0.Header.VisiblePosition = 13;
            DODp_Rektifikaciya_0.RowLayoutColumnInfo.OriginX = 31;
            DODp_Rektifikaciya_0.RowLayoutColumnInfo.OriginY = 0;
            DODp_Rektifikaciya_0.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(30, 0);
            DODp_Rektifikaciya_0.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 82);
            DODp_Rektifikaciya_0.RowLayoutColumnInfo.SpanX = 1;
            DODp_Rektifikaciya_0.RowLayoutColumnInfo.SpanY = 3;
            DODp_Rektifikaciya_0.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            DODp_Pokaz_YERPN_0.Header.Caption = "Ознака реєстрації в ЄРПН";
            DODp_Pokaz_YERPN_0.Header.TextOrientation = new Infragistics.Win.TextOrientationInfo(90, Infragistics.Win.TextFlowDirection.Horizontal);
            DODp_Pokaz_YERPN_0.Header.VisiblePosition = 3;
            DODp_Pokaz_YERPN_0.RowLayoutColumnInfo.OriginX = 4;
            DODp_Pokaz_YERPN_0.RowLayoutColumnInfo.OriginY = 0;
            DODp_Pokaz_YERPN_0.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 178);
            DODp_Pokaz_YERPN_0.RowLayoutColumnInfo.SpanX = 2;
            DODp_Pokaz_YERPN_0.RowLayoutColumnInfo.SpanY = 3;
            DODp_Pokaz_YERPN_0.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            DODp_Pokaz_PORCIYA_0.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            DODp_Pokaz_PORCIYA_0.Header.Caption = "Порція";
            DODp_Pokaz_PORCIYA_0.Header.VisiblePosition = 25;
            DODp_Pokaz_PORCIYA_0.Hidden = true;
            DODp_Pokaz_PORCIYA_0.RowLayoutColumnInfo.OriginX = 0;
            DODp_Pokaz_PORCIYA_0.RowLayoutColumnInfo.OriginY = 0;
            DODp_Pokaz_PORCIYA_0.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(29, 0);
            DODp_Pokaz_PORCIYA_0.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 100);
            DODp_Pokaz_PORCIYA_0.RowLayoutColumnInfo.SpanX = 1;
            DODp_Pokaz_PORCIYA_0.RowLayoutColumnInfo.SpanY = 3;
            DODp_KodADGpl_0.Header.Caption = "ЄДРПОУ";
            DODp_KodADGpl_0.Header.VisiblePosition = 26;
            DODp_KodADGpl_0.RowLayoutColumnInfo.OriginX = 62;
            DODp_KodADGpl_0.RowLayoutColumnInfo.OriginY = 0;
            DODp_KodADGpl_0.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 100);
            DODp_KodADGpl_0.RowLayoutColumnInfo.SpanX = 2;
            DODp_KodADGpl_0.RowLayoutColumnInfo.SpanY = 3;
            DODp_KodADGfilia_0.Header.Caption = "Філія";
            DODp_KodADGfilia_0.Header.VisiblePosition = 27;
            DODp_KodADGfilia_0.RowLayoutColumnInfo.OriginX = 64;
            DODp_KodADGfilia_0.RowLayoutColumnInfo.OriginY = 0;
            DODp_KodADGfilia_0.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 100);
            DODp_KodADGfilia_0.RowLayoutColumnInfo.SpanX = 2;
            DODp_KodADGfilia_0.RowLayoutColumnInfo.SpanY = 3;
            appearance34.TextHAlignAsString = "Right";
            _DODp_f_2a_0.CellAppearance = appearance34;
            _DODp_f_2a_0.Format = "";
            _DODp_f_2a_0.Header.Caption = "12";
            _DODp_f_2a_0.Header.VisiblePosition = 28;
            _DODp_f_2a_0.MaskInput = "{double:-12.2}";
            _DODp_f_2a_0.PromptChar = ' ';
            _DODp_f_2a_0.RowLayoutColumnInfo.OriginX = 0;
            _DODp_f_2a_0.RowLayoutColumnInfo.OriginY = 0;
            _DODp_f_2a_0.RowLayoutColumnInfo.ParentGroupIndex = 12;
            _DODp_f_2a_0.RowLayoutColumnInfo.ParentGroupKey = "A13_GRP";
            _DODp_f_2a_0.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(96, 0);
            _DODp_f_2a_0.RowLayoutColumnInfo.SpanX = 2;
            _DODp_f_2a_0.RowLayoutColumnInfo.SpanY = 2;
            ALLp_VRT_0.Header.Caption = "4";
            ALLp_VRT_0.Header.VisiblePosition = 29;
            ALLp_VRT_0.RowLayoutColumnInfo.OriginX = 2;
            ALLp_VRT_0.RowLayoutColumnInfo.OriginY = 0;
            ALLp_VRT_0.RowLayoutColumnInfo.ParentGroupIndex = 11;
            ALLp_VRT_0.RowLayoutColumnInfo.ParentGroupKey = "DocTypeGroup";
            ALLp_VRT_0.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(40, 0);
            ALLp_VRT_0.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            ALLp_VRT_0.RowLayoutColumnInfo.SpanX = 1;
            ALLp_VRT_0.RowLayoutColumnInfo.SpanY = 2;
            ALLp_VRT_0.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            DODp_DODp_NZ_0.Header.Caption = "4";
            DODp_DODp_NZ_0.Header.VisiblePosition = 30;
            DODp_DODp_NZ_0.RowLayoutColumnInfo.OriginX = 3;
            DODp_DODp_NZ_0.RowLayoutColumnInfo.OriginY = 0;
            DODp_DODp_NZ_0.RowLayoutColumnInfo.ParentGroupIndex = 11;
            DODp_DODp_NZ_0.RowLayoutColumnInfo.ParentGroupKey = "DocTypeGroup";
            DODp_DODp_NZ_0.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(24, 0);
            DODp_DODp_NZ_0.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            DODp_DODp_NZ_0.RowLayoutColumnInfo.SpanX = 2;
            DODp_DODp_NZ_0.RowLayoutColumnInfo.SpanY = 2;
            DODp_f_3a_0.Header.Caption = "3а";
            DODp_f_3a_0.Header.VisiblePosition = 31;
            DODp_f_3a_0.MaskInput = "9";
            DODp_f_3a_0.MaxValue = 7;
            DODp_f_3a_0.MinValue = 7;
            DODp_f_3a_0.PromptChar = ' ';
            DODp_f_3a_0.RowLayoutColumnInfo.OriginX = 0;
            DODp_f_3a_0.RowLayoutColumnInfo.OriginY = 0;
            DODp_f_3a_0.RowLayoutColumnInfo.ParentGroupIndex = 13;
            DODp_f_3a_0.RowLayoutColumnInfo.ParentGroupKey = "NewGroup11";
            DODp_f_3a_0.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(41, 0);
            DODp_f_3a_0.RowLayoutColumnInfo.SpanX = 2;
            DODp_f_3a_0.RowLayoutColumnInfo.SpanY = 2;
            _DODp_f_3b_0.Header.Caption = "Дата";
            _DODp_f_3b_0.Header.VisiblePosition = 32;
            _DODp_f_3b_0.RowLayoutColumnInfo.OriginX = 0;
            _DODp_f_3b_0.RowLayoutColumnInfo.OriginY = 0;
            _DODp_f_3b_0.RowLayoutColumnInfo.ParentGroupIndex = 14;
            _DODp_f_3b_0.RowLayoutColumnInfo.ParentGroupKey = "NewGroup12";
            _DODp_f_3b_0.RowLayoutColumnInfo.SpanX = 2;
            _DODp_f_3b_0.RowLayoutColumnInfo.SpanY = 2;
            DODp_f_3c_0.Header.Caption = "Номер";
            DODp_f_3c_0.Header.VisiblePosition = 33;
            DODp_f_3c_0.MaxLength = 20;
            DODp_f_3c_0.RowLayoutColumnInfo.OriginX = 2;
            DODp_f_3c_0.RowLayoutColumnInfo.OriginY = 0;
            DODp_f_3c_0.RowLayoutColumnInfo.ParentGroupIndex = 14;
            DODp_f_3c_0.RowLayoutColumnInfo.ParentGroupKey = "NewGroup12";
            DODp_f_3c_0.RowLayoutColumnInfo.SpanX = 2;
            DODp_f_3c_0.RowLayoutColumnInfo.SpanY = 2;
            DODp_f_3d_0.Header.Caption = "Дата отримання покупцем РК";
            DODp_f_3d_0.Header.VisiblePosition = 34;
            DODp_f_3d_0.RowLayoutColumnInfo.OriginX = 70;
            DODp_f_3d_0.RowLayoutColumnInfo.OriginY = 0;
            DODp_f_3d_0.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 106);
            DODp_f_3d_0.RowLayoutColumnInfo.SpanX = 2;
            DODp_f_3d_0.RowLayoutColumnInfo.SpanY = 3;
            DODp_f_3e_0.Header.Caption = "Підстава для коригування под. зобов.";
            DODp_f_3e_0.Header.VisiblePosition = 35;
            DODp_f_3e_0.MaxLength = 250;
            DODp_f_3e_0.RowLayoutColumnInfo.OriginX = 72;
            DODp_f_3e_0.RowLayoutColumnInfo.OriginY = 0;
            DODp_f_3e_0.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 106);
            DODp_f_3e_0.RowLayoutColumnInfo.SpanX = 2;
            DODp_f_3e_0.RowLayoutColumnInfo.SpanY = 3;
            appearance35.TextHAlignAsString = "Right";
            DODp_f_10_0.CellAppearance = appearance35;
            DODp_f_10_0.Header.Caption = "10";
            DODp_f_10_0.Header.VisiblePosition = 36;
            DODp_f_10_0.MaskInput = "{double:-12.2}";
            DODp_f_10_0.PromptChar = ' ';
            DODp_f_10_0.RowLayoutColumnInfo.OriginX = 0;
            DODp_f_10_0.RowLayoutColumnInfo.OriginY = 0;
            DODp_f_10_0.RowLayoutColumnInfo.ParentGroupIndex = 15;
            DODp_f_10_0.RowLayoutColumnInfo.ParentGroupKey = "NewGroup13";
            DODp_f_10_0.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(128, 0);
            DODp_f_10_0.RowLayoutColumnInfo.SpanX = 2;
            DODp_f_10_0.RowLayoutColumnInfo.SpanY = 2;
            appearance36.TextHAlignAsString = "Right";
            DODp_f_11_0.CellAppearance = appearance36;
            DODp_f_11_0.Header.Caption = "11";
            DODp_f_11_0.Header.VisiblePosition = 37;
            DODp_f_11_0.MaskInput = "{double:-12.2}";
            DODp_f_11_0.PromptChar = ' ';
            DODp_f_11_0.RowLayoutColumnInfo.OriginX = 0;
            DODp_f_11_0.RowLayoutColumnInfo.OriginY = 0;
            DODp_f_11_0.RowLayoutColumnInfo.ParentGroupIndex = 16;
            DODp_f_11_0.RowLayoutColumnInfo.ParentGroupKey = "NewGroup14";
            DODp_f_11_0.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(121, 0);
            DODp_f_11_0.RowLayoutColumnInfo.SpanX = 2;
            DODp_f_11_0.RowLayoutColumnInfo.SpanY = 2;
            appearance37.TextHAlignAsString = "Right";
            DODp_f_12_0.CellAppearance = appearance37;
            DODp_f_12_0.Header.Caption = "14";
            DODp_f_12_0.Header.VisiblePosition = 38;
            DODp_f_12_0.MaskInput = "{double:-12.2}";
            DODp_f_12_0.PromptChar = ' ';
            DODp_f_12_0.RowLayoutColumnInfo.OriginX = 0;
            DODp_f_12_0.RowLayoutColumnInfo.OriginY = 0;
            DODp_f_12_0.RowLayoutColumnInfo.ParentGroupIndex = 17;
            DODp_f_12_0.RowLayoutColumnInfo.ParentGroupKey = "NewGroup15";
            DODp_f_12_0.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(124, 0);
            DODp_f_12_0.RowLayoutColumnInfo.SpanX = 2;
            DODp_f_12_0.RowLayoutColumnInfo.SpanY = 2;
            DODp_NRecTemp_0.Header.VisiblePosition = 39;
            DODp_NRecTemp_0.RowLayoutColumnInfo.OriginX = 74;
            DODp_NRecTemp_0.RowLayoutColumnInfo.OriginY = 0;
            DODp_NRecTemp_0.RowLayoutColumnInfo.SpanX = 2;
            DODp_NRecTemp_0.RowLayoutColumnInfo.SpanY = 2;
            _DODp_f_2b_0.Header.Caption = "Код пільги";
            _DODp_f_2b_0.Header.VisiblePosition = 41;
            _DODp_f_2b_0.RowLayoutColumnInfo.OriginX = 27;
            _DODp_f_2b_0.RowLayoutColumnInfo.OriginY = 0;
            _DODp_f_2b_0.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(69, 0);
            _DODp_f_2b_0.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 178);
            _DODp_f_2b_0.RowLayoutColumnInfo.SpanX = 2;
            _DODp_f_2b_0.RowLayoutColumnInfo.SpanY = 3;
            _DODp_f_2b_0.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            appearance38.TextHAlignAsString = "Right";
            DODp_f_76_0.CellAppearance = appearance38;
            DODp_f_76_0.Header.Caption = "10a";
            DODp_f_76_0.Header.VisiblePosition = 42;
            DODp_f_76_0.MaskInput = "{double:-12.2}";
            DODp_f_76_0.PromptChar = ' ';
            DODp_f_76_0.RowLayoutColumnInfo.OriginX = 0;
            DODp_f_76_0.RowLayoutColumnInfo.OriginY = 0;
            DODp_f_76_0.RowLayoutColumnInfo.ParentGroupIndex = 18;
            DODp_f_76_0.RowLayoutColumnInfo.ParentGroupKey = "NewGroup16";
            DODp_f_76_0.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(92, 0);
            DODp_f_76_0.RowLayoutColumnInfo.SpanX = 2;
            DODp_f_76_0.RowLayoutColumnInfo.SpanY = 2;
            appearance39.TextHAlignAsString = "Right";
            DODp_f_77_0.CellAppearance = appearance39;
            DODp_f_77_0.Header.Caption = "11a";
            DODp_f_77_0.Header.VisiblePosition = 43;
            DODp_f_77_0.MaskInput = "{double:-12.2}";
            DODp_f_77_0.PromptChar = ' ';
            DODp_f_77_0.RowLayoutColumnInfo.OriginX = 0;
            DODp_f_77_0.RowLayoutColumnInfo.OriginY = 0;
            DODp_f_77_0.RowLayoutColumnInfo.ParentGroupIndex = 19;
            DODp_f_77_0.RowLayoutColumnInfo.ParentGroupKey = "NewGroup17";
            DODp_f_77_0.RowLayoutColumnInfo.SpanX = 2;
            DODp_f_77_0.RowLayoutColumnInfo.SpanY = 2;
            DODp_f_78_0.Header.VisiblePosition = 40;
            DODp_f_78_0.RowLayoutColumnInfo.OriginX = 14;
            DODp_f_78_0.RowLayoutColumnInfo.OriginY = 0;
            DODp_f_78_0.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(82, 0);
            DODp_f_78_0.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 107);
            DODp_f_78_0.RowLayoutColumnInfo.SpanX = 2;
            DODp_f_78_0.RowLayoutColumnInfo.SpanY = 3;
            DODp_f_78_0.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            DODp_DKVNUZD_0.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
            DODp_DKVNUZD_0.Header.Caption = "Дата МД";
            DODp_DKVNUZD_0.Header.VisiblePosition = 44;
            DODp_DKVNUZD_0.RowLayoutColumnInfo.OriginX = 76;
            DODp_DKVNUZD_0.RowLayoutColumnInfo.OriginY = 0;
            DODp_DKVNUZD_0.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(69, 0);
            DODp_DKVNUZD_0.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 178);
            DODp_DKVNUZD_0.RowLayoutColumnInfo.SpanX = 2;
            DODp_DKVNUZD_0.RowLayoutColumnInfo.SpanY = 3;
            ultraGridBand1.Columns.AddRange(new object[] {
            DODp_KodHer_0,
            DODp_KodAg_0,
            DODp_NRec_0,
            DODp_1N_004_0,
            _VRozldok_0,
            DODp_EmName_0,
            DODp_EmName9_0,
            DODp_EmName10_0,
            DODp_SuDocKl1_0,
            DODp_SuPayn1_0,
            DODp_Su20_0,
            DODp_SuPdv20_0,
            DODp_SuPreEks_0,
            DODp_SuEks_0,
            DODp_EKa1_0,
            _EVp_ea595417_bfd3_4801_a50a_41f43faf9a75_0,
            DODp_DODT_0,
            DODp_DODkt_0,
            DODp_DODDatZap_0,
            _VRTp_VRT_0,
            DODp_VRT_0,
            DODp_Pokaz_KOR_0,
            DODp_Pokaz_NREZ_0,
            DODp_Rektifikaciya_0,
            DODp_Pokaz_YERPN_0,
            DODp_Pokaz_PORCIYA_0,
            DODp_KodADGpl_0,
            DODp_KodADGfilia_0,
            _DODp_f_2a_0,
            ALLp_VRT_0,
            DODp_DODp_NZ_0,
            DODp_f_3a_0,
            _DODp_f_3b_0,
            DODp_f_3c_0,
            DODp_f_3d_0,
            DODp_f_3e_0,
            DODp_f_10_0,
            DODp_f_11_0,
            DODp_f_12_0,
            DODp_NRecTemp_0,
            _DODp_f_2b_0,
            DODp_f_76_0,
            DODp_f_77_0,
            DODp_f_78_0,
            DODp_DKVNUZD_0});
            _DODpg_1_0.Header.Caption = "№ з/п";
            _DODpg_1_0.Key = "NewGroup0";
            _DODpg_1_0.RowLayoutGroupInfo.LabelSpan = 2;
            _DODpg_1_0.RowLayoutGroupInfo.OriginX = 6;
            _DODpg_1_0.RowLayoutGroupInfo.OriginY = 0;
            _DODpg_1_0.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 154);
            _DODpg_1_0.RowLayoutGroupInfo.SpanX = 2;
            _DODpg_1_0.RowLayoutGroupInfo.SpanY = 3;
            _DODpg_2_0.Header.Caption = "Дата виписки";
            _DODpg_2_0.Key = "NewGroup1";
            _DODpg_2_0.RowLayoutGroupInfo.LabelSpan = 2;
            _DODpg_2_0.RowLayoutGroupInfo.OriginX = 10;
            _DODpg_2_0.RowLayoutGroupInfo.OriginY = 0;
            _DODpg_2_0.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 154);
            _DODpg_2_0.RowLayoutGroupInfo.SpanX = 2;
            _DODpg_2_0.RowLayoutGroupInfo.SpanY = 3;
            _DODpg_3_0.Header.Caption = "Номер";
            _DODpg_3_0.Key = "NewGroup2";
            _DODpg_3_0.RowLayoutGroupInfo.LabelSpan = 2;
            _DODpg_3_0.RowLayoutGroupInfo.OriginX = 16;
            _DODpg_3_0.RowLayoutGroupInfo.OriginY = 0;
            _DODpg_3_0.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 154);
            _DODpg_3_0.RowLayoutGroupInfo.SpanX = 2;
            _DODpg_3_0.RowLayoutGroupInfo.SpanY = 3;
            _DODpg_4_0.Header.Caption = "Назва покупця";
            _DODpg_4_0.Key = "NewGroup3";
            _DODpg_4_0.RowLayoutGroupInfo.LabelSpan = 2;
            _DODpg_4_0.RowLayoutGroupInfo.OriginX = 29;
            _DODpg_4_0.RowLayoutGroupInfo.OriginY = 0;
            _DODpg_4_0.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 154);
            _DODpg_4_0.RowLayoutGroupInfo.SpanX = 2;
            _DODpg_4_0.RowLayoutGroupInfo.SpanY = 3;
            _DODpg_5_0.Header.Caption = "Iндивiдуальний\r\nподатковий\r\nномер\r\nпокупця";
            _DODpg_5_0.Key = "NewGroup4";
            _DODpg_5_0.RowLayoutGroupInfo.LabelSpan = 2;
            _DODpg_5_0.RowLayoutGroupInfo.OriginX = 32;
            _DODpg_5_0.RowLayoutGroupInfo.OriginY = 0;
            _DODpg_5_0.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 154);
            _DODpg_5_0.RowLayoutGroupInfo.SpanX = 2;
            _DODpg_5_0.RowLayoutGroupInfo.SpanY = 3;
            _DODpg_6_0.Header.Caption = "Загальна сума, вкл. ПДВ";
            _DODpg_6_0.Key = "NewGroup5";
            _DODpg_6_0.RowLayoutGroupInfo.LabelSpan = 2;
            _DODpg_6_0.RowLayoutGroupInfo.OriginX = 36;
            _DODpg_6_0.RowLayoutGroupInfo.OriginY = 0;
            _DODpg_6_0.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 154);
            _DODpg_6_0.RowLayoutGroupInfo.SpanX = 2;
            _DODpg_6_0.RowLayoutGroupInfo.SpanY = 3;
            _DODpg_8_0.Header.Caption = "20%, база оподаткування";
            _DODpg_8_0.Key = "NewGroup6";
            _DODpg_8_0.RowLayoutGroupInfo.LabelSpan = 2;
            _DODpg_8_0.RowLayoutGroupInfo.OriginX = 38;
            _DODpg_8_0.RowLayoutGroupInfo.OriginY = 0;
            _DODpg_8_0.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 154);
            _DODpg_8_0.RowLayoutGroupInfo.SpanX = 2;
            _DODpg_8_0.RowLayoutGroupInfo.SpanY = 3;
            _DODpg_9_0.Header.Caption = "20%, сума ПДВ";
            _DODpg_9_0.Key = "NewGroup7";
            _DODpg_9_0.RowLayoutGroupInfo.LabelSpan = 2;
            _DODpg_9_0.RowLayoutGroupInfo.OriginX = 40;
            _DODpg_9_0.RowLayoutGroupInfo.OriginY = 0;
            _DODpg_9_0.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 154);
            _DODpg_9_0.RowLayoutGroupInfo.SpanX = 2;
            _DODpg_9_0.RowLayoutGroupInfo.SpanY = 3;
            _DODpg_10_0.Header.Caption = "Звільнені\r\nвід\r\nоподаткування,\r\nсума\r\nпоставки";
            _DODpg_10_0.Key = "NewGroup8";
            _DODpg_10_0.RowLayoutGroupInfo.LabelSpan = 2;
            _DODpg_10_0.RowLayoutGroupInfo.OriginX = 52;
            _DODpg_10_0.RowLayoutGroupInfo.OriginY = 0;
            _DODpg_10_0.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 154);
            _DODpg_10_0.RowLayoutGroupInfo.SpanX = 4;
            _DODpg_10_0.RowLayoutGroupInfo.SpanY = 3;
            _DODpg_13_0.Header.Caption = "0%, база оподаткування";
            _DODpg_13_0.Key = "NewGroup9";
            _DODpg_13_0.RowLayoutGroupInfo.LabelSpan = 2;
            _DODpg_13_0.RowLayoutGroupInfo.OriginX = 50;
            _DODpg_13_0.RowLayoutGroupInfo.OriginY = 0;
            _DODpg_13_0.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 154);
            _DODpg_13_0.RowLayoutGroupInfo.SpanX = 2;
            _DODpg_13_0.RowLayoutGroupInfo.SpanY = 3;
            _DODpg_14_0.Header.Caption = "Експорт (база оподаткування)";
            _DODpg_14_0.Key = "NewGroup10";
            _DODpg_14_0.RowLayoutGroupInfo.LabelSpan = 2;
            _DODpg_14_0.RowLayoutGroupInfo.OriginX = 58;
            _DODpg_14_0.RowLayoutGroupInfo.OriginY = 0;
            _DODpg_14_0.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 154);
            _DODpg_14_0.RowLayoutGroupInfo.SpanX = 2;
            _DODpg_14_0.RowLayoutGroupInfo.SpanY = 3;
            _DODpg_15_0.Header.Caption = "Вид докум.";
            _DODpg_15_0.Key = "DocTypeGroup";
            _DODpg_15_0.RowLayoutGroupInfo.LabelSpan = 2;
            _DODpg_15_0.RowLayoutGroupInfo.OriginX = 20;
            _DODpg_15_0.RowLayoutGroupInfo.OriginY = 0;
            _DODpg_15_0.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 154);
            _DODpg_15_0.RowLayoutGroupInfo.SpanX = 5;
            _DODpg_15_0.RowLayoutGroupInfo.SpanY = 5;
            _lp_f_2a_0.Header.Caption = "Постачання послуг за межами митної території";
            _lp_f_2a_0.Key = "A13_GRP";
            _lp_f_2a_0.RowLayoutGroupInfo.LabelSpan = 1;
            _lp_f_2a_0.RowLayoutGroupInfo.OriginX = 60;
            _lp_f_2a_0.RowLayoutGroupInfo.OriginY = 0;
            _lp_f_2a_0.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 154);
            _lp_f_2a_0.RowLayoutGroupInfo.SpanX = 2;
            _lp_f_2a_0.RowLayoutGroupInfo.SpanY = 3;
            _lp_f_3a3_7_0.Header.Caption = "Позн. \"7\"";
            _lp_f_3a3_7_0.Header.TextOrientation = new Infragistics.Win.TextOrientationInfo(0, Infragistics.Win.TextFlowDirection.Horizontal);
            _lp_f_3a3_7_0.Key = "NewGroup11";
            _lp_f_3a3_7_0.RowLayoutGroupInfo.LabelSpan = 1;
            _lp_f_3a3_7_0.RowLayoutGroupInfo.OriginX = 18;
            _lp_f_3a3_7_0.RowLayoutGroupInfo.OriginY = 0;
            _lp_f_3a3_7_0.RowLayoutGroupInfo.PreferredCellSize = new System.Drawing.Size(30, 0);
            _lp_f_3a3_7_0.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 154);
            _lp_f_3a3_7_0.RowLayoutGroupInfo.SpanX = 2;
            _lp_f_3a3_7_0.RowLayoutGroupInfo.SpanY = 3;
            _lp_f_3b3_7_0.Header.Caption = "ПН, за якою проводиться коригування";
            _lp_f_3b3_7_0.Key = "NewGroup12";
            _lp_f_3b3_7_0.RowLayoutGroupInfo.LabelSpan = 1;
            _lp_f_3b3_7_0.RowLayoutGroupInfo.OriginX = 66;
            _lp_f_3b3_7_0.RowLayoutGroupInfo.OriginY = 0;
            _lp_f_3b3_7_0.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 154);
            _lp_f_3b3_7_0.RowLayoutGroupInfo.SpanX = 4;
            _lp_f_3b3_7_0.RowLayoutGroupInfo.SpanY = 3;
            _lp_f_3b_0.Header.Caption = "7%, база оподаткування";
            _lp_f_3b_0.Key = "NewGroup13";
            _lp_f_3b_0.RowLayoutGroupInfo.LabelSpan = 1;
            _lp_f_3b_0.RowLayoutGroupInfo.OriginX = 42;
            _lp_f_3b_0.RowLayoutGroupInfo.OriginY = 0;
            _lp_f_3b_0.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 154);
            _lp_f_3b_0.RowLayoutGroupInfo.SpanX = 2;
            _lp_f_3b_0.RowLayoutGroupInfo.SpanY = 3;
            _lp_f_3c_0.Header.Caption = "7%, сума ПДВ";
            _lp_f_3c_0.Key = "NewGroup14";
            _lp_f_3c_0.RowLayoutGroupInfo.LabelSpan = 1;
            _lp_f_3c_0.RowLayoutGroupInfo.OriginX = 44;
            _lp_f_3c_0.RowLayoutGroupInfo.OriginY = 0;
            _lp_f_3c_0.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 154);
            _lp_f_3c_0.RowLayoutGroupInfo.SpanX = 2;
            _lp_f_3c_0.RowLayoutGroupInfo.SpanY = 3;
            _lp_f_3d_7_0.Header.Caption = "Не є об\'єктами оподаткування";
            _lp_f_3d_7_0.Key = "NewGroup15";
            _lp_f_3d_7_0.RowLayoutGroupInfo.LabelSpan = 1;
            _lp_f_3d_7_0.RowLayoutGroupInfo.OriginX = 56;
            _lp_f_3d_7_0.RowLayoutGroupInfo.OriginY = 0;
            _lp_f_3d_7_0.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 154);
            _lp_f_3d_7_0.RowLayoutGroupInfo.SpanX = 2;
            _lp_f_3d_7_0.RowLayoutGroupInfo.SpanY = 3;
            _lp_f_3e_0.Header.Caption = "14%, база оподаткування";
            _lp_f_3e_0.Key = "NewGroup16";
            _lp_f_3e_0.RowLayoutGroupInfo.LabelSpan = 1;
            _lp_f_3e_0.RowLayoutGroupInfo.OriginX = 46;
            _lp_f_3e_0.RowLayoutGroupInfo.OriginY = 0;
            _lp_f_3e_0.RowLayoutGroupInfo.SpanX = 2;
            _lp_f_3e_0.RowLayoutGroupInfo.SpanY = 3;
            _lp_f_3f_0.Header.Caption = "14%, сума ПДВ";
            _lp_f_3f_0.Key = "NewGroup17";
            _lp_f_3f_0.RowLayoutGroupInfo.LabelSpan = 1;
            _lp_f_3f_0.RowLayoutGroupInfo.OriginX = 48;
            _lp_f_3f_0.RowLayoutGroupInfo.OriginY = 0;
            _lp_f_3f_0.RowLayoutGroupInfo.SpanX = 2;
            _lp_f_3f_0.RowLayoutGroupInfo.SpanY = 3;
            ultraGridBand1.Groups.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridGroup[] {
            _DODpg_1_0,
            _DODpg_2_0,
            _DODpg_3_0,
            _DODpg_4_0,
            _DODpg_5_0,
            _DODpg_6_0,
            _DODpg_8_0,
            _DODpg_9_0,
            _DODpg_10_0,
            _DODpg_13_0,
            _DODpg_14_0,
            _DODpg_15_0,
            _lp_f_2a_0,
            _lp_f_3a3_7_0,
            _lp_f_3b3_7_0,
            _lp_f_3b_0,
            _lp_f_3c_0,
            _lp_f_3d_7_0,
            _lp_f_3e_0,
            _lp_f_3f_0});
            appearance40.TextHAlignAsString = "Center";
            ultraGridBand1.Header.Appearance = appearance40;
            ultraGridBand1.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            ultraGridBand1.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            ultraGridBand1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.GroupLayout;
            _SUMsl_DODp_1N_0_0.DisplayFormat = "{0:0.00}";
            _SUMsl_DODp_1N_0_0.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
            _SUMsl_DODp_1N_1_0.DisplayFormat = "{0:0.00}";
            _SUMsl_DODp_1N_1_0.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
            _SUMsl_DODp_1N_2_0.DisplayFormat = "{0:0.00}";
            _SUMsl_DODp_1N_2_0.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
            _SUMsl_DODp_1N_3_0.DisplayFormat = "{0:0.00}";
            _SUMsl_DODp_1N_3_0.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
            _SUMsl_DODp_1N_4_0.DisplayFormat = "{0:0.00}";
            _SUMsl_DODp_1N_4_0.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
            _SUMsl_DODp_1N_5_0.DisplayFormat = "{0:0.00}";
            _SUMsl_DODp_1N_5_0.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
            _SUMsl_DODp_f_2a_0.DisplayFormat = "{0:0.00}";
            _SUMsl_DODp_f_2a_0.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
            _SUMsl_DODp_f_10_0.DisplayFormat = "{0:0.00}";
            _SUMsl_DODp_f_10_0.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
            _SUMsl_DODp_f_11_7_0.DisplayFormat = "{0:0.00}";
            _SUMsl_DODp_f_11_7_0.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
            _SUMsl_DODp_f_12_7_0.DisplayFormat = "{0:0.00}";
            _SUMsl_DODp_f_12_7_0.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
            _SUMsl_DODp_f_76_0.DisplayFormat = "{0:0.00}";
            _SUMsl_DODp_f_76_0.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
            _SUMsl_DODp_f_77_2_0.DisplayFormat = "{0:0.00}";
            _SUMsl_DODp_f_77_2_0.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
            ultraGridBand1.Summaries.AddRange(new Infragistics.Win.UltraWinGrid.SummarySettings[] {
            _SUMsl_DODp_1N_0_0,
            _SUMsl_DODp_1N_1_0,
            _SUMsl_DODp_1N_2_0,
            _SUMsl_DODp_1N_3_0,
            _SUMsl_DODp_1N_4_0,
            _SUMsl_DODp_1N_5_0,
            _SUMsl_DODp_f_2a_0,
            _SUMsl_DODp_f_10_0,
            _SUMsl_DODp_f_11_7_0,
            _SUMsl_DODp_f_12_7_0,
            _SUMsl_DODp_f_76_0,
            _SUMsl_DODp_f_77_2_0});
            this.uGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.uGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.uGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.uGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGrid.DisplayLayout.GroupByBox.Hidden = true;
            this.uGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.uGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance41.BackColor = System.Drawing.SystemColors.Window;
            appearance41.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uGrid.DisplayLayout.Override.ActiveCellAppearance = appearance41;
            appearance42.BackColor = System.Drawing.SystemColors.Highlight;
            appearance42.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.uGrid.DisplayLayout.Override.ActiveRowAppearance = appearance42;
            this.uGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.uGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.uGrid.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            this.uGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.uGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.uGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.uGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.uGrid.DisplayLayout.Override.CellPadding = 0;
            this.uGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.uGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance43.BackColor = System.Drawing.SystemColors.Window;
            appearance43.BorderColor = System.Drawing.Color.Silver;
            this.uGrid.DisplayLayout.Override.RowAppearance = appearance43;
            this.uGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.uGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.uGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.uGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.uGrid.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
            this.uGrid.DisplayLayout.Override.SummaryFooterCaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance44.TextHAlignAsString = "Right";
            this.uGrid.DisplayLayout.Override.SummaryValueAppearance = appearance44;
            this.uGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.uGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uGrid.Location = new System.Drawing.Point(0, 117);
            this.uGrid.Name = "uGrid";
            this.uGrid.Size = new System.Drawing.Size(1035, 403);
            this.uGrid.TabIndex = 0;
            this.uGrid.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnUpdate;
            this.uGrid.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uGrid_AfterCellUpdate);
            this.uGrid.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.uGrid_InitializeRow);
            this.uGrid.AfterExitEditMode += new System.EventHandler(this.uGrid_AfterExitEditMode);
            this.uGrid.AfterRowActivate += new System.EventHandler(this.uGrid_AfterRowActivate);
            this.uGrid.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.uGrid_AfterRowInsert);
            this.uGrid.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uGrid_ClickCellButton);
            this.uGrid.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.uGrid_BeforeCellActivate);
            this.uGrid.BeforeCellListDropDown += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.uGrid_BeforeCellListDropDown);
            this.uGrid.BeforeExitEditMode += new Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventHandler(this.uGrid_BeforeExitEditMode);
            this.uGrid.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(this.uGrid_BeforeRowDeactivate);
            this.uGrid.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.uGrid_BeforeCellUpdate);
            this.uGrid.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.uGrid_BeforeRowsDeleted);
            this.uGrid.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.uGrid_CellDataError);
            this.uGrid.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.uGrid_DoubleClickCell);
            this.uGrid.AfterSortChange += new Infragistics.Win.UltraWinGrid.BandEventHandler(this.uGrid_AfterSortChange);
            this.uGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uGrid_KeyDown);
            this.uGrid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.uGrid_MouseClick);
            // 
            // UCDocNaklRst2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uGrid);
            this.Controls.Add(this.Panel_Spec);
            this.Controls.Add(this.Top_uPanel);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.ultraDropDown1);
            this.Controls.Add(this.ultraLabel9);
            this.Controls.Add(this.upState);
            this.Name = "UCDocNaklRst2";
            this.Size = new System.Drawing.Size(1035, 520);
            this.Load += new System.EventHandler(this.UCDocNaklRst2_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDropDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uDSrc)).EndInit();
            this.Top_uPanel.ClientArea.ResumeLayout(false);
            this.Top_uPanel.ClientArea.PerformLayout();
            this.Top_uPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uDateTimeEditor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uDateTimeEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).EndInit();
            this.Panel_Spec.ClientArea.ResumeLayout(false);
            this.Panel_Spec.ClientArea.PerformLayout();
            this.Panel_Spec.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCheck3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCheck2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCheck1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tab2_bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.naklDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Main_bindingSource)).EndInit();
            this.upState.ClientArea.ResumeLayout(false);
            this.upState.ClientArea.PerformLayout();
            this.upState.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uCEditorPages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
