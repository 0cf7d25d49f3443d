namespace ZvitPlusGUI
{
    partial class UCGalsaRixByPer5
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("REPRST2_PARENT", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FORM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDSTT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STATUS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHARCODE", -1, null, 407811407, 2, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME", -1, null, 407811407, 3, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MODDATE", -1, null, 407811407, 4, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SDATE", -1, null, 407811408, 2, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PARTNAME", -1, null, 407811408, 1, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDSTTIMG");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECKED");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SIGN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KVT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDSTTNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PERTYPE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn50 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PERDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn53 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GROUPNAME", -1, null, 407811407, 5, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn55 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PART");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn57 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EMAILABLE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn60 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CONSOLED");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn64 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NOTES");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn66 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NOTATION", -1, null, 407811407, 10, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn68 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MODUSERNAME", -1, null, 407811407, 9, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn70 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GRPCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn73 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TEST");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn74 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDPARENT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn76 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDCLASSIF");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn78 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UREAD");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn79 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CARDFLAGS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn81 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FLAGSNAME", -1, null, 407811408, 0, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn86 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STAN", -1, null, 407811407, 7, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn89 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PACKPRNT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn92 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("INTRASH");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn95 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ERRKVT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn97 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("READONLYBLNK");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn100 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ISARCHIVE", -1, 216524282, 407811407, 11, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn101 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PERIODNAME", -1, null, 407811407, 12, 0);
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn103 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CRTUSERNAME", -1, null, 407811407, 8, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn105 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("REPRST2_PARENT_REPRST2_CHILD");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn107 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DELIVDATE", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn109 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UREADMARK", 1, null, 407811407, 6, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn111 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KVT1INFO", 2, null, 407811408, 4, 0);
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn113 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KVT1DLT", 3);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn116 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KVT2INFO", 4, null, 407811408, 5, 0);
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn118 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KVT2DLT", 5);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn121 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KVT3INFO", 6, null, 407811408, 6, 0);
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn123 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KVT3DLT", 7);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn126 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDDATE", 8, null, 407811408, 3, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn128 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KVT1OT", 9);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn130 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KVT2OT", 10);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn132 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KVT3OT", 11);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn133 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KVT1DATE", 12);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn135 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KVT2DATE", 13);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn137 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KVT3DATE", 14);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn139 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDERNUM", 15, null, 407811391, 0, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn141 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDERNAME", 16, null, 407811391, 1, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn143 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DATA_R", 17, null, 407811407, 1, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn145 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NOM_R", 18, null, 407811407, 0, 0);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup1 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("sender", 407811391);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup2 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Звіт", 407811407);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup3 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Квитанції", 407811408);
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.RowLayout ultraGridColumnLayout1 = new Infragistics.Win.UltraWinGrid.RowLayout("111");
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo1 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "CODE", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo2 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "FORM", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo3 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "SENDSTT", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo4 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "STATUS", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo5 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "CHARCODE", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo6 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "NAME", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo7 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "MODDATE", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo8 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "SDATE", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo9 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "PARTNAME", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo10 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "SENDSTTIMG", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo11 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "CHECKED", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo12 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "SIGN", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo13 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "KVT", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo14 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "SENDSTTNAME", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo15 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "PERTYPE", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo16 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "PERDATE", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo17 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "GROUPNAME", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo18 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "PART", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo19 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "EMAILABLE", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo20 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "CONSOLED", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo21 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "NOTES", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo22 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "NOTATION", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo23 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "MODUSERNAME", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo24 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "GRPCODE", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo25 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "TEST", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo26 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "IDPARENT", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo27 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "IDCLASSIF", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo28 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "UREAD", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo29 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "CARDFLAGS", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo30 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "FLAGSNAME", -1, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo31 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "STAN", -1, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo32 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "PACKPRNT", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo33 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "INTRASH", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo34 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "ERRKVT", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo35 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "READONLYBLNK", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo36 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "ISARCHIVE", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo37 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "PERIODNAME", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo38 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "CRTUSERNAME", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo39 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "REPRST2_PARENT_REPRST2_CHILD", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo40 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "DELIVDATE", 0, Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo41 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "UREADMARK", 1, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo42 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "KVT1INFO", 2, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo43 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "KVT1DLT", 3, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo44 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "KVT2INFO", 4, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo45 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "KVT2DLT", 5, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo46 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "KVT3INFO", 6, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo47 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "KVT3DLT", 7, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo48 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "SENDDATE", 8, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo49 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "KVT1OT", 9, Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo50 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "KVT2OT", 10, Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo51 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "KVT3OT", 11, Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo52 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "KVT1DATE", 12, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo53 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "KVT2DATE", 13, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo54 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "KVT3DATE", 14, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo55 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "SENDERNUM", 15, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo56 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "SENDERNAME", 16, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo57 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "DATA_R", 17, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo58 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "NOM_R", 18, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo59 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Group, "sender", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo60 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Group, "Звіт", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo ultraGridColumnLayoutColumnInfo61 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Group, "Квитанції", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("REPRST2_PARENT_REPRST2_CHILD", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn146 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn147 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FORM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn148 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDSTT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn149 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STATUS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn150 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHARCODE", -1, null, 407811407, 2, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn151 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME", -1, null, 407811407, 3, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn152 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MODDATE", -1, null, 407811407, 4, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn153 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SDATE", -1, null, 407811409, 2, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn154 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PARTNAME", -1, null, 407811409, 1, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn155 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDSTTIMG");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn156 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECKED");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn157 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SIGN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn158 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KVT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn159 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDSTTNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn160 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PERTYPE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn161 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PERDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn162 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GROUPNAME", -1, null, 407811407, 5, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn163 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PART");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn164 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EMAILABLE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn165 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CONSOLED");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn166 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NOTES");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn167 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NOTATION", -1, null, 407811407, 10, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn168 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MODUSERNAME", -1, null, 407811407, 9, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn169 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GRPCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn170 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TEST");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn171 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDPARENT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn172 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDCLASSIF");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn173 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UREAD");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn174 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CARDFLAGS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn175 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FLAGSNAME", -1, null, 407811409, 0, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn176 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STAN", -1, null, 407811407, 7, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn177 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PACKPRNT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn178 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("INTRASH");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn179 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ERRKVT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn180 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("READONLYBLNK");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn181 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ISARCHIVE", -1, 216524282, 407811407, 11, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn182 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PERIODNAME", -1, null, 407811407, 12, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn183 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CRTUSERNAME", -1, null, 407811407, 8, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn184 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DELIVDATE", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn185 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UREADMARK", 1, null, 407811407, 6, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn186 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KVT1INFO", 2, null, 407811409, 4, 0);
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn187 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KVT1DLT", 3);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn188 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KVT2INFO", 4, null, 407811409, 5, 0);
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn189 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KVT2DLT", 5);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn190 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KVT3INFO", 6, null, 407811409, 6, 0);
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn191 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KVT3DLT", 7);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn192 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDDATE", 8, null, 407811409, 3, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn193 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KVT1OT", 9);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn194 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KVT2OT", 10);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn195 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KVT3OT", 11);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn196 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KVT1DATE", 12);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn197 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KVT2DATE", 13);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn198 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KVT3DATE", 14);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn199 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDERNUM", 15, null, 407811408, 0, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn200 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDERNAME", 16, null, 407811408, 1, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn201 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DATA_R", 17, null, 407811407, 1, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn202 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NOM_R", 18, null, 407811407, 0, 0);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup4 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Звіт", 407811407);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup5 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("sender", 407811408);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup6 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Квитанції", 407811409);
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(27604032);
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCGalsaRixByPer5));
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList2 = new Infragistics.Win.ValueList(27740407);
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueList valueList3 = new Infragistics.Win.ValueList(27853391);
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList4 = new Infragistics.Win.ValueList(27890282);
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueList valueList5 = new Infragistics.Win.ValueList(27965032);
            Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem19 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem20 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem21 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueList valueList6 = new Infragistics.Win.ValueList(216524282);
            Infragistics.Win.ValueListItem valueListItem22 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem23 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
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
            this.tsFakeYear = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsEditCmpl = new System.Windows.Forms.ToolStripButton();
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
            this.bsRepDS.DataSource = typeof(ZvitData.RepDS5);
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
            ultraGridColumn1.Header.VisiblePosition = 39;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn1.RowLayoutColumnInfo.OriginX = 24;
            ultraGridColumn1.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn1.Width = 8;
            ultraGridColumn7.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn7.Header.VisiblePosition = 40;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn7.RowLayoutColumnInfo.OriginX = 20;
            ultraGridColumn7.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn7.Width = 8;
            ultraGridColumn12.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn12.Header.VisiblePosition = 23;
            ultraGridColumn12.Hidden = true;
            ultraGridColumn12.RowLayoutColumnInfo.OriginX = 22;
            ultraGridColumn12.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn12.Width = 8;
            ultraGridColumn18.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn18.Header.VisiblePosition = 41;
            ultraGridColumn18.Hidden = true;
            ultraGridColumn18.RowLayoutColumnInfo.OriginX = 26;
            ultraGridColumn18.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn18.Width = 8;
            ultraGridColumn23.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn23.MinWidth = 100;
            ultraGridColumn23.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn23.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn23.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 48);
            ultraGridColumn23.RowLayoutColumnInfo.SpanY = 5;
            ultraGridColumn23.Width = 100;
            ultraGridColumn26.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn26.MinWidth = 250;
            ultraGridColumn26.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn26.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn26.RowLayoutColumnInfo.SpanY = 5;
            ultraGridColumn28.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn28.Format = "dd.MM.yyyy HH:mm";
            ultraGridColumn28.MinWidth = 125;
            ultraGridColumn28.RowLayoutColumnInfo.SpanY = 5;
            ultraGridColumn28.ShowInkButton = Infragistics.Win.ShowInkButton.Always;
            ultraGridColumn28.Width = 125;
            ultraGridColumn30.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn30.Header.Caption = "Термін";
            ultraGridColumn30.MinWidth = 90;
            ultraGridColumn30.RowLayoutColumnInfo.OriginX = 8;
            ultraGridColumn30.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn30.RowLayoutColumnInfo.SpanY = 5;
            ultraGridColumn30.Width = 90;
            ultraGridColumn32.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn32.MinWidth = 150;
            ultraGridColumn32.RowLayoutColumnInfo.OriginX = 14;
            ultraGridColumn32.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn32.RowLayoutColumnInfo.SpanY = 5;
            ultraGridColumn32.Width = 150;
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance1.ImageVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn35.CellAppearance = appearance1;
            ultraGridColumn35.Header.VisiblePosition = 0;
            ultraGridColumn35.Hidden = true;
            ultraGridColumn35.RowLayoutColumnInfo.OriginX = 18;
            ultraGridColumn35.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn35.RowLayoutColumnInfo.SpanY = 5;
            ultraGridColumn35.Width = 8;
            ultraGridColumn37.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance2.ImageVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn37.CellAppearance = appearance2;
            ultraGridColumn37.Header.VisiblePosition = 42;
            ultraGridColumn37.Hidden = true;
            ultraGridColumn37.RowLayoutColumnInfo.OriginX = 28;
            ultraGridColumn37.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn37.RowLayoutColumnInfo.SpanY = 5;
            ultraGridColumn37.Width = 8;
            ultraGridColumn39.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn39.Header.VisiblePosition = 43;
            ultraGridColumn39.RowLayoutColumnInfo.OriginX = 30;
            ultraGridColumn39.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn39.RowLayoutColumnInfo.SpanY = 5;
            ultraGridColumn39.Width = 8;
            ultraGridColumn42.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn42.Header.VisiblePosition = 47;
            ultraGridColumn42.Hidden = true;
            ultraGridColumn42.RowLayoutColumnInfo.OriginX = 32;
            ultraGridColumn42.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn42.RowLayoutColumnInfo.SpanY = 5;
            ultraGridColumn42.Width = 8;
            ultraGridColumn46.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn46.Header.VisiblePosition = 44;
            ultraGridColumn46.Hidden = true;
            ultraGridColumn46.RowLayoutColumnInfo.OriginX = 12;
            ultraGridColumn46.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn46.RowLayoutColumnInfo.SpanY = 5;
            ultraGridColumn46.Width = 8;
            ultraGridColumn48.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn48.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            ultraGridColumn48.Header.VisiblePosition = 45;
            ultraGridColumn48.Hidden = true;
            ultraGridColumn48.RowLayoutColumnInfo.OriginX = 36;
            ultraGridColumn48.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn48.Width = 8;
            ultraGridColumn50.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn50.Format = "dd.MM.yyyy";
            ultraGridColumn50.Header.VisiblePosition = 46;
            ultraGridColumn50.Hidden = true;
            ultraGridColumn50.RowLayoutColumnInfo.OriginX = 38;
            ultraGridColumn50.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn50.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn50.Width = 17;
            ultraGridColumn53.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn53.MinWidth = 80;
            ultraGridColumn53.RowLayoutColumnInfo.OriginX = 16;
            ultraGridColumn53.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn53.RowLayoutColumnInfo.SpanY = 5;
            ultraGridColumn53.Width = 80;
            ultraGridColumn55.Header.VisiblePosition = 48;
            ultraGridColumn55.Hidden = true;
            ultraGridColumn55.RowLayoutColumnInfo.OriginX = 40;
            ultraGridColumn55.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn55.Width = 8;
            ultraGridColumn57.Header.VisiblePosition = 49;
            ultraGridColumn57.Hidden = true;
            ultraGridColumn57.Width = 8;
            ultraGridColumn60.Header.VisiblePosition = 50;
            ultraGridColumn60.Hidden = true;
            ultraGridColumn60.Width = 8;
            ultraGridColumn64.Header.VisiblePosition = 51;
            ultraGridColumn64.Hidden = true;
            ultraGridColumn64.MaxLength = 50;
            ultraGridColumn66.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn66.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn66.Header.Caption = "Примітка";
            ultraGridColumn66.MinWidth = 80;
            ultraGridColumn66.Width = 119;
            ultraGridColumn68.Header.Caption = "Редактор";
            ultraGridColumn68.MinWidth = 80;
            ultraGridColumn68.Width = 90;
            ultraGridColumn70.Header.VisiblePosition = 52;
            ultraGridColumn70.Hidden = true;
            ultraGridColumn73.Header.VisiblePosition = 53;
            ultraGridColumn73.Hidden = true;
            ultraGridColumn73.Width = 59;
            ultraGridColumn74.Header.VisiblePosition = 54;
            ultraGridColumn74.Hidden = true;
            ultraGridColumn76.Header.VisiblePosition = 29;
            ultraGridColumn76.Hidden = true;
            ultraGridColumn78.Header.VisiblePosition = 55;
            ultraGridColumn78.Hidden = true;
            ultraGridColumn79.Header.VisiblePosition = 32;
            ultraGridColumn81.Header.Caption = "Код інсп.";
            ultraGridColumn81.MinWidth = 60;
            ultraGridColumn81.RowLayoutColumnInfo.OriginX = 6;
            ultraGridColumn81.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn81.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn81.RowLayoutColumnInfo.SpanY = 5;
            ultraGridColumn81.Width = 110;
            ultraGridColumn86.Header.Caption = "Стан";
            ultraGridColumn86.MinWidth = 130;
            ultraGridColumn86.RowLayoutColumnInfo.OriginX = 10;
            ultraGridColumn86.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn86.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn86.RowLayoutColumnInfo.SpanY = 5;
            ultraGridColumn86.Width = 130;
            ultraGridColumn89.Header.VisiblePosition = 34;
            ultraGridColumn92.Header.VisiblePosition = 35;
            ultraGridColumn95.Header.VisiblePosition = 36;
            ultraGridColumn97.Header.VisiblePosition = 37;
            appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
            ultraGridColumn100.CellAppearance = appearance3;
            ultraGridColumn100.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Combo;
            ultraGridColumn100.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.NotEquals;
            ultraGridColumn100.FilterOperatorDropDownItems = ((Infragistics.Win.UltraWinGrid.FilterOperatorDropDownItems)((Infragistics.Win.UltraWinGrid.FilterOperatorDropDownItems.Equals | Infragistics.Win.UltraWinGrid.FilterOperatorDropDownItems.NotEquals)));
            ultraGridColumn100.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            ultraGridColumn100.Header.Caption = "Архів";
            ultraGridColumn100.MinWidth = 60;
            ultraGridColumn100.Width = 60;
            ultraGridColumn101.Header.Caption = "Період";
            ultraGridColumn101.MinWidth = 120;
            ultraGridColumn101.Width = 120;
            ultraGridColumn103.Header.Caption = "Автор";
            ultraGridColumn103.MinWidth = 80;
            ultraGridColumn103.Width = 90;
            ultraGridColumn105.Header.VisiblePosition = 56;
            ultraGridColumn107.Header.Caption = "Доставлено";
            ultraGridColumn107.Header.VisiblePosition = 22;
            ultraGridColumn107.Hidden = true;
            ultraGridColumn107.MaxWidth = 120;
            ultraGridColumn107.MinLength = 80;
            ultraGridColumn107.MinWidth = 80;
            ultraGridColumn107.RowLayoutColumnInfo.SpanY = 5;
            ultraGridColumn107.Width = 80;
            ultraGridColumn109.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
            ultraGridColumn109.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn109.Header.Caption = "";
            ultraGridColumn109.Header.ToolTipText = "Непрочитано";
            ultraGridColumn109.MaxWidth = 21;
            ultraGridColumn109.MinWidth = 21;
            ultraGridColumn109.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn109.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn109.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn109.RowLayoutColumnInfo.SpanY = 5;
            ultraGridColumn109.Width = 21;
            appearance4.TextHAlignAsString = "Right";
            ultraGridColumn111.CellAppearance = appearance4;
            ultraGridColumn111.Header.Caption = "Повідомлення";
            ultraGridColumn111.MaxWidth = 100;
            ultraGridColumn111.MinWidth = 100;
            ultraGridColumn111.RowLayoutColumnInfo.OriginX = 42;
            ultraGridColumn111.RowLayoutColumnInfo.OriginY = 1;
            ultraGridColumn111.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(98, 0);
            ultraGridColumn111.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn111.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn111.Width = 100;
            ultraGridColumn113.Header.Caption = "Термін доставки";
            ultraGridColumn113.Header.VisiblePosition = 24;
            ultraGridColumn113.Hidden = true;
            ultraGridColumn113.MaxWidth = 110;
            ultraGridColumn113.MinWidth = 100;
            ultraGridColumn113.RowLayoutColumnInfo.OriginX = 42;
            ultraGridColumn113.RowLayoutColumnInfo.OriginY = 3;
            ultraGridColumn113.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(98, 0);
            ultraGridColumn113.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn113.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn113.Width = 100;
            appearance5.TextHAlignAsString = "Right";
            ultraGridColumn116.CellAppearance = appearance5;
            ultraGridColumn116.Header.Caption = "Квитанція №1";
            ultraGridColumn116.MaxWidth = 130;
            ultraGridColumn116.MinWidth = 130;
            ultraGridColumn116.RowLayoutColumnInfo.OriginX = 44;
            ultraGridColumn116.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn116.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(99, 0);
            ultraGridColumn116.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn116.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn116.Width = 130;
            ultraGridColumn118.Header.Caption = "Термін доставки";
            ultraGridColumn118.Header.VisiblePosition = 25;
            ultraGridColumn118.Hidden = true;
            ultraGridColumn118.MaxWidth = 110;
            ultraGridColumn118.MinWidth = 100;
            ultraGridColumn118.RowLayoutColumnInfo.OriginX = 44;
            ultraGridColumn118.RowLayoutColumnInfo.OriginY = 3;
            ultraGridColumn118.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(99, 0);
            ultraGridColumn118.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn118.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn118.Width = 100;
            appearance6.TextHAlignAsString = "Right";
            ultraGridColumn121.CellAppearance = appearance6;
            ultraGridColumn121.Header.Caption = "Квитанція №2";
            ultraGridColumn121.MaxWidth = 130;
            ultraGridColumn121.MinWidth = 130;
            ultraGridColumn121.RowLayoutColumnInfo.OriginX = 46;
            ultraGridColumn121.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn121.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(98, 0);
            ultraGridColumn121.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn121.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn121.Width = 130;
            ultraGridColumn123.Header.Caption = "Термін доставки";
            ultraGridColumn123.Header.VisiblePosition = 26;
            ultraGridColumn123.Hidden = true;
            ultraGridColumn123.MaxWidth = 110;
            ultraGridColumn123.MinWidth = 100;
            ultraGridColumn123.RowLayoutColumnInfo.OriginX = 46;
            ultraGridColumn123.RowLayoutColumnInfo.OriginY = 3;
            ultraGridColumn123.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(98, 0);
            ultraGridColumn123.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn123.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn123.Width = 100;
            ultraGridColumn126.DataType = typeof(System.DateTime);
            ultraGridColumn126.Format = "dd.MM.yyyy HH:mm";
            ultraGridColumn126.Header.Caption = "Відправлено";
            ultraGridColumn126.MaxWidth = 130;
            ultraGridColumn126.MinWidth = 130;
            ultraGridColumn126.RowLayoutColumnInfo.LabelSpan = 2;
            ultraGridColumn126.RowLayoutColumnInfo.OriginX = 34;
            ultraGridColumn126.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn126.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 48);
            ultraGridColumn126.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn126.RowLayoutColumnInfo.SpanY = 5;
            ultraGridColumn126.Width = 130;
            ultraGridColumn128.Header.VisiblePosition = 27;
            ultraGridColumn128.Hidden = true;
            ultraGridColumn130.Header.VisiblePosition = 28;
            ultraGridColumn130.Hidden = true;
            ultraGridColumn132.Header.VisiblePosition = 30;
            ultraGridColumn132.Hidden = true;
            ultraGridColumn133.Header.VisiblePosition = 31;
            ultraGridColumn133.Hidden = true;
            ultraGridColumn133.Width = 14;
            ultraGridColumn135.Header.VisiblePosition = 33;
            ultraGridColumn135.Hidden = true;
            ultraGridColumn135.Width = 14;
            ultraGridColumn137.Header.VisiblePosition = 38;
            ultraGridColumn137.Hidden = true;
            ultraGridColumn137.Width = 14;
            ultraGridColumn139.Header.Caption = "Код";
            ultraGridColumn139.Hidden = true;
            ultraGridColumn139.MinWidth = 80;
            ultraGridColumn139.Width = 80;
            ultraGridColumn141.Header.Caption = "Найменування";
            ultraGridColumn141.Hidden = true;
            ultraGridColumn141.MinWidth = 180;
            ultraGridColumn141.Width = 180;
            ultraGridColumn143.Header.Caption = "Дата реєстра";
            ultraGridColumn143.MaxWidth = 110;
            ultraGridColumn143.MinWidth = 110;
            ultraGridColumn145.Header.Caption = "Номер реєстра";
            ultraGridColumn145.MaxWidth = 110;
            ultraGridColumn145.MinWidth = 110;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn7,
            ultraGridColumn12,
            ultraGridColumn18,
            ultraGridColumn23,
            ultraGridColumn26,
            ultraGridColumn28,
            ultraGridColumn30,
            ultraGridColumn32,
            ultraGridColumn35,
            ultraGridColumn37,
            ultraGridColumn39,
            ultraGridColumn42,
            ultraGridColumn46,
            ultraGridColumn48,
            ultraGridColumn50,
            ultraGridColumn53,
            ultraGridColumn55,
            ultraGridColumn57,
            ultraGridColumn60,
            ultraGridColumn64,
            ultraGridColumn66,
            ultraGridColumn68,
            ultraGridColumn70,
            ultraGridColumn73,
            ultraGridColumn74,
            ultraGridColumn76,
            ultraGridColumn78,
            ultraGridColumn79,
            ultraGridColumn81,
            ultraGridColumn86,
            ultraGridColumn89,
            ultraGridColumn92,
            ultraGridColumn95,
            ultraGridColumn97,
            ultraGridColumn100,
            ultraGridColumn101,
            ultraGridColumn103,
            ultraGridColumn105,
            ultraGridColumn107,
            ultraGridColumn109,
            ultraGridColumn111,
            ultraGridColumn113,
            ultraGridColumn116,
            ultraGridColumn118,
            ultraGridColumn121,
            ultraGridColumn123,
            ultraGridColumn126,
            ultraGridColumn128,
            ultraGridColumn130,
            ultraGridColumn132,
            ultraGridColumn133,
            ultraGridColumn135,
            ultraGridColumn137,
            ultraGridColumn139,
            ultraGridColumn141,
            ultraGridColumn143,
            ultraGridColumn145});
            ultraGridGroup1.Header.Caption = "Відправник";
            ultraGridGroup1.Header.VisiblePosition = 1;
            ultraGridGroup1.Hidden = true;
            ultraGridGroup1.Key = "sender";
            ultraGridGroup1.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup2.Header.VisiblePosition = 0;
            ultraGridGroup2.Key = "Звіт";
            ultraGridGroup2.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup3.Header.Caption = "Подання";
            ultraGridGroup3.Key = "Квитанції";
            ultraGridGroup3.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridBand1.Groups.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridGroup[] {
            ultraGridGroup1,
            ultraGridGroup2,
            ultraGridGroup3});
            appearance7.BorderColor = System.Drawing.Color.Silver;
            ultraGridBand1.Override.CellAppearance = appearance7;
            ultraGridBand1.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            appearance8.FontData.BoldAsString = "True";
            appearance8.FontData.SizeInPoints = 12F;
            appearance8.ForeColor = System.Drawing.Color.RoyalBlue;
            ultraGridBand1.Override.GroupByRowAppearance = appearance8;
            ultraGridBand1.Override.GroupByRowDescriptionMask = "[value]";
            ultraGridBand1.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.FixedOnTop;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            ultraGridBand1.Override.RowAppearance = appearance9;
            ultraGridColumnLayout1.ColumnInfos.AddRange(new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo[] {
            ultraGridColumnLayoutColumnInfo1,
            ultraGridColumnLayoutColumnInfo2,
            ultraGridColumnLayoutColumnInfo3,
            ultraGridColumnLayoutColumnInfo4,
            ultraGridColumnLayoutColumnInfo5,
            ultraGridColumnLayoutColumnInfo6,
            ultraGridColumnLayoutColumnInfo7,
            ultraGridColumnLayoutColumnInfo8,
            ultraGridColumnLayoutColumnInfo9,
            ultraGridColumnLayoutColumnInfo10,
            ultraGridColumnLayoutColumnInfo11,
            ultraGridColumnLayoutColumnInfo12,
            ultraGridColumnLayoutColumnInfo13,
            ultraGridColumnLayoutColumnInfo14,
            ultraGridColumnLayoutColumnInfo15,
            ultraGridColumnLayoutColumnInfo16,
            ultraGridColumnLayoutColumnInfo17,
            ultraGridColumnLayoutColumnInfo18,
            ultraGridColumnLayoutColumnInfo19,
            ultraGridColumnLayoutColumnInfo20,
            ultraGridColumnLayoutColumnInfo21,
            ultraGridColumnLayoutColumnInfo22,
            ultraGridColumnLayoutColumnInfo23,
            ultraGridColumnLayoutColumnInfo24,
            ultraGridColumnLayoutColumnInfo25,
            ultraGridColumnLayoutColumnInfo26,
            ultraGridColumnLayoutColumnInfo27,
            ultraGridColumnLayoutColumnInfo28,
            ultraGridColumnLayoutColumnInfo29,
            ultraGridColumnLayoutColumnInfo30,
            ultraGridColumnLayoutColumnInfo31,
            ultraGridColumnLayoutColumnInfo32,
            ultraGridColumnLayoutColumnInfo33,
            ultraGridColumnLayoutColumnInfo34,
            ultraGridColumnLayoutColumnInfo35,
            ultraGridColumnLayoutColumnInfo36,
            ultraGridColumnLayoutColumnInfo37,
            ultraGridColumnLayoutColumnInfo38,
            ultraGridColumnLayoutColumnInfo39,
            ultraGridColumnLayoutColumnInfo40,
            ultraGridColumnLayoutColumnInfo41,
            ultraGridColumnLayoutColumnInfo42,
            ultraGridColumnLayoutColumnInfo43,
            ultraGridColumnLayoutColumnInfo44,
            ultraGridColumnLayoutColumnInfo45,
            ultraGridColumnLayoutColumnInfo46,
            ultraGridColumnLayoutColumnInfo47,
            ultraGridColumnLayoutColumnInfo48,
            ultraGridColumnLayoutColumnInfo49,
            ultraGridColumnLayoutColumnInfo50,
            ultraGridColumnLayoutColumnInfo51,
            ultraGridColumnLayoutColumnInfo52,
            ultraGridColumnLayoutColumnInfo53,
            ultraGridColumnLayoutColumnInfo54,
            ultraGridColumnLayoutColumnInfo55,
            ultraGridColumnLayoutColumnInfo56,
            ultraGridColumnLayoutColumnInfo57,
            ultraGridColumnLayoutColumnInfo58,
            ultraGridColumnLayoutColumnInfo59,
            ultraGridColumnLayoutColumnInfo60,
            ultraGridColumnLayoutColumnInfo61});
            ultraGridColumnLayout1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.GroupLayout;
            ultraGridBand1.RowLayouts.AddRange(new Infragistics.Win.UltraWinGrid.RowLayout[] {
            ultraGridColumnLayout1});
            ultraGridBand2.ColHeadersVisible = false;
            ultraGridColumn146.Header.VisiblePosition = 24;
            ultraGridColumn146.Hidden = true;
            ultraGridColumn146.MinWidth = 90;
            ultraGridColumn146.Width = 90;
            ultraGridColumn147.Header.VisiblePosition = 25;
            ultraGridColumn147.Hidden = true;
            ultraGridColumn147.Width = 18;
            ultraGridColumn148.Header.Caption = "Стан";
            ultraGridColumn148.Header.VisiblePosition = 0;
            ultraGridColumn148.Hidden = true;
            ultraGridColumn148.Width = 22;
            ultraGridColumn149.Header.VisiblePosition = 26;
            ultraGridColumn149.Hidden = true;
            ultraGridColumn149.Width = 25;
            ultraGridColumn150.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn150.MinWidth = 81;
            ultraGridColumn150.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn150.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn150.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 48);
            ultraGridColumn150.RowLayoutColumnInfo.SpanY = 5;
            ultraGridColumn150.Width = 81;
            ultraGridColumn151.MinWidth = 230;
            ultraGridColumn151.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn151.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn151.RowLayoutColumnInfo.SpanY = 5;
            ultraGridColumn151.Width = 230;
            ultraGridColumn152.Format = "dd.MM.yyyy HH:mm";
            ultraGridColumn152.MinWidth = 105;
            ultraGridColumn152.ShowInkButton = Infragistics.Win.ShowInkButton.Always;
            ultraGridColumn152.Width = 105;
            ultraGridColumn153.MinWidth = 70;
            ultraGridColumn153.Width = 70;
            ultraGridColumn154.MinWidth = 130;
            ultraGridColumn154.Width = 130;
            ultraGridColumn155.Header.VisiblePosition = 27;
            ultraGridColumn155.Hidden = true;
            ultraGridColumn155.Width = 19;
            ultraGridColumn156.Header.VisiblePosition = 28;
            ultraGridColumn156.Hidden = true;
            ultraGridColumn156.Width = 15;
            ultraGridColumn157.Header.VisiblePosition = 29;
            ultraGridColumn157.Width = 8;
            ultraGridColumn158.Header.VisiblePosition = 30;
            ultraGridColumn158.Width = 8;
            ultraGridColumn159.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn159.Header.VisiblePosition = 23;
            ultraGridColumn159.Hidden = true;
            ultraGridColumn159.RowLayoutColumnInfo.OriginX = 12;
            ultraGridColumn159.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn159.RowLayoutColumnInfo.SpanY = 5;
            ultraGridColumn159.Width = 8;
            ultraGridColumn160.Header.VisiblePosition = 31;
            ultraGridColumn160.Hidden = true;
            ultraGridColumn160.Width = 15;
            ultraGridColumn161.Format = "dd.MM.yyyy";
            ultraGridColumn161.Header.VisiblePosition = 32;
            ultraGridColumn161.Hidden = true;
            ultraGridColumn161.Width = 23;
            ultraGridColumn162.MinWidth = 60;
            ultraGridColumn162.Width = 60;
            ultraGridColumn163.Header.VisiblePosition = 33;
            ultraGridColumn163.Hidden = true;
            ultraGridColumn163.Width = 15;
            ultraGridColumn164.Header.VisiblePosition = 34;
            ultraGridColumn164.Hidden = true;
            ultraGridColumn164.Width = 18;
            ultraGridColumn165.Header.VisiblePosition = 39;
            ultraGridColumn165.Hidden = true;
            ultraGridColumn165.Width = 18;
            ultraGridColumn166.Header.VisiblePosition = 40;
            ultraGridColumn166.Hidden = true;
            ultraGridColumn166.Width = 30;
            ultraGridColumn167.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn167.Header.Caption = "Примітка";
            ultraGridColumn167.MinWidth = 70;
            ultraGridColumn167.Width = 70;
            ultraGridColumn168.MinWidth = 70;
            ultraGridColumn168.Width = 70;
            ultraGridColumn169.Header.VisiblePosition = 41;
            ultraGridColumn169.Hidden = true;
            ultraGridColumn169.Width = 19;
            ultraGridColumn170.Header.VisiblePosition = 42;
            ultraGridColumn170.Hidden = true;
            ultraGridColumn170.Width = 24;
            ultraGridColumn171.Header.VisiblePosition = 43;
            ultraGridColumn171.Hidden = true;
            ultraGridColumn171.Width = 26;
            ultraGridColumn172.Header.VisiblePosition = 44;
            ultraGridColumn172.Hidden = true;
            ultraGridColumn172.Width = 72;
            ultraGridColumn173.Header.VisiblePosition = 45;
            ultraGridColumn173.Width = 59;
            ultraGridColumn174.Header.VisiblePosition = 46;
            ultraGridColumn174.Hidden = true;
            ultraGridColumn174.Width = 88;
            ultraGridColumn175.MinWidth = 60;
            ultraGridColumn175.Width = 90;
            ultraGridColumn176.MinWidth = 60;
            ultraGridColumn176.Width = 60;
            ultraGridColumn177.Header.VisiblePosition = 35;
            ultraGridColumn178.Header.VisiblePosition = 36;
            ultraGridColumn179.Header.VisiblePosition = 38;
            ultraGridColumn180.Header.VisiblePosition = 37;
            ultraGridColumn181.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn181.DefaultCellValue = "0";
            ultraGridColumn181.Header.Caption = "Архів";
            ultraGridColumn181.MinWidth = 60;
            ultraGridColumn181.Width = 60;
            ultraGridColumn182.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn182.MinWidth = 120;
            ultraGridColumn182.Width = 120;
            ultraGridColumn183.MinWidth = 80;
            ultraGridColumn183.Width = 90;
            ultraGridColumn184.Header.VisiblePosition = 22;
            ultraGridColumn184.Hidden = true;
            ultraGridColumn184.MaxWidth = 120;
            ultraGridColumn184.MinLength = 80;
            ultraGridColumn184.MinWidth = 80;
            ultraGridColumn184.Width = 80;
            ultraGridColumn185.Hidden = true;
            ultraGridColumn185.MaxWidth = 21;
            ultraGridColumn185.MinWidth = 21;
            ultraGridColumn185.Width = 21;
            appearance10.TextHAlignAsString = "Right";
            ultraGridColumn186.CellAppearance = appearance10;
            ultraGridColumn186.MaxWidth = 100;
            ultraGridColumn186.MinWidth = 100;
            ultraGridColumn186.Width = 100;
            ultraGridColumn187.Header.VisiblePosition = 47;
            ultraGridColumn187.Hidden = true;
            ultraGridColumn187.MaxWidth = 110;
            ultraGridColumn187.MinWidth = 100;
            ultraGridColumn187.Width = 100;
            appearance11.TextHAlignAsString = "Right";
            ultraGridColumn188.CellAppearance = appearance11;
            ultraGridColumn188.MaxWidth = 100;
            ultraGridColumn188.MinWidth = 100;
            ultraGridColumn188.Width = 100;
            ultraGridColumn189.Header.VisiblePosition = 48;
            ultraGridColumn189.Hidden = true;
            ultraGridColumn189.MaxWidth = 110;
            ultraGridColumn189.MinWidth = 100;
            ultraGridColumn189.Width = 100;
            appearance12.TextHAlignAsString = "Right";
            ultraGridColumn190.CellAppearance = appearance12;
            ultraGridColumn190.MaxWidth = 100;
            ultraGridColumn190.MinWidth = 100;
            ultraGridColumn190.Width = 100;
            ultraGridColumn191.Header.VisiblePosition = 49;
            ultraGridColumn191.Hidden = true;
            ultraGridColumn191.MaxWidth = 110;
            ultraGridColumn191.MinWidth = 100;
            ultraGridColumn191.Width = 100;
            ultraGridColumn192.DataType = typeof(System.DateTime);
            ultraGridColumn192.Format = "dd.MM.yyyy HH:mm";
            ultraGridColumn192.MaxWidth = 100;
            ultraGridColumn192.MinWidth = 100;
            ultraGridColumn192.Width = 100;
            ultraGridColumn193.Header.VisiblePosition = 50;
            ultraGridColumn193.Hidden = true;
            ultraGridColumn193.Width = 8;
            ultraGridColumn194.Header.VisiblePosition = 51;
            ultraGridColumn194.Hidden = true;
            ultraGridColumn194.Width = 8;
            ultraGridColumn195.Header.VisiblePosition = 52;
            ultraGridColumn195.Hidden = true;
            ultraGridColumn195.Width = 8;
            ultraGridColumn196.Header.VisiblePosition = 53;
            ultraGridColumn196.Hidden = true;
            ultraGridColumn196.Width = 8;
            ultraGridColumn197.Header.VisiblePosition = 54;
            ultraGridColumn197.Hidden = true;
            ultraGridColumn197.Width = 8;
            ultraGridColumn198.Header.VisiblePosition = 55;
            ultraGridColumn198.Hidden = true;
            ultraGridColumn198.Width = 8;
            ultraGridColumn199.Hidden = true;
            ultraGridColumn199.MinWidth = 80;
            ultraGridColumn199.Width = 80;
            ultraGridColumn200.Hidden = true;
            ultraGridColumn200.MinWidth = 180;
            ultraGridColumn200.Width = 180;
            ultraGridColumn201.MaxWidth = 110;
            ultraGridColumn201.MinWidth = 110;
            ultraGridColumn201.Width = 110;
            ultraGridColumn202.MaxWidth = 110;
            ultraGridColumn202.MinWidth = 110;
            ultraGridColumn202.Width = 110;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn146,
            ultraGridColumn147,
            ultraGridColumn148,
            ultraGridColumn149,
            ultraGridColumn150,
            ultraGridColumn151,
            ultraGridColumn152,
            ultraGridColumn153,
            ultraGridColumn154,
            ultraGridColumn155,
            ultraGridColumn156,
            ultraGridColumn157,
            ultraGridColumn158,
            ultraGridColumn159,
            ultraGridColumn160,
            ultraGridColumn161,
            ultraGridColumn162,
            ultraGridColumn163,
            ultraGridColumn164,
            ultraGridColumn165,
            ultraGridColumn166,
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
            ultraGridColumn178,
            ultraGridColumn179,
            ultraGridColumn180,
            ultraGridColumn181,
            ultraGridColumn182,
            ultraGridColumn183,
            ultraGridColumn184,
            ultraGridColumn185,
            ultraGridColumn186,
            ultraGridColumn187,
            ultraGridColumn188,
            ultraGridColumn189,
            ultraGridColumn190,
            ultraGridColumn191,
            ultraGridColumn192,
            ultraGridColumn193,
            ultraGridColumn194,
            ultraGridColumn195,
            ultraGridColumn196,
            ultraGridColumn197,
            ultraGridColumn198,
            ultraGridColumn199,
            ultraGridColumn200,
            ultraGridColumn201,
            ultraGridColumn202});
            ultraGridBand2.GroupHeadersVisible = false;
            ultraGridGroup4.Key = "Звіт";
            ultraGridGroup4.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup5.Hidden = true;
            ultraGridGroup5.Key = "sender";
            ultraGridGroup5.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup6.Key = "Квитанції";
            ultraGridGroup6.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridBand2.Groups.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridGroup[] {
            ultraGridGroup4,
            ultraGridGroup5,
            ultraGridGroup6});
            ultraGridBand2.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            ultraGridBand2.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            ultraGridBand2.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
            ultraGridBand2.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            appearance13.BorderColor = System.Drawing.Color.Silver;
            ultraGridBand2.Override.CellAppearance = appearance13;
            ultraGridBand2.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            ultraGridBand2.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.FixedOnTop;
            appearance14.BorderColor = System.Drawing.Color.Silver;
            ultraGridBand2.Override.RowAppearance = appearance14;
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
            this.ultraGrid1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            appearance15.TextHAlignAsString = "Center";
            appearance15.TextVAlignAsString = "Middle";
            valueListItem1.Appearance = appearance16;
            appearance16.Image = resources.GetObject("appearance16.Image");
            valueListItem1.DataValue = 1;
            valueListItem2.Appearance = appearance17;
            appearance17.Image = resources.GetObject("appearance17.Image");
            valueListItem2.DataValue = 2;
            valueListItem3.Appearance = appearance18;
            appearance18.Image = resources.GetObject("appearance18.Image");
            valueListItem3.DataValue = 3;
            valueListItem4.Appearance = appearance19;
            appearance19.Image = resources.GetObject("appearance19.Image");
            valueListItem4.DataValue = 4;
            valueListItem5.Appearance = appearance20;
            appearance20.Image = resources.GetObject("appearance20.Image");
            valueListItem5.DataValue = 5;
            valueList1.Appearance = appearance15;
            valueList1.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.Picture;
            valueList1.Key = "SendSttImg";
            valueList1.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5});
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
            valueList2.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DisplayTextAndPicture;
            valueList2.Key = "SendSttName";
            valueList2.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem6,
            valueListItem7,
            valueListItem8,
            valueListItem9,
            valueListItem10});
            appearance21.Image = resources.GetObject("appearance21.Image");
            appearance21.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance21.ImageVAlign = Infragistics.Win.VAlign.Middle;
            valueListItem11.Appearance = appearance21;
            valueListItem11.DataValue = 1;
            appearance22.Image = resources.GetObject("appearance22.Image");
            appearance22.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance22.ImageVAlign = Infragistics.Win.VAlign.Middle;
            valueListItem12.Appearance = appearance22;
            valueListItem12.DataValue = 2;
            valueList3.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.Picture;
            valueList3.Key = "Checked";
            valueList3.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem11,
            valueListItem12});
            valueListItem13.DataValue = 1;
            valueListItem13.DisplayText = "Бухгалтер";
            valueListItem14.DataValue = 2;
            valueListItem14.DisplayText = "Директор";
            valueListItem15.DataValue = 3;
            valueListItem15.DisplayText = "Печатка підприємства";
            valueListItem16.DataValue = 17;
            valueListItem16.DisplayText = "Працівник";
            valueList4.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DisplayTextAndPicture;
            valueList4.Key = "Sign";
            valueList4.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem13,
            valueListItem14,
            valueListItem15,
            valueListItem16});
            valueListItem17.DataValue = 6;
            valueListItem17.DisplayText = "Повідомлення";
            valueListItem18.DataValue = 7;
            valueListItem18.DisplayText = "Перша квитанція";
            valueListItem19.DataValue = 8;
            valueListItem19.DisplayText = "Друга квитанція";
            valueListItem20.DataValue = 9;
            valueListItem20.DisplayText = "Здано";
            valueListItem21.DataValue = 10;
            valueListItem21.DisplayText = "Не прийнято";
            valueList5.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DisplayTextAndPicture;
            valueList5.Key = "Kvt";
            valueList5.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem17,
            valueListItem18,
            valueListItem19,
            valueListItem20,
            valueListItem21});
            appearance23.Image = global::ZvitPlusGUI.Properties.Resources.empty16x16;
            appearance23.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance23.ImageVAlign = Infragistics.Win.VAlign.Middle;
            valueListItem22.Appearance = appearance23;
            valueListItem22.DataValue = 0;
            appearance24.Image = global::ZvitPlusGUI.Properties.Resources.chk2;
            appearance24.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance24.ImageVAlign = Infragistics.Win.VAlign.Middle;
            valueListItem23.Appearance = appearance24;
            valueListItem23.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem23.DataValue = 1;
            valueList6.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.Picture;
            valueList6.Key = "IsArchive";
            valueList6.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem22,
            valueListItem23});
            this.ultraGrid1.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList1,
            valueList2,
            valueList3,
            valueList4,
            valueList5,
            valueList6});
            this.ultraGrid1.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraGrid1.Location = new System.Drawing.Point(0, 25);
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.Size = new System.Drawing.Size(748, 313);
            this.ultraGrid1.TabIndex = 11;
            this.ultraGrid1.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ultraGrid1_InitializeRow_1);
            this.ultraGrid1.AfterRowActivate += new System.EventHandler(this.ultraGrid1_AfterRowActivate);
            this.ultraGrid1.AfterRowCollapsed += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ultraGrid1_AfterRowCollapsed);
            this.ultraGrid1.AfterRowExpanded += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ultraGrid1_AfterRowExpanded);
            this.ultraGrid1.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ultraGrid1_AfterSelectChange);
            this.ultraGrid1.BeforeSelectChange += new Infragistics.Win.UltraWinGrid.BeforeSelectChangeEventHandler(this.ultraGrid1_BeforeSelectChange);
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
            appearance25.FontData.SizeInPoints = 13F;
            appearance25.TextVAlignAsString = "Middle";
            this.ultraLabel2.Appearance = appearance25;
            this.ultraLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel2.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(748, 25);
            this.ultraLabel2.TabIndex = 33;
            this.ultraLabel2.Visible = false;
            // 
            // splitter1
            // 
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 338);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(748, 3);
            this.splitter1.TabIndex = 15;
            this.splitter1.TabStop = false;
            // 
            // panelCLS
            // 
            this.panelCLS.Controls.Add(this.panelCLS_Fill_Panel);
            this.panelCLS.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCLS.Location = new System.Drawing.Point(0, 341);
            this.panelCLS.Name = "panelCLS";
            this.panelCLS.Size = new System.Drawing.Size(748, 150);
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
            this.panelCLS_Fill_Panel.Size = new System.Drawing.Size(748, 150);
            this.panelCLS_Fill_Panel.TabIndex = 0;
            // 
            // ugCLS
            // 
            this.ugCLS.DataSource = this.bsCLSDS;
            this.ugCLS.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.ugCLS.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ugCLS.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugCLS.DisplayLayout.GroupByBox.Hidden = true;
            this.ugCLS.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugCLS.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugCLS.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            appearance26.BorderColor = System.Drawing.Color.DarkGray;
            this.ugCLS.DisplayLayout.Override.CellAppearance = appearance26;
            this.ugCLS.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            appearance27.BorderColor = System.Drawing.Color.DarkGray;
            this.ugCLS.DisplayLayout.Override.RowAppearance = appearance27;
            this.ugCLS.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugCLS.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ugCLS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugCLS.Location = new System.Drawing.Point(0, 19);
            this.ugCLS.Name = "ugCLS";
            this.ugCLS.Size = new System.Drawing.Size(748, 131);
            this.ugCLS.TabIndex = 1;
            this.ugCLS.Text = "Класифікаційний розріз звітів";
            this.ugCLS.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugCLS_InitializeRow);
            this.ugCLS.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ugCLS_DoubleClickRow);
            this.ugCLS.Enter += new System.EventHandler(this.ugCLS_Enter);
            this.ugCLS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ugCLS_KeyPress);
            // 
            // ultraLabel1
            // 
            appearance28.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance28.FontData.BoldAsString = "False";
            appearance28.FontData.SizeInPoints = 11F;
            this.ultraLabel1.Appearance = appearance28;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel1.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(748, 19);
            this.ultraLabel1.TabIndex = 2;
            this.ultraLabel1.Text = "Класифікаційний розріз звітів";
            this.ultraLabel1.UseAppStyling = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsLblPer,
            this.tsComboPeriod,
            this.tsComboYear,
            this.tsFakeYear,
            this.toolStripSeparator1,
            this.tsEditCmpl});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(748, 23);
            this.toolStrip1.TabIndex = 13;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.Visible = false;
            // 
            // tsLblPer
            // 
            this.tsLblPer.Name = "tsLblPer";
            this.tsLblPer.Size = new System.Drawing.Size(51, 20);
            this.tsLblPer.Text = "Період  ";
            // 
            // tsComboPeriod
            // 
            this.tsComboPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsComboPeriod.Name = "tsComboPeriod";
            this.tsComboPeriod.Size = new System.Drawing.Size(121, 23);
            this.tsComboPeriod.SelectedIndexChanged += new System.EventHandler(this.tsComboPeriod_SelectedIndexChanged);
            // 
            // tsComboYear
            // 
            this.tsComboYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsComboYear.Name = "tsComboYear";
            this.tsComboYear.Size = new System.Drawing.Size(90, 23);
            this.tsComboYear.SelectedIndexChanged += new System.EventHandler(this.tsComboPeriod_SelectedIndexChanged);
            // 
            // tsFakeYear
            // 
            this.tsFakeYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsFakeYear.Enabled = false;
            this.tsFakeYear.Items.AddRange(new object[] {
            "Всі"});
            this.tsFakeYear.Name = "tsFakeYear";
            this.tsFakeYear.Size = new System.Drawing.Size(121, 23);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 23);
            // 
            // tsEditCmpl
            // 
            this.tsEditCmpl.CheckOnClick = true;
            this.tsEditCmpl.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsEditCmpl.Image = ((System.Drawing.Image)(resources.GetObject("tsEditCmpl.Image")));
            this.tsEditCmpl.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsEditCmpl.Name = "tsEditCmpl";
            this.tsEditCmpl.Size = new System.Drawing.Size(200, 20);
            this.tsEditCmpl.Text = "Налаштування комплекту бланків";
            this.tsEditCmpl.Click += new System.EventHandler(this.tsEditCmpl_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sdgsdgfdgToolStripMenuItem,
            this.toolStripMenuItem22,
            this.toolStripMenuItem28,
            this.toolStripMenuItem31,
            this.toolStripMenuItem35});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(4, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(748, 24);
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
            // UCGalsaRixByPer5
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGrid1);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panelCLS);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Name = "UCGalsaRixByPer5";
            this.Size = new System.Drawing.Size(748, 491);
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
