namespace EvreTix.Nakl
{
    using System.Data;
    using System.Windows.Forms;
    using Infragistics.Shared;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinDataSource;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using ZvitData;
    using ZvitClientInterface;

    public partial class UCDocNaklRst1 : UserControl, ITabUserControl2, ITabUserControl, IDocNaklRstTab
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("TAB2_WMDTYPE");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("TAB2_WMDTYPENAME");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand band0 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB2_WMDTYPE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB2_WMDTYPENAME");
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
            Infragistics.Win.UltraWinEditors.SpinEditorButton spinEditorButton1 = new Infragistics.Win.UltraWinEditors.SpinEditorButton();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();

            Infragistics.Win.UltraWinGrid.UltraGridBand FJ1201501_TAB1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("FJ1201501_TAB1", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CARDCODE");
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RECNO");
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A1");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A2");
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A3");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A4");
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A5");
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A6");
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A7");
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A8");
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A9");
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A10");
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A11");
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A12");
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A13");
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A14");
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAKLCODE");
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAKLTYPE");
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PKRED");
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_WMDTYPE_STR");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_WMDTYPE", -1, "ultraDropDown1");
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_KOR");
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_NREZ");
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_DTVP");
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A5U");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_ZAGSTT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_DTVN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_DEPT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HNP");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_ABLDEPT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_ABLEDRPOU");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_LIT1");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_LIT2");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A1I");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A31");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_D1_DKOR");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_D1_NUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_D1_PID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A61");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A71");
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A81");
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A72");
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A82");
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn49 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_LIT3");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn50 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A91");
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn51 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A101");
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn52 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A111");
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn53 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A121");
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn54 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A90");
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn55 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A100");
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn56 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A110");
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn57 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A120");
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn58 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_KM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn59 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_D2");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn60 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_NA", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn61 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A73");
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn62 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A83");
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();

            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup1 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup0", 67407766);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup2 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup1", 67407767);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup3 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup2", 67407768);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup4 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup3", 67407769);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup5 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup4", 67407770);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup6 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup5", 67407771);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup7 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup6", 67407772);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup8 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup7", 67407773);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup9 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup8", 67407774);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup10 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup9", 67407775);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup11 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup10", 67407776);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup12 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup11", 67407777);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup13 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup12", 67407778);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup14 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup13", 67407779);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup15 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup14", 67407780);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup16 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup15", 67407781);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup17 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup16", 67407782);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup18 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup17", 67407783);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup19 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup19", 67407784);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup20 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup20", 67407785);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup21 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup21", 67407786);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup22 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup22", 67407787);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup23 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup23", 67407788);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup24 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup18", 67407789);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup25 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup24", 67407790);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup26 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup25", 67407791);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup27 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup26", 67407792);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup28 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup27", 67407793);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup29 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup28", 67407794);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup30 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup29", 67458204);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup31 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup30", 67470876);

            Infragistics.Win.UltraWinGrid.SummarySettings a6_SUM = new Infragistics.Win.UltraWinGrid.SummarySettings("A6_SUM", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "TAB1_A6", 8, true, "FJ1201501_TAB1", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "TAB1_A6", 8, true);
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings a7_SUM = new Infragistics.Win.UltraWinGrid.SummarySettings("A7_SUM", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "TAB1_A7", 9, true, "FJ1201501_TAB1", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "TAB1_A7", 9, true);
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings a8_SUM = new Infragistics.Win.UltraWinGrid.SummarySettings("A8_SUM", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "TAB1_A8", 10, true, "FJ1201501_TAB1", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "TAB1_A8", 10, true);
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings a9_SUM = new Infragistics.Win.UltraWinGrid.SummarySettings("A9_SUM", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "TAB1_A9", 11, true, "FJ1201501_TAB1", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "TAB1_A9", 11, true);
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings a10_SUM = new Infragistics.Win.UltraWinGrid.SummarySettings("A10_SUM", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "TAB1_A10", 12, true, "FJ1201501_TAB1", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "TAB1_A10", 12, true);
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings a11_SUM = new Infragistics.Win.UltraWinGrid.SummarySettings("A11_SUM", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "TAB1_A11", 13, true, "FJ1201501_TAB1", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "TAB1_A11", 13, true);
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings a12_SUM = new Infragistics.Win.UltraWinGrid.SummarySettings("A12_SUM", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "TAB1_A12", 14, true, "FJ1201501_TAB1", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "TAB1_A12", 14, true);
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings a13_SUM = new Infragistics.Win.UltraWinGrid.SummarySettings("A13_SUM", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "TAB1_A13", 15, true, "FJ1201501_TAB1", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "TAB1_A13", 15, true);
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings a14_SUM = new Infragistics.Win.UltraWinGrid.SummarySettings("A14_SUM", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "TAB1_A14", 16, true, "FJ1201501_TAB1", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "TAB1_A14", 16, true);
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings a71_SUM = new Infragistics.Win.UltraWinGrid.SummarySettings("A71_SUM", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "TAB1_A71", 40, true, "FJ1201501_TAB1", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "TAB1_A71", 40, true);
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings a81_SUM = new Infragistics.Win.UltraWinGrid.SummarySettings("A81_SUM", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "TAB1_A81", 41, true, "FJ1201501_TAB1", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "TAB1_A81", 41, true);
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings a72_SUM = new Infragistics.Win.UltraWinGrid.SummarySettings("A72_SUM", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "TAB1_A72", 42, true, "FJ1201501_TAB1", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "TAB1_A72", 42, true);
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings a82_SUM = new Infragistics.Win.UltraWinGrid.SummarySettings("A82_SUM", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "TAB1_A82", 43, true, "FJ1201501_TAB1", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "TAB1_A82", 43, true);
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings a91_SUM = new Infragistics.Win.UltraWinGrid.SummarySettings("A91_SUM", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "TAB1_A91", 45, true, "FJ1201501_TAB1", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "TAB1_A91", 45, true);
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings a101_SUM = new Infragistics.Win.UltraWinGrid.SummarySettings("A101_SUM", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "TAB1_A101", 46, true, "FJ1201501_TAB1", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "TAB1_A101", 46, true);
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings a111_SUM = new Infragistics.Win.UltraWinGrid.SummarySettings("A111_SUM", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "TAB1_A111", 47, true, "FJ1201501_TAB1", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "TAB1_A111", 47, true);
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings a121_SUM = new Infragistics.Win.UltraWinGrid.SummarySettings("A121_SUM", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "TAB1_A121", 48, true, "FJ1201501_TAB1", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "TAB1_A121", 48, true);
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings a73_SUM = new Infragistics.Win.UltraWinGrid.SummarySettings("A73_SUM", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "TAB1_A73", 56, true, "FJ1201501_TAB1", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "TAB1_A73", 56, true);
            Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings a83_SUM = new Infragistics.Win.UltraWinGrid.SummarySettings("A83_SUM", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "TAB1_A83", 57, true, "FJ1201501_TAB1", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "TAB1_A83", 57, true);
            Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();

            Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
            this.ultraTextEditor4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.Top_uPanel = new Infragistics.Win.Misc.UltraPanel();
            this.uDateTimeEditor2 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.uDateTimeEditor1 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraTextEditor7 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditor3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTextEditor2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTextEditor1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.uDSrc = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraDropDown1 = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            this.tsTypeRst = new System.Windows.Forms.ToolStripComboBox();
            this.TypeRst_toolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsLblPer = new System.Windows.Forms.ToolStripLabel();
            this.tsComboPeriod = new System.Windows.Forms.ToolStripComboBox();
            this.tsComboYear = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsLblStatus = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsState = new System.Windows.Forms.ToolStripComboBox();
            this.tsLblPortion = new System.Windows.Forms.ToolStripLabel();
            this.tsPortion = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btLoad1C = new System.Windows.Forms.ToolStripButton();
            this.ts = new ZvitClientInterface.ToolStripCheckBox();
            this.uCheck1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uCheck2 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uCheck3 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraTextEditor5 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditor6 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.Panel_Spec = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.upState = new Infragistics.Win.Misc.UltraPanel();
            this.uCEditorPages = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uceState = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.uGrid = new ZvitClientInterface.InputGrid();
            this.Tab1_bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.naklDS = new ZvitData.NaklDS();
            this.Main_bindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor4)).BeginInit();
            this.Top_uPanel.ClientArea.SuspendLayout();
            this.Top_uPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uDateTimeEditor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uDateTimeEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uDSrc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDropDown1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uCheck1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCheck2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCheck3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor6)).BeginInit();
            this.Panel_Spec.ClientArea.SuspendLayout();
            this.Panel_Spec.SuspendLayout();
            this.upState.ClientArea.SuspendLayout();
            this.upState.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uCEditorPages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tab1_bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.naklDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Main_bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTextEditor4
            // 
            appearance1.BackColor = System.Drawing.Color.Cornsilk;
            this.ultraTextEditor4.Appearance = appearance1;
            this.ultraTextEditor4.BackColor = System.Drawing.Color.Cornsilk;
            this.ultraTextEditor4.Location = new System.Drawing.Point(446, 8);
            this.ultraTextEditor4.Name = "ultraTextEditor4";
            this.ultraTextEditor4.Size = new System.Drawing.Size(107, 21);
            this.ultraTextEditor4.TabIndex = 4;
            // 
            // Top_uPanel
            // 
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
            this.Top_uPanel.Size = new System.Drawing.Size(1029, 38);
            this.Top_uPanel.TabIndex = 16;
            // 
            // uDateTimeEditor2
            // 
            appearance2.BackColor = System.Drawing.Color.Cornsilk;
            this.uDateTimeEditor2.Appearance = appearance2;
            this.uDateTimeEditor2.BackColor = System.Drawing.Color.Cornsilk;
            this.uDateTimeEditor2.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.uDateTimeEditor2.FormatString = "dd.MM.yyyy";
            this.uDateTimeEditor2.Location = new System.Drawing.Point(296, 8);
            this.uDateTimeEditor2.MaskInput = "";
            this.uDateTimeEditor2.Name = "uDateTimeEditor2";
            this.uDateTimeEditor2.ShowInkButton = Infragistics.Win.ShowInkButton.Always;
            this.uDateTimeEditor2.Size = new System.Drawing.Size(82, 21);
            this.uDateTimeEditor2.TabIndex = 3;
            // 
            // uDateTimeEditor1
            // 
            appearance3.BackColor = System.Drawing.Color.Cornsilk;
            this.uDateTimeEditor1.Appearance = appearance3;
            this.uDateTimeEditor1.BackColor = System.Drawing.Color.Cornsilk;
            this.uDateTimeEditor1.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.uDateTimeEditor1.FormatString = "dd.MM.yyyy";
            this.uDateTimeEditor1.Location = new System.Drawing.Point(148, 8);
            this.uDateTimeEditor1.MaskInput = "";
            this.uDateTimeEditor1.Name = "uDateTimeEditor1";
            this.uDateTimeEditor1.ShowInkButton = Infragistics.Win.ShowInkButton.Always;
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
            this.ultraLabel7.Location = new System.Drawing.Point(560, 11);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(61, 14);
            this.ultraLabel7.TabIndex = 12;
            this.ultraLabel7.Text = "Спец. реж.";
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
            appearance4.BackColor = System.Drawing.Color.Cornsilk;
            this.ultraTextEditor1.Appearance = appearance4;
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
            // uDSrc
            // 
            this.uDSrc.AllowAdd = false;
            this.uDSrc.AllowDelete = false;
            ultraDataColumn1.DataType = typeof(decimal);
            this.uDSrc.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2});
            this.uDSrc.ReadOnly = true;
            this.uDSrc.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
            "TAB2_WMDTYPE",
            new decimal(new int[] { 1, 0, 0, 0 }),
            "TAB2_WMDTYPENAME",
            "податкова"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
            "TAB2_WMDTYPE",
            new decimal(new int[] { 2, 0, 0, 0 }),
            "TAB2_WMDTYPENAME",
            "ВМД"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
            "TAB2_WMDTYPE",
            new decimal(new int[] { 3, 0, 0, 0 }),
            "TAB2_WMDTYPENAME",
            "чек"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
            "TAB2_WMDTYPE",
            new decimal(new int[] { 4, 0, 0, 0 }),
            "TAB2_WMDTYPENAME",
            "інше"})});
            // 
            // ultraDropDown1
            // 
            this.ultraDropDown1.DataMember = "Band 0";
            this.ultraDropDown1.DataSource = this.uDSrc;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraDropDown1.DisplayLayout.Appearance = appearance5;
            band0.ColHeadersVisible = false;
            ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn1.Header.Caption = "Триває завантаження сторінки {0}...";
            ultraGridColumn1.Header.Enabled = false;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn2.Header.Caption = "Триває завантаження сторінки {0}...";
            ultraGridColumn2.Header.Enabled = false;
            ultraGridColumn2.Header.VisiblePosition = 1;
            band0.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2});
            band0.Header.Caption = "Триває завантаження сторінки {0}...";
            band0.Header.Enabled = false;
            band0.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.GroupLayout;
            this.ultraDropDown1.DisplayLayout.BandsSerializer.Add(band0);
            this.ultraDropDown1.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraDropDown1.DisplayLayout.BorderStyleCaption = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraDropDown1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance6.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance6.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraDropDown1.DisplayLayout.GroupByBox.Appearance = appearance6;
            appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraDropDown1.DisplayLayout.GroupByBox.BandLabelAppearance = appearance7;
            this.ultraDropDown1.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance8.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance8.BackColor2 = System.Drawing.SystemColors.Control;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance8.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraDropDown1.DisplayLayout.GroupByBox.PromptAppearance = appearance8;
            this.ultraDropDown1.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraDropDown1.DisplayLayout.MaxRowScrollRegions = 1;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraDropDown1.DisplayLayout.Override.ActiveCellAppearance = appearance9;
            appearance10.BackColor = System.Drawing.SystemColors.Highlight;
            appearance10.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraDropDown1.DisplayLayout.Override.ActiveRowAppearance = appearance10;
            this.ultraDropDown1.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraDropDown1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            this.ultraDropDown1.DisplayLayout.Override.CardAreaAppearance = appearance11;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            appearance12.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraDropDown1.DisplayLayout.Override.CellAppearance = appearance12;
            this.ultraDropDown1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraDropDown1.DisplayLayout.Override.CellPadding = 0;
            appearance13.BackColor = System.Drawing.SystemColors.Control;
            appearance13.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance13.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance13.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraDropDown1.DisplayLayout.Override.GroupByRowAppearance = appearance13;
            appearance14.TextHAlignAsString = "Left";
            this.ultraDropDown1.DisplayLayout.Override.HeaderAppearance = appearance14;
            this.ultraDropDown1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraDropDown1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            appearance15.BorderColor = System.Drawing.Color.Silver;
            this.ultraDropDown1.DisplayLayout.Override.RowAppearance = appearance15;
            this.ultraDropDown1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraDropDown1.DisplayLayout.Override.TemplateAddRowAppearance = appearance16;
            this.ultraDropDown1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraDropDown1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraDropDown1.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraDropDown1.DisplayMember = "TAB2_WMDTYPENAME";
            this.ultraDropDown1.Location = new System.Drawing.Point(35, 353);
            this.ultraDropDown1.Name = "ultraDropDown1";
            this.ultraDropDown1.Size = new System.Drawing.Size(103, 70);
            this.ultraDropDown1.TabIndex = 15;
            this.ultraDropDown1.Text = "ultraDropDown1";
            this.ultraDropDown1.ValueMember = "TAB2_WMDTYPE";
            this.ultraDropDown1.Visible = false;
            // 
            // tsTypeRst
            // 
            this.tsTypeRst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsTypeRst.Name = "tsTypeRst";
            this.tsTypeRst.Size = new System.Drawing.Size(220, 31);
            this.tsTypeRst.SelectedIndexChanged += new System.EventHandler(this.tsTypeRst_SelectedIndexChanged);
            // 
            // TypeRst_toolStripLabel
            // 
            this.TypeRst_toolStripLabel.Name = "TypeRst_toolStripLabel";
            this.TypeRst_toolStripLabel.Size = new System.Drawing.Size(27, 28);
            this.TypeRst_toolStripLabel.Text = "Тип";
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
            this.toolStripLabel1,
            this.tsState,
            this.tsLblPortion,
            this.tsPortion,
            this.toolStripSeparator1,
            this.btLoad1C,
            this.ts});
            this.toolStrip1.Location = new System.Drawing.Point(0, 52);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1029, 31);
            this.toolStrip1.TabIndex = 14;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.Visible = false;
            // 
            // tsLblPer
            // 
            this.tsLblPer.Name = "tsLblPer";
            this.tsLblPer.Size = new System.Drawing.Size(45, 28);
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
            // tsLblStatus
            // 
            this.tsLblStatus.Name = "tsLblStatus";
            this.tsLblStatus.Size = new System.Drawing.Size(0, 28);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(119, 28);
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
            this.tsLblPortion.Size = new System.Drawing.Size(49, 28);
            this.tsLblPortion.Text = " Порція";
            // 
            // tsPortion
            // 
            this.tsPortion.Name = "tsPortion";
            this.tsPortion.Size = new System.Drawing.Size(75, 31);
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
            this.btLoad1C.Size = new System.Drawing.Size(28, 28);
            this.btLoad1C.Text = "Заповнити";
            this.btLoad1C.Click += new System.EventHandler(this.btLoad1C_Click);
            // 
            // ts
            // 
            this.ts.Name = "ts";
            this.ts.Size = new System.Drawing.Size(210, 28);
            this.ts.Text = "Ознака квартального звітування";
            // 
            // uCheck1
            // 
            this.uCheck1.Location = new System.Drawing.Point(143, 3);
            this.uCheck1.Name = "uCheck1";
            this.uCheck1.Size = new System.Drawing.Size(88, 20);
            this.uCheck1.TabIndex = 8;
            this.uCheck1.Text = "Режим 0131";
            // 
            // uCheck2
            // 
            this.uCheck2.Location = new System.Drawing.Point(237, 3);
            this.uCheck2.Name = "uCheck2";
            this.uCheck2.Size = new System.Drawing.Size(89, 20);
            this.uCheck2.TabIndex = 9;
            this.uCheck2.Text = "Режим 0132";
            // 
            // uCheck3
            // 
            this.uCheck3.Location = new System.Drawing.Point(332, 3);
            this.uCheck3.Name = "uCheck3";
            this.uCheck3.Size = new System.Drawing.Size(89, 20);
            this.uCheck3.TabIndex = 10;
            this.uCheck3.Text = "Режим 0133";
            // 
            // ultraTextEditor5
            // 
            this.ultraTextEditor5.Location = new System.Drawing.Point(470, 2);
            this.ultraTextEditor5.Name = "ultraTextEditor5";
            this.ultraTextEditor5.Size = new System.Drawing.Size(48, 21);
            this.ultraTextEditor5.TabIndex = 12;
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(432, 6);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(32, 14);
            this.ultraLabel5.TabIndex = 11;
            this.ultraLabel5.Text = "р. ПВ";
            // 
            // ultraTextEditor6
            // 
            this.ultraTextEditor6.Location = new System.Drawing.Point(582, 2);
            this.ultraTextEditor6.Name = "ultraTextEditor6";
            this.ultraTextEditor6.Size = new System.Drawing.Size(48, 21);
            this.ultraTextEditor6.TabIndex = 14;
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new System.Drawing.Point(535, 6);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(41, 14);
            this.ultraLabel6.TabIndex = 13;
            this.ultraLabel6.Text = "р. ПВН";
            // 
            // Panel_Spec
            // 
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
            this.Panel_Spec.Location = new System.Drawing.Point(0, 90);
            this.Panel_Spec.Name = "Panel_Spec";
            this.Panel_Spec.Size = new System.Drawing.Size(1029, 29);
            this.Panel_Spec.TabIndex = 17;
            // 
            // ultraLabel9
            // 
            appearance17.FontData.SizeInPoints = 13F;
            appearance17.TextVAlignAsString = "Middle";
            this.ultraLabel9.Appearance = appearance17;
            this.ultraLabel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel9.Location = new System.Drawing.Point(0, 27);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(1029, 25);
            this.ultraLabel9.TabIndex = 36;
            this.ultraLabel9.Visible = false;
            // 
            // upState.ClientArea
            // 
            this.upState.ClientArea.Controls.Add(this.uCEditorPages);
            this.upState.ClientArea.Controls.Add(this.uceState);
            this.upState.ClientArea.Controls.Add(this.ultraLabel8);
            this.upState.Dock = System.Windows.Forms.DockStyle.Top;
            this.upState.Location = new System.Drawing.Point(0, 0);
            this.upState.Name = "upState";
            this.upState.Size = new System.Drawing.Size(1029, 27);
            this.upState.TabIndex = 39;
            // 
            // uCEditorPages
            // 
            this.uCEditorPages.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.uCEditorPages.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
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
            this.uceState.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            new Infragistics.Win.ValueListItem(0, "Звітної"),
            new Infragistics.Win.ValueListItem(1, "Звітної нової")});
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
            this.uGrid.DataSource = this.Tab1_bindingSource;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            appearance18.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.uGrid.DisplayLayout.Appearance = appearance18;
            ultraGridColumn5.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            appearance19.TextHAlignAsString = "Center";
            ultraGridColumn5.Header.Appearance = appearance19;
            ultraGridColumn5.Header.VisiblePosition = 0;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn6.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            appearance20.TextHAlignAsString = "Center";
            ultraGridColumn6.Header.Appearance = appearance20;
            ultraGridColumn6.Header.VisiblePosition = 1;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn7.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            appearance21.TextHAlignAsString = "Center";
            ultraGridColumn7.Header.Appearance = appearance21;
            ultraGridColumn7.Header.VisiblePosition = 2;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn8.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            appearance22.TextHAlignAsString = "Center";
            ultraGridColumn8.Header.Appearance = appearance22;
            ultraGridColumn8.Header.Caption = "1";
            ultraGridColumn8.Header.VisiblePosition = 4;
            ultraGridColumn8.MaxLength = 8;
            ultraGridColumn8.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn8.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn8.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn8.RowLayoutColumnInfo.ParentGroupKey = "NewGroup0";
            ultraGridColumn8.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(50, 16);
            ultraGridColumn8.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            ultraGridColumn8.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn8.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn8.Width = 62;
            ultraGridColumn9.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            appearance23.TextHAlignAsString = "Center";
            ultraGridColumn9.Header.Appearance = appearance23;
            ultraGridColumn9.Header.Caption = "2";
            ultraGridColumn9.Header.VisiblePosition = 7;
            ultraGridColumn9.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn9.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn9.RowLayoutColumnInfo.ParentGroupIndex = 1;
            ultraGridColumn9.RowLayoutColumnInfo.ParentGroupKey = "NewGroup1";
            ultraGridColumn9.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(99, 20);
            ultraGridColumn9.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            ultraGridColumn9.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn9.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn9.Width = 69;
            ultraGridColumn10.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            appearance24.TextHAlignAsString = "Center";
            ultraGridColumn10.Header.Appearance = appearance24;
            ultraGridColumn10.Header.Caption = "3";
            ultraGridColumn10.Header.VisiblePosition = 9;
            ultraGridColumn10.MaxLength = 50;
            ultraGridColumn10.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn10.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn10.RowLayoutColumnInfo.ParentGroupIndex = 2;
            ultraGridColumn10.RowLayoutColumnInfo.ParentGroupKey = "NewGroup2";
            ultraGridColumn10.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 16);
            ultraGridColumn10.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            ultraGridColumn10.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn10.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn11.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn11.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnMouseEnter;
            appearance25.TextHAlignAsString = "Center";
            ultraGridColumn11.Header.Appearance = appearance25;
            ultraGridColumn11.Header.Caption = "4";
            ultraGridColumn11.Header.VisiblePosition = 13;
            ultraGridColumn11.MaxLength = 500;
            ultraGridColumn11.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn11.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn11.RowLayoutColumnInfo.ParentGroupIndex = 3;
            ultraGridColumn11.RowLayoutColumnInfo.ParentGroupKey = "NewGroup3";
            ultraGridColumn11.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 16);
            ultraGridColumn11.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            ultraGridColumn11.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn11.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn11.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn11.Width = 103;
            ultraGridColumn12.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn12.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnMouseEnter;
            appearance26.TextHAlignAsString = "Center";
            ultraGridColumn12.Header.Appearance = appearance26;
            ultraGridColumn12.Header.Caption = "5";
            ultraGridColumn12.Header.VisiblePosition = 15;
            ultraGridColumn12.MaxLength = 20;
            ultraGridColumn12.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn12.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn12.RowLayoutColumnInfo.ParentGroupIndex = 4;
            ultraGridColumn12.RowLayoutColumnInfo.ParentGroupKey = "NewGroup4";
            ultraGridColumn12.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(103, 16);
            ultraGridColumn12.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            ultraGridColumn12.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn12.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn12.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn12.Width = 83;
            ultraGridColumn13.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            appearance27.TextHAlignAsString = "Right";
            ultraGridColumn13.CellAppearance = appearance27;
            appearance28.TextHAlignAsString = "Center";
            ultraGridColumn13.Header.Appearance = appearance28;
            ultraGridColumn13.Header.Caption = "6";
            ultraGridColumn13.Header.VisiblePosition = 17;
            ultraGridColumn13.MaskInput = "{double:-12.2}";
            ultraGridColumn13.PromptChar = ' ';
            ultraGridColumn13.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn13.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn13.RowLayoutColumnInfo.ParentGroupIndex = 5;
            ultraGridColumn13.RowLayoutColumnInfo.ParentGroupKey = "NewGroup5";
            ultraGridColumn13.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(133, 16);
            ultraGridColumn13.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            ultraGridColumn13.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn13.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn13.Width = 95;
            ultraGridColumn14.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            appearance29.TextHAlignAsString = "Right";
            ultraGridColumn14.CellAppearance = appearance29;
            appearance30.TextHAlignAsString = "Center";
            ultraGridColumn14.Header.Appearance = appearance30;
            ultraGridColumn14.Header.Caption = "7";
            ultraGridColumn14.Header.VisiblePosition = 18;
            ultraGridColumn14.MaskInput = "{double:-12.2}";
            ultraGridColumn14.PromptChar = ' ';
            ultraGridColumn14.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn14.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn14.RowLayoutColumnInfo.ParentGroupIndex = 6;
            ultraGridColumn14.RowLayoutColumnInfo.ParentGroupKey = "NewGroup6";
            ultraGridColumn14.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(133, 16);
            ultraGridColumn14.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            ultraGridColumn14.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn14.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn14.Width = 88;
            ultraGridColumn15.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            appearance31.TextHAlignAsString = "Right";
            ultraGridColumn15.CellAppearance = appearance31;
            appearance32.TextHAlignAsString = "Center";
            ultraGridColumn15.Header.Appearance = appearance32;
            ultraGridColumn15.Header.Caption = "8";
            ultraGridColumn15.Header.VisiblePosition = 19;
            ultraGridColumn15.MaskInput = "{double:-12.2}";
            ultraGridColumn15.PromptChar = ' ';
            ultraGridColumn15.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn15.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn15.RowLayoutColumnInfo.ParentGroupIndex = 7;
            ultraGridColumn15.RowLayoutColumnInfo.ParentGroupKey = "NewGroup7";
            ultraGridColumn15.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(141, 16);
            ultraGridColumn15.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            ultraGridColumn15.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn15.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn15.Width = 82;
            ultraGridColumn16.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            appearance33.TextHAlignAsString = "Right";
            ultraGridColumn16.CellAppearance = appearance33;
            appearance34.TextHAlignAsString = "Center";
            ultraGridColumn16.Header.Appearance = appearance34;
            ultraGridColumn16.Header.Caption = "9";
            ultraGridColumn16.Header.VisiblePosition = 20;
            ultraGridColumn16.MaskInput = "{double:-12.2}";
            ultraGridColumn16.PromptChar = ' ';
            ultraGridColumn16.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn16.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn16.RowLayoutColumnInfo.ParentGroupIndex = 8;
            ultraGridColumn16.RowLayoutColumnInfo.ParentGroupKey = "NewGroup8";
            ultraGridColumn16.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(132, 16);
            ultraGridColumn16.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            ultraGridColumn16.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn16.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn16.Width = 130;
            ultraGridColumn17.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            appearance35.TextHAlignAsString = "Right";
            ultraGridColumn17.CellAppearance = appearance35;
            appearance36.TextHAlignAsString = "Center";
            ultraGridColumn17.Header.Appearance = appearance36;
            ultraGridColumn17.Header.Caption = "10";
            ultraGridColumn17.Header.VisiblePosition = 21;
            ultraGridColumn17.MaskInput = "{double:-12.2}";
            ultraGridColumn17.PromptChar = ' ';
            ultraGridColumn17.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn17.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn17.RowLayoutColumnInfo.ParentGroupIndex = 9;
            ultraGridColumn17.RowLayoutColumnInfo.ParentGroupKey = "NewGroup9";
            ultraGridColumn17.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(132, 16);
            ultraGridColumn17.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            ultraGridColumn17.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn17.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn17.Width = 112;
            ultraGridColumn18.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            appearance37.TextHAlignAsString = "Right";
            ultraGridColumn18.CellAppearance = appearance37;
            appearance38.TextHAlignAsString = "Center";
            ultraGridColumn18.Header.Appearance = appearance38;
            ultraGridColumn18.Header.Caption = "11";
            ultraGridColumn18.Header.VisiblePosition = 22;
            ultraGridColumn18.MaskInput = "{double:-12.2}";
            ultraGridColumn18.PromptChar = ' ';
            ultraGridColumn18.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn18.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn18.RowLayoutColumnInfo.ParentGroupIndex = 10;
            ultraGridColumn18.RowLayoutColumnInfo.ParentGroupKey = "NewGroup10";
            ultraGridColumn18.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(163, 16);
            ultraGridColumn18.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            ultraGridColumn18.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn18.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn18.Width = 176;
            ultraGridColumn19.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            appearance39.TextHAlignAsString = "Right";
            ultraGridColumn19.CellAppearance = appearance39;
            appearance40.TextHAlignAsString = "Center";
            ultraGridColumn19.Header.Appearance = appearance40;
            ultraGridColumn19.Header.Caption = "12";
            ultraGridColumn19.Header.VisiblePosition = 23;
            ultraGridColumn19.MaskInput = "{double:-12.2}";
            ultraGridColumn19.PromptChar = ' ';
            ultraGridColumn19.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn19.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn19.RowLayoutColumnInfo.ParentGroupIndex = 11;
            ultraGridColumn19.RowLayoutColumnInfo.ParentGroupKey = "NewGroup11";
            ultraGridColumn19.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(143, 16);
            ultraGridColumn19.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            ultraGridColumn19.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn19.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn19.Width = 163;
            ultraGridColumn20.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            appearance41.TextHAlignAsString = "Right";
            ultraGridColumn20.CellAppearance = appearance41;
            appearance42.TextHAlignAsString = "Center";
            ultraGridColumn20.Header.Appearance = appearance42;
            ultraGridColumn20.Header.Caption = "13";
            ultraGridColumn20.Header.VisiblePosition = 24;
            ultraGridColumn20.MaskInput = "{double:-12.2}";
            ultraGridColumn20.PromptChar = ' ';
            ultraGridColumn20.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn20.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn20.RowLayoutColumnInfo.ParentGroupIndex = 12;
            ultraGridColumn20.RowLayoutColumnInfo.ParentGroupKey = "NewGroup12";
            ultraGridColumn20.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(105, 16);
            ultraGridColumn20.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            ultraGridColumn20.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn20.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn20.Width = 132;
            ultraGridColumn21.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            appearance43.TextHAlignAsString = "Right";
            ultraGridColumn21.CellAppearance = appearance43;
            appearance44.TextHAlignAsString = "Center";
            ultraGridColumn21.Header.Appearance = appearance44;
            ultraGridColumn21.Header.Caption = "14";
            ultraGridColumn21.Header.VisiblePosition = 25;
            ultraGridColumn21.MaskInput = "{double:-12.2}";
            ultraGridColumn21.PromptChar = ' ';
            ultraGridColumn21.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn21.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn21.RowLayoutColumnInfo.ParentGroupIndex = 13;
            ultraGridColumn21.RowLayoutColumnInfo.ParentGroupKey = "NewGroup13";
            ultraGridColumn21.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(110, 16);
            ultraGridColumn21.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            ultraGridColumn21.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn21.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn21.Width = 103;
            ultraGridColumn22.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            appearance45.TextHAlignAsString = "Center";
            ultraGridColumn22.Header.Appearance = appearance45;
            ultraGridColumn22.Header.VisiblePosition = 6;
            ultraGridColumn22.Hidden = true;
            ultraGridColumn23.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            appearance46.TextHAlignAsString = "Center";
            ultraGridColumn23.Header.Appearance = appearance46;
            ultraGridColumn23.Header.Caption = " ";
            ultraGridColumn23.Header.VisiblePosition = 3;
            ultraGridColumn23.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn23.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn23.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(37, 0);
            ultraGridColumn23.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 143);
            ultraGridColumn23.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn23.RowLayoutColumnInfo.SpanY = 3;
            ultraGridColumn23.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Image;
            ultraGridColumn23.Width = 27;
            ultraGridColumn24.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn24.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnMouseEnter;
            appearance47.TextHAlignAsString = "Center";
            ultraGridColumn24.Header.Appearance = appearance47;
            ultraGridColumn24.Header.VisiblePosition = 11;
            ultraGridColumn24.MaskInput = "nnnn";
            ultraGridColumn24.PromptChar = ' ';
            ultraGridColumn24.RowLayoutColumnInfo.OriginX = 28;
            ultraGridColumn24.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn24.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(41, 0);
            ultraGridColumn24.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 143);
            ultraGridColumn24.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn24.RowLayoutColumnInfo.SpanY = 3;
            ultraGridColumn24.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn24.Width = 45;
            ultraGridColumn25.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn25.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn25.Header.Caption = "5";
            ultraGridColumn25.Header.VisiblePosition = 12;
            ultraGridColumn25.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn25.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn25.RowLayoutColumnInfo.ParentGroupIndex = 14;
            ultraGridColumn25.RowLayoutColumnInfo.ParentGroupKey = "NewGroup14";
            ultraGridColumn25.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(45, 0);
            ultraGridColumn25.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            ultraGridColumn25.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn25.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn25.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn26.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            appearance48.TextHAlignAsString = "Center";
            ultraGridColumn26.Header.Appearance = appearance48;
            ultraGridColumn26.Header.VisiblePosition = 10;
            ultraGridColumn26.RowLayoutColumnInfo.OriginX = 14;
            ultraGridColumn26.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn26.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(107, 0);
            ultraGridColumn26.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 143);
            ultraGridColumn26.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn26.RowLayoutColumnInfo.SpanY = 3;
            ultraGridColumn26.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn26.Width = 71;
            ultraGridColumn27.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            appearance49.TextHAlignAsString = "Center";
            ultraGridColumn27.Header.Appearance = appearance49;
            ultraGridColumn27.Header.TextOrientation = new Infragistics.Win.TextOrientationInfo(90, Infragistics.Win.TextFlowDirection.Horizontal);
            ultraGridColumn27.Header.VisiblePosition = 5;
            ultraGridColumn27.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn27.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn27.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(30, 0);
            ultraGridColumn27.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 143);
            ultraGridColumn27.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn27.RowLayoutColumnInfo.SpanY = 3;
            ultraGridColumn27.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn27.Width = 46;
            ultraGridColumn28.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            appearance50.TextHAlignAsString = "Center";
            ultraGridColumn28.Header.Appearance = appearance50;
            ultraGridColumn28.Header.TextOrientation = new Infragistics.Win.TextOrientationInfo(90, Infragistics.Win.TextFlowDirection.Horizontal);
            ultraGridColumn28.Header.VisiblePosition = 16;
            ultraGridColumn28.RowLayoutColumnInfo.OriginX = 36;
            ultraGridColumn28.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn28.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(30, 0);
            ultraGridColumn28.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 143);
            ultraGridColumn28.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn28.RowLayoutColumnInfo.SpanY = 3;
            ultraGridColumn28.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn28.Width = 54;
            ultraGridColumn29.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            appearance51.TextHAlignAsString = "Center";
            ultraGridColumn29.Header.Appearance = appearance51;
            ultraGridColumn29.Header.Caption = "3";
            ultraGridColumn29.Header.VisiblePosition = 8;
            ultraGridColumn29.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn29.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn29.RowLayoutColumnInfo.ParentGroupIndex = 15;
            ultraGridColumn29.RowLayoutColumnInfo.ParentGroupKey = "NewGroup15";
            ultraGridColumn29.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(91, 0);
            ultraGridColumn29.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            ultraGridColumn29.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn29.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn29.Width = 70;
            ultraGridColumn30.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn30.Header.Caption = "Уточ.";
            ultraGridColumn30.Header.TextOrientation = new Infragistics.Win.TextOrientationInfo(90, Infragistics.Win.TextFlowDirection.Horizontal);
            ultraGridColumn30.Header.ToolTipText = "Уточнююч. Розшифровка";
            ultraGridColumn30.Header.VisiblePosition = 14;
            ultraGridColumn30.RowLayoutColumnInfo.OriginX = 32;
            ultraGridColumn30.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn30.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(30, 0);
            ultraGridColumn30.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 143);
            ultraGridColumn30.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn30.RowLayoutColumnInfo.SpanY = 3;
            ultraGridColumn30.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn30.Width = 29;
            ultraGridColumn31.Header.VisiblePosition = 26;
            ultraGridColumn31.Hidden = true;
            ultraGridColumn32.Header.Caption = "Реєстрація";
            ultraGridColumn32.Header.VisiblePosition = 27;
            ultraGridColumn32.RowLayoutColumnInfo.OriginX = 78;
            ultraGridColumn32.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn32.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 143);
            ultraGridColumn32.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn32.RowLayoutColumnInfo.SpanY = 3;
            ultraGridColumn33.Header.Caption = "Філія";
            ultraGridColumn33.Header.VisiblePosition = 28;
            ultraGridColumn33.MaxLength = 4;
            ultraGridColumn33.RowLayoutColumnInfo.OriginX = 80;
            ultraGridColumn33.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn33.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 143);
            ultraGridColumn33.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn33.RowLayoutColumnInfo.SpanY = 3;
            ultraGridColumn34.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            ultraGridColumn34.Header.Caption = "Порція";
            ultraGridColumn34.Header.VisiblePosition = 29;
            ultraGridColumn34.Hidden = true;
            ultraGridColumn34.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn34.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn34.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(29, 0);
            ultraGridColumn34.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn34.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn35.Header.Caption = "Філія";
            ultraGridColumn35.Header.VisiblePosition = 30;
            ultraGridColumn35.RowLayoutColumnInfo.OriginX = 84;
            ultraGridColumn35.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn35.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 143);
            ultraGridColumn35.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn35.RowLayoutColumnInfo.SpanY = 3;
            ultraGridColumn36.Header.Caption = "ЄДРПОУ";
            ultraGridColumn36.Header.VisiblePosition = 31;
            ultraGridColumn36.RowLayoutColumnInfo.OriginX = 82;
            ultraGridColumn36.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn36.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 143);
            ultraGridColumn36.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn36.RowLayoutColumnInfo.SpanY = 3;
            ultraGridColumn37.Header.Caption = "5";
            ultraGridColumn37.Header.VisiblePosition = 32;
            ultraGridColumn37.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn37.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn37.RowLayoutColumnInfo.ParentGroupIndex = 14;
            ultraGridColumn37.RowLayoutColumnInfo.ParentGroupKey = "NewGroup14";
            ultraGridColumn37.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(20, 16);
            ultraGridColumn37.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            ultraGridColumn37.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn37.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn38.Header.Caption = "5";
            ultraGridColumn38.Header.VisiblePosition = 33;
            ultraGridColumn38.RowLayoutColumnInfo.OriginX = 6;
            ultraGridColumn38.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn38.RowLayoutColumnInfo.ParentGroupIndex = 14;
            ultraGridColumn38.RowLayoutColumnInfo.ParentGroupKey = "NewGroup14";
            ultraGridColumn38.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(24, 16);
            ultraGridColumn38.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            ultraGridColumn38.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn38.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn39.Header.VisiblePosition = 34;
            ultraGridColumn39.Hidden = true;
            ultraGridColumn40.Header.Caption = "4а";
            ultraGridColumn40.Header.VisiblePosition = 35;
            ultraGridColumn40.MaskInput = "9";
            ultraGridColumn40.MaxValue = 7;
            ultraGridColumn40.MinValue = 7;
            ultraGridColumn40.PromptChar = ' ';
            ultraGridColumn40.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn40.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn40.RowLayoutColumnInfo.ParentGroupIndex = 16;
            ultraGridColumn40.RowLayoutColumnInfo.ParentGroupKey = "NewGroup16";
            ultraGridColumn40.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(41, 0);
            ultraGridColumn40.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            ultraGridColumn40.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn40.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn41.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn41.Header.Caption = "Дата";
            ultraGridColumn41.Header.VisiblePosition = 36;
            ultraGridColumn41.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn41.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn41.RowLayoutColumnInfo.ParentGroupIndex = 17;
            ultraGridColumn41.RowLayoutColumnInfo.ParentGroupKey = "NewGroup17";
            ultraGridColumn41.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            ultraGridColumn41.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn41.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn42.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn42.Header.Caption = "Номер";
            ultraGridColumn42.Header.VisiblePosition = 37;
            ultraGridColumn42.MaxLength = 20;
            ultraGridColumn42.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn42.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn42.RowLayoutColumnInfo.ParentGroupIndex = 17;
            ultraGridColumn42.RowLayoutColumnInfo.ParentGroupKey = "NewGroup17";
            ultraGridColumn42.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            ultraGridColumn42.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn42.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn43.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn43.Header.Caption = "Підстава для коригування под. кредиту";
            ultraGridColumn43.Header.VisiblePosition = 38;
            ultraGridColumn43.MaxLength = 250;
            ultraGridColumn43.RowLayoutColumnInfo.OriginX = 90;
            ultraGridColumn43.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn43.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 143);
            ultraGridColumn43.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn43.RowLayoutColumnInfo.SpanY = 3;
            ultraGridColumn44.Header.Caption = "9";
            ultraGridColumn44.Header.VisiblePosition = 39;
            ultraGridColumn44.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn44.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn44.RowLayoutColumnInfo.ParentGroupIndex = 22;
            ultraGridColumn44.RowLayoutColumnInfo.ParentGroupKey = "NewGroup23";
            ultraGridColumn44.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(68, 0);
            ultraGridColumn44.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            ultraGridColumn44.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn44.RowLayoutColumnInfo.SpanY = 1;
            appearance52.TextHAlignAsString = "Right";
            ultraGridColumn45.CellAppearance = appearance52;
            ultraGridColumn45.Header.Caption = "12";
            ultraGridColumn45.Header.VisiblePosition = 40;
            ultraGridColumn45.MaskInput = "{double:-12.2}";
            ultraGridColumn45.PromptChar = ' ';
            ultraGridColumn45.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn45.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn45.RowLayoutColumnInfo.ParentGroupIndex = 21;
            ultraGridColumn45.RowLayoutColumnInfo.ParentGroupKey = "NewGroup22";
            ultraGridColumn45.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(115, 0);
            ultraGridColumn45.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            ultraGridColumn45.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn45.RowLayoutColumnInfo.SpanY = 1;
            appearance53.TextHAlignAsString = "Right";
            ultraGridColumn46.CellAppearance = appearance53;
            ultraGridColumn46.Header.Caption = "13";
            ultraGridColumn46.Header.VisiblePosition = 41;
            ultraGridColumn46.MaskInput = "{double:-12.2}";
            ultraGridColumn46.PromptChar = ' ';
            ultraGridColumn46.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn46.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn46.RowLayoutColumnInfo.ParentGroupIndex = 20;
            ultraGridColumn46.RowLayoutColumnInfo.ParentGroupKey = "NewGroup21";
            ultraGridColumn46.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(115, 0);
            ultraGridColumn46.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            ultraGridColumn46.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn46.RowLayoutColumnInfo.SpanY = 1;
            appearance54.TextHAlignAsString = "Right";
            ultraGridColumn47.CellAppearance = appearance54;
            ultraGridColumn47.Header.Caption = "14";
            ultraGridColumn47.Header.VisiblePosition = 42;
            ultraGridColumn47.MaskInput = "{double:-12.2}";
            ultraGridColumn47.PromptChar = ' ';
            ultraGridColumn47.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn47.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn47.RowLayoutColumnInfo.ParentGroupIndex = 19;
            ultraGridColumn47.RowLayoutColumnInfo.ParentGroupKey = "NewGroup20";
            ultraGridColumn47.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(118, 0);
            ultraGridColumn47.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            ultraGridColumn47.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn47.RowLayoutColumnInfo.SpanY = 1;
            appearance55.TextHAlignAsString = "Right";
            ultraGridColumn48.CellAppearance = appearance55;
            ultraGridColumn48.Header.Caption = "15";
            ultraGridColumn48.Header.VisiblePosition = 43;
            ultraGridColumn48.MaskInput = "{double:-12.2}";
            ultraGridColumn48.PromptChar = ' ';
            ultraGridColumn48.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn48.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn48.RowLayoutColumnInfo.ParentGroupIndex = 18;
            ultraGridColumn48.RowLayoutColumnInfo.ParentGroupKey = "NewGroup19";
            ultraGridColumn48.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(108, 0);
            ultraGridColumn48.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            ultraGridColumn48.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn48.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn49.Header.Caption = "5";
            ultraGridColumn49.Header.VisiblePosition = 44;
            ultraGridColumn49.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn49.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn49.RowLayoutColumnInfo.ParentGroupIndex = 14;
            ultraGridColumn49.RowLayoutColumnInfo.ParentGroupKey = "NewGroup14";
            ultraGridColumn49.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(23, 0);
            ultraGridColumn49.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            ultraGridColumn49.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn49.RowLayoutColumnInfo.SpanY = 1;
            appearance56.TextHAlignAsString = "Right";
            ultraGridColumn50.CellAppearance = appearance56;
            ultraGridColumn50.Header.Caption = "16б";
            ultraGridColumn50.Header.VisiblePosition = 45;
            ultraGridColumn50.MaskInput = "{double:-12.2}";
            ultraGridColumn50.PromptChar = ' ';
            ultraGridColumn50.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn50.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn50.RowLayoutColumnInfo.ParentGroupIndex = 23;
            ultraGridColumn50.RowLayoutColumnInfo.ParentGroupKey = "NewGroup18";
            ultraGridColumn50.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(130, 0);
            ultraGridColumn50.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            ultraGridColumn50.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn50.RowLayoutColumnInfo.SpanY = 1;
            appearance57.TextHAlignAsString = "Right";
            ultraGridColumn51.CellAppearance = appearance57;
            ultraGridColumn51.Header.Caption = "17б";
            ultraGridColumn51.Header.VisiblePosition = 46;
            ultraGridColumn51.MaskInput = "{double:-12.2}";
            ultraGridColumn51.PromptChar = ' ';
            ultraGridColumn51.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn51.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn51.RowLayoutColumnInfo.ParentGroupIndex = 24;
            ultraGridColumn51.RowLayoutColumnInfo.ParentGroupKey = "NewGroup24";
            ultraGridColumn51.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(135, 0);
            ultraGridColumn51.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            ultraGridColumn51.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn51.RowLayoutColumnInfo.SpanY = 1;
            appearance58.TextHAlignAsString = "Right";
            ultraGridColumn52.CellAppearance = appearance58;
            ultraGridColumn52.Header.Caption = "18б";
            ultraGridColumn52.Header.VisiblePosition = 47;
            ultraGridColumn52.MaskInput = "{double:-12.2}";
            ultraGridColumn52.PromptChar = ' ';
            ultraGridColumn52.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn52.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn52.RowLayoutColumnInfo.ParentGroupIndex = 25;
            ultraGridColumn52.RowLayoutColumnInfo.ParentGroupKey = "NewGroup25";
            ultraGridColumn52.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(125, 0);
            ultraGridColumn52.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            ultraGridColumn52.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn52.RowLayoutColumnInfo.SpanY = 1;
            appearance59.TextHAlignAsString = "Right";
            ultraGridColumn53.CellAppearance = appearance59;
            ultraGridColumn53.Header.Caption = "19б";
            ultraGridColumn53.Header.VisiblePosition = 48;
            ultraGridColumn53.MaskInput = "{double:-12.2}";
            ultraGridColumn53.PromptChar = ' ';
            ultraGridColumn53.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn53.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn53.RowLayoutColumnInfo.ParentGroupIndex = 26;
            ultraGridColumn53.RowLayoutColumnInfo.ParentGroupKey = "NewGroup26";
            ultraGridColumn53.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(132, 0);
            ultraGridColumn53.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            ultraGridColumn53.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn53.RowLayoutColumnInfo.SpanY = 1;
            appearance60.TextHAlignAsString = "Right";
            ultraGridColumn54.CellAppearance = appearance60;
            ultraGridColumn54.Header.VisiblePosition = 49;
            ultraGridColumn54.Hidden = true;
            ultraGridColumn54.MaskInput = "{double:-12.2}";
            appearance61.TextHAlignAsString = "Right";
            ultraGridColumn55.CellAppearance = appearance61;
            ultraGridColumn55.Header.VisiblePosition = 50;
            ultraGridColumn55.Hidden = true;
            ultraGridColumn55.MaskInput = "{double:-12.2}";
            appearance62.TextHAlignAsString = "Right";
            ultraGridColumn56.CellAppearance = appearance62;
            ultraGridColumn56.Header.VisiblePosition = 51;
            ultraGridColumn56.Hidden = true;
            ultraGridColumn56.MaskInput = "{double:-12.2}";
            appearance63.TextHAlignAsString = "Right";
            ultraGridColumn57.CellAppearance = appearance63;
            ultraGridColumn57.Header.VisiblePosition = 52;
            ultraGridColumn57.Hidden = true;
            ultraGridColumn57.MaskInput = "{double:-12.2}";
            ultraGridColumn58.Header.VisiblePosition = 53;
            ultraGridColumn58.RowLayoutColumnInfo.OriginX = 10;
            ultraGridColumn58.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn58.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 164);
            ultraGridColumn58.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn58.RowLayoutColumnInfo.SpanY = 3;
            ultraGridColumn58.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn59.Header.VisiblePosition = 54;
            ultraGridColumn59.RowLayoutColumnInfo.OriginX = 12;
            ultraGridColumn59.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn59.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 164);
            ultraGridColumn59.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn59.RowLayoutColumnInfo.SpanY = 3;
            ultraGridColumn59.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn60.Header.VisiblePosition = 55;
            ultraGridColumn60.RowLayoutColumnInfo.OriginX = 14;
            ultraGridColumn60.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn60.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn60.RowLayoutColumnInfo.SpanY = 3;
            ultraGridColumn60.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            appearance64.TextHAlignAsString = "Right";
            ultraGridColumn61.CellAppearance = appearance64;
            ultraGridColumn61.Header.Caption = "12a";
            ultraGridColumn61.Header.VisiblePosition = 56;
            ultraGridColumn61.MaskInput = "{double:-12.2}";
            ultraGridColumn61.PromptChar = ' ';
            ultraGridColumn61.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn61.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn61.RowLayoutColumnInfo.ParentGroupIndex = 29;
            ultraGridColumn61.RowLayoutColumnInfo.ParentGroupKey = "NewGroup29";
            ultraGridColumn61.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(89, 0);
            ultraGridColumn61.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn61.RowLayoutColumnInfo.SpanY = 2;
            appearance65.TextHAlignAsString = "Right";
            ultraGridColumn62.CellAppearance = appearance65;
            ultraGridColumn62.Header.Caption = "13a";
            ultraGridColumn62.Header.VisiblePosition = 57;
            ultraGridColumn62.MaskInput = "{double:-12.2}";
            ultraGridColumn62.PromptChar = ' ';
            ultraGridColumn62.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn62.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn62.RowLayoutColumnInfo.ParentGroupIndex = 30;
            ultraGridColumn62.RowLayoutColumnInfo.ParentGroupKey = "NewGroup30";
            ultraGridColumn62.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(87, 0);
            ultraGridColumn62.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn62.RowLayoutColumnInfo.SpanY = 2;
            FJ1201501_TAB1.Columns.AddRange(new object[] {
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
            ultraGridColumn38,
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
            ultraGridColumn62});
            ultraGridGroup1.Header.Caption = "№ з/п";
            ultraGridGroup1.Key = "NewGroup0";
            ultraGridGroup1.RowLayoutGroupInfo.LabelSpan = 2;
            ultraGridGroup1.RowLayoutGroupInfo.OriginX = 2;
            ultraGridGroup1.RowLayoutGroupInfo.OriginY = 0;
            ultraGridGroup1.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 140);
            ultraGridGroup1.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup1.RowLayoutGroupInfo.SpanY = 3;
            ultraGridGroup2.Header.Caption = "Дата отримання";
            ultraGridGroup2.Key = "NewGroup1";
            ultraGridGroup2.RowLayoutGroupInfo.LabelSpan = 2;
            ultraGridGroup2.RowLayoutGroupInfo.OriginX = 6;
            ultraGridGroup2.RowLayoutGroupInfo.OriginY = 0;
            ultraGridGroup2.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 140);
            ultraGridGroup2.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup2.RowLayoutGroupInfo.SpanY = 3;
            ultraGridGroup3.Header.Caption = "Номер";
            ultraGridGroup3.Key = "NewGroup2";
            ultraGridGroup3.RowLayoutGroupInfo.LabelSpan = 2;
            ultraGridGroup3.RowLayoutGroupInfo.OriginX = 16;
            ultraGridGroup3.RowLayoutGroupInfo.OriginY = 0;
            ultraGridGroup3.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 140);
            ultraGridGroup3.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup3.RowLayoutGroupInfo.SpanY = 3;
            ultraGridGroup4.Header.Caption = "Постачальник (назва)";
            ultraGridGroup4.Key = "NewGroup3";
            ultraGridGroup4.RowLayoutGroupInfo.LabelSpan = 2;
            ultraGridGroup4.RowLayoutGroupInfo.OriginX = 30;
            ultraGridGroup4.RowLayoutGroupInfo.OriginY = 0;
            ultraGridGroup4.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 140);
            ultraGridGroup4.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup4.RowLayoutGroupInfo.SpanY = 3;
            ultraGridGroup5.Header.Caption = "Постачальник (ІПН)";
            ultraGridGroup5.Key = "NewGroup4";
            ultraGridGroup5.RowLayoutGroupInfo.LabelSpan = 2;
            ultraGridGroup5.RowLayoutGroupInfo.OriginX = 34;
            ultraGridGroup5.RowLayoutGroupInfo.OriginY = 0;
            ultraGridGroup5.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 140);
            ultraGridGroup5.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup5.RowLayoutGroupInfo.SpanY = 3;
            ultraGridGroup6.Header.Caption = "Загальна сума, включаючи ПДВ";
            ultraGridGroup6.Key = "NewGroup5";
            ultraGridGroup6.RowLayoutGroupInfo.LabelSpan = 2;
            ultraGridGroup6.RowLayoutGroupInfo.OriginX = 38;
            ultraGridGroup6.RowLayoutGroupInfo.OriginY = 0;
            ultraGridGroup6.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 140);
            ultraGridGroup6.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup6.RowLayoutGroupInfo.SpanY = 3;
            ultraGridGroup7.Header.Caption = "Основна ставка, вартість без ПДВ";
            ultraGridGroup7.Key = "NewGroup6";
            ultraGridGroup7.RowLayoutGroupInfo.LabelSpan = 2;
            ultraGridGroup7.RowLayoutGroupInfo.OriginX = 42;
            ultraGridGroup7.RowLayoutGroupInfo.OriginY = 0;
            ultraGridGroup7.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 140);
            ultraGridGroup7.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup7.RowLayoutGroupInfo.SpanY = 3;
            ultraGridGroup8.Header.Caption = "Основна ставка, сума ПДВ";
            ultraGridGroup8.Key = "NewGroup7";
            ultraGridGroup8.RowLayoutGroupInfo.LabelSpan = 2;
            ultraGridGroup8.RowLayoutGroupInfo.OriginX = 44;
            ultraGridGroup8.RowLayoutGroupInfo.OriginY = 0;
            ultraGridGroup8.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 140);
            ultraGridGroup8.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup8.RowLayoutGroupInfo.SpanY = 3;
            ultraGridGroup9.Header.Caption = "Вартість без ПДВ, за основоною ставкою";
            ultraGridGroup9.Key = "NewGroup8";
            ultraGridGroup9.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup9.RowLayoutGroupInfo.OriginX = 0;
            ultraGridGroup9.RowLayoutGroupInfo.OriginY = 0;
            ultraGridGroup9.RowLayoutGroupInfo.ParentGroupIndex = 27;
            ultraGridGroup9.RowLayoutGroupInfo.ParentGroupKey = "NewGroup27";
            ultraGridGroup9.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 108);
            ultraGridGroup9.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup9.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup10.Header.Caption = "Сума ПДВ, за основною ставкою";
            ultraGridGroup10.Key = "NewGroup9";
            ultraGridGroup10.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup10.RowLayoutGroupInfo.OriginX = 2;
            ultraGridGroup10.RowLayoutGroupInfo.OriginY = 0;
            ultraGridGroup10.RowLayoutGroupInfo.ParentGroupIndex = 27;
            ultraGridGroup10.RowLayoutGroupInfo.ParentGroupKey = "NewGroup27";
            ultraGridGroup10.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 108);
            ultraGridGroup10.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup10.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup11.Header.Caption = "Вартість без ПДВ, за основною ставкою";
            ultraGridGroup11.Key = "NewGroup10";
            ultraGridGroup11.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup11.RowLayoutGroupInfo.OriginX = 0;
            ultraGridGroup11.RowLayoutGroupInfo.OriginY = 0;
            ultraGridGroup11.RowLayoutGroupInfo.ParentGroupIndex = 28;
            ultraGridGroup11.RowLayoutGroupInfo.ParentGroupKey = "NewGroup28";
            ultraGridGroup11.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 108);
            ultraGridGroup11.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup11.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup12.Header.Caption = "Сума ПДВ, за основною ставкою";
            ultraGridGroup12.Key = "NewGroup11";
            ultraGridGroup12.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup12.RowLayoutGroupInfo.OriginX = 2;
            ultraGridGroup12.RowLayoutGroupInfo.OriginY = 0;
            ultraGridGroup12.RowLayoutGroupInfo.ParentGroupIndex = 28;
            ultraGridGroup12.RowLayoutGroupInfo.ParentGroupKey = "NewGroup28";
            ultraGridGroup12.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 108);
            ultraGridGroup12.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup12.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup13.Header.Caption = "Для поставки послуг, вартість без ПДВ";
            ultraGridGroup13.Key = "NewGroup12";
            ultraGridGroup13.RowLayoutGroupInfo.LabelSpan = 2;
            ultraGridGroup13.RowLayoutGroupInfo.OriginX = 74;
            ultraGridGroup13.RowLayoutGroupInfo.OriginY = 0;
            ultraGridGroup13.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 140);
            ultraGridGroup13.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup13.RowLayoutGroupInfo.SpanY = 3;
            ultraGridGroup14.Header.Caption = "Для поставки послуг, сума ПДВ";
            ultraGridGroup14.Key = "NewGroup13";
            ultraGridGroup14.RowLayoutGroupInfo.LabelSpan = 2;
            ultraGridGroup14.RowLayoutGroupInfo.OriginX = 76;
            ultraGridGroup14.RowLayoutGroupInfo.OriginY = 0;
            ultraGridGroup14.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 140);
            ultraGridGroup14.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup14.RowLayoutGroupInfo.SpanY = 3;
            ultraGridGroup15.Header.Caption = "Вид докум.";
            ultraGridGroup15.Key = "NewGroup14";
            ultraGridGroup15.RowLayoutGroupInfo.LabelSpan = 2;
            ultraGridGroup15.RowLayoutGroupInfo.OriginX = 20;
            ultraGridGroup15.RowLayoutGroupInfo.OriginY = 0;
            ultraGridGroup15.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 140);
            ultraGridGroup15.RowLayoutGroupInfo.SpanX = 8;
            ultraGridGroup15.RowLayoutGroupInfo.SpanY = 3;
            ultraGridGroup16.Header.Caption = "Дата виписки";
            ultraGridGroup16.Key = "NewGroup15";
            ultraGridGroup16.RowLayoutGroupInfo.LabelSpan = 2;
            ultraGridGroup16.RowLayoutGroupInfo.OriginX = 8;
            ultraGridGroup16.RowLayoutGroupInfo.OriginY = 0;
            ultraGridGroup16.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 140);
            ultraGridGroup16.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup16.RowLayoutGroupInfo.SpanY = 3;
            ultraGridGroup17.Header.Caption = "Позн. \"7\"";
            ultraGridGroup17.Header.TextOrientation = new Infragistics.Win.TextOrientationInfo(0, Infragistics.Win.TextFlowDirection.Horizontal);
            ultraGridGroup17.Key = "NewGroup16";
            ultraGridGroup17.RowLayoutGroupInfo.LabelSpan = 2;
            ultraGridGroup17.RowLayoutGroupInfo.OriginX = 18;
            ultraGridGroup17.RowLayoutGroupInfo.OriginY = 0;
            ultraGridGroup17.RowLayoutGroupInfo.PreferredCellSize = new System.Drawing.Size(30, 0);
            ultraGridGroup17.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 140);
            ultraGridGroup17.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup17.RowLayoutGroupInfo.SpanY = 3;
            ultraGridGroup18.Header.Caption = "ПН, за якою проводиться коригування";
            ultraGridGroup18.Key = "NewGroup17";
            ultraGridGroup18.RowLayoutGroupInfo.LabelSpan = 2;
            ultraGridGroup18.RowLayoutGroupInfo.OriginX = 86;
            ultraGridGroup18.RowLayoutGroupInfo.OriginY = 0;
            ultraGridGroup18.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 140);
            ultraGridGroup18.RowLayoutGroupInfo.SpanX = 4;
            ultraGridGroup18.RowLayoutGroupInfo.SpanY = 3;
            ultraGridGroup19.Header.Caption = "0%, сума ПДВ";
            ultraGridGroup19.Key = "NewGroup19";
            ultraGridGroup19.RowLayoutGroupInfo.LabelSpan = 2;
            ultraGridGroup19.RowLayoutGroupInfo.OriginX = 56;
            ultraGridGroup19.RowLayoutGroupInfo.OriginY = 0;
            ultraGridGroup19.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 140);
            ultraGridGroup19.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup19.RowLayoutGroupInfo.SpanY = 3;
            ultraGridGroup20.Header.Caption = "0%, вартість без ПДВ";
            ultraGridGroup20.Key = "NewGroup20";
            ultraGridGroup20.RowLayoutGroupInfo.LabelSpan = 2;
            ultraGridGroup20.RowLayoutGroupInfo.OriginX = 54;
            ultraGridGroup20.RowLayoutGroupInfo.OriginY = 0;
            ultraGridGroup20.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 140);
            ultraGridGroup20.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup20.RowLayoutGroupInfo.SpanY = 3;
            ultraGridGroup21.Header.Caption = "7%, сума ПДВ";
            ultraGridGroup21.Key = "NewGroup21";
            ultraGridGroup21.RowLayoutGroupInfo.LabelSpan = 2;
            ultraGridGroup21.RowLayoutGroupInfo.OriginX = 48;
            ultraGridGroup21.RowLayoutGroupInfo.OriginY = 0;
            ultraGridGroup21.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 140);
            ultraGridGroup21.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup21.RowLayoutGroupInfo.SpanY = 3;
            ultraGridGroup22.Header.Caption = "7%, вартість без ПДВ";
            ultraGridGroup22.Key = "NewGroup22";
            ultraGridGroup22.RowLayoutGroupInfo.LabelSpan = 2;
            ultraGridGroup22.RowLayoutGroupInfo.OriginX = 46;
            ultraGridGroup22.RowLayoutGroupInfo.OriginY = 0;
            ultraGridGroup22.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 140);
            ultraGridGroup22.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup22.RowLayoutGroupInfo.SpanY = 3;
            ultraGridGroup23.Header.Caption = "Частка";
            ultraGridGroup23.Key = "NewGroup23";
            ultraGridGroup23.RowLayoutGroupInfo.LabelSpan = 2;
            ultraGridGroup23.RowLayoutGroupInfo.OriginX = 40;
            ultraGridGroup23.RowLayoutGroupInfo.OriginY = 0;
            ultraGridGroup23.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 140);
            ultraGridGroup23.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup23.RowLayoutGroupInfo.SpanY = 3;
            ultraGridGroup24.Header.Caption = "Вартість без ПДВ, за ставкою 7%";
            ultraGridGroup24.Key = "NewGroup18";
            ultraGridGroup24.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup24.RowLayoutGroupInfo.OriginX = 4;
            ultraGridGroup24.RowLayoutGroupInfo.OriginY = 0;
            ultraGridGroup24.RowLayoutGroupInfo.ParentGroupIndex = 27;
            ultraGridGroup24.RowLayoutGroupInfo.ParentGroupKey = "NewGroup27";
            ultraGridGroup24.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 108);
            ultraGridGroup24.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup24.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup25.Header.Caption = "Сума ПДВ, за ставкою 7%";
            ultraGridGroup25.Key = "NewGroup24";
            ultraGridGroup25.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup25.RowLayoutGroupInfo.OriginX = 6;
            ultraGridGroup25.RowLayoutGroupInfo.OriginY = 0;
            ultraGridGroup25.RowLayoutGroupInfo.ParentGroupIndex = 27;
            ultraGridGroup25.RowLayoutGroupInfo.ParentGroupKey = "NewGroup27";
            ultraGridGroup25.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 108);
            ultraGridGroup25.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup25.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup26.Header.Caption = "Вартість без ПДВ, за ставкою 7%";
            ultraGridGroup26.Key = "NewGroup25";
            ultraGridGroup26.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup26.RowLayoutGroupInfo.OriginX = 4;
            ultraGridGroup26.RowLayoutGroupInfo.OriginY = 0;
            ultraGridGroup26.RowLayoutGroupInfo.ParentGroupIndex = 28;
            ultraGridGroup26.RowLayoutGroupInfo.ParentGroupKey = "NewGroup28";
            ultraGridGroup26.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 108);
            ultraGridGroup26.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup26.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup27.Header.Caption = "Сума ПДВ, за ставкою 7%";
            ultraGridGroup27.Key = "NewGroup26";
            ultraGridGroup27.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup27.RowLayoutGroupInfo.OriginX = 6;
            ultraGridGroup27.RowLayoutGroupInfo.OriginY = 0;
            ultraGridGroup27.RowLayoutGroupInfo.ParentGroupIndex = 28;
            ultraGridGroup27.RowLayoutGroupInfo.ParentGroupKey = "NewGroup28";
            ultraGridGroup27.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 108);
            ultraGridGroup27.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup27.RowLayoutGroupInfo.SpanY = 2;
            ultraGridGroup28.Header.Caption = "Звільнені від оподаткування";
            ultraGridGroup28.Key = "NewGroup27";
            ultraGridGroup28.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup28.RowLayoutGroupInfo.OriginX = 58;
            ultraGridGroup28.RowLayoutGroupInfo.OriginY = 0;
            ultraGridGroup28.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 32);
            ultraGridGroup28.RowLayoutGroupInfo.SpanX = 8;
            ultraGridGroup28.RowLayoutGroupInfo.SpanY = 3;
            ultraGridGroup29.Header.Caption = "Які не призначаються для використання у госп. діяльності";
            ultraGridGroup29.Key = "NewGroup28";
            ultraGridGroup29.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup29.RowLayoutGroupInfo.OriginX = 66;
            ultraGridGroup29.RowLayoutGroupInfo.OriginY = 0;
            ultraGridGroup29.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 32);
            ultraGridGroup29.RowLayoutGroupInfo.SpanX = 8;
            ultraGridGroup29.RowLayoutGroupInfo.SpanY = 3;
            ultraGridGroup30.Header.Caption = "14%, вартість без ПДВ";
            ultraGridGroup30.Key = "NewGroup29";
            ultraGridGroup30.RowLayoutGroupInfo.OriginX = 50;
            ultraGridGroup30.RowLayoutGroupInfo.OriginY = 0;
            ultraGridGroup30.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup30.RowLayoutGroupInfo.SpanY = 4;
            ultraGridGroup31.Header.Caption = "14%, сума ПДВ";
            ultraGridGroup31.Key = "NewGroup30";
            ultraGridGroup31.RowLayoutGroupInfo.OriginX = 52;
            ultraGridGroup31.RowLayoutGroupInfo.OriginY = 0;
            ultraGridGroup31.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup31.RowLayoutGroupInfo.SpanY = 4;
            FJ1201501_TAB1.Groups.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridGroup[] {
            ultraGridGroup1,
            ultraGridGroup2,
            ultraGridGroup3,
            ultraGridGroup4,
            ultraGridGroup5,
            ultraGridGroup6,
            ultraGridGroup7,
            ultraGridGroup8,
            ultraGridGroup9,
            ultraGridGroup10,
            ultraGridGroup11,
            ultraGridGroup12,
            ultraGridGroup13,
            ultraGridGroup14,
            ultraGridGroup15,
            ultraGridGroup16,
            ultraGridGroup17,
            ultraGridGroup18,
            ultraGridGroup19,
            ultraGridGroup20,
            ultraGridGroup21,
            ultraGridGroup22,
            ultraGridGroup23,
            ultraGridGroup24,
            ultraGridGroup25,
            ultraGridGroup26,
            ultraGridGroup27,
            ultraGridGroup28,
            ultraGridGroup29,
            ultraGridGroup30,
            ultraGridGroup31});
            FJ1201501_TAB1.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            FJ1201501_TAB1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.GroupLayout;
            a6_SUM.DisplayFormat = "{0:0.00}";
            a6_SUM.GroupBySummaryValueAppearance = appearance66;
            a7_SUM.DisplayFormat = "{0:0.00}";
            a7_SUM.GroupBySummaryValueAppearance = appearance67;
            a8_SUM.DisplayFormat = "{0:0.00}";
            a8_SUM.GroupBySummaryValueAppearance = appearance68;
            a9_SUM.DisplayFormat = "{0:0.00}";
            a9_SUM.GroupBySummaryValueAppearance = appearance69;
            a10_SUM.DisplayFormat = "{0:0.00}";
            a10_SUM.GroupBySummaryValueAppearance = appearance70;
            a11_SUM.DisplayFormat = "{0:0.00}";
            a11_SUM.GroupBySummaryValueAppearance = appearance71;
            a12_SUM.DisplayFormat = "{0:0.00}";
            a12_SUM.GroupBySummaryValueAppearance = appearance72;
            a13_SUM.DisplayFormat = "{0:0.00}";
            a13_SUM.GroupBySummaryValueAppearance = appearance73;
            a14_SUM.DisplayFormat = "{0:0.00}";
            a14_SUM.GroupBySummaryValueAppearance = appearance74;
            a71_SUM.DisplayFormat = "{0:0.00}";
            a71_SUM.GroupBySummaryValueAppearance = appearance75;
            a81_SUM.DisplayFormat = "{0:0.00}";
            a81_SUM.GroupBySummaryValueAppearance = appearance76;
            a72_SUM.DisplayFormat = "{0:0.00}";
            a72_SUM.GroupBySummaryValueAppearance = appearance77;
            a82_SUM.DisplayFormat = "{0:0.00}";
            a82_SUM.GroupBySummaryValueAppearance = appearance78;
            a91_SUM.DisplayFormat = "{0:0.00}";
            a91_SUM.GroupBySummaryValueAppearance = appearance79;
            a101_SUM.DisplayFormat = "{0:0.00}";
            a101_SUM.GroupBySummaryValueAppearance = appearance80;
            a111_SUM.DisplayFormat = "{0:0.00}";
            a111_SUM.GroupBySummaryValueAppearance = appearance81;
            a121_SUM.DisplayFormat = "{0:0.00}";
            a121_SUM.GroupBySummaryValueAppearance = appearance82;
            a73_SUM.DisplayFormat = "{0:0.00}";
            a73_SUM.GroupBySummaryValueAppearance = appearance83;
            a83_SUM.DisplayFormat = "{0:0.00}";
            a83_SUM.GroupBySummaryValueAppearance = appearance84;
            FJ1201501_TAB1.Summaries.AddRange(new Infragistics.Win.UltraWinGrid.SummarySettings[] {
            a6_SUM,
            a7_SUM,
            a8_SUM,
            a9_SUM,
            a10_SUM,
            a11_SUM,
            a12_SUM,
            a13_SUM,
            a14_SUM,
            a71_SUM,
            a81_SUM,
            a72_SUM,
            a82_SUM,
            a91_SUM,
            a101_SUM,
            a111_SUM,
            a121_SUM,
            a73_SUM,
            a83_SUM});
            this.uGrid.DisplayLayout.BandsSerializer.Add(FJ1201501_TAB1);
            this.uGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.uGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.uGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGrid.DisplayLayout.GroupByBox.Hidden = true;
            this.uGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.uGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance85.BackColor = System.Drawing.SystemColors.Window;
            appearance85.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uGrid.DisplayLayout.Override.ActiveCellAppearance = appearance85;
            appearance86.BackColor = System.Drawing.SystemColors.Highlight;
            appearance86.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.uGrid.DisplayLayout.Override.ActiveRowAppearance = appearance86;
            this.uGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.uGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.uGrid.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            this.uGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.uGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.uGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.uGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.uGrid.DisplayLayout.Override.CellPadding = 0;
            this.uGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.uGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance87.BackColor = System.Drawing.SystemColors.Window;
            appearance87.BorderColor = System.Drawing.Color.Silver;
            this.uGrid.DisplayLayout.Override.RowAppearance = appearance87;
            this.uGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.uGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.uGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.uGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.uGrid.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
            this.uGrid.DisplayLayout.Override.SummaryFooterCaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance88.TextHAlignAsString = "Right";
            this.uGrid.DisplayLayout.Override.SummaryValueAppearance = appearance88;
            this.uGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.uGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.uGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.uGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uGrid.Location = new System.Drawing.Point(0, 119);
            this.uGrid.Name = "uGrid";
            this.uGrid.Size = new System.Drawing.Size(1029, 461);
            this.uGrid.TabIndex = 13;
            this.uGrid.Text = "ultraGrid1";
            this.uGrid.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnUpdate;
            this.uGrid.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uGrid_AfterCellUpdate);
            this.uGrid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.uGrid_InitializeLayout);
            this.uGrid.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.uGrid_InitializeRow);
            this.uGrid.AfterExitEditMode += new System.EventHandler(this.uGrid_AfterExitEditMode);
            this.uGrid.AfterRowActivate += new System.EventHandler(this.uGrid_AfterRowActivate);
            this.uGrid.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.uGrid_AfterRowInsert);
            this.uGrid.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uGrid_ClickCellButton);
            this.uGrid.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.uGrid_BeforeCellActivate);
            this.uGrid.BeforeCellListDropDown += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.uGrid_BeforeCellListDropDown);
            this.uGrid.BeforeExitEditMode += new Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventHandler(this.uGrid_BeforeExitEditMode);
            this.uGrid.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.uGrid_BeforeCellUpdate);
            this.uGrid.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.uGrid_BeforeRowsDeleted);
            this.uGrid.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.uGrid_CellDataError);
            this.uGrid.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.uGrid_DoubleClickCell);
            this.uGrid.AfterSortChange += new Infragistics.Win.UltraWinGrid.BandEventHandler(this.uGrid_AfterSortChange);
            this.uGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uGrid_KeyDown);
            this.uGrid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.uGrid_MouseClick);
            // 
            // Tab1_bindingSource
            // 
            this.Tab1_bindingSource.DataMember = "FJ1201501_TAB1";
            this.Tab1_bindingSource.DataSource = this.naklDS;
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
            // UCDocNaklRst1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uGrid);
            this.Controls.Add(this.Panel_Spec);
            this.Controls.Add(this.ultraDropDown1);
            this.Controls.Add(this.Top_uPanel);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.ultraLabel9);
            this.Controls.Add(this.upState);
            this.Name = "UCDocNaklRst1";
            this.Size = new System.Drawing.Size(1029, 580);
            this.Load += new System.EventHandler(this.UCDocNaklRst1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor4)).EndInit();
            this.Top_uPanel.ClientArea.ResumeLayout(false);
            this.Top_uPanel.ClientArea.PerformLayout();
            this.Top_uPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uDateTimeEditor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uDateTimeEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uDSrc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDropDown1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uCheck1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCheck2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCheck3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor6)).EndInit();
            this.Panel_Spec.ClientArea.ResumeLayout(false);
            this.Panel_Spec.ClientArea.PerformLayout();
            this.Panel_Spec.ResumeLayout(false);
            this.upState.ClientArea.ResumeLayout(false);
            this.upState.ClientArea.PerformLayout();
            this.upState.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uCEditorPages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tab1_bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.naklDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Main_bindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
