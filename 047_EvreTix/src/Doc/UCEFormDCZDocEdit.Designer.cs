namespace EvreTix.Doc
{
    partial class UCEFormDCZDocEdit
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("NUM");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("NAME");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("FULLNAME");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("ODButton");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("PROFTYPENUM");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("PROFTYPENAME");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("OPButton");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand11 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn82 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECK");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn83 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn84 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn18 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("CHECK");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn19 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("NUM");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn20 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("NAME");
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand12 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn95 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECK");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn96 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn97 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand13 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn113 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECK");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn114 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn115 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand14 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn131 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECK");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn132 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn133 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand15 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn149 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECK");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn150 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn151 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand16 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn152 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECK");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn153 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn154 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
            Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance89 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance90 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance91 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance92 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance93 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance94 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance95 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance96 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance97 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance98 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance99 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance100 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand17 = new Infragistics.Win.UltraWinGrid.UltraGridBand("MainBand", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn167 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_AA");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn168 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A9");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn169 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A10");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn170 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_MROB");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn171 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_SPECPROF", -1, null, 30861891, 0, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn172 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A11");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn173 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A17");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn174 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A12");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn175 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A13", -1, null, 30861877, 0, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn176 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A14");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn177 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A15");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn178 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_VACCNF");
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup7 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("MainGroup", 30861876);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup8 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup1", 30861877);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup9 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup2", 30861891);
            Infragistics.Win.Appearance appearance287 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.RowLayout rowLayout7 = new Infragistics.Win.UltraWinGrid.RowLayout("MainLayOut");
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo55 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "TAB1_AA", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo56 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "TAB1_A9", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo57 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "TAB1_A10", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo58 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "TAB1_MROB", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo59 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "TAB1_SPECPROF", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo60 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "TAB1_A11", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo61 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "TAB1_A17", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo62 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "TAB1_A12", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo63 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "TAB1_A13", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo64 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "TAB1_A14", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo65 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "TAB1_A15", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo66 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "TAB1_UACCNF", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo67 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Group, "MainGroup", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo68 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Group, "NewGroup1", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo69 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Group, "NewGroup2", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance288 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance296 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance297 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance289 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance298 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance303 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance304 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance290 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance305 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance306 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance291 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand18 = new Infragistics.Win.UltraWinGrid.UltraGridBand("MainBand", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn199 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_AA", -1, null, 122411016, 0, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn200 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A2", -1, null, 122411016, 1, 0, 0, Infragistics.Win.UltraWinGrid.SortIndicator.None, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn201 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A1", -1, null, 122411016, 2, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn202 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A3", -1, null, 122411016, 3, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn203 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A4", -1, null, 122411016, 4, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn204 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A5", -1, null, 122411016, 5, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn205 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A6", -1, null, 122411016, 6, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn206 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A7", -1, null, 122411016, 7, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn207 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A8", -1, null, 122411016, 8, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn208 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_NUMVAC", -1, null, 122411016, 9, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn209 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_EURO2012");
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup10 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("MainGroup", 122411016);
            Infragistics.Win.Appearance appearance307 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.RowLayout rowLayout8 = new Infragistics.Win.UltraWinGrid.RowLayout("MainLayOut");
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo70 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "TAB1_AA", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo71 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "TAB1_A2", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo72 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "TAB1_A1", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo73 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "TAB1_A3", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo74 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "TAB1_A4", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo75 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "TAB1_A5", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo76 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "TAB1_A6", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo77 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "TAB1_A7", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo78 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "TAB1_A8", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo79 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "TAB1_NUMVAC", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo80 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "TAB1_EURO2012", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo81 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Group, "MainGroup", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance308 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance309 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance310 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance311 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance312 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance313 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance314 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance315 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance316 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance317 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance318 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand19 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn210 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PROFTYPENUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn211 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PROFTYPENAME");
            Infragistics.Win.Appearance appearance319 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance320 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance321 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance322 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance323 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance324 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance325 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance326 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance327 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance328 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance329 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance330 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand20 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn226 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn227 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn228 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FULLNAME");
            Infragistics.Win.Appearance appearance331 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance332 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance333 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance334 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance335 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance336 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance337 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance338 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance339 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance340 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance341 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn21 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("CHECK");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn22 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("NUM");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn23 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("NAME");
            this.ultraComboEditorEducationalLevel = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraDSEducationalLevel = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.uTextEditorKOATU = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraComboEditorProfType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraDSProfType = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.uTextEditorProf = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraComboDopPersonCharacter = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraDSCitizenCategory = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraComboCitizenCategory = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraComboEditorWorkCharacters = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraComboEditorOperatingConditions = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraComboEditorWorkingConditions = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraComboCondSocialService = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraComboWorkCharacters = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraComboOperatingConditions = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraComboWorkingConditions = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.uPHeader = new Infragistics.Win.Misc.UltraPanel();
            this.uDateTimeEditor = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.uTextEditorCombiningJobs = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.uPBody = new Infragistics.Win.Misc.UltraPanel();
            this.GridSplitter = new System.Windows.Forms.Splitter();
            this.uGrid2DocTable = new ZvitClientInterface.InputGrid();
            this.uGrid1DocTable = new ZvitClientInterface.InputGrid();
            this.ultraComboProfType = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraComboEducationalLevel = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.mainDSBS = new System.Windows.Forms.BindingSource(this.components);
            this.ultraDSCitizenCategory_1011 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtPIB = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtTel = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorEducationalLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDSEducationalLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTextEditorKOATU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorProfType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDSProfType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTextEditorProf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboDopPersonCharacter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDSCitizenCategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboCitizenCategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorWorkCharacters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorOperatingConditions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorWorkingConditions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboCondSocialService)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboWorkCharacters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboOperatingConditions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboWorkingConditions)).BeginInit();
            this.uPHeader.ClientArea.SuspendLayout();
            this.uPHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uDateTimeEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTextEditorCombiningJobs)).BeginInit();
            this.uPBody.ClientArea.SuspendLayout();
            this.uPBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uGrid2DocTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uGrid1DocTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboProfType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEducationalLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainDSBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDSCitizenCategory_1011)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtPIB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtTel)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraComboEditorEducationalLevel
            // 
            this.ultraComboEditorEducationalLevel.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ultraComboEditorEducationalLevel.DataMember = "Band 0";
            this.ultraComboEditorEducationalLevel.DataSource = this.ultraDSEducationalLevel;
            this.ultraComboEditorEducationalLevel.DisplayMember = "FULLNAME";
            this.ultraComboEditorEducationalLevel.DropDownListWidth = 110;
            this.ultraComboEditorEducationalLevel.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.ultraComboEditorEducationalLevel.Location = new System.Drawing.Point(42, 462);
            this.ultraComboEditorEducationalLevel.Name = "ultraComboEditorEducationalLevel";
            this.ultraComboEditorEducationalLevel.ShowInkButton = Infragistics.Win.ShowInkButton.Never;
            this.ultraComboEditorEducationalLevel.ShowOverflowIndicator = true;
            this.ultraComboEditorEducationalLevel.Size = new System.Drawing.Size(144, 21);
            this.ultraComboEditorEducationalLevel.TabIndex = 20;
            this.ultraComboEditorEducationalLevel.ValueMember = "FULLNAME";
            // 
            // ultraDSEducationalLevel
            // 
            ultraDSEducationalLevel.Band.Columns.AddRange(new object[] {
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5});
            this.ultraDSEducationalLevel.Band.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            this.ultraDSEducationalLevel.ReadOnly = true;
            ultraDSEducationalLevel.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "NUM",
                        "01",
                        "NAME",
                        "Початкова",
                        "FULLNAME",
                        "01 Початкова"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "NUM",
                        "02",
                        "NAME",
                        "Базова середня",
                        "FULLNAME",
                        "02 Базова середня"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "NUM",
                        "03",
                        "NAME",
                        "Повна середня",
                        "FULLNAME",
                        "03 Повна середня"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "NUM",
                        "04",
                        "NAME",
                        "Проф.-технічна",
                        "FULLNAME",
                        "04 Проф.-технічна"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "NUM",
                        "05",
                        "NAME",
                        "Базова вища",
                        "FULLNAME",
                        "05 Базова вища"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "NUM",
                        "055",
                        "NAME",
                        "Неповна вища",
                        "FULLNAME",
                        "055 Неповна вища"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "NUM",
                        "06",
                        "NAME",
                        "Повна вища",
                        "FULLNAME",
                        "06 Повна вища"})});
            // 
            // uTextEditorKOATU
            // 
            editorButton3.Key = "ODButton";
            editorButton3.Text = "...";
            this.uTextEditorKOATU.ButtonsRight.Add(editorButton3);
            this.uTextEditorKOATU.Location = new System.Drawing.Point(224, 99);
            this.uTextEditorKOATU.Name = "uTextEditorKOATU";
            this.uTextEditorKOATU.Size = new System.Drawing.Size(100, 21);
            this.uTextEditorKOATU.TabIndex = 2;
            this.uTextEditorKOATU.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uTextEditorKOATU_EditorButtonClick);
            // 
            // ultraComboEditorProfType
            // 
            this.ultraComboEditorProfType.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ultraComboEditorProfType.DataMember = "Band 0";
            this.ultraComboEditorProfType.DataSource = this.ultraDSProfType;
            this.ultraComboEditorProfType.DisplayMember = "PROFTYPENAME";
            this.ultraComboEditorProfType.DropDownListWidth = 100;
            this.ultraComboEditorProfType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.ultraComboEditorProfType.Location = new System.Drawing.Point(205, 462);
            this.ultraComboEditorProfType.Name = "ultraComboEditorProfType";
            this.ultraComboEditorProfType.ShowInkButton = Infragistics.Win.ShowInkButton.Never;
            this.ultraComboEditorProfType.ShowOverflowIndicator = true;
            this.ultraComboEditorProfType.Size = new System.Drawing.Size(144, 21);
            this.ultraComboEditorProfType.TabIndex = 21;
            this.ultraComboEditorProfType.ValueMember = "PROFTYPENUM";
            // 
            // ultraDSProfType
            // 
            ultraDataColumn13.DataType = typeof(int);
            ultraDataColumn13.DefaultValue = 0;
            ultraDSProfType.Band.Columns.AddRange(new object[] {
            ultraDataColumn13,
            ultraDataColumn14});
            this.ultraDSProfType.Band.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            this.ultraDSProfType.ReadOnly = true;
            ultraDSProfType.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "PROFTYPENUM",
                        1,
                        "PROFTYPENAME",
                        "спеціальність"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "PROFTYPENUM",
                        2,
                        "PROFTYPENAME",
                        "професія"})});
            // 
            // uTextEditorProf
            // 
            editorButton4.Key = "OPButton";
            editorButton4.Text = "...";
            this.uTextEditorProf.ButtonsRight.Add(editorButton4);
            this.uTextEditorProf.Location = new System.Drawing.Point(86, 99);
            this.uTextEditorProf.Name = "uTextEditorProf";
            this.uTextEditorProf.Size = new System.Drawing.Size(100, 21);
            this.uTextEditorProf.TabIndex = 3;
            this.uTextEditorProf.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uTextEditorProf_EditorButtonClick);
            // 
            // ultraComboDopPersonCharacter
            // 
            this.ultraComboDopPersonCharacter.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ultraComboDopPersonCharacter.CheckedListSettings.CheckStateMember = "CHECK";
            this.ultraComboDopPersonCharacter.CheckedListSettings.EditorValueSource = Infragistics.Win.EditorWithComboValueSource.CheckedItems;
            this.ultraComboDopPersonCharacter.CheckedListSettings.ItemCheckArea = Infragistics.Win.ItemCheckArea.Item;
            this.ultraComboDopPersonCharacter.CheckedListSettings.ListSeparator = ",";
            this.ultraComboDopPersonCharacter.DataSource = this.ultraDSCitizenCategory;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            appearance10.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraComboDopPersonCharacter.DisplayLayout.Appearance = appearance10;
            ultraGridColumn82.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn82.Header.VisiblePosition = 0;
            ultraGridColumn82.Width = 116;
            ultraGridColumn83.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            ultraGridColumn83.Header.VisiblePosition = 1;
            ultraGridColumn83.Width = 70;
            ultraGridColumn84.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            ultraGridColumn84.Header.VisiblePosition = 2;
            ultraGridColumn84.Width = 136;
            ultraGridBand11.Columns.AddRange(new object[] {
            ultraGridColumn82,
            ultraGridColumn83,
            ultraGridColumn84});
            ultraGridBand11.AutoPreviewField = "NAME";
            ultraGridBand11.ColHeadersVisible = false;
            ultraGridBand11.GroupHeadersVisible = false;
            ultraGridBand11.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            this.ultraComboDopPersonCharacter.DisplayLayout.BandsSerializer.Add(ultraGridBand11);
            this.ultraComboDopPersonCharacter.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraComboDopPersonCharacter.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance15.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance15.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance15.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraComboDopPersonCharacter.DisplayLayout.GroupByBox.Appearance = appearance15;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraComboDopPersonCharacter.DisplayLayout.GroupByBox.BandLabelAppearance = appearance16;
            this.ultraComboDopPersonCharacter.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance17.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance17.BackColor2 = System.Drawing.SystemColors.Control;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraComboDopPersonCharacter.DisplayLayout.GroupByBox.PromptAppearance = appearance17;
            this.ultraComboDopPersonCharacter.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraComboDopPersonCharacter.DisplayLayout.MaxRowScrollRegions = 1;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            appearance18.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraComboDopPersonCharacter.DisplayLayout.Override.ActiveCellAppearance = appearance18;
            appearance19.BackColor = System.Drawing.SystemColors.Highlight;
            appearance19.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraComboDopPersonCharacter.DisplayLayout.Override.ActiveRowAppearance = appearance19;
            this.ultraComboDopPersonCharacter.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
            this.ultraComboDopPersonCharacter.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraComboDopPersonCharacter.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            this.ultraComboDopPersonCharacter.DisplayLayout.Override.CardAreaAppearance = appearance20;
            appearance21.BorderColor = System.Drawing.Color.Silver;
            appearance21.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraComboDopPersonCharacter.DisplayLayout.Override.CellAppearance = appearance21;
            this.ultraComboDopPersonCharacter.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraComboDopPersonCharacter.DisplayLayout.Override.CellPadding = 0;
            appearance22.BackColor = System.Drawing.SystemColors.Control;
            appearance22.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance22.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance22.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraComboDopPersonCharacter.DisplayLayout.Override.GroupByRowAppearance = appearance22;
            appearance23.TextHAlignAsString = "Left";
            this.ultraComboDopPersonCharacter.DisplayLayout.Override.HeaderAppearance = appearance23;
            this.ultraComboDopPersonCharacter.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraComboDopPersonCharacter.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance24.BackColor = System.Drawing.SystemColors.Window;
            appearance24.BorderColor = System.Drawing.Color.Silver;
            this.ultraComboDopPersonCharacter.DisplayLayout.Override.RowAppearance = appearance24;
            this.ultraComboDopPersonCharacter.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ultraComboDopPersonCharacter.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            appearance25.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraComboDopPersonCharacter.DisplayLayout.Override.TemplateAddRowAppearance = appearance25;
            this.ultraComboDopPersonCharacter.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraComboDopPersonCharacter.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraComboDopPersonCharacter.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraComboDopPersonCharacter.DisplayMember = "NUM";
            this.ultraComboDopPersonCharacter.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.ultraComboDopPersonCharacter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraComboDopPersonCharacter.Location = new System.Drawing.Point(441, 466);
            this.ultraComboDopPersonCharacter.Name = "ultraComboDopPersonCharacter";
            this.ultraComboDopPersonCharacter.Size = new System.Drawing.Size(205, 22);
            this.ultraComboDopPersonCharacter.TabIndex = 14;
            this.ultraComboDopPersonCharacter.ValueMember = "NUM";
            // 
            // ultraDSCitizenCategory
            // 
            ultraDataColumn18.DataType = typeof(bool);
            ultraDataColumn18.ReadOnly = Infragistics.Win.DefaultableBoolean.False;
            this.ultraDSCitizenCategory.Band.Columns.AddRange(new object[] {
            ultraDataColumn18,
            ultraDataColumn19,
            ultraDataColumn20});
            this.ultraDSCitizenCategory.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "CHECK",
                        false,
                        "NUM",
                        "01",
                        "NAME",
                        "Молодь, яка закінчила або припинила навчання у загальноосвітніх школах"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "CHECK",
                        false,
                        "NUM",
                        "02",
                        "NAME",
                        "Молодь, яка закінчила або припинила навчання у професійно - технічних закладах освіти"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "CHECK",
                        false,
                        "NUM",
                        "03",
                        "NAME",
                        "Молодь, яка звільнилася зі строкової військової або альтернативної невійськової служби"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "CHECK",
                        false,
                        "NUM",
                        "04",
                        "NAME",
                        "Звільнені з установ, що здійснюють примусове лікування"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "CHECK",
                        false,
                        "NUM",
                        "05",
                        "NAME",
                        "Звільнені з установ, що виконують покарання"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "CHECK",
                        false,
                        "NUM",
                        "06",
                        "NAME",
                        "Діти (сироти), що залишились без піклування батьків"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "CHECK",
                        false,
                        "NUM",
                        "07",
                        "NAME",
                        "Жінки, які мають дітей до 6 років"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "CHECK",
                        false,
                        "NUM",
                        "08",
                        "NAME",
                        "Одинокі матері з дитиною до 14 років"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "CHECK",
                        false,
                        "NUM",
                        "09",
                        "NAME",
                        "Одинокі матері з дитиною інвалідом"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "CHECK",
                        false,
                        "NUM",
                        "10",
                        "NAME",
                        "Особи предпенсійного віку"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "CHECK",
                        false,
                        "NUM",
                        "11",
                        "NAME",
                        "Особи, яким виповнилося 15 років і які мають згоду батьків на працевлаштування"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "CHECK",
                        false,
                        "NUM",
                        "12",
                        "NAME",
                        "Молодь, яка закінчила або припинила навчання у вищих навчальних закладах"})});
            // 
            // ultraComboCitizenCategory
            // 
            this.ultraComboCitizenCategory.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ultraComboCitizenCategory.CheckedListSettings.CheckStateMember = "CHECK";
            this.ultraComboCitizenCategory.CheckedListSettings.EditorValueSource = Infragistics.Win.EditorWithComboValueSource.CheckedItems;
            this.ultraComboCitizenCategory.CheckedListSettings.ItemCheckArea = Infragistics.Win.ItemCheckArea.Item;
            this.ultraComboCitizenCategory.CheckedListSettings.ListSeparator = ",";
            this.ultraComboCitizenCategory.DataSource = this.ultraDSCitizenCategory;
            appearance53.BackColor = System.Drawing.SystemColors.Window;
            appearance53.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraComboCitizenCategory.DisplayLayout.Appearance = appearance53;
            ultraGridColumn95.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn95.Header.VisiblePosition = 0;
            ultraGridColumn95.Width = 116;
            ultraGridColumn96.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            ultraGridColumn96.Header.VisiblePosition = 1;
            ultraGridColumn96.Width = 70;
            ultraGridColumn97.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            ultraGridColumn97.Header.VisiblePosition = 2;
            ultraGridColumn97.Width = 136;
            ultraGridBand12.Columns.AddRange(new object[] {
            ultraGridColumn95,
            ultraGridColumn96,
            ultraGridColumn97});
            ultraGridBand12.AutoPreviewField = "NAME";
            ultraGridBand12.ColHeadersVisible = false;
            ultraGridBand12.GroupHeadersVisible = false;
            ultraGridBand12.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            this.ultraComboCitizenCategory.DisplayLayout.BandsSerializer.Add(ultraGridBand12);
            this.ultraComboCitizenCategory.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraComboCitizenCategory.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance26.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance26.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance26.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance26.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraComboCitizenCategory.DisplayLayout.GroupByBox.Appearance = appearance26;
            appearance27.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraComboCitizenCategory.DisplayLayout.GroupByBox.BandLabelAppearance = appearance27;
            this.ultraComboCitizenCategory.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance28.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance28.BackColor2 = System.Drawing.SystemColors.Control;
            appearance28.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance28.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraComboCitizenCategory.DisplayLayout.GroupByBox.PromptAppearance = appearance28;
            this.ultraComboCitizenCategory.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraComboCitizenCategory.DisplayLayout.MaxRowScrollRegions = 1;
            appearance29.BackColor = System.Drawing.SystemColors.Window;
            appearance29.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraComboCitizenCategory.DisplayLayout.Override.ActiveCellAppearance = appearance29;
            appearance30.BackColor = System.Drawing.SystemColors.Highlight;
            appearance30.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraComboCitizenCategory.DisplayLayout.Override.ActiveRowAppearance = appearance30;
            this.ultraComboCitizenCategory.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
            this.ultraComboCitizenCategory.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraComboCitizenCategory.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance31.BackColor = System.Drawing.SystemColors.Window;
            this.ultraComboCitizenCategory.DisplayLayout.Override.CardAreaAppearance = appearance31;
            appearance32.BorderColor = System.Drawing.Color.Silver;
            appearance32.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraComboCitizenCategory.DisplayLayout.Override.CellAppearance = appearance32;
            this.ultraComboCitizenCategory.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraComboCitizenCategory.DisplayLayout.Override.CellPadding = 0;
            appearance33.BackColor = System.Drawing.SystemColors.Control;
            appearance33.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance33.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance33.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance33.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraComboCitizenCategory.DisplayLayout.Override.GroupByRowAppearance = appearance33;
            appearance34.TextHAlignAsString = "Left";
            this.ultraComboCitizenCategory.DisplayLayout.Override.HeaderAppearance = appearance34;
            this.ultraComboCitizenCategory.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraComboCitizenCategory.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance35.BackColor = System.Drawing.SystemColors.Window;
            appearance35.BorderColor = System.Drawing.Color.Silver;
            this.ultraComboCitizenCategory.DisplayLayout.Override.RowAppearance = appearance35;
            this.ultraComboCitizenCategory.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ultraComboCitizenCategory.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            appearance36.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraComboCitizenCategory.DisplayLayout.Override.TemplateAddRowAppearance = appearance36;
            this.ultraComboCitizenCategory.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraComboCitizenCategory.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraComboCitizenCategory.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraComboCitizenCategory.DisplayMember = "NUM";
            this.ultraComboCitizenCategory.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.ultraComboCitizenCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraComboCitizenCategory.Location = new System.Drawing.Point(509, 466);
            this.ultraComboCitizenCategory.Name = "ultraComboCitizenCategory";
            this.ultraComboCitizenCategory.Size = new System.Drawing.Size(205, 22);
            this.ultraComboCitizenCategory.TabIndex = 12;
            this.ultraComboCitizenCategory.ValueMember = "NUM";
            // 
            // ultraComboEditorWorkCharacters
            // 
            this.ultraComboEditorWorkCharacters.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ultraComboEditorWorkCharacters.DataSource = this.ultraDSProfType;
            this.ultraComboEditorWorkCharacters.DisplayMember = "FULLNAME";
            this.ultraComboEditorWorkCharacters.DropDownListWidth = 110;
            this.ultraComboEditorWorkCharacters.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.ultraComboEditorWorkCharacters.Location = new System.Drawing.Point(355, 173);
            this.ultraComboEditorWorkCharacters.Name = "ultraComboEditorWorkCharacters";
            this.ultraComboEditorWorkCharacters.ShowInkButton = Infragistics.Win.ShowInkButton.Never;
            this.ultraComboEditorWorkCharacters.ShowOverflowIndicator = true;
            this.ultraComboEditorWorkCharacters.Size = new System.Drawing.Size(144, 21);
            this.ultraComboEditorWorkCharacters.TabIndex = 24;
            this.ultraComboEditorWorkCharacters.ValueMember = "FULLNAME";
            // 
            // ultraComboEditorOperatingConditions
            // 
            this.ultraComboEditorOperatingConditions.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ultraComboEditorOperatingConditions.DataSource = this.ultraDSProfType;
            this.ultraComboEditorOperatingConditions.DisplayMember = "FULLNAME";
            this.ultraComboEditorOperatingConditions.DropDownListWidth = 180;
            this.ultraComboEditorOperatingConditions.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.ultraComboEditorOperatingConditions.Location = new System.Drawing.Point(205, 173);
            this.ultraComboEditorOperatingConditions.Name = "ultraComboEditorOperatingConditions";
            this.ultraComboEditorOperatingConditions.ShowInkButton = Infragistics.Win.ShowInkButton.Never;
            this.ultraComboEditorOperatingConditions.ShowOverflowIndicator = true;
            this.ultraComboEditorOperatingConditions.Size = new System.Drawing.Size(144, 21);
            this.ultraComboEditorOperatingConditions.TabIndex = 23;
            this.ultraComboEditorOperatingConditions.ValueMember = "FULLNAME";
            // 
            // ultraComboEditorWorkingConditions
            // 
            this.ultraComboEditorWorkingConditions.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ultraComboEditorWorkingConditions.DataSource = this.ultraDSProfType;
            this.ultraComboEditorWorkingConditions.DisplayMember = "FULLNAME";
            this.ultraComboEditorWorkingConditions.DropDownListWidth = 110;
            this.ultraComboEditorWorkingConditions.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.ultraComboEditorWorkingConditions.Location = new System.Drawing.Point(42, 173);
            this.ultraComboEditorWorkingConditions.Name = "ultraComboEditorWorkingConditions";
            this.ultraComboEditorWorkingConditions.ShowInkButton = Infragistics.Win.ShowInkButton.Never;
            this.ultraComboEditorWorkingConditions.ShowOverflowIndicator = true;
            this.ultraComboEditorWorkingConditions.Size = new System.Drawing.Size(144, 21);
            this.ultraComboEditorWorkingConditions.TabIndex = 22;
            this.ultraComboEditorWorkingConditions.ValueMember = "FULLNAME";
            // 
            // ultraComboCondSocialService
            // 
            this.ultraComboCondSocialService.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ultraComboCondSocialService.CheckedListSettings.CheckStateMember = "CHECK";
            this.ultraComboCondSocialService.CheckedListSettings.EditorValueSource = Infragistics.Win.EditorWithComboValueSource.CheckedItems;
            this.ultraComboCondSocialService.CheckedListSettings.ItemCheckArea = Infragistics.Win.ItemCheckArea.Item;
            this.ultraComboCondSocialService.CheckedListSettings.ListSeparator = ",";
            this.ultraComboCondSocialService.DataSource = this.ultraDSCitizenCategory;
            appearance37.BackColor = System.Drawing.SystemColors.Window;
            appearance37.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraComboCondSocialService.DisplayLayout.Appearance = appearance37;
            ultraGridColumn113.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn113.Header.VisiblePosition = 0;
            ultraGridColumn113.Width = 116;
            ultraGridColumn114.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            ultraGridColumn114.Header.VisiblePosition = 1;
            ultraGridColumn114.Width = 70;
            ultraGridColumn115.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            ultraGridColumn115.Header.VisiblePosition = 2;
            ultraGridColumn115.Width = 136;
            ultraGridBand13.Columns.AddRange(new object[] {
            ultraGridColumn113,
            ultraGridColumn114,
            ultraGridColumn115});
            ultraGridBand13.AutoPreviewField = "NAME";
            ultraGridBand13.ColHeadersVisible = false;
            ultraGridBand13.GroupHeadersVisible = false;
            ultraGridBand13.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            this.ultraComboCondSocialService.DisplayLayout.BandsSerializer.Add(ultraGridBand13);
            this.ultraComboCondSocialService.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraComboCondSocialService.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance38.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance38.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance38.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance38.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraComboCondSocialService.DisplayLayout.GroupByBox.Appearance = appearance38;
            appearance39.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraComboCondSocialService.DisplayLayout.GroupByBox.BandLabelAppearance = appearance39;
            this.ultraComboCondSocialService.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance40.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance40.BackColor2 = System.Drawing.SystemColors.Control;
            appearance40.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance40.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraComboCondSocialService.DisplayLayout.GroupByBox.PromptAppearance = appearance40;
            this.ultraComboCondSocialService.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraComboCondSocialService.DisplayLayout.MaxRowScrollRegions = 1;
            appearance41.BackColor = System.Drawing.SystemColors.Window;
            appearance41.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraComboCondSocialService.DisplayLayout.Override.ActiveCellAppearance = appearance41;
            appearance42.BackColor = System.Drawing.SystemColors.Highlight;
            appearance42.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraComboCondSocialService.DisplayLayout.Override.ActiveRowAppearance = appearance42;
            this.ultraComboCondSocialService.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
            this.ultraComboCondSocialService.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraComboCondSocialService.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance43.BackColor = System.Drawing.SystemColors.Window;
            this.ultraComboCondSocialService.DisplayLayout.Override.CardAreaAppearance = appearance43;
            appearance44.BorderColor = System.Drawing.Color.Silver;
            appearance44.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraComboCondSocialService.DisplayLayout.Override.CellAppearance = appearance44;
            this.ultraComboCondSocialService.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraComboCondSocialService.DisplayLayout.Override.CellPadding = 0;
            appearance45.BackColor = System.Drawing.SystemColors.Control;
            appearance45.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance45.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance45.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance45.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraComboCondSocialService.DisplayLayout.Override.GroupByRowAppearance = appearance45;
            appearance46.TextHAlignAsString = "Left";
            this.ultraComboCondSocialService.DisplayLayout.Override.HeaderAppearance = appearance46;
            this.ultraComboCondSocialService.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraComboCondSocialService.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance47.BackColor = System.Drawing.SystemColors.Window;
            appearance47.BorderColor = System.Drawing.Color.Silver;
            this.ultraComboCondSocialService.DisplayLayout.Override.RowAppearance = appearance47;
            this.ultraComboCondSocialService.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ultraComboCondSocialService.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            appearance48.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraComboCondSocialService.DisplayLayout.Override.TemplateAddRowAppearance = appearance48;
            this.ultraComboCondSocialService.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraComboCondSocialService.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraComboCondSocialService.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraComboCondSocialService.DisplayMember = "NUM";
            this.ultraComboCondSocialService.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.ultraComboCondSocialService.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraComboCondSocialService.Location = new System.Drawing.Point(312, 173);
            this.ultraComboCondSocialService.Name = "ultraComboCondSocialService";
            this.ultraComboCondSocialService.Size = new System.Drawing.Size(205, 22);
            this.ultraComboCondSocialService.TabIndex = 13;
            this.ultraComboCondSocialService.ValueMember = "NUM";
            // 
            // ultraComboWorkCharacters
            // 
            this.ultraComboWorkCharacters.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ultraComboWorkCharacters.CheckedListSettings.ItemCheckArea = Infragistics.Win.ItemCheckArea.Item;
            this.ultraComboWorkCharacters.CheckedListSettings.ListSeparator = ",";
            this.ultraComboWorkCharacters.DataSource = this.ultraDSCitizenCategory;
            appearance49.BackColor = System.Drawing.SystemColors.Window;
            appearance49.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraComboWorkCharacters.DisplayLayout.Appearance = appearance49;
            ultraGridColumn131.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn131.Header.VisiblePosition = 0;
            ultraGridColumn131.Hidden = true;
            ultraGridColumn131.Width = 116;
            ultraGridColumn132.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            ultraGridColumn132.Header.VisiblePosition = 1;
            ultraGridColumn132.Width = 70;
            ultraGridColumn133.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            ultraGridColumn133.Header.VisiblePosition = 2;
            ultraGridColumn133.Width = 136;
            ultraGridBand14.Columns.AddRange(new object[] {
            ultraGridColumn131,
            ultraGridColumn132,
            ultraGridColumn133});
            ultraGridBand14.AutoPreviewField = "NAME";
            ultraGridBand14.ColHeadersVisible = false;
            ultraGridBand14.GroupHeadersVisible = false;
            ultraGridBand14.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            this.ultraComboWorkCharacters.DisplayLayout.BandsSerializer.Add(ultraGridBand14);
            this.ultraComboWorkCharacters.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraComboWorkCharacters.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance50.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance50.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance50.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance50.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraComboWorkCharacters.DisplayLayout.GroupByBox.Appearance = appearance50;
            appearance51.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraComboWorkCharacters.DisplayLayout.GroupByBox.BandLabelAppearance = appearance51;
            this.ultraComboWorkCharacters.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance52.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance52.BackColor2 = System.Drawing.SystemColors.Control;
            appearance52.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance52.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraComboWorkCharacters.DisplayLayout.GroupByBox.PromptAppearance = appearance52;
            this.ultraComboWorkCharacters.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraComboWorkCharacters.DisplayLayout.MaxRowScrollRegions = 1;
            appearance54.BackColor = System.Drawing.SystemColors.Window;
            appearance54.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraComboWorkCharacters.DisplayLayout.Override.ActiveCellAppearance = appearance54;
            appearance55.BackColor = System.Drawing.SystemColors.Highlight;
            appearance55.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraComboWorkCharacters.DisplayLayout.Override.ActiveRowAppearance = appearance55;
            this.ultraComboWorkCharacters.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
            this.ultraComboWorkCharacters.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraComboWorkCharacters.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance56.BackColor = System.Drawing.SystemColors.Window;
            this.ultraComboWorkCharacters.DisplayLayout.Override.CardAreaAppearance = appearance56;
            appearance57.BorderColor = System.Drawing.Color.Silver;
            appearance57.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraComboWorkCharacters.DisplayLayout.Override.CellAppearance = appearance57;
            this.ultraComboWorkCharacters.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraComboWorkCharacters.DisplayLayout.Override.CellPadding = 0;
            appearance58.BackColor = System.Drawing.SystemColors.Control;
            appearance58.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance58.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance58.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance58.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraComboWorkCharacters.DisplayLayout.Override.GroupByRowAppearance = appearance58;
            appearance59.TextHAlignAsString = "Left";
            this.ultraComboWorkCharacters.DisplayLayout.Override.HeaderAppearance = appearance59;
            this.ultraComboWorkCharacters.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraComboWorkCharacters.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance60.BackColor = System.Drawing.SystemColors.Window;
            appearance60.BorderColor = System.Drawing.Color.Silver;
            this.ultraComboWorkCharacters.DisplayLayout.Override.RowAppearance = appearance60;
            this.ultraComboWorkCharacters.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ultraComboWorkCharacters.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            appearance61.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraComboWorkCharacters.DisplayLayout.Override.TemplateAddRowAppearance = appearance61;
            this.ultraComboWorkCharacters.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraComboWorkCharacters.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraComboWorkCharacters.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraComboWorkCharacters.DisplayMember = "NAME";
            this.ultraComboWorkCharacters.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.ultraComboWorkCharacters.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraComboWorkCharacters.Location = new System.Drawing.Point(86, 160);
            this.ultraComboWorkCharacters.Name = "ultraComboWorkCharacters";
            this.ultraComboWorkCharacters.Size = new System.Drawing.Size(205, 22);
            this.ultraComboWorkCharacters.TabIndex = 17;
            this.ultraComboWorkCharacters.ValueMember = "NUM";
            // 
            // ultraComboOperatingConditions
            // 
            this.ultraComboOperatingConditions.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ultraComboOperatingConditions.CheckedListSettings.ItemCheckArea = Infragistics.Win.ItemCheckArea.Item;
            this.ultraComboOperatingConditions.CheckedListSettings.ListSeparator = ",";
            this.ultraComboOperatingConditions.DataSource = this.ultraDSCitizenCategory;
            appearance62.BackColor = System.Drawing.SystemColors.Window;
            appearance62.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraComboOperatingConditions.DisplayLayout.Appearance = appearance62;
            ultraGridColumn149.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn149.Header.VisiblePosition = 0;
            ultraGridColumn149.Hidden = true;
            ultraGridColumn149.Width = 116;
            ultraGridColumn150.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            ultraGridColumn150.Header.VisiblePosition = 1;
            ultraGridColumn150.Width = 70;
            ultraGridColumn151.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            ultraGridColumn151.Header.VisiblePosition = 2;
            ultraGridColumn151.Width = 136;
            ultraGridBand15.Columns.AddRange(new object[] {
            ultraGridColumn149,
            ultraGridColumn150,
            ultraGridColumn151});
            ultraGridBand15.AutoPreviewField = "NAME";
            ultraGridBand15.ColHeadersVisible = false;
            ultraGridBand15.GroupHeadersVisible = false;
            ultraGridBand15.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            this.ultraComboOperatingConditions.DisplayLayout.BandsSerializer.Add(ultraGridBand15);
            this.ultraComboOperatingConditions.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraComboOperatingConditions.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance76.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance76.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance76.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance76.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraComboOperatingConditions.DisplayLayout.GroupByBox.Appearance = appearance76;
            appearance77.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraComboOperatingConditions.DisplayLayout.GroupByBox.BandLabelAppearance = appearance77;
            this.ultraComboOperatingConditions.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance78.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance78.BackColor2 = System.Drawing.SystemColors.Control;
            appearance78.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance78.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraComboOperatingConditions.DisplayLayout.GroupByBox.PromptAppearance = appearance78;
            this.ultraComboOperatingConditions.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraComboOperatingConditions.DisplayLayout.MaxRowScrollRegions = 1;
            appearance79.BackColor = System.Drawing.SystemColors.Window;
            appearance79.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraComboOperatingConditions.DisplayLayout.Override.ActiveCellAppearance = appearance79;
            appearance80.BackColor = System.Drawing.SystemColors.Highlight;
            appearance80.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraComboOperatingConditions.DisplayLayout.Override.ActiveRowAppearance = appearance80;
            this.ultraComboOperatingConditions.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
            this.ultraComboOperatingConditions.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraComboOperatingConditions.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance81.BackColor = System.Drawing.SystemColors.Window;
            this.ultraComboOperatingConditions.DisplayLayout.Override.CardAreaAppearance = appearance81;
            appearance82.BorderColor = System.Drawing.Color.Silver;
            appearance82.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraComboOperatingConditions.DisplayLayout.Override.CellAppearance = appearance82;
            this.ultraComboOperatingConditions.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraComboOperatingConditions.DisplayLayout.Override.CellPadding = 0;
            appearance83.BackColor = System.Drawing.SystemColors.Control;
            appearance83.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance83.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance83.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance83.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraComboOperatingConditions.DisplayLayout.Override.GroupByRowAppearance = appearance83;
            appearance84.TextHAlignAsString = "Left";
            this.ultraComboOperatingConditions.DisplayLayout.Override.HeaderAppearance = appearance84;
            this.ultraComboOperatingConditions.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraComboOperatingConditions.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance85.BackColor = System.Drawing.SystemColors.Window;
            appearance85.BorderColor = System.Drawing.Color.Silver;
            this.ultraComboOperatingConditions.DisplayLayout.Override.RowAppearance = appearance85;
            this.ultraComboOperatingConditions.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ultraComboOperatingConditions.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            appearance86.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraComboOperatingConditions.DisplayLayout.Override.TemplateAddRowAppearance = appearance86;
            this.ultraComboOperatingConditions.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraComboOperatingConditions.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraComboOperatingConditions.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraComboOperatingConditions.DisplayMember = "NAME";
            this.ultraComboOperatingConditions.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.ultraComboOperatingConditions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraComboOperatingConditions.Location = new System.Drawing.Point(119, 201);
            this.ultraComboOperatingConditions.Name = "ultraComboOperatingConditions";
            this.ultraComboOperatingConditions.Size = new System.Drawing.Size(205, 22);
            this.ultraComboOperatingConditions.TabIndex = 16;
            this.ultraComboOperatingConditions.ValueMember = "NUM";
            // 
            // ultraComboWorkingConditions
            // 
            this.ultraComboWorkingConditions.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ultraComboWorkingConditions.CheckedListSettings.ItemCheckArea = Infragistics.Win.ItemCheckArea.Item;
            this.ultraComboWorkingConditions.CheckedListSettings.ListSeparator = ",";
            this.ultraComboWorkingConditions.DataSource = this.ultraDSCitizenCategory;
            appearance87.BackColor = System.Drawing.SystemColors.Window;
            appearance87.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraComboWorkingConditions.DisplayLayout.Appearance = appearance87;
            ultraGridColumn152.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn152.Header.VisiblePosition = 0;
            ultraGridColumn152.Hidden = true;
            ultraGridColumn152.Width = 116;
            ultraGridColumn153.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            ultraGridColumn153.Header.VisiblePosition = 1;
            ultraGridColumn153.Width = 70;
            ultraGridColumn154.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            ultraGridColumn154.Header.VisiblePosition = 2;
            ultraGridColumn154.Width = 136;
            ultraGridBand16.Columns.AddRange(new object[] {
            ultraGridColumn152,
            ultraGridColumn153,
            ultraGridColumn154});
            ultraGridBand16.AutoPreviewField = "NAME";
            ultraGridBand16.ColHeadersVisible = false;
            ultraGridBand16.GroupHeadersVisible = false;
            ultraGridBand16.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            this.ultraComboWorkingConditions.DisplayLayout.BandsSerializer.Add(ultraGridBand16);
            this.ultraComboWorkingConditions.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraComboWorkingConditions.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance88.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance88.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance88.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance88.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraComboWorkingConditions.DisplayLayout.GroupByBox.Appearance = appearance88;
            appearance89.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraComboWorkingConditions.DisplayLayout.GroupByBox.BandLabelAppearance = appearance89;
            this.ultraComboWorkingConditions.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance90.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance90.BackColor2 = System.Drawing.SystemColors.Control;
            appearance90.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance90.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraComboWorkingConditions.DisplayLayout.GroupByBox.PromptAppearance = appearance90;
            this.ultraComboWorkingConditions.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraComboWorkingConditions.DisplayLayout.MaxRowScrollRegions = 1;
            appearance91.BackColor = System.Drawing.SystemColors.Window;
            appearance91.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraComboWorkingConditions.DisplayLayout.Override.ActiveCellAppearance = appearance91;
            appearance92.BackColor = System.Drawing.SystemColors.Highlight;
            appearance92.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraComboWorkingConditions.DisplayLayout.Override.ActiveRowAppearance = appearance92;
            this.ultraComboWorkingConditions.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
            this.ultraComboWorkingConditions.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraComboWorkingConditions.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance93.BackColor = System.Drawing.SystemColors.Window;
            this.ultraComboWorkingConditions.DisplayLayout.Override.CardAreaAppearance = appearance93;
            appearance94.BorderColor = System.Drawing.Color.Silver;
            appearance94.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraComboWorkingConditions.DisplayLayout.Override.CellAppearance = appearance94;
            this.ultraComboWorkingConditions.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraComboWorkingConditions.DisplayLayout.Override.CellPadding = 0;
            appearance95.BackColor = System.Drawing.SystemColors.Control;
            appearance95.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance95.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance95.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance95.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraComboWorkingConditions.DisplayLayout.Override.GroupByRowAppearance = appearance95;
            appearance96.TextHAlignAsString = "Left";
            this.ultraComboWorkingConditions.DisplayLayout.Override.HeaderAppearance = appearance96;
            this.ultraComboWorkingConditions.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraComboWorkingConditions.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance97.BackColor = System.Drawing.SystemColors.Window;
            appearance97.BorderColor = System.Drawing.Color.Silver;
            this.ultraComboWorkingConditions.DisplayLayout.Override.RowAppearance = appearance97;
            this.ultraComboWorkingConditions.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ultraComboWorkingConditions.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            appearance98.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraComboWorkingConditions.DisplayLayout.Override.TemplateAddRowAppearance = appearance98;
            this.ultraComboWorkingConditions.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraComboWorkingConditions.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraComboWorkingConditions.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraComboWorkingConditions.DisplayMember = "NAME";
            this.ultraComboWorkingConditions.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.ultraComboWorkingConditions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraComboWorkingConditions.Location = new System.Drawing.Point(257, 188);
            this.ultraComboWorkingConditions.Name = "ultraComboWorkingConditions";
            this.ultraComboWorkingConditions.Size = new System.Drawing.Size(205, 22);
            this.ultraComboWorkingConditions.TabIndex = 15;
            this.ultraComboWorkingConditions.ValueMember = "NUM";
            // 
            // uPHeader
            // 
            // 
            // uPHeader.ClientArea
            // 
            this.uPHeader.ClientArea.Controls.Add(this.utxtTel);
            this.uPHeader.ClientArea.Controls.Add(this.utxtPIB);
            this.uPHeader.ClientArea.Controls.Add(this.ultraLabel4);
            this.uPHeader.ClientArea.Controls.Add(this.ultraLabel1);
            this.uPHeader.ClientArea.Controls.Add(this.uDateTimeEditor);
            this.uPHeader.ClientArea.Controls.Add(this.ultraLabel3);
            this.uPHeader.ClientArea.Controls.Add(this.uTextEditorCombiningJobs);
            this.uPHeader.ClientArea.Controls.Add(this.ultraLabel2);
            this.uPHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.uPHeader.Location = new System.Drawing.Point(0, 0);
            this.uPHeader.Name = "uPHeader";
            this.uPHeader.Size = new System.Drawing.Size(788, 44);
            this.uPHeader.TabIndex = 0;
            // 
            // uDateTimeEditor
            // 
            this.uDateTimeEditor.DateTime = new System.DateTime(2010, 1, 27, 0, 0, 0, 0);
            this.uDateTimeEditor.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.uDateTimeEditor.FormatString = "dd.MM.yyyy";
            this.uDateTimeEditor.Location = new System.Drawing.Point(75, 9);
            this.uDateTimeEditor.MaskInput = "";
            this.uDateTimeEditor.Name = "uDateTimeEditor";
            this.uDateTimeEditor.ShowInkButton = Infragistics.Win.ShowInkButton.Always;
            this.uDateTimeEditor.Size = new System.Drawing.Size(82, 21);
            this.uDateTimeEditor.TabIndex = 0;
            this.uDateTimeEditor.Value = new System.DateTime(2010, 1, 27, 0, 0, 0, 0);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(11, 13);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(60, 14);
            this.ultraLabel3.TabIndex = 31;
            this.ultraLabel3.Text = "Станом на";
            // 
            // uTextEditorCombiningJobs
            // 
            appearance99.BackColor = System.Drawing.Color.White;
            this.uTextEditorCombiningJobs.Appearance = appearance99;
            this.uTextEditorCombiningJobs.BackColor = System.Drawing.Color.White;
            this.uTextEditorCombiningJobs.Location = new System.Drawing.Point(355, 9);
            this.uTextEditorCombiningJobs.Name = "uTextEditorCombiningJobs";
            this.uTextEditorCombiningJobs.Size = new System.Drawing.Size(56, 21);
            this.uTextEditorCombiningJobs.TabIndex = 1;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(170, 13);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(180, 14);
            this.ultraLabel2.TabIndex = 2;
            this.ultraLabel2.Text = "Кількість структурних підрозділів";
            // 
            // uPBody
            // 
            // 
            // uPBody.ClientArea
            // 
            this.uPBody.ClientArea.Controls.Add(this.GridSplitter);
            this.uPBody.ClientArea.Controls.Add(this.uGrid2DocTable);
            this.uPBody.ClientArea.Controls.Add(this.uGrid1DocTable);
            this.uPBody.ClientArea.Controls.Add(this.uTextEditorProf);
            this.uPBody.ClientArea.Controls.Add(this.uTextEditorKOATU);
            this.uPBody.ClientArea.Controls.Add(this.ultraComboCitizenCategory);
            this.uPBody.ClientArea.Controls.Add(this.ultraComboCondSocialService);
            this.uPBody.ClientArea.Controls.Add(this.ultraComboDopPersonCharacter);
            this.uPBody.ClientArea.Controls.Add(this.ultraComboWorkingConditions);
            this.uPBody.ClientArea.Controls.Add(this.ultraComboOperatingConditions);
            this.uPBody.ClientArea.Controls.Add(this.ultraComboWorkCharacters);
            this.uPBody.ClientArea.Controls.Add(this.ultraComboProfType);
            this.uPBody.ClientArea.Controls.Add(this.ultraComboEducationalLevel);
            this.uPBody.ClientArea.Controls.Add(this.ultraComboEditorEducationalLevel);
            this.uPBody.ClientArea.Controls.Add(this.ultraComboEditorProfType);
            this.uPBody.ClientArea.Controls.Add(this.ultraComboEditorWorkingConditions);
            this.uPBody.ClientArea.Controls.Add(this.ultraComboEditorOperatingConditions);
            this.uPBody.ClientArea.Controls.Add(this.ultraComboEditorWorkCharacters);
            this.uPBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uPBody.Location = new System.Drawing.Point(0, 44);
            this.uPBody.Name = "uPBody";
            this.uPBody.Size = new System.Drawing.Size(788, 578);
            this.uPBody.TabIndex = 1;
            // 
            // GridSplitter
            // 
            this.GridSplitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.GridSplitter.Location = new System.Drawing.Point(0, 256);
            this.GridSplitter.Name = "GridSplitter";
            this.GridSplitter.Size = new System.Drawing.Size(788, 5);
            this.GridSplitter.TabIndex = 5;
            this.GridSplitter.TabStop = false;
            // 
            // uGrid2DocTable
            // 
            this.uGrid2DocTable.DisplayLayout.AddNewBox.Prompt = "Добавить ...";
            appearance100.BackColor = System.Drawing.SystemColors.Window;
            appearance100.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.uGrid2DocTable.DisplayLayout.Appearance = appearance100;
            this.uGrid2DocTable.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn167.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn167.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn167.Header.Caption = "№ з/п";
            ultraGridColumn167.Header.VisiblePosition = 0;
            ultraGridColumn167.PromptChar = ' ';
            ultraGridColumn167.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn167.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn167.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn167.RowLayoutColumnInfo.ParentGroupKey = "MainGroup";
            ultraGridColumn167.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(26, 0);
            ultraGridColumn167.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 49);
            ultraGridColumn167.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn167.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn167.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.IntegerNonNegative;
            ultraGridColumn167.Width = 786;
            ultraGridColumn168.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn168.Header.Caption = "Стаж роботи за професією (на посаді), роки";
            ultraGridColumn168.Header.VisiblePosition = 1;
            ultraGridColumn168.PromptChar = ' ';
            ultraGridColumn168.RowLayoutColumnInfo.OriginX = 1;
            ultraGridColumn168.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn168.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn168.RowLayoutColumnInfo.ParentGroupKey = "MainGroup";
            ultraGridColumn168.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(85, 0);
            ultraGridColumn168.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 62);
            ultraGridColumn168.RowLayoutColumnInfo.SpanX = 4;
            ultraGridColumn168.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn168.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.IntegerNonNegative;
            ultraGridColumn169.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            ultraGridColumn169.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            ultraGridColumn169.EditorComponent = this.ultraComboEditorEducationalLevel;
            ultraGridColumn169.Header.Caption = "Рівень освіти";
            ultraGridColumn169.Header.VisiblePosition = 2;
            ultraGridColumn169.RowLayoutColumnInfo.OriginX = 5;
            ultraGridColumn169.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn169.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn169.RowLayoutColumnInfo.ParentGroupKey = "MainGroup";
            ultraGridColumn169.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(87, 0);
            ultraGridColumn169.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 34);
            ultraGridColumn169.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn169.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn170.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn170.EditorComponent = this.uTextEditorKOATU;
            ultraGridColumn170.Header.Caption = "Місце роботи";
            ultraGridColumn170.Header.VisiblePosition = 3;
            ultraGridColumn170.RowLayoutColumnInfo.OriginX = 7;
            ultraGridColumn170.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn170.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn170.RowLayoutColumnInfo.ParentGroupKey = "MainGroup";
            ultraGridColumn170.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(72, 0);
            ultraGridColumn170.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 37);
            ultraGridColumn170.RowLayoutColumnInfo.SpanX = 3;
            ultraGridColumn170.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn170.ShowInkButton = Infragistics.Win.ShowInkButton.Never;
            ultraGridColumn171.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            ultraGridColumn171.EditorComponent = this.ultraComboEditorProfType;
            ultraGridColumn171.Header.Caption = "Тип";
            ultraGridColumn171.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn171.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn171.RowLayoutColumnInfo.ParentGroupIndex = 2;
            ultraGridColumn171.RowLayoutColumnInfo.ParentGroupKey = "NewGroup2";
            ultraGridColumn171.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(38, 0);
            ultraGridColumn171.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 25);
            ultraGridColumn171.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn171.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn171.Width = 129;
            ultraGridColumn172.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn172.EditorComponent = this.uTextEditorProf;
            ultraGridColumn172.Header.Caption = "Код";
            ultraGridColumn172.Header.VisiblePosition = 5;
            ultraGridColumn172.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn172.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn172.RowLayoutColumnInfo.ParentGroupIndex = 2;
            ultraGridColumn172.RowLayoutColumnInfo.ParentGroupKey = "NewGroup2";
            ultraGridColumn172.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(38, 0);
            ultraGridColumn172.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            ultraGridColumn172.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn172.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn173.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn173.EditorComponent = this.uTextEditorProf;
            ultraGridColumn173.Header.Caption = "Назва";
            ultraGridColumn173.Header.VisiblePosition = 6;
            ultraGridColumn173.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn173.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn173.RowLayoutColumnInfo.ParentGroupIndex = 2;
            ultraGridColumn173.RowLayoutColumnInfo.ParentGroupKey = "NewGroup2";
            ultraGridColumn173.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(56, 0);
            ultraGridColumn173.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            ultraGridColumn173.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn173.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn174.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn174.Header.Caption = "Освітньо-кваліфікаційний рівень";
            ultraGridColumn174.Header.VisiblePosition = 7;
            ultraGridColumn174.RowLayoutColumnInfo.OriginX = 6;
            ultraGridColumn174.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn174.RowLayoutColumnInfo.ParentGroupIndex = 2;
            ultraGridColumn174.RowLayoutColumnInfo.ParentGroupKey = "NewGroup2";
            ultraGridColumn174.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(66, 0);
            ultraGridColumn174.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 25);
            ultraGridColumn174.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn174.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn175.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn175.EditorComponent = this.uTextEditorKOATU;
            ultraGridColumn175.Header.Caption = "Місце проживання";
            ultraGridColumn175.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn175.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn175.RowLayoutColumnInfo.ParentGroupIndex = 1;
            ultraGridColumn175.RowLayoutColumnInfo.ParentGroupKey = "NewGroup1";
            ultraGridColumn175.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(54, 0);
            ultraGridColumn175.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 49);
            ultraGridColumn175.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn175.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn175.ShowInkButton = Infragistics.Win.ShowInkButton.Never;
            ultraGridColumn175.Width = 343;
            ultraGridColumn176.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            ultraGridColumn176.EditorComponent = this.ultraComboDopPersonCharacter;
            ultraGridColumn176.Header.Caption = "Додаткові навички, характеристики роботи";
            ultraGridColumn176.Header.VisiblePosition = 9;
            ultraGridColumn176.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn176.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn176.RowLayoutColumnInfo.ParentGroupIndex = 1;
            ultraGridColumn176.RowLayoutColumnInfo.ParentGroupKey = "NewGroup1";
            ultraGridColumn176.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(95, 0);
            ultraGridColumn176.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 62);
            ultraGridColumn176.RowLayoutColumnInfo.SpanX = 3;
            ultraGridColumn176.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn177.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            ultraGridColumn177.EditorComponent = this.ultraComboCitizenCategory;
            ultraGridColumn177.Header.Caption = "Окрема категорія громадян у рахунок броні";
            ultraGridColumn177.Header.VisiblePosition = 10;
            ultraGridColumn177.RowLayoutColumnInfo.OriginX = 5;
            ultraGridColumn177.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn177.RowLayoutColumnInfo.ParentGroupIndex = 1;
            ultraGridColumn177.RowLayoutColumnInfo.ParentGroupKey = "NewGroup1";
            ultraGridColumn177.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(130, 0);
            ultraGridColumn177.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 62);
            ultraGridColumn177.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn177.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn178.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
            ultraGridColumn178.DefaultCellValue = "False";
            ultraGridColumn178.Header.Caption = "Вакансія підтверджена";
            ultraGridColumn178.Header.VisiblePosition = 11;
            ultraGridColumn178.PromptChar = ' ';
            ultraGridColumn178.RowLayoutColumnInfo.OriginX = 25;
            ultraGridColumn178.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn178.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(79, 0);
            ultraGridColumn178.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 111);
            ultraGridColumn178.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn178.RowLayoutColumnInfo.SpanY = 3;
            ultraGridColumn178.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridBand17.Columns.AddRange(new object[] {
            ultraGridColumn167,
            ultraGridColumn168,
            ultraGridColumn169,
            ultraGridColumn170,
            ultraGridColumn171,
            ultraGridColumn172,
            ultraGridColumn173,
            ultraGridColumn174,
            ultraGridColumn175,
            ultraGridColumn176,
            ultraGridColumn177,
            ultraGridColumn178});
            ultraGridGroup7.Header.Caption = "ОСНОВНІ ВИМОГИ ДО ПРЕТЕНДЕНТА НА ВАКАНСІЮ";
            ultraGridGroup7.Header.FixOnRight = Infragistics.Win.DefaultableBoolean.False;
            ultraGridGroup7.Key = "MainGroup";
            ultraGridGroup7.RowLayoutGroupInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.Top;
            ultraGridGroup7.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup7.RowLayoutGroupInfo.OriginX = 0;
            ultraGridGroup7.RowLayoutGroupInfo.OriginY = 0;
            ultraGridGroup7.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            ultraGridGroup7.RowLayoutGroupInfo.SpanX = 18;
            ultraGridGroup7.RowLayoutGroupInfo.SpanY = 3;
            ultraGridGroup8.Header.Caption = "ДОДАТКОВІ ВИМОГИ";
            ultraGridGroup8.Key = "NewGroup1";
            ultraGridGroup8.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup8.RowLayoutGroupInfo.OriginX = 18;
            ultraGridGroup8.RowLayoutGroupInfo.OriginY = 0;
            ultraGridGroup8.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            ultraGridGroup8.RowLayoutGroupInfo.SpanX = 7;
            ultraGridGroup8.RowLayoutGroupInfo.SpanY = 3;
            ultraGridGroup9.Header.Caption = "Спеціальність / Професія";
            ultraGridGroup9.Key = "NewGroup2";
            ultraGridGroup9.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup9.RowLayoutGroupInfo.OriginX = 10;
            ultraGridGroup9.RowLayoutGroupInfo.OriginY = 0;
            ultraGridGroup9.RowLayoutGroupInfo.ParentGroupIndex = 0;
            ultraGridGroup9.RowLayoutGroupInfo.ParentGroupKey = "MainGroup";
            ultraGridGroup9.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            ultraGridGroup9.RowLayoutGroupInfo.SpanX = 8;
            ultraGridGroup9.RowLayoutGroupInfo.SpanY = 2;
            ultraGridBand17.Groups.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridGroup[] {
            ultraGridGroup7,
            ultraGridGroup8,
            ultraGridGroup9});
            ultraGridBand17.Header.Caption = "";
            ultraGridBand17.Header.FixOnRight = Infragistics.Win.DefaultableBoolean.False;
            ultraGridBand17.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
            ultraGridBand17.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            appearance287.TextHAlignAsString = "Center";
            ultraGridBand17.Override.HeaderAppearance = appearance287;
            ultraGridBand17.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            ultraGridBand17.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            ultraGridBand17.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            ultraGridBand17.RowLayoutLabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.Top;
            rowLayout7.ColumnInfos.AddRange(new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo[] {
            rowLayoutColumnInfo55,
            rowLayoutColumnInfo56,
            rowLayoutColumnInfo57,
            rowLayoutColumnInfo58,
            rowLayoutColumnInfo59,
            rowLayoutColumnInfo60,
            rowLayoutColumnInfo61,
            rowLayoutColumnInfo62,
            rowLayoutColumnInfo63,
            rowLayoutColumnInfo64,
            rowLayoutColumnInfo65,
            rowLayoutColumnInfo66,
            rowLayoutColumnInfo67,
            rowLayoutColumnInfo68,
            rowLayoutColumnInfo69});
            rowLayout7.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.GroupLayout;
            ultraGridBand17.RowLayouts.AddRange(new Infragistics.Win.UltraWinGrid.RowLayout[] {
            rowLayout7});
            ultraGridBand17.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.GroupLayout;
            this.uGrid2DocTable.DisplayLayout.BandsSerializer.Add(ultraGridBand17);
            this.uGrid2DocTable.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGrid2DocTable.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.uGrid2DocTable.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance288.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance288.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance288.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance288.BorderColor = System.Drawing.SystemColors.Window;
            this.uGrid2DocTable.DisplayLayout.GroupByBox.Appearance = appearance288;
            appearance296.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGrid2DocTable.DisplayLayout.GroupByBox.BandLabelAppearance = appearance296;
            this.uGrid2DocTable.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGrid2DocTable.DisplayLayout.GroupByBox.Prompt = " ";
            appearance297.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance297.BackColor2 = System.Drawing.SystemColors.Control;
            appearance297.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance297.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGrid2DocTable.DisplayLayout.GroupByBox.PromptAppearance = appearance297;
            this.uGrid2DocTable.DisplayLayout.MaxColScrollRegions = 1;
            this.uGrid2DocTable.DisplayLayout.MaxRowScrollRegions = 1;
            appearance289.BackColor = System.Drawing.SystemColors.Window;
            appearance289.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uGrid2DocTable.DisplayLayout.Override.ActiveCellAppearance = appearance289;
            appearance298.BackColor = System.Drawing.SystemColors.Highlight;
            appearance298.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.uGrid2DocTable.DisplayLayout.Override.ActiveRowAppearance = appearance298;
            this.uGrid2DocTable.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.uGrid2DocTable.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.uGrid2DocTable.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance303.BackColor = System.Drawing.SystemColors.Window;
            this.uGrid2DocTable.DisplayLayout.Override.CardAreaAppearance = appearance303;
            appearance304.BorderColor = System.Drawing.Color.Silver;
            appearance304.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.uGrid2DocTable.DisplayLayout.Override.CellAppearance = appearance304;
            this.uGrid2DocTable.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.uGrid2DocTable.DisplayLayout.Override.CellPadding = 0;
            this.uGrid2DocTable.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
            appearance290.BackColor = System.Drawing.SystemColors.Control;
            appearance290.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance290.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance290.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance290.BorderColor = System.Drawing.SystemColors.Window;
            this.uGrid2DocTable.DisplayLayout.Override.GroupByRowAppearance = appearance290;
            this.uGrid2DocTable.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.uGrid2DocTable.DisplayLayout.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.FixedOnTop;
            this.uGrid2DocTable.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance305.BackColor = System.Drawing.SystemColors.Window;
            appearance305.BorderColor = System.Drawing.Color.Silver;
            this.uGrid2DocTable.DisplayLayout.Override.RowAppearance = appearance305;
            this.uGrid2DocTable.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.uGrid2DocTable.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.None;
            this.uGrid2DocTable.DisplayLayout.Override.SummaryFooterCaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance306.BackColor = System.Drawing.SystemColors.ControlLight;
            this.uGrid2DocTable.DisplayLayout.Override.TemplateAddRowAppearance = appearance306;
            this.uGrid2DocTable.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.uGrid2DocTable.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.uGrid2DocTable.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uGrid2DocTable.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.uGrid2DocTable.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.uGrid2DocTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uGrid2DocTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uGrid2DocTable.Location = new System.Drawing.Point(0, 256);
            this.uGrid2DocTable.Name = "uGrid2DocTable";
            this.uGrid2DocTable.Size = new System.Drawing.Size(788, 322);
            this.uGrid2DocTable.TabIndex = 1;
            this.uGrid2DocTable.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnCellChange;
            this.uGrid2DocTable.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uGridDocTable_AfterCellUpdate);
            this.uGrid2DocTable.AfterEnterEditMode += new System.EventHandler(this.uGrid2DocTable_AfterEnterEditMode);
            this.uGrid2DocTable.Error += new Infragistics.Win.UltraWinGrid.ErrorEventHandler(this.uGridDocTable_Error);
            this.uGrid2DocTable.Enter += new System.EventHandler(this.uGrid2DocTable_Enter);
            this.uGrid2DocTable.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uGrid2DocTable_KeyDown);
            // 
            // uGrid1DocTable
            // 
            this.uGrid1DocTable.DisplayLayout.AddNewBox.Prompt = "Добавить ...";
            appearance291.BackColor = System.Drawing.SystemColors.Window;
            appearance291.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.uGrid1DocTable.DisplayLayout.Appearance = appearance291;
            this.uGrid1DocTable.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn199.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn199.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn199.Header.Caption = "№ з/п";
            ultraGridColumn199.PromptChar = ' ';
            ultraGridColumn199.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn199.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn199.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn199.RowLayoutColumnInfo.ParentGroupKey = "MainGroup";
            ultraGridColumn199.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(30, 0);
            ultraGridColumn199.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 37);
            ultraGridColumn199.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn199.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn199.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.IntegerNonNegative;
            ultraGridColumn199.Width = 323;
            ultraGridColumn200.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn200.EditorComponent = this.uTextEditorProf;
            ultraGridColumn200.Header.Caption = "Код професії (посади)";
            ultraGridColumn200.RowLayoutColumnInfo.OriginX = 1;
            ultraGridColumn200.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn200.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn200.RowLayoutColumnInfo.ParentGroupKey = "MainGroup";
            ultraGridColumn200.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(71, 0);
            ultraGridColumn200.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 37);
            ultraGridColumn200.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn200.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn200.Width = 25;
            ultraGridColumn201.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn201.EditorComponent = this.uTextEditorProf;
            ultraGridColumn201.Header.Caption = "Назва професії (посади)";
            ultraGridColumn201.RowLayoutColumnInfo.OriginX = 3;
            ultraGridColumn201.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn201.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn201.RowLayoutColumnInfo.ParentGroupKey = "MainGroup";
            ultraGridColumn201.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(100, 0);
            ultraGridColumn201.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 49);
            ultraGridColumn201.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn201.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn201.Width = 27;
            ultraGridColumn202.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            ultraGridColumn202.EditorComponent = this.ultraComboEditorWorkCharacters;
            ultraGridColumn202.Header.Caption = "Характер роботи";
            ultraGridColumn202.RowLayoutColumnInfo.OriginX = 5;
            ultraGridColumn202.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn202.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn202.RowLayoutColumnInfo.ParentGroupKey = "MainGroup";
            ultraGridColumn202.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(126, 0);
            ultraGridColumn202.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 37);
            ultraGridColumn202.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn202.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn202.Width = 34;
            ultraGridColumn203.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            ultraGridColumn203.EditorComponent = this.ultraComboEditorOperatingConditions;
            ultraGridColumn203.Header.Caption = "Режим роботи";
            ultraGridColumn203.RowLayoutColumnInfo.OriginX = 7;
            ultraGridColumn203.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn203.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn203.RowLayoutColumnInfo.ParentGroupKey = "MainGroup";
            ultraGridColumn203.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(145, 0);
            ultraGridColumn203.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 37);
            ultraGridColumn203.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn203.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn203.Width = 38;
            ultraGridColumn204.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            ultraGridColumn204.EditorComponent = this.ultraComboEditorWorkingConditions;
            ultraGridColumn204.Header.Caption = "Умови праці";
            ultraGridColumn204.RowLayoutColumnInfo.OriginX = 9;
            ultraGridColumn204.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn204.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn204.RowLayoutColumnInfo.ParentGroupKey = "MainGroup";
            ultraGridColumn204.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(138, 0);
            ultraGridColumn204.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 37);
            ultraGridColumn204.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn204.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn204.Width = 46;
            ultraGridColumn205.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            ultraGridColumn205.EditorComponent = this.ultraComboCondSocialService;
            ultraGridColumn205.Header.Caption = "Умови соціальної сфери";
            ultraGridColumn205.RowLayoutColumnInfo.OriginX = 11;
            ultraGridColumn205.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn205.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn205.RowLayoutColumnInfo.ParentGroupKey = "MainGroup";
            ultraGridColumn205.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(136, 0);
            ultraGridColumn205.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 49);
            ultraGridColumn205.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn205.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn205.Width = 51;
            ultraGridColumn206.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn206.Header.Caption = "Заробітна плата (дохід)";
            ultraGridColumn206.PromptChar = ' ';
            ultraGridColumn206.RowLayoutColumnInfo.OriginX = 13;
            ultraGridColumn206.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn206.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn206.RowLayoutColumnInfo.ParentGroupKey = "MainGroup";
            ultraGridColumn206.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(79, 0);
            ultraGridColumn206.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 62);
            ultraGridColumn206.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn206.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn206.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            ultraGridColumn206.Width = 57;
            ultraGridColumn207.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn207.Header.Caption = "Примітка";
            ultraGridColumn207.RowLayoutColumnInfo.OriginX = 15;
            ultraGridColumn207.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn207.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn207.RowLayoutColumnInfo.ParentGroupKey = "MainGroup";
            ultraGridColumn207.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(177, 0);
            ultraGridColumn207.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 37);
            ultraGridColumn207.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn207.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn207.Width = 68;
            ultraGridColumn208.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn208.Header.Caption = "Кількість вакансій";
            ultraGridColumn208.Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            ultraGridColumn208.PromptChar = ' ';
            ultraGridColumn208.RowLayoutColumnInfo.OriginX = 16;
            ultraGridColumn208.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn208.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn208.RowLayoutColumnInfo.ParentGroupKey = "MainGroup";
            ultraGridColumn208.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(203, 0);
            ultraGridColumn208.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 37);
            ultraGridColumn208.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn208.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn208.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.IntegerNonNegative;
            ultraGridColumn208.UseEditorMaskSettings = true;
            ultraGridColumn208.Width = 100;
            ultraGridColumn209.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn209.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
            ultraGridColumn209.DefaultCellValue = "False";
            ultraGridColumn209.Header.Caption = "Вакансія виникла внаслідок проведення ЕВРО-2012";
            ultraGridColumn209.Header.VisiblePosition = 10;
            ultraGridColumn209.PromptChar = ' ';
            ultraGridColumn209.RowLayoutColumnInfo.OriginX = 17;
            ultraGridColumn209.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn209.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(102, 0);
            ultraGridColumn209.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 61);
            ultraGridColumn209.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn209.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn209.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn209.Width = 100;
            ultraGridBand18.Columns.AddRange(new object[] {
            ultraGridColumn199,
            ultraGridColumn200,
            ultraGridColumn201,
            ultraGridColumn202,
            ultraGridColumn203,
            ultraGridColumn204,
            ultraGridColumn205,
            ultraGridColumn206,
            ultraGridColumn207,
            ultraGridColumn208,
            ultraGridColumn209});
            ultraGridGroup10.Header.Caption = "ХАРАКТЕРИСТИКА ВАКАНТНОГО МІСЦЯ";
            ultraGridGroup10.Header.FixOnRight = Infragistics.Win.DefaultableBoolean.False;
            ultraGridGroup10.Key = "MainGroup";
            ultraGridGroup10.RowLayoutGroupInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.Top;
            ultraGridGroup10.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup10.RowLayoutGroupInfo.OriginX = 0;
            ultraGridGroup10.RowLayoutGroupInfo.OriginY = 0;
            ultraGridGroup10.RowLayoutGroupInfo.PreferredLabelSize = new System.Drawing.Size(0, 24);
            ultraGridGroup10.RowLayoutGroupInfo.SpanX = 17;
            ultraGridGroup10.RowLayoutGroupInfo.SpanY = 2;
            ultraGridBand18.Groups.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridGroup[] {
            ultraGridGroup10});
            ultraGridBand18.Header.Caption = "";
            ultraGridBand18.Header.FixOnRight = Infragistics.Win.DefaultableBoolean.False;
            ultraGridBand18.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            ultraGridBand18.Override.GroupHeaderTextOrientation = new Infragistics.Win.TextOrientationInfo(0, Infragistics.Win.TextFlowDirection.Horizontal);
            appearance307.TextHAlignAsString = "Center";
            ultraGridBand18.Override.HeaderAppearance = appearance307;
            ultraGridBand18.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            ultraGridBand18.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            ultraGridBand18.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            ultraGridBand18.RowLayoutLabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.Top;
            rowLayout8.ColumnInfos.AddRange(new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo[] {
            rowLayoutColumnInfo70,
            rowLayoutColumnInfo71,
            rowLayoutColumnInfo72,
            rowLayoutColumnInfo73,
            rowLayoutColumnInfo74,
            rowLayoutColumnInfo75,
            rowLayoutColumnInfo76,
            rowLayoutColumnInfo77,
            rowLayoutColumnInfo78,
            rowLayoutColumnInfo79,
            rowLayoutColumnInfo80,
            rowLayoutColumnInfo81});
            rowLayout8.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.GroupLayout;
            ultraGridBand18.RowLayouts.AddRange(new Infragistics.Win.UltraWinGrid.RowLayout[] {
            rowLayout8});
            ultraGridBand18.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.GroupLayout;
            this.uGrid1DocTable.DisplayLayout.BandsSerializer.Add(ultraGridBand18);
            this.uGrid1DocTable.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGrid1DocTable.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.uGrid1DocTable.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance308.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance308.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance308.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance308.BorderColor = System.Drawing.SystemColors.Window;
            this.uGrid1DocTable.DisplayLayout.GroupByBox.Appearance = appearance308;
            appearance309.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGrid1DocTable.DisplayLayout.GroupByBox.BandLabelAppearance = appearance309;
            this.uGrid1DocTable.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGrid1DocTable.DisplayLayout.GroupByBox.Prompt = " ";
            appearance310.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance310.BackColor2 = System.Drawing.SystemColors.Control;
            appearance310.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance310.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGrid1DocTable.DisplayLayout.GroupByBox.PromptAppearance = appearance310;
            this.uGrid1DocTable.DisplayLayout.MaxColScrollRegions = 1;
            this.uGrid1DocTable.DisplayLayout.MaxRowScrollRegions = 1;
            appearance311.BackColor = System.Drawing.SystemColors.Window;
            appearance311.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uGrid1DocTable.DisplayLayout.Override.ActiveCellAppearance = appearance311;
            appearance312.BackColor = System.Drawing.SystemColors.Highlight;
            appearance312.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.uGrid1DocTable.DisplayLayout.Override.ActiveRowAppearance = appearance312;
            this.uGrid1DocTable.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.uGrid1DocTable.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.uGrid1DocTable.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance313.BackColor = System.Drawing.SystemColors.Window;
            this.uGrid1DocTable.DisplayLayout.Override.CardAreaAppearance = appearance313;
            appearance314.BorderColor = System.Drawing.Color.Silver;
            appearance314.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.uGrid1DocTable.DisplayLayout.Override.CellAppearance = appearance314;
            this.uGrid1DocTable.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.uGrid1DocTable.DisplayLayout.Override.CellPadding = 0;
            this.uGrid1DocTable.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
            appearance315.BackColor = System.Drawing.SystemColors.Control;
            appearance315.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance315.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance315.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance315.BorderColor = System.Drawing.SystemColors.Window;
            this.uGrid1DocTable.DisplayLayout.Override.GroupByRowAppearance = appearance315;
            this.uGrid1DocTable.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.uGrid1DocTable.DisplayLayout.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.FixedOnTop;
            this.uGrid1DocTable.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance316.BackColor = System.Drawing.SystemColors.Window;
            appearance316.BorderColor = System.Drawing.Color.Silver;
            this.uGrid1DocTable.DisplayLayout.Override.RowAppearance = appearance316;
            this.uGrid1DocTable.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.uGrid1DocTable.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.None;
            this.uGrid1DocTable.DisplayLayout.Override.SummaryFooterCaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance317.BackColor = System.Drawing.SystemColors.ControlLight;
            this.uGrid1DocTable.DisplayLayout.Override.TemplateAddRowAppearance = appearance317;
            this.uGrid1DocTable.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.uGrid1DocTable.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.uGrid1DocTable.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uGrid1DocTable.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.uGrid1DocTable.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.uGrid1DocTable.Dock = System.Windows.Forms.DockStyle.Top;
            this.uGrid1DocTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uGrid1DocTable.Location = new System.Drawing.Point(0, 0);
            this.uGrid1DocTable.Name = "uGrid1DocTable";
            this.uGrid1DocTable.Size = new System.Drawing.Size(788, 256);
            this.uGrid1DocTable.TabIndex = 6;
            this.uGrid1DocTable.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnCellChange;
            this.uGrid1DocTable.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uGridDocTable_AfterCellUpdate);
            this.uGrid1DocTable.AfterEnterEditMode += new System.EventHandler(this.uGrid1DocTable_AfterEnterEditMode);
            this.uGrid1DocTable.Error += new Infragistics.Win.UltraWinGrid.ErrorEventHandler(this.uGridDocTable_Error);
            this.uGrid1DocTable.Enter += new System.EventHandler(this.uGrid1DocTable_Enter);
            this.uGrid1DocTable.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uGrid1DocTable_KeyDown);
            // 
            // ultraComboProfType
            // 
            this.ultraComboProfType.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ultraComboProfType.CheckedListSettings.ItemCheckArea = Infragistics.Win.ItemCheckArea.Item;
            this.ultraComboProfType.CheckedListSettings.ListSeparator = ",";
            this.ultraComboProfType.DataSource = this.ultraDSProfType;
            appearance318.BackColor = System.Drawing.SystemColors.Window;
            appearance318.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraComboProfType.DisplayLayout.Appearance = appearance318;
            ultraGridColumn210.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn210.Header.VisiblePosition = 0;
            ultraGridColumn211.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn211.Header.VisiblePosition = 1;
            ultraGridBand19.Columns.AddRange(new object[] {
            ultraGridColumn210,
            ultraGridColumn211});
            ultraGridBand19.AutoPreviewField = "NAME";
            ultraGridBand19.ColHeadersVisible = false;
            ultraGridBand19.GroupHeadersVisible = false;
            ultraGridBand19.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            this.ultraComboProfType.DisplayLayout.BandsSerializer.Add(ultraGridBand19);
            this.ultraComboProfType.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraComboProfType.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance319.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance319.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance319.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance319.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraComboProfType.DisplayLayout.GroupByBox.Appearance = appearance319;
            appearance320.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraComboProfType.DisplayLayout.GroupByBox.BandLabelAppearance = appearance320;
            this.ultraComboProfType.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance321.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance321.BackColor2 = System.Drawing.SystemColors.Control;
            appearance321.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance321.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraComboProfType.DisplayLayout.GroupByBox.PromptAppearance = appearance321;
            this.ultraComboProfType.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraComboProfType.DisplayLayout.MaxRowScrollRegions = 1;
            appearance322.BackColor = System.Drawing.SystemColors.Window;
            appearance322.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraComboProfType.DisplayLayout.Override.ActiveCellAppearance = appearance322;
            appearance323.BackColor = System.Drawing.SystemColors.Highlight;
            appearance323.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraComboProfType.DisplayLayout.Override.ActiveRowAppearance = appearance323;
            this.ultraComboProfType.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
            this.ultraComboProfType.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraComboProfType.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance324.BackColor = System.Drawing.SystemColors.Window;
            this.ultraComboProfType.DisplayLayout.Override.CardAreaAppearance = appearance324;
            appearance325.BorderColor = System.Drawing.Color.Silver;
            appearance325.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraComboProfType.DisplayLayout.Override.CellAppearance = appearance325;
            this.ultraComboProfType.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraComboProfType.DisplayLayout.Override.CellPadding = 0;
            appearance326.BackColor = System.Drawing.SystemColors.Control;
            appearance326.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance326.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance326.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance326.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraComboProfType.DisplayLayout.Override.GroupByRowAppearance = appearance326;
            appearance327.TextHAlignAsString = "Left";
            this.ultraComboProfType.DisplayLayout.Override.HeaderAppearance = appearance327;
            this.ultraComboProfType.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraComboProfType.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance328.BackColor = System.Drawing.SystemColors.Window;
            appearance328.BorderColor = System.Drawing.Color.Silver;
            this.ultraComboProfType.DisplayLayout.Override.RowAppearance = appearance328;
            this.ultraComboProfType.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ultraComboProfType.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            appearance329.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraComboProfType.DisplayLayout.Override.TemplateAddRowAppearance = appearance329;
            this.ultraComboProfType.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraComboProfType.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraComboProfType.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraComboProfType.DisplayMember = "PROFTYPENAME";
            this.ultraComboProfType.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.ultraComboProfType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraComboProfType.Location = new System.Drawing.Point(269, 438);
            this.ultraComboProfType.Name = "ultraComboProfType";
            this.ultraComboProfType.Size = new System.Drawing.Size(205, 22);
            this.ultraComboProfType.TabIndex = 18;
            this.ultraComboProfType.ValueMember = "PROFTYPENUM";
            // 
            // ultraComboEducationalLevel
            // 
            this.ultraComboEducationalLevel.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ultraComboEducationalLevel.CheckedListSettings.CheckStateMember = "CHECK";
            this.ultraComboEducationalLevel.CheckedListSettings.EditorValueSource = Infragistics.Win.EditorWithComboValueSource.CheckedItems;
            this.ultraComboEducationalLevel.CheckedListSettings.ItemCheckArea = Infragistics.Win.ItemCheckArea.Item;
            this.ultraComboEducationalLevel.CheckedListSettings.ListSeparator = ",";
            this.ultraComboEducationalLevel.DataSource = this.ultraDSEducationalLevel;
            appearance330.BackColor = System.Drawing.SystemColors.Window;
            appearance330.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraComboEducationalLevel.DisplayLayout.Appearance = appearance330;
            ultraGridColumn226.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            ultraGridColumn226.Header.VisiblePosition = 0;
            ultraGridColumn226.Width = 70;
            ultraGridColumn227.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            ultraGridColumn227.Header.VisiblePosition = 1;
            ultraGridColumn227.Width = 136;
            ultraGridColumn228.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            ultraGridColumn228.Header.VisiblePosition = 2;
            ultraGridColumn228.Hidden = true;
            ultraGridBand20.Columns.AddRange(new object[] {
            ultraGridColumn226,
            ultraGridColumn227,
            ultraGridColumn228});
            ultraGridBand20.AutoPreviewField = "NAME";
            ultraGridBand20.ColHeadersVisible = false;
            ultraGridBand20.GroupHeadersVisible = false;
            ultraGridBand20.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            this.ultraComboEducationalLevel.DisplayLayout.BandsSerializer.Add(ultraGridBand20);
            this.ultraComboEducationalLevel.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraComboEducationalLevel.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance331.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance331.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance331.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance331.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraComboEducationalLevel.DisplayLayout.GroupByBox.Appearance = appearance331;
            appearance332.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraComboEducationalLevel.DisplayLayout.GroupByBox.BandLabelAppearance = appearance332;
            this.ultraComboEducationalLevel.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance333.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance333.BackColor2 = System.Drawing.SystemColors.Control;
            appearance333.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance333.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraComboEducationalLevel.DisplayLayout.GroupByBox.PromptAppearance = appearance333;
            this.ultraComboEducationalLevel.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraComboEducationalLevel.DisplayLayout.MaxRowScrollRegions = 1;
            appearance334.BackColor = System.Drawing.SystemColors.Window;
            appearance334.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraComboEducationalLevel.DisplayLayout.Override.ActiveCellAppearance = appearance334;
            appearance335.BackColor = System.Drawing.SystemColors.Highlight;
            appearance335.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraComboEducationalLevel.DisplayLayout.Override.ActiveRowAppearance = appearance335;
            this.ultraComboEducationalLevel.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
            this.ultraComboEducationalLevel.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraComboEducationalLevel.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance336.BackColor = System.Drawing.SystemColors.Window;
            this.ultraComboEducationalLevel.DisplayLayout.Override.CardAreaAppearance = appearance336;
            appearance337.BorderColor = System.Drawing.Color.Silver;
            appearance337.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraComboEducationalLevel.DisplayLayout.Override.CellAppearance = appearance337;
            this.ultraComboEducationalLevel.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraComboEducationalLevel.DisplayLayout.Override.CellPadding = 0;
            appearance338.BackColor = System.Drawing.SystemColors.Control;
            appearance338.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance338.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance338.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance338.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraComboEducationalLevel.DisplayLayout.Override.GroupByRowAppearance = appearance338;
            appearance339.TextHAlignAsString = "Left";
            this.ultraComboEducationalLevel.DisplayLayout.Override.HeaderAppearance = appearance339;
            this.ultraComboEducationalLevel.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraComboEducationalLevel.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance340.BackColor = System.Drawing.SystemColors.Window;
            appearance340.BorderColor = System.Drawing.Color.Silver;
            this.ultraComboEducationalLevel.DisplayLayout.Override.RowAppearance = appearance340;
            this.ultraComboEducationalLevel.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ultraComboEducationalLevel.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            appearance341.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraComboEducationalLevel.DisplayLayout.Override.TemplateAddRowAppearance = appearance341;
            this.ultraComboEducationalLevel.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraComboEducationalLevel.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraComboEducationalLevel.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraComboEducationalLevel.DisplayMember = "NAME";
            this.ultraComboEducationalLevel.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.ultraComboEducationalLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraComboEducationalLevel.Location = new System.Drawing.Point(86, 466);
            this.ultraComboEducationalLevel.Name = "ultraComboEducationalLevel";
            this.ultraComboEducationalLevel.Size = new System.Drawing.Size(205, 22);
            this.ultraComboEducationalLevel.TabIndex = 19;
            this.ultraComboEducationalLevel.ValueMember = "FULLNAME";
            // 
            // ultraDSCitizenCategory_1011
            // 
            ultraDataColumn21.DataType = typeof(bool);
            ultraDataColumn21.ReadOnly = Infragistics.Win.DefaultableBoolean.False;
            this.ultraDSCitizenCategory_1011.Band.Columns.AddRange(new object[] {
            ultraDataColumn21,
            ultraDataColumn22,
            ultraDataColumn23});
            this.ultraDSCitizenCategory_1011.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "CHECK",
                        false,
                        "NUM",
                        "01",
                        "NAME",
                        "молодь, яка закінчила або припинила навчання у середніх загальноосвітніх школах і якій надається перше робоче місце"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "CHECK",
                        false,
                        "NUM",
                        "02",
                        "NAME",
                        "молодь, яка закінчила або припинила навчання у професійно-технічних або вищих навчальних закладах освіти і якій надається перше робоче місце"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "CHECK",
                        false,
                        "NUM",
                        "03",
                        "NAME",
                        "діти (сироти), які залишилися без піклування батьків"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "CHECK",
                        false,
                        "NUM",
                        "04",
                        "NAME",
                        "жінки, які мають дітей віком до 6 років"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "CHECK",
                        false,
                        "NUM",
                        "05",
                        "NAME",
                        "одинокі матері, які мають дітей віком до 14 років або дітей-інвалідів"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "CHECK",
                        false,
                        "NUM",
                        "06",
                        "NAME",
                        "особи передпенсійного віку (чоловіки при досягненні 58 років, жінки - 53 років)"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "CHECK",
                        false,
                        "NUM",
                        "07",
                        "NAME",
                        "звільнені з установ, що виконують покарання"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "CHECK",
                        false,
                        "NUM",
                        "08",
                        "NAME",
                        "звільнені з установ, що здійснюють примусове лікування"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "CHECK",
                        false,
                        "NUM",
                        "09",
                        "NAME",
                        "молодь, яка звільнилася із строкової військової або альтернативної (невійськової) служби і якій надається перше робоче місце"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "CHECK",
                        false,
                        "NUM",
                        "10",
                        "NAME",
                        "особи, яким виповнилося 15 років і які за згодою одного із батьків або особи, яка їх замінює, можуть, як виняток, прийматися на роботу на спеціалізовані робочі місця"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "CHECK",
                        false,
                        "NUM",
                        "11",
                        "NAME",
                        "інваліди"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "CHECK",
                        false,
                        "NUM",
                        "12",
                        "NAME",
                        "пенсіонери"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "CHECK",
                        false,
                        "NUM",
                        "13",
                        "NAME",
                        "студенти"})});
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(427, 13);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(92, 14);
            this.ultraLabel1.TabIndex = 33;
            this.ultraLabel1.Text = "Виконавець ПІБ:";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(689, 13);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(30, 14);
            this.ultraLabel4.TabIndex = 34;
            this.ultraLabel4.Text = "Тел.:";
            // 
            // utxtPIB
            // 
            this.utxtPIB.BackColor = System.Drawing.Color.White;
            this.utxtPIB.Location = new System.Drawing.Point(520, 9);
            this.utxtPIB.MaxLength = 52;
            this.utxtPIB.Name = "utxtPIB";
            this.utxtPIB.Size = new System.Drawing.Size(160, 21);
            this.utxtPIB.TabIndex = 2;
            // 
            // utxtTel
            // 
            this.utxtTel.BackColor = System.Drawing.Color.White;
            this.utxtTel.Location = new System.Drawing.Point(720, 9);
            this.utxtTel.MaxLength = 10;
            this.utxtTel.Name = "utxtTel";
            this.utxtTel.Size = new System.Drawing.Size(72, 21);
            this.utxtTel.TabIndex = 3;
            // 
            // UCEFormDCZDocEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uPBody);
            this.Controls.Add(this.uPHeader);
            this.Name = "UCEFormDCZDocEdit";
            this.Size = new System.Drawing.Size(788, 622);
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorEducationalLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDSEducationalLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTextEditorKOATU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorProfType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDSProfType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTextEditorProf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboDopPersonCharacter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDSCitizenCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboCitizenCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorWorkCharacters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorOperatingConditions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorWorkingConditions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboCondSocialService)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboWorkCharacters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboOperatingConditions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboWorkingConditions)).EndInit();
            this.uPHeader.ClientArea.ResumeLayout(false);
            this.uPHeader.ClientArea.PerformLayout();
            this.uPHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uDateTimeEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTextEditorCombiningJobs)).EndInit();
            this.uPBody.ClientArea.ResumeLayout(false);
            this.uPBody.ClientArea.PerformLayout();
            this.uPBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uGrid2DocTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uGrid1DocTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboProfType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEducationalLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainDSBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDSCitizenCategory_1011)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtPIB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtTel)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
