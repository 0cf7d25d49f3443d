using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace ZvitServerDataFB
{
    public partial class TELDANEXDataMgr
    {
        /// <summary>
        /// The adapters of the PFU tables and their commands, as the layer's methods use them: the select commands hold
        /// the parameters the methods fill (GetFINDANI, GetFFPEN6_TAB1, GetFSPP_TAB1, GetFSPP_SRC); insert, update and
        /// delete bind each table's columns by SourceColumn, keyed as the PostgreSQL layer's adapters are.
        /// </summary>
        private void InitializeComponent()
        {
            // daFINDANI: the FINDANI rows; insert, update and delete by CODE.
            this.daFINDANI = new FbDataAdapter();
            this.fbCommand4 = new FbCommand();
            this.fbCommand2 = new FbCommand();
            this.fbCommand1 = new FbCommand();
            this.fbCommand3 = new FbCommand();
            this.fbCommand4.CommandText = @"SELECT FINDANI.* FROM FINDANI INNER JOIN CARD ON CARD.CODE = FINDANI.CARDCODE WHERE (CARD.IDORG = @IDORG) AND (CARD.PERTYPE = @PerType) /*AND_FILTER*/";
            this.fbCommand4.Parameters.Add(new FbParameter("IDORG", FbDbType.BigInt));
            this.fbCommand4.Parameters.Add(new FbParameter("PerType", FbDbType.Integer));
            this.fbCommand2.CommandText = "INSERT INTO FINDANI (CODE, CARDCODE, RECNO, FIRM_NAME, REP_NYEAR, KPU_INN, KPU_FAM, KPU_IMJ, KPU_OTC, N5, N6, N7, N8, N9, N10, N11, N12, N13, N14, N15, N16, N17, N18, N19, N20, N21, N22, A13, B13, C13, D13, E13, A14, D14, A15, A16, A17, REP_DATE, FIRM_RUK, FIRM_BUH, VD, REP_PERDAT, REP_PERTYP, KOD1, KOD2, FIRM_NM, DATEADD, DATEEND, FIRM_PLTYPE, WOFEE) " +
                "VALUES (@CODE, @CARDCODE, @RECNO, @FIRM_NAME, @REP_NYEAR, @KPU_INN, @KPU_FAM, @KPU_IMJ, @KPU_OTC, @N5, @N6, @N7, @N8, @N9, @N10, @N11, @N12, @N13, @N14, @N15, @N16, @N17, @N18, @N19, @N20, @N21, @N22, @A13, @B13, @C13, @D13, @E13, @A14, @D14, @A15, @A16, @A17, @REP_DATE, @FIRM_RUK, @FIRM_BUH, @VD, @REP_PERDAT, @REP_PERTYP, @KOD1, @KOD2, @FIRM_NM, @DATEADD, @DATEEND, @FIRM_PLTYPE, @WOFEE)";
            this.fbCommand2.Parameters.Add(new FbParameter("CODE", FbDbType.BigInt, 0, "CODE"));
            this.fbCommand2.Parameters.Add(new FbParameter("CARDCODE", FbDbType.BigInt, 0, "CARDCODE"));
            this.fbCommand2.Parameters.Add(new FbParameter("RECNO", FbDbType.Integer, 0, "RECNO"));
            this.fbCommand2.Parameters.Add(new FbParameter("FIRM_NAME", FbDbType.VarChar, 0, "FIRM_NAME"));
            this.fbCommand2.Parameters.Add(new FbParameter("REP_NYEAR", FbDbType.Integer, 0, "REP_NYEAR"));
            this.fbCommand2.Parameters.Add(new FbParameter("KPU_INN", FbDbType.VarChar, 0, "KPU_INN"));
            this.fbCommand2.Parameters.Add(new FbParameter("KPU_FAM", FbDbType.VarChar, 0, "KPU_FAM"));
            this.fbCommand2.Parameters.Add(new FbParameter("KPU_IMJ", FbDbType.VarChar, 0, "KPU_IMJ"));
            this.fbCommand2.Parameters.Add(new FbParameter("KPU_OTC", FbDbType.VarChar, 0, "KPU_OTC"));
            this.fbCommand2.Parameters.Add(new FbParameter("N5", FbDbType.VarChar, 0, "N5"));
            this.fbCommand2.Parameters.Add(new FbParameter("N6", FbDbType.VarChar, 0, "N6"));
            this.fbCommand2.Parameters.Add(new FbParameter("N7", FbDbType.VarChar, 0, "N7"));
            this.fbCommand2.Parameters.Add(new FbParameter("N8", FbDbType.VarChar, 0, "N8"));
            this.fbCommand2.Parameters.Add(new FbParameter("N9", FbDbType.VarChar, 0, "N9"));
            this.fbCommand2.Parameters.Add(new FbParameter("N10", FbDbType.Integer, 0, "N10"));
            this.fbCommand2.Parameters.Add(new FbParameter("N11", FbDbType.VarChar, 0, "N11"));
            this.fbCommand2.Parameters.Add(new FbParameter("N12", FbDbType.VarChar, 0, "N12"));
            this.fbCommand2.Parameters.Add(new FbParameter("N13", FbDbType.Double, 0, "N13"));
            this.fbCommand2.Parameters.Add(new FbParameter("N14", FbDbType.Double, 0, "N14"));
            this.fbCommand2.Parameters.Add(new FbParameter("N15", FbDbType.VarChar, 0, "N15"));
            this.fbCommand2.Parameters.Add(new FbParameter("N16", FbDbType.VarChar, 0, "N16"));
            this.fbCommand2.Parameters.Add(new FbParameter("N17", FbDbType.VarChar, 0, "N17"));
            this.fbCommand2.Parameters.Add(new FbParameter("N18", FbDbType.VarChar, 0, "N18"));
            this.fbCommand2.Parameters.Add(new FbParameter("N19", FbDbType.VarChar, 0, "N19"));
            this.fbCommand2.Parameters.Add(new FbParameter("N20", FbDbType.VarChar, 0, "N20"));
            this.fbCommand2.Parameters.Add(new FbParameter("N21", FbDbType.VarChar, 0, "N21"));
            this.fbCommand2.Parameters.Add(new FbParameter("N22", FbDbType.VarChar, 0, "N22"));
            this.fbCommand2.Parameters.Add(new FbParameter("A13", FbDbType.Double, 0, "A13"));
            this.fbCommand2.Parameters.Add(new FbParameter("B13", FbDbType.Double, 0, "B13"));
            this.fbCommand2.Parameters.Add(new FbParameter("C13", FbDbType.Double, 0, "C13"));
            this.fbCommand2.Parameters.Add(new FbParameter("D13", FbDbType.Double, 0, "D13"));
            this.fbCommand2.Parameters.Add(new FbParameter("E13", FbDbType.Integer, 0, "E13"));
            this.fbCommand2.Parameters.Add(new FbParameter("A14", FbDbType.VarChar, 0, "A14"));
            this.fbCommand2.Parameters.Add(new FbParameter("D14", FbDbType.Integer, 0, "D14"));
            this.fbCommand2.Parameters.Add(new FbParameter("A15", FbDbType.VarChar, 0, "A15"));
            this.fbCommand2.Parameters.Add(new FbParameter("A16", FbDbType.VarChar, 0, "A16"));
            this.fbCommand2.Parameters.Add(new FbParameter("A17", FbDbType.VarChar, 0, "A17"));
            this.fbCommand2.Parameters.Add(new FbParameter("REP_DATE", FbDbType.TimeStamp, 0, "REP_DATE"));
            this.fbCommand2.Parameters.Add(new FbParameter("FIRM_RUK", FbDbType.VarChar, 0, "FIRM_RUK"));
            this.fbCommand2.Parameters.Add(new FbParameter("FIRM_BUH", FbDbType.VarChar, 0, "FIRM_BUH"));
            this.fbCommand2.Parameters.Add(new FbParameter("VD", FbDbType.VarChar, 0, "VD"));
            this.fbCommand2.Parameters.Add(new FbParameter("REP_PERDAT", FbDbType.TimeStamp, 0, "REP_PERDAT"));
            this.fbCommand2.Parameters.Add(new FbParameter("REP_PERTYP", FbDbType.Integer, 0, "REP_PERTYP"));
            this.fbCommand2.Parameters.Add(new FbParameter("KOD1", FbDbType.VarChar, 0, "KOD1"));
            this.fbCommand2.Parameters.Add(new FbParameter("KOD2", FbDbType.VarChar, 0, "KOD2"));
            this.fbCommand2.Parameters.Add(new FbParameter("FIRM_NM", FbDbType.VarChar, 0, "FIRM_NM"));
            this.fbCommand2.Parameters.Add(new FbParameter("DATEADD", FbDbType.TimeStamp, 0, "DATEADD"));
            this.fbCommand2.Parameters.Add(new FbParameter("DATEEND", FbDbType.TimeStamp, 0, "DATEEND"));
            this.fbCommand2.Parameters.Add(new FbParameter("FIRM_PLTYPE", FbDbType.Integer, 0, "FIRM_PLTYPE"));
            this.fbCommand2.Parameters.Add(new FbParameter("WOFEE", FbDbType.Integer, 0, "WOFEE"));
            this.fbCommand1.CommandText = "UPDATE FINDANI SET CODE = @CODE, CARDCODE = @CARDCODE, RECNO = @RECNO, FIRM_NAME = @FIRM_NAME, REP_NYEAR = @REP_NYEAR, KPU_INN = @KPU_INN, KPU_FAM = @KPU_FAM, KPU_IMJ = @KPU_IMJ, KPU_OTC = @KPU_OTC, N5 = @N5, N6 = @N6, N7 = @N7, N8 = @N8, N9 = @N9, N10 = @N10, N11 = @N11, N12 = @N12, N13 = @N13, N14 = @N14, N15 = @N15, N16 = @N16, N17 = @N17, N18 = @N18, N19 = @N19, N20 = @N20, N21 = @N21, N22 = @N22, A13 = @A13, B13 = @B13, C13 = @C13, D13 = @D13, E13 = @E13, A14 = @A14, D14 = @D14, A15 = @A15, A16 = @A16, A17 = @A17, REP_DATE = @REP_DATE, FIRM_RUK = @FIRM_RUK, FIRM_BUH = @FIRM_BUH, VD = @VD, REP_PERDAT = @REP_PERDAT, REP_PERTYP = @REP_PERTYP, KOD1 = @KOD1, KOD2 = @KOD2, FIRM_NM = @FIRM_NM, DATEADD = @DATEADD, DATEEND = @DATEEND, FIRM_PLTYPE = @FIRM_PLTYPE, WOFEE = @WOFEE " +
                "WHERE CODE = @Original_CODE";
            this.fbCommand1.Parameters.Add(new FbParameter("CODE", FbDbType.BigInt, 0, "CODE"));
            this.fbCommand1.Parameters.Add(new FbParameter("CARDCODE", FbDbType.BigInt, 0, "CARDCODE"));
            this.fbCommand1.Parameters.Add(new FbParameter("RECNO", FbDbType.Integer, 0, "RECNO"));
            this.fbCommand1.Parameters.Add(new FbParameter("FIRM_NAME", FbDbType.VarChar, 0, "FIRM_NAME"));
            this.fbCommand1.Parameters.Add(new FbParameter("REP_NYEAR", FbDbType.Integer, 0, "REP_NYEAR"));
            this.fbCommand1.Parameters.Add(new FbParameter("KPU_INN", FbDbType.VarChar, 0, "KPU_INN"));
            this.fbCommand1.Parameters.Add(new FbParameter("KPU_FAM", FbDbType.VarChar, 0, "KPU_FAM"));
            this.fbCommand1.Parameters.Add(new FbParameter("KPU_IMJ", FbDbType.VarChar, 0, "KPU_IMJ"));
            this.fbCommand1.Parameters.Add(new FbParameter("KPU_OTC", FbDbType.VarChar, 0, "KPU_OTC"));
            this.fbCommand1.Parameters.Add(new FbParameter("N5", FbDbType.VarChar, 0, "N5"));
            this.fbCommand1.Parameters.Add(new FbParameter("N6", FbDbType.VarChar, 0, "N6"));
            this.fbCommand1.Parameters.Add(new FbParameter("N7", FbDbType.VarChar, 0, "N7"));
            this.fbCommand1.Parameters.Add(new FbParameter("N8", FbDbType.VarChar, 0, "N8"));
            this.fbCommand1.Parameters.Add(new FbParameter("N9", FbDbType.VarChar, 0, "N9"));
            this.fbCommand1.Parameters.Add(new FbParameter("N10", FbDbType.Integer, 0, "N10"));
            this.fbCommand1.Parameters.Add(new FbParameter("N11", FbDbType.VarChar, 0, "N11"));
            this.fbCommand1.Parameters.Add(new FbParameter("N12", FbDbType.VarChar, 0, "N12"));
            this.fbCommand1.Parameters.Add(new FbParameter("N13", FbDbType.Double, 0, "N13"));
            this.fbCommand1.Parameters.Add(new FbParameter("N14", FbDbType.Double, 0, "N14"));
            this.fbCommand1.Parameters.Add(new FbParameter("N15", FbDbType.VarChar, 0, "N15"));
            this.fbCommand1.Parameters.Add(new FbParameter("N16", FbDbType.VarChar, 0, "N16"));
            this.fbCommand1.Parameters.Add(new FbParameter("N17", FbDbType.VarChar, 0, "N17"));
            this.fbCommand1.Parameters.Add(new FbParameter("N18", FbDbType.VarChar, 0, "N18"));
            this.fbCommand1.Parameters.Add(new FbParameter("N19", FbDbType.VarChar, 0, "N19"));
            this.fbCommand1.Parameters.Add(new FbParameter("N20", FbDbType.VarChar, 0, "N20"));
            this.fbCommand1.Parameters.Add(new FbParameter("N21", FbDbType.VarChar, 0, "N21"));
            this.fbCommand1.Parameters.Add(new FbParameter("N22", FbDbType.VarChar, 0, "N22"));
            this.fbCommand1.Parameters.Add(new FbParameter("A13", FbDbType.Double, 0, "A13"));
            this.fbCommand1.Parameters.Add(new FbParameter("B13", FbDbType.Double, 0, "B13"));
            this.fbCommand1.Parameters.Add(new FbParameter("C13", FbDbType.Double, 0, "C13"));
            this.fbCommand1.Parameters.Add(new FbParameter("D13", FbDbType.Double, 0, "D13"));
            this.fbCommand1.Parameters.Add(new FbParameter("E13", FbDbType.Integer, 0, "E13"));
            this.fbCommand1.Parameters.Add(new FbParameter("A14", FbDbType.VarChar, 0, "A14"));
            this.fbCommand1.Parameters.Add(new FbParameter("D14", FbDbType.Integer, 0, "D14"));
            this.fbCommand1.Parameters.Add(new FbParameter("A15", FbDbType.VarChar, 0, "A15"));
            this.fbCommand1.Parameters.Add(new FbParameter("A16", FbDbType.VarChar, 0, "A16"));
            this.fbCommand1.Parameters.Add(new FbParameter("A17", FbDbType.VarChar, 0, "A17"));
            this.fbCommand1.Parameters.Add(new FbParameter("REP_DATE", FbDbType.TimeStamp, 0, "REP_DATE"));
            this.fbCommand1.Parameters.Add(new FbParameter("FIRM_RUK", FbDbType.VarChar, 0, "FIRM_RUK"));
            this.fbCommand1.Parameters.Add(new FbParameter("FIRM_BUH", FbDbType.VarChar, 0, "FIRM_BUH"));
            this.fbCommand1.Parameters.Add(new FbParameter("VD", FbDbType.VarChar, 0, "VD"));
            this.fbCommand1.Parameters.Add(new FbParameter("REP_PERDAT", FbDbType.TimeStamp, 0, "REP_PERDAT"));
            this.fbCommand1.Parameters.Add(new FbParameter("REP_PERTYP", FbDbType.Integer, 0, "REP_PERTYP"));
            this.fbCommand1.Parameters.Add(new FbParameter("KOD1", FbDbType.VarChar, 0, "KOD1"));
            this.fbCommand1.Parameters.Add(new FbParameter("KOD2", FbDbType.VarChar, 0, "KOD2"));
            this.fbCommand1.Parameters.Add(new FbParameter("FIRM_NM", FbDbType.VarChar, 0, "FIRM_NM"));
            this.fbCommand1.Parameters.Add(new FbParameter("DATEADD", FbDbType.TimeStamp, 0, "DATEADD"));
            this.fbCommand1.Parameters.Add(new FbParameter("DATEEND", FbDbType.TimeStamp, 0, "DATEEND"));
            this.fbCommand1.Parameters.Add(new FbParameter("FIRM_PLTYPE", FbDbType.Integer, 0, "FIRM_PLTYPE"));
            this.fbCommand1.Parameters.Add(new FbParameter("WOFEE", FbDbType.Integer, 0, "WOFEE"));
            this.fbCommand1.Parameters.Add(new FbParameter("Original_CODE", FbDbType.BigInt, 0, "CODE")).SourceVersion = DataRowVersion.Original;
            this.fbCommand3.CommandText = "DELETE FROM FINDANI WHERE CODE = @Original_CODE";
            this.fbCommand3.Parameters.Add(new FbParameter("Original_CODE", FbDbType.BigInt, 0, "CODE")).SourceVersion = DataRowVersion.Original;
            this.daFINDANI.SelectCommand = this.fbCommand4;
            this.daFINDANI.InsertCommand = this.fbCommand2;
            this.daFINDANI.UpdateCommand = this.fbCommand1;
            this.daFINDANI.DeleteCommand = this.fbCommand3;

            // daFFPEN5_MAIN: the FFPEN5_MAIN rows; insert, update and delete by CARDCODE.
            this.daFFPEN5_MAIN = new FbDataAdapter();
            this.fbCommand10 = new FbCommand();
            this.fbCommand6 = new FbCommand();
            this.fbCommand5 = new FbCommand();
            this.fbCommand8 = new FbCommand();
            this.fbCommand10.CommandText = @"SELECT * FROM FFPEN5_MAIN";
            this.fbCommand6.CommandText = "INSERT INTO FFPEN5_MAIN (CODE, CARDCODE, FIRM_EDRPOU, FIRM_NAME, TABLINES, REPPAGES, PN, REP_DATE, FIRM_RUK, REP_PERDAT, REP_PERTYP) " +
                "VALUES (@CODE, @CARDCODE, @FIRM_EDRPOU, @FIRM_NAME, @TABLINES, @REPPAGES, @PN, @REP_DATE, @FIRM_RUK, @REP_PERDAT, @REP_PERTYP)";
            this.fbCommand6.Parameters.Add(new FbParameter("CODE", FbDbType.BigInt, 0, "CODE"));
            this.fbCommand6.Parameters.Add(new FbParameter("CARDCODE", FbDbType.BigInt, 0, "CARDCODE"));
            this.fbCommand6.Parameters.Add(new FbParameter("FIRM_EDRPOU", FbDbType.VarChar, 0, "FIRM_EDRPOU"));
            this.fbCommand6.Parameters.Add(new FbParameter("FIRM_NAME", FbDbType.VarChar, 0, "FIRM_NAME"));
            this.fbCommand6.Parameters.Add(new FbParameter("TABLINES", FbDbType.Integer, 0, "TABLINES"));
            this.fbCommand6.Parameters.Add(new FbParameter("REPPAGES", FbDbType.Integer, 0, "REPPAGES"));
            this.fbCommand6.Parameters.Add(new FbParameter("PN", FbDbType.Integer, 0, "PN"));
            this.fbCommand6.Parameters.Add(new FbParameter("REP_DATE", FbDbType.TimeStamp, 0, "REP_DATE"));
            this.fbCommand6.Parameters.Add(new FbParameter("FIRM_RUK", FbDbType.VarChar, 0, "FIRM_RUK"));
            this.fbCommand6.Parameters.Add(new FbParameter("REP_PERDAT", FbDbType.TimeStamp, 0, "REP_PERDAT"));
            this.fbCommand6.Parameters.Add(new FbParameter("REP_PERTYP", FbDbType.Integer, 0, "REP_PERTYP"));
            this.fbCommand5.CommandText = "UPDATE FFPEN5_MAIN SET CODE = @CODE, CARDCODE = @CARDCODE, FIRM_EDRPOU = @FIRM_EDRPOU, FIRM_NAME = @FIRM_NAME, TABLINES = @TABLINES, REPPAGES = @REPPAGES, PN = @PN, REP_DATE = @REP_DATE, FIRM_RUK = @FIRM_RUK, REP_PERDAT = @REP_PERDAT, REP_PERTYP = @REP_PERTYP " +
                "WHERE CARDCODE = @Original_CARDCODE";
            this.fbCommand5.Parameters.Add(new FbParameter("CODE", FbDbType.BigInt, 0, "CODE"));
            this.fbCommand5.Parameters.Add(new FbParameter("CARDCODE", FbDbType.BigInt, 0, "CARDCODE"));
            this.fbCommand5.Parameters.Add(new FbParameter("FIRM_EDRPOU", FbDbType.VarChar, 0, "FIRM_EDRPOU"));
            this.fbCommand5.Parameters.Add(new FbParameter("FIRM_NAME", FbDbType.VarChar, 0, "FIRM_NAME"));
            this.fbCommand5.Parameters.Add(new FbParameter("TABLINES", FbDbType.Integer, 0, "TABLINES"));
            this.fbCommand5.Parameters.Add(new FbParameter("REPPAGES", FbDbType.Integer, 0, "REPPAGES"));
            this.fbCommand5.Parameters.Add(new FbParameter("PN", FbDbType.Integer, 0, "PN"));
            this.fbCommand5.Parameters.Add(new FbParameter("REP_DATE", FbDbType.TimeStamp, 0, "REP_DATE"));
            this.fbCommand5.Parameters.Add(new FbParameter("FIRM_RUK", FbDbType.VarChar, 0, "FIRM_RUK"));
            this.fbCommand5.Parameters.Add(new FbParameter("REP_PERDAT", FbDbType.TimeStamp, 0, "REP_PERDAT"));
            this.fbCommand5.Parameters.Add(new FbParameter("REP_PERTYP", FbDbType.Integer, 0, "REP_PERTYP"));
            this.fbCommand5.Parameters.Add(new FbParameter("Original_CARDCODE", FbDbType.BigInt, 0, "CARDCODE")).SourceVersion = DataRowVersion.Original;
            this.fbCommand8.CommandText = "DELETE FROM FFPEN5_MAIN WHERE CARDCODE = @Original_CARDCODE";
            this.fbCommand8.Parameters.Add(new FbParameter("Original_CARDCODE", FbDbType.BigInt, 0, "CARDCODE")).SourceVersion = DataRowVersion.Original;
            this.daFFPEN5_MAIN.SelectCommand = this.fbCommand10;
            this.daFFPEN5_MAIN.InsertCommand = this.fbCommand6;
            this.daFFPEN5_MAIN.UpdateCommand = this.fbCommand5;
            this.daFFPEN5_MAIN.DeleteCommand = this.fbCommand8;

            // daFFPEN5_TAB1: the FFPEN5_TAB1 rows; insert, update and delete by CODE.
            this.daFFPEN5_TAB1 = new FbDataAdapter();
            this.fbCommand15 = new FbCommand();
            this.fbCommand13 = new FbCommand();
            this.fbCommand11 = new FbCommand();
            this.fbCommand14 = new FbCommand();
            this.fbCommand15.CommandText = @"SELECT * FROM FFPEN5_TAB1";
            this.fbCommand13.CommandText = "INSERT INTO FFPEN5_TAB1 (CODE, CARDCODE, KPU_INN, KPU_FAM, KPU_IMJ, KPU_OTC, STAT) " +
                "VALUES (@CODE, @CARDCODE, @KPU_INN, @KPU_FAM, @KPU_IMJ, @KPU_OTC, @STAT)";
            this.fbCommand13.Parameters.Add(new FbParameter("CODE", FbDbType.BigInt, 0, "CODE"));
            this.fbCommand13.Parameters.Add(new FbParameter("CARDCODE", FbDbType.BigInt, 0, "CARDCODE"));
            this.fbCommand13.Parameters.Add(new FbParameter("KPU_INN", FbDbType.VarChar, 0, "KPU_INN"));
            this.fbCommand13.Parameters.Add(new FbParameter("KPU_FAM", FbDbType.VarChar, 0, "KPU_FAM"));
            this.fbCommand13.Parameters.Add(new FbParameter("KPU_IMJ", FbDbType.VarChar, 0, "KPU_IMJ"));
            this.fbCommand13.Parameters.Add(new FbParameter("KPU_OTC", FbDbType.VarChar, 0, "KPU_OTC"));
            this.fbCommand13.Parameters.Add(new FbParameter("STAT", FbDbType.VarChar, 0, "STAT"));
            this.fbCommand11.CommandText = "UPDATE FFPEN5_TAB1 SET CODE = @CODE, CARDCODE = @CARDCODE, KPU_INN = @KPU_INN, KPU_FAM = @KPU_FAM, KPU_IMJ = @KPU_IMJ, KPU_OTC = @KPU_OTC, STAT = @STAT " +
                "WHERE CODE = @Original_CODE";
            this.fbCommand11.Parameters.Add(new FbParameter("CODE", FbDbType.BigInt, 0, "CODE"));
            this.fbCommand11.Parameters.Add(new FbParameter("CARDCODE", FbDbType.BigInt, 0, "CARDCODE"));
            this.fbCommand11.Parameters.Add(new FbParameter("KPU_INN", FbDbType.VarChar, 0, "KPU_INN"));
            this.fbCommand11.Parameters.Add(new FbParameter("KPU_FAM", FbDbType.VarChar, 0, "KPU_FAM"));
            this.fbCommand11.Parameters.Add(new FbParameter("KPU_IMJ", FbDbType.VarChar, 0, "KPU_IMJ"));
            this.fbCommand11.Parameters.Add(new FbParameter("KPU_OTC", FbDbType.VarChar, 0, "KPU_OTC"));
            this.fbCommand11.Parameters.Add(new FbParameter("STAT", FbDbType.VarChar, 0, "STAT"));
            this.fbCommand11.Parameters.Add(new FbParameter("Original_CODE", FbDbType.BigInt, 0, "CODE")).SourceVersion = DataRowVersion.Original;
            this.fbCommand14.CommandText = "DELETE FROM FFPEN5_TAB1 WHERE CODE = @Original_CODE";
            this.fbCommand14.Parameters.Add(new FbParameter("Original_CODE", FbDbType.BigInt, 0, "CODE")).SourceVersion = DataRowVersion.Original;
            this.daFFPEN5_TAB1.SelectCommand = this.fbCommand15;
            this.daFFPEN5_TAB1.InsertCommand = this.fbCommand13;
            this.daFFPEN5_TAB1.UpdateCommand = this.fbCommand11;
            this.daFFPEN5_TAB1.DeleteCommand = this.fbCommand14;

            // daFFPEN6_MAIN: the FFPEN6_MAIN rows; insert, update and delete by CARDCODE.
            this.daFFPEN6_MAIN = new FbDataAdapter();
            this.fbCommand32 = new FbCommand();
            this.fbCommand30 = new FbCommand();
            this.fbCommand29 = new FbCommand();
            this.fbCommand31 = new FbCommand();
            this.fbCommand32.CommandText = @"SELECT * FROM FFPEN6_MAIN";
            this.fbCommand30.CommandText = "INSERT INTO FFPEN6_MAIN (CODE, CARDCODE, TABLINES, REPPAGES, REP_DATE, RECNO, FIRM_EDRPOU, FIRM_NAME, K1, K2, K3, K4, PN, REP_NYEAR, FIRM_RUK, REP_KS, FIRM_ZIP, REP_NAZV, REP_PERDAT, REP_PERTYP) " +
                "VALUES (@CODE, @CARDCODE, @TABLINES, @REPPAGES, @REP_DATE, @RECNO, @FIRM_EDRPOU, @FIRM_NAME, @K1, @K2, @K3, @K4, @PN, @REP_NYEAR, @FIRM_RUK, @REP_KS, @FIRM_ZIP, @REP_NAZV, @REP_PERDAT, @REP_PERTYP)";
            this.fbCommand30.Parameters.Add(new FbParameter("CODE", FbDbType.BigInt, 0, "CODE"));
            this.fbCommand30.Parameters.Add(new FbParameter("CARDCODE", FbDbType.BigInt, 0, "CARDCODE"));
            this.fbCommand30.Parameters.Add(new FbParameter("TABLINES", FbDbType.Integer, 0, "TABLINES"));
            this.fbCommand30.Parameters.Add(new FbParameter("REPPAGES", FbDbType.Integer, 0, "REPPAGES"));
            this.fbCommand30.Parameters.Add(new FbParameter("REP_DATE", FbDbType.TimeStamp, 0, "REP_DATE"));
            this.fbCommand29.CommandText = "UPDATE FFPEN6_MAIN SET CODE = @CODE, CARDCODE = @CARDCODE, TABLINES = @TABLINES, REPPAGES = @REPPAGES, REP_DATE = @REP_DATE, " +
                "RECNO = @RECNO, FIRM_EDRPOU = @FIRM_EDRPOU, FIRM_NAME = @FIRM_NAME, K1 = @K1, K2 = @K2, K3 = @K3, K4 = @K4, PN = @PN, REP_NYEAR = @REP_NYEAR, " +
                "FIRM_RUK = @FIRM_RUK, REP_KS = @REP_KS, FIRM_ZIP = @FIRM_ZIP, REP_NAZV = @REP_NAZV, REP_PERDAT = @REP_PERDAT, REP_PERTYP = @REP_PERTYP " +
                "WHERE CARDCODE = @Original_CARDCODE";
            this.fbCommand29.Parameters.Add(new FbParameter("CODE", FbDbType.BigInt, 0, "CODE"));
            this.fbCommand29.Parameters.Add(new FbParameter("CARDCODE", FbDbType.BigInt, 0, "CARDCODE"));
            this.fbCommand29.Parameters.Add(new FbParameter("TABLINES", FbDbType.Integer, 0, "TABLINES"));
            this.fbCommand29.Parameters.Add(new FbParameter("REPPAGES", FbDbType.Integer, 0, "REPPAGES"));
            this.fbCommand29.Parameters.Add(new FbParameter("REP_DATE", FbDbType.TimeStamp, 0, "REP_DATE"));
            this.fbCommand29.Parameters.Add(new FbParameter("Original_CARDCODE", FbDbType.BigInt, 0, "CARDCODE")).SourceVersion = DataRowVersion.Original;
            // the header's columns that Додати запис of the insurance records' tab writes (the kind K1-K4, the year, the firm)
            foreach (FbCommand command in new[] { this.fbCommand30, this.fbCommand29 })
            {
                foreach (string name in new[] { "FIRM_EDRPOU", "FIRM_NAME", "K1", "K2", "K3", "K4", "FIRM_RUK", "REP_KS", "FIRM_ZIP", "REP_NAZV" })
                    command.Parameters.Add(new FbParameter(name, FbDbType.VarChar, 0, name));
                foreach (string name in new[] { "RECNO", "PN", "REP_NYEAR", "REP_PERTYP" })
                    command.Parameters.Add(new FbParameter(name, FbDbType.Integer, 0, name));
                command.Parameters.Add(new FbParameter("REP_PERDAT", FbDbType.TimeStamp, 0, "REP_PERDAT"));
            }
            this.fbCommand31.CommandText = "DELETE FROM FFPEN6_MAIN WHERE CARDCODE = @Original_CARDCODE";
            this.fbCommand31.Parameters.Add(new FbParameter("Original_CARDCODE", FbDbType.BigInt, 0, "CARDCODE")).SourceVersion = DataRowVersion.Original;
            this.daFFPEN6_MAIN.SelectCommand = this.fbCommand32;
            this.daFFPEN6_MAIN.InsertCommand = this.fbCommand30;
            this.daFFPEN6_MAIN.UpdateCommand = this.fbCommand29;
            this.daFFPEN6_MAIN.DeleteCommand = this.fbCommand31;

            // daFFPEN6_TAB1: the FFPEN6_TAB1 rows; insert, update and delete by CODE.
            this.daFFPEN6_TAB1 = new FbDataAdapter();
            this.fbCommand36 = new FbCommand();
            this.fbCommand34 = new FbCommand();
            this.fbCommand33 = new FbCommand();
            this.fbCommand35 = new FbCommand();
            this.fbCommand36.CommandText = @"SELECT FFPEN6_TAB1.*, EXTRACT(YEAR FROM CARD.PERDATE) AS REPYEAR, FFPEN6_MAIN.PN
 FROM FFPEN6_TAB1, FFPEN6_MAIN, CARD
 WHERE (FFPEN6_TAB1.CARDCODE = CARD.CODE)
 AND (FFPEN6_MAIN.CARDCODE = FFPEN6_TAB1.CARDCODE)
 AND ((FFPEN6_MAIN.K1 IS NOT NULL AND @FPEN6_TYPE = 0) OR
      (FFPEN6_MAIN.K2 IS NOT NULL AND @FPEN6_TYPE = 1) OR
      (FFPEN6_MAIN.K3 IS NOT NULL AND @FPEN6_TYPE = 2) OR
      (FFPEN6_MAIN.K4 IS NOT NULL AND @FPEN6_TYPE = 3))
 AND (CARD.""FORM"" = 948)
 AND (CARD.PERTYPE = @PerType)
 AND (CARD.IDORG = @IDOrg)
 /*AND_FILTER*/";
            this.fbCommand36.Parameters.Add(new FbParameter("IDOrg", FbDbType.BigInt));
            this.fbCommand36.Parameters.Add(new FbParameter("PerType", FbDbType.Integer));
            this.fbCommand36.Parameters.Add(new FbParameter("FPEN6_TYPE", FbDbType.Integer));
            this.fbCommand34.CommandText = "INSERT INTO FFPEN6_TAB1 (CODE, CARDCODE, RECNO, TAB1_A1, KPU_INN, KPU_FAM, KPU_IMJ, KPU_OTC, TAB1_A6, TAB1_A7, TAB1_A8, TAB1_A9, TAB1_A10, TAB1_A11) " +
                "VALUES (@CODE, @CARDCODE, @RECNO, @TAB1_A1, @KPU_INN, @KPU_FAM, @KPU_IMJ, @KPU_OTC, @TAB1_A6, @TAB1_A7, @TAB1_A8, @TAB1_A9, @TAB1_A10, @TAB1_A11)";
            this.fbCommand34.Parameters.Add(new FbParameter("CODE", FbDbType.BigInt, 0, "CODE"));
            this.fbCommand34.Parameters.Add(new FbParameter("CARDCODE", FbDbType.BigInt, 0, "CARDCODE"));
            this.fbCommand34.Parameters.Add(new FbParameter("RECNO", FbDbType.Integer, 0, "RECNO"));
            this.fbCommand34.Parameters.Add(new FbParameter("TAB1_A1", FbDbType.Integer, 0, "TAB1_A1"));
            this.fbCommand34.Parameters.Add(new FbParameter("KPU_INN", FbDbType.VarChar, 0, "KPU_INN"));
            this.fbCommand34.Parameters.Add(new FbParameter("KPU_FAM", FbDbType.VarChar, 0, "KPU_FAM"));
            this.fbCommand34.Parameters.Add(new FbParameter("KPU_IMJ", FbDbType.VarChar, 0, "KPU_IMJ"));
            this.fbCommand34.Parameters.Add(new FbParameter("KPU_OTC", FbDbType.VarChar, 0, "KPU_OTC"));
            this.fbCommand34.Parameters.Add(new FbParameter("TAB1_A6", FbDbType.VarChar, 0, "TAB1_A6"));
            this.fbCommand34.Parameters.Add(new FbParameter("TAB1_A7", FbDbType.VarChar, 0, "TAB1_A7"));
            this.fbCommand34.Parameters.Add(new FbParameter("TAB1_A8", FbDbType.VarChar, 0, "TAB1_A8"));
            this.fbCommand34.Parameters.Add(new FbParameter("TAB1_A9", FbDbType.VarChar, 0, "TAB1_A9"));
            this.fbCommand34.Parameters.Add(new FbParameter("TAB1_A10", FbDbType.VarChar, 0, "TAB1_A10"));
            this.fbCommand34.Parameters.Add(new FbParameter("TAB1_A11", FbDbType.VarChar, 0, "TAB1_A11"));
            this.fbCommand33.CommandText = "UPDATE FFPEN6_TAB1 SET CODE = @CODE, CARDCODE = @CARDCODE, RECNO = @RECNO, TAB1_A1 = @TAB1_A1, KPU_INN = @KPU_INN, KPU_FAM = @KPU_FAM, KPU_IMJ = @KPU_IMJ, KPU_OTC = @KPU_OTC, TAB1_A6 = @TAB1_A6, TAB1_A7 = @TAB1_A7, TAB1_A8 = @TAB1_A8, TAB1_A9 = @TAB1_A9, TAB1_A10 = @TAB1_A10, TAB1_A11 = @TAB1_A11 " +
                "WHERE CODE = @Original_CODE";
            this.fbCommand33.Parameters.Add(new FbParameter("CODE", FbDbType.BigInt, 0, "CODE"));
            this.fbCommand33.Parameters.Add(new FbParameter("CARDCODE", FbDbType.BigInt, 0, "CARDCODE"));
            this.fbCommand33.Parameters.Add(new FbParameter("RECNO", FbDbType.Integer, 0, "RECNO"));
            this.fbCommand33.Parameters.Add(new FbParameter("TAB1_A1", FbDbType.Integer, 0, "TAB1_A1"));
            this.fbCommand33.Parameters.Add(new FbParameter("KPU_INN", FbDbType.VarChar, 0, "KPU_INN"));
            this.fbCommand33.Parameters.Add(new FbParameter("KPU_FAM", FbDbType.VarChar, 0, "KPU_FAM"));
            this.fbCommand33.Parameters.Add(new FbParameter("KPU_IMJ", FbDbType.VarChar, 0, "KPU_IMJ"));
            this.fbCommand33.Parameters.Add(new FbParameter("KPU_OTC", FbDbType.VarChar, 0, "KPU_OTC"));
            this.fbCommand33.Parameters.Add(new FbParameter("TAB1_A6", FbDbType.VarChar, 0, "TAB1_A6"));
            this.fbCommand33.Parameters.Add(new FbParameter("TAB1_A7", FbDbType.VarChar, 0, "TAB1_A7"));
            this.fbCommand33.Parameters.Add(new FbParameter("TAB1_A8", FbDbType.VarChar, 0, "TAB1_A8"));
            this.fbCommand33.Parameters.Add(new FbParameter("TAB1_A9", FbDbType.VarChar, 0, "TAB1_A9"));
            this.fbCommand33.Parameters.Add(new FbParameter("TAB1_A10", FbDbType.VarChar, 0, "TAB1_A10"));
            this.fbCommand33.Parameters.Add(new FbParameter("TAB1_A11", FbDbType.VarChar, 0, "TAB1_A11"));
            this.fbCommand33.Parameters.Add(new FbParameter("Original_CODE", FbDbType.BigInt, 0, "CODE")).SourceVersion = DataRowVersion.Original;
            this.fbCommand35.CommandText = "DELETE FROM FFPEN6_TAB1 WHERE CODE = @Original_CODE";
            this.fbCommand35.Parameters.Add(new FbParameter("Original_CODE", FbDbType.BigInt, 0, "CODE")).SourceVersion = DataRowVersion.Original;
            this.daFFPEN6_TAB1.SelectCommand = this.fbCommand36;
            this.daFFPEN6_TAB1.InsertCommand = this.fbCommand34;
            this.daFFPEN6_TAB1.UpdateCommand = this.fbCommand33;
            this.daFFPEN6_TAB1.DeleteCommand = this.fbCommand35;

            // daFSPP_MAIN: the FSPP_MAIN rows; insert, update and delete by CODE.
            this.daFSPP_MAIN = new FbDataAdapter();
            this.fbCommand40 = new FbCommand();
            this.fbCommand38 = new FbCommand();
            this.fbCommand37 = new FbCommand();
            this.fbCommand39 = new FbCommand();
            this.fbCommand40.CommandText = @"SELECT * FROM FSPP_MAIN";
            this.fbCommand38.CommandText = "INSERT INTO FSPP_MAIN (CODE, CARDCODE, FIRM_NAME, PN, FIRM_RUK, FIRM_EDRPOU, REP_PERDAT, REP_PERTYP) " +
                "VALUES (@CODE, @CARDCODE, @FIRM_NAME, @PN, @FIRM_RUK, @FIRM_EDRPOU, @REP_PERDAT, @REP_PERTYP)";
            this.fbCommand38.Parameters.Add(new FbParameter("CODE", FbDbType.BigInt, 0, "CODE"));
            this.fbCommand38.Parameters.Add(new FbParameter("CARDCODE", FbDbType.BigInt, 0, "CARDCODE"));
            this.fbCommand38.Parameters.Add(new FbParameter("FIRM_NAME", FbDbType.VarChar, 0, "FIRM_NAME"));
            this.fbCommand38.Parameters.Add(new FbParameter("PN", FbDbType.Integer, 0, "PN"));
            this.fbCommand38.Parameters.Add(new FbParameter("FIRM_RUK", FbDbType.VarChar, 0, "FIRM_RUK"));
            this.fbCommand38.Parameters.Add(new FbParameter("FIRM_EDRPOU", FbDbType.VarChar, 0, "FIRM_EDRPOU"));
            this.fbCommand38.Parameters.Add(new FbParameter("REP_PERDAT", FbDbType.TimeStamp, 0, "REP_PERDAT"));
            this.fbCommand38.Parameters.Add(new FbParameter("REP_PERTYP", FbDbType.Integer, 0, "REP_PERTYP"));
            this.fbCommand37.CommandText = "UPDATE FSPP_MAIN SET CODE = @CODE, CARDCODE = @CARDCODE, FIRM_NAME = @FIRM_NAME, PN = @PN, FIRM_RUK = @FIRM_RUK, FIRM_EDRPOU = @FIRM_EDRPOU, REP_PERDAT = @REP_PERDAT, REP_PERTYP = @REP_PERTYP " +
                "WHERE CODE = @Original_CODE";
            this.fbCommand37.Parameters.Add(new FbParameter("CODE", FbDbType.BigInt, 0, "CODE"));
            this.fbCommand37.Parameters.Add(new FbParameter("CARDCODE", FbDbType.BigInt, 0, "CARDCODE"));
            this.fbCommand37.Parameters.Add(new FbParameter("FIRM_NAME", FbDbType.VarChar, 0, "FIRM_NAME"));
            this.fbCommand37.Parameters.Add(new FbParameter("PN", FbDbType.Integer, 0, "PN"));
            this.fbCommand37.Parameters.Add(new FbParameter("FIRM_RUK", FbDbType.VarChar, 0, "FIRM_RUK"));
            this.fbCommand37.Parameters.Add(new FbParameter("FIRM_EDRPOU", FbDbType.VarChar, 0, "FIRM_EDRPOU"));
            this.fbCommand37.Parameters.Add(new FbParameter("REP_PERDAT", FbDbType.TimeStamp, 0, "REP_PERDAT"));
            this.fbCommand37.Parameters.Add(new FbParameter("REP_PERTYP", FbDbType.Integer, 0, "REP_PERTYP"));
            this.fbCommand37.Parameters.Add(new FbParameter("Original_CODE", FbDbType.BigInt, 0, "CODE")).SourceVersion = DataRowVersion.Original;
            this.fbCommand39.CommandText = "DELETE FROM FSPP_MAIN WHERE CODE = @Original_CODE";
            this.fbCommand39.Parameters.Add(new FbParameter("Original_CODE", FbDbType.BigInt, 0, "CODE")).SourceVersion = DataRowVersion.Original;
            this.daFSPP_MAIN.SelectCommand = this.fbCommand40;
            this.daFSPP_MAIN.InsertCommand = this.fbCommand38;
            this.daFSPP_MAIN.UpdateCommand = this.fbCommand37;
            this.daFSPP_MAIN.DeleteCommand = this.fbCommand39;

            // daFSPP_TAB1: the FSPP_TAB1 rows; insert, update and delete by CODE.
            this.daFSPP_TAB1 = new FbDataAdapter();
            this.fbCommand44 = new FbCommand();
            this.fbCommand42 = new FbCommand();
            this.fbCommand41 = new FbCommand();
            this.fbCommand43 = new FbCommand();
            this.fbCommand44.CommandText = @"SELECT * FROM FSPP_TAB1 WHERE CARDCODE = @CARDCODE";
            this.fbCommand44.Parameters.Add(new FbParameter("CARDCODE", FbDbType.BigInt));
            this.fbCommand42.CommandText = "INSERT INTO FSPP_TAB1 (CODE, CARDCODE, TAB1_A2, TAB1_A3, TAB1_A4, TAB1_A5, TAB1_A6, TAB1_A7, TAB1_A8, TAB1_SPRTYPE) " +
                "VALUES (@CODE, @CARDCODE, @TAB1_A2, @TAB1_A3, @TAB1_A4, @TAB1_A5, @TAB1_A6, @TAB1_A7, @TAB1_A8, @TAB1_SPRTYPE)";
            this.fbCommand42.Parameters.Add(new FbParameter("CODE", FbDbType.BigInt, 0, "CODE"));
            this.fbCommand42.Parameters.Add(new FbParameter("CARDCODE", FbDbType.BigInt, 0, "CARDCODE"));
            this.fbCommand42.Parameters.Add(new FbParameter("TAB1_A2", FbDbType.VarChar, 0, "TAB1_A2"));
            this.fbCommand42.Parameters.Add(new FbParameter("TAB1_A3", FbDbType.VarChar, 0, "TAB1_A3"));
            this.fbCommand42.Parameters.Add(new FbParameter("TAB1_A4", FbDbType.VarChar, 0, "TAB1_A4"));
            this.fbCommand42.Parameters.Add(new FbParameter("TAB1_A5", FbDbType.VarChar, 0, "TAB1_A5"));
            this.fbCommand42.Parameters.Add(new FbParameter("TAB1_A6", FbDbType.TimeStamp, 0, "TAB1_A6"));
            this.fbCommand42.Parameters.Add(new FbParameter("TAB1_A7", FbDbType.TimeStamp, 0, "TAB1_A7"));
            this.fbCommand42.Parameters.Add(new FbParameter("TAB1_A8", FbDbType.VarChar, 0, "TAB1_A8"));
            this.fbCommand42.Parameters.Add(new FbParameter("TAB1_SPRTYPE", FbDbType.Integer, 0, "TAB1_SPRTYPE"));
            this.fbCommand41.CommandText = "UPDATE FSPP_TAB1 SET CODE = @CODE, CARDCODE = @CARDCODE, TAB1_A2 = @TAB1_A2, TAB1_A3 = @TAB1_A3, TAB1_A4 = @TAB1_A4, TAB1_A5 = @TAB1_A5, TAB1_A6 = @TAB1_A6, TAB1_A7 = @TAB1_A7, TAB1_A8 = @TAB1_A8, TAB1_SPRTYPE = @TAB1_SPRTYPE " +
                "WHERE CODE = @Original_CODE";
            this.fbCommand41.Parameters.Add(new FbParameter("CODE", FbDbType.BigInt, 0, "CODE"));
            this.fbCommand41.Parameters.Add(new FbParameter("CARDCODE", FbDbType.BigInt, 0, "CARDCODE"));
            this.fbCommand41.Parameters.Add(new FbParameter("TAB1_A2", FbDbType.VarChar, 0, "TAB1_A2"));
            this.fbCommand41.Parameters.Add(new FbParameter("TAB1_A3", FbDbType.VarChar, 0, "TAB1_A3"));
            this.fbCommand41.Parameters.Add(new FbParameter("TAB1_A4", FbDbType.VarChar, 0, "TAB1_A4"));
            this.fbCommand41.Parameters.Add(new FbParameter("TAB1_A5", FbDbType.VarChar, 0, "TAB1_A5"));
            this.fbCommand41.Parameters.Add(new FbParameter("TAB1_A6", FbDbType.TimeStamp, 0, "TAB1_A6"));
            this.fbCommand41.Parameters.Add(new FbParameter("TAB1_A7", FbDbType.TimeStamp, 0, "TAB1_A7"));
            this.fbCommand41.Parameters.Add(new FbParameter("TAB1_A8", FbDbType.VarChar, 0, "TAB1_A8"));
            this.fbCommand41.Parameters.Add(new FbParameter("TAB1_SPRTYPE", FbDbType.Integer, 0, "TAB1_SPRTYPE"));
            this.fbCommand41.Parameters.Add(new FbParameter("Original_CODE", FbDbType.BigInt, 0, "CODE")).SourceVersion = DataRowVersion.Original;
            this.fbCommand43.CommandText = "DELETE FROM FSPP_TAB1 WHERE CODE = @Original_CODE";
            this.fbCommand43.Parameters.Add(new FbParameter("Original_CODE", FbDbType.BigInt, 0, "CODE")).SourceVersion = DataRowVersion.Original;
            this.daFSPP_TAB1.SelectCommand = this.fbCommand44;
            this.daFSPP_TAB1.InsertCommand = this.fbCommand42;
            this.daFSPP_TAB1.UpdateCommand = this.fbCommand41;
            this.daFSPP_TAB1.DeleteCommand = this.fbCommand43;

            // daFYR_ROZ_MAIN: the FYR_ROZ_MAIN rows; insert, update and delete by CARDCODE.
            this.daFYR_ROZ_MAIN = new FbDataAdapter();
            this.fbCommand48 = new FbCommand();
            this.fbCommand46 = new FbCommand();
            this.fbCommand45 = new FbCommand();
            this.fbCommand47 = new FbCommand();
            this.fbCommand48.CommandText = @"SELECT * FROM FYR_ROZ_MAIN";
            this.fbCommand46.CommandText = "INSERT INTO FYR_ROZ_MAIN (CODE, CARDCODE, NUM_REG, NAME_DOC, FIRM_EDRPOU, FIRM_NAME, N2, N3, N4, N5, N6, KPU_INN, KPU_FAM, REP_PERDAT, REP_PERTYP, VD, FIRM_PLTYPE, FIRM_PFUNUM, REP_DATE, FIRM_PFUNAME, FIRM_RUK, FIRM_RUKINN, FIRM_PFUOTV, FIRM_BUH, FIRM_BUHINN, FIRM_PFUDEPT, FORMDATE, IDFORM) " +
                "VALUES (@CODE, @CARDCODE, @NUM_REG, @NAME_DOC, @FIRM_EDRPOU, @FIRM_NAME, @N2, @N3, @N4, @N5, @N6, @KPU_INN, @KPU_FAM, @REP_PERDAT, @REP_PERTYP, @VD, @FIRM_PLTYPE, @FIRM_PFUNUM, @REP_DATE, @FIRM_PFUNAME, @FIRM_RUK, @FIRM_RUKINN, @FIRM_PFUOTV, @FIRM_BUH, @FIRM_BUHINN, @FIRM_PFUDEPT, @FORMDATE, @IDFORM)";
            this.fbCommand46.Parameters.Add(new FbParameter("CODE", FbDbType.BigInt, 0, "CODE"));
            this.fbCommand46.Parameters.Add(new FbParameter("CARDCODE", FbDbType.BigInt, 0, "CARDCODE"));
            this.fbCommand46.Parameters.Add(new FbParameter("NUM_REG", FbDbType.VarChar, 0, "NUM_REG"));
            this.fbCommand46.Parameters.Add(new FbParameter("NAME_DOC", FbDbType.VarChar, 0, "NAME_DOC"));
            this.fbCommand46.Parameters.Add(new FbParameter("FIRM_EDRPOU", FbDbType.VarChar, 0, "FIRM_EDRPOU"));
            this.fbCommand46.Parameters.Add(new FbParameter("FIRM_NAME", FbDbType.VarChar, 0, "FIRM_NAME"));
            this.fbCommand46.Parameters.Add(new FbParameter("N2", FbDbType.VarChar, 0, "N2"));
            this.fbCommand46.Parameters.Add(new FbParameter("N3", FbDbType.VarChar, 0, "N3"));
            this.fbCommand46.Parameters.Add(new FbParameter("N4", FbDbType.VarChar, 0, "N4"));
            this.fbCommand46.Parameters.Add(new FbParameter("N5", FbDbType.VarChar, 0, "N5"));
            this.fbCommand46.Parameters.Add(new FbParameter("N6", FbDbType.VarChar, 0, "N6"));
            this.fbCommand46.Parameters.Add(new FbParameter("KPU_INN", FbDbType.VarChar, 0, "KPU_INN"));
            this.fbCommand46.Parameters.Add(new FbParameter("KPU_FAM", FbDbType.VarChar, 0, "KPU_FAM"));
            this.fbCommand46.Parameters.Add(new FbParameter("REP_PERDAT", FbDbType.TimeStamp, 0, "REP_PERDAT"));
            this.fbCommand46.Parameters.Add(new FbParameter("REP_PERTYP", FbDbType.BigInt, 0, "REP_PERTYP"));
            this.fbCommand46.Parameters.Add(new FbParameter("VD", FbDbType.VarChar, 0, "VD"));
            this.fbCommand46.Parameters.Add(new FbParameter("FIRM_PLTYPE", FbDbType.BigInt, 0, "FIRM_PLTYPE"));
            this.fbCommand46.Parameters.Add(new FbParameter("FIRM_PFUNUM", FbDbType.VarChar, 0, "FIRM_PFUNUM"));
            this.fbCommand46.Parameters.Add(new FbParameter("REP_DATE", FbDbType.TimeStamp, 0, "REP_DATE"));
            this.fbCommand46.Parameters.Add(new FbParameter("FIRM_PFUNAME", FbDbType.VarChar, 0, "FIRM_PFUNAME"));
            this.fbCommand46.Parameters.Add(new FbParameter("FIRM_RUK", FbDbType.VarChar, 0, "FIRM_RUK"));
            this.fbCommand46.Parameters.Add(new FbParameter("FIRM_RUKINN", FbDbType.VarChar, 0, "FIRM_RUKINN"));
            this.fbCommand46.Parameters.Add(new FbParameter("FIRM_PFUOTV", FbDbType.BigInt, 0, "FIRM_PFUOTV"));
            this.fbCommand46.Parameters.Add(new FbParameter("FIRM_BUH", FbDbType.VarChar, 0, "FIRM_BUH"));
            this.fbCommand46.Parameters.Add(new FbParameter("FIRM_BUHINN", FbDbType.VarChar, 0, "FIRM_BUHINN"));
            this.fbCommand46.Parameters.Add(new FbParameter("FIRM_PFUDEPT", FbDbType.VarChar, 0, "FIRM_PFUDEPT"));
            this.fbCommand46.Parameters.Add(new FbParameter("FORMDATE", FbDbType.VarChar, 0, "FORMDATE"));
            this.fbCommand46.Parameters.Add(new FbParameter("IDFORM", FbDbType.BigInt, 0, "IDFORM"));
            this.fbCommand45.CommandText = "UPDATE FYR_ROZ_MAIN SET CODE = @CODE, CARDCODE = @CARDCODE, NUM_REG = @NUM_REG, NAME_DOC = @NAME_DOC, FIRM_EDRPOU = @FIRM_EDRPOU, FIRM_NAME = @FIRM_NAME, N2 = @N2, N3 = @N3, N4 = @N4, N5 = @N5, N6 = @N6, KPU_INN = @KPU_INN, KPU_FAM = @KPU_FAM, REP_PERDAT = @REP_PERDAT, REP_PERTYP = @REP_PERTYP, VD = @VD, FIRM_PLTYPE = @FIRM_PLTYPE, FIRM_PFUNUM = @FIRM_PFUNUM, REP_DATE = @REP_DATE, FIRM_PFUNAME = @FIRM_PFUNAME, FIRM_RUK = @FIRM_RUK, FIRM_RUKINN = @FIRM_RUKINN, FIRM_PFUOTV = @FIRM_PFUOTV, FIRM_BUH = @FIRM_BUH, FIRM_BUHINN = @FIRM_BUHINN, FIRM_PFUDEPT = @FIRM_PFUDEPT, FORMDATE = @FORMDATE, IDFORM = @IDFORM " +
                "WHERE CARDCODE = @Original_CARDCODE";
            this.fbCommand45.Parameters.Add(new FbParameter("CODE", FbDbType.BigInt, 0, "CODE"));
            this.fbCommand45.Parameters.Add(new FbParameter("CARDCODE", FbDbType.BigInt, 0, "CARDCODE"));
            this.fbCommand45.Parameters.Add(new FbParameter("NUM_REG", FbDbType.VarChar, 0, "NUM_REG"));
            this.fbCommand45.Parameters.Add(new FbParameter("NAME_DOC", FbDbType.VarChar, 0, "NAME_DOC"));
            this.fbCommand45.Parameters.Add(new FbParameter("FIRM_EDRPOU", FbDbType.VarChar, 0, "FIRM_EDRPOU"));
            this.fbCommand45.Parameters.Add(new FbParameter("FIRM_NAME", FbDbType.VarChar, 0, "FIRM_NAME"));
            this.fbCommand45.Parameters.Add(new FbParameter("N2", FbDbType.VarChar, 0, "N2"));
            this.fbCommand45.Parameters.Add(new FbParameter("N3", FbDbType.VarChar, 0, "N3"));
            this.fbCommand45.Parameters.Add(new FbParameter("N4", FbDbType.VarChar, 0, "N4"));
            this.fbCommand45.Parameters.Add(new FbParameter("N5", FbDbType.VarChar, 0, "N5"));
            this.fbCommand45.Parameters.Add(new FbParameter("N6", FbDbType.VarChar, 0, "N6"));
            this.fbCommand45.Parameters.Add(new FbParameter("KPU_INN", FbDbType.VarChar, 0, "KPU_INN"));
            this.fbCommand45.Parameters.Add(new FbParameter("KPU_FAM", FbDbType.VarChar, 0, "KPU_FAM"));
            this.fbCommand45.Parameters.Add(new FbParameter("REP_PERDAT", FbDbType.TimeStamp, 0, "REP_PERDAT"));
            this.fbCommand45.Parameters.Add(new FbParameter("REP_PERTYP", FbDbType.BigInt, 0, "REP_PERTYP"));
            this.fbCommand45.Parameters.Add(new FbParameter("VD", FbDbType.VarChar, 0, "VD"));
            this.fbCommand45.Parameters.Add(new FbParameter("FIRM_PLTYPE", FbDbType.BigInt, 0, "FIRM_PLTYPE"));
            this.fbCommand45.Parameters.Add(new FbParameter("FIRM_PFUNUM", FbDbType.VarChar, 0, "FIRM_PFUNUM"));
            this.fbCommand45.Parameters.Add(new FbParameter("REP_DATE", FbDbType.TimeStamp, 0, "REP_DATE"));
            this.fbCommand45.Parameters.Add(new FbParameter("FIRM_PFUNAME", FbDbType.VarChar, 0, "FIRM_PFUNAME"));
            this.fbCommand45.Parameters.Add(new FbParameter("FIRM_RUK", FbDbType.VarChar, 0, "FIRM_RUK"));
            this.fbCommand45.Parameters.Add(new FbParameter("FIRM_RUKINN", FbDbType.VarChar, 0, "FIRM_RUKINN"));
            this.fbCommand45.Parameters.Add(new FbParameter("FIRM_PFUOTV", FbDbType.BigInt, 0, "FIRM_PFUOTV"));
            this.fbCommand45.Parameters.Add(new FbParameter("FIRM_BUH", FbDbType.VarChar, 0, "FIRM_BUH"));
            this.fbCommand45.Parameters.Add(new FbParameter("FIRM_BUHINN", FbDbType.VarChar, 0, "FIRM_BUHINN"));
            this.fbCommand45.Parameters.Add(new FbParameter("FIRM_PFUDEPT", FbDbType.VarChar, 0, "FIRM_PFUDEPT"));
            this.fbCommand45.Parameters.Add(new FbParameter("FORMDATE", FbDbType.VarChar, 0, "FORMDATE"));
            this.fbCommand45.Parameters.Add(new FbParameter("IDFORM", FbDbType.BigInt, 0, "IDFORM"));
            this.fbCommand45.Parameters.Add(new FbParameter("Original_CARDCODE", FbDbType.BigInt, 0, "CARDCODE")).SourceVersion = DataRowVersion.Original;
            this.fbCommand47.CommandText = "DELETE FROM FYR_ROZ_MAIN WHERE CARDCODE = @Original_CARDCODE";
            this.fbCommand47.Parameters.Add(new FbParameter("Original_CARDCODE", FbDbType.BigInt, 0, "CARDCODE")).SourceVersion = DataRowVersion.Original;
            this.daFYR_ROZ_MAIN.SelectCommand = this.fbCommand48;
            this.daFYR_ROZ_MAIN.InsertCommand = this.fbCommand46;
            this.daFYR_ROZ_MAIN.UpdateCommand = this.fbCommand45;
            this.daFYR_ROZ_MAIN.DeleteCommand = this.fbCommand47;

            // daFSPP_SRC: the FSPP_SRC rows; insert, update and delete by CODE.
            this.daFSPP_SRC = new FbDataAdapter();
            this.fbCommand52 = new FbCommand();
            this.fbCommand50 = new FbCommand();
            this.fbCommand49 = new FbCommand();
            this.fbCommand51 = new FbCommand();
            this.fbCommand52.CommandText = @"SELECT * FROM FSPP_SRC WHERE (IDORG = @IDORG) /*AND_FILTER*/";
            this.fbCommand52.Parameters.Add(new FbParameter("IDORG", FbDbType.BigInt));
            this.fbCommand50.CommandText = "INSERT INTO FSPP_SRC (CODE, REPYEAR, IDORG, PN, TAB1_A2, TAB1_A3, TAB1_A4, TAB1_A5, TAB1_A6, TAB1_A7, TAB1_A8, TAB1_SPRTYPE) " +
                "VALUES (@CODE, @REPYEAR, @IDORG, @PN, @TAB1_A2, @TAB1_A3, @TAB1_A4, @TAB1_A5, @TAB1_A6, @TAB1_A7, @TAB1_A8, @TAB1_SPRTYPE)";
            this.fbCommand50.Parameters.Add(new FbParameter("CODE", FbDbType.BigInt, 0, "CODE"));
            this.fbCommand50.Parameters.Add(new FbParameter("REPYEAR", FbDbType.Integer, 0, "REPYEAR"));
            this.fbCommand50.Parameters.Add(new FbParameter("IDORG", FbDbType.BigInt, 0, "IDORG"));
            this.fbCommand50.Parameters.Add(new FbParameter("PN", FbDbType.Integer, 0, "PN"));
            this.fbCommand50.Parameters.Add(new FbParameter("TAB1_A2", FbDbType.VarChar, 0, "TAB1_A2"));
            this.fbCommand50.Parameters.Add(new FbParameter("TAB1_A3", FbDbType.VarChar, 0, "TAB1_A3"));
            this.fbCommand50.Parameters.Add(new FbParameter("TAB1_A4", FbDbType.VarChar, 0, "TAB1_A4"));
            this.fbCommand50.Parameters.Add(new FbParameter("TAB1_A5", FbDbType.VarChar, 0, "TAB1_A5"));
            this.fbCommand50.Parameters.Add(new FbParameter("TAB1_A6", FbDbType.TimeStamp, 0, "TAB1_A6"));
            this.fbCommand50.Parameters.Add(new FbParameter("TAB1_A7", FbDbType.TimeStamp, 0, "TAB1_A7"));
            this.fbCommand50.Parameters.Add(new FbParameter("TAB1_A8", FbDbType.VarChar, 0, "TAB1_A8"));
            this.fbCommand50.Parameters.Add(new FbParameter("TAB1_SPRTYPE", FbDbType.Integer, 0, "TAB1_SPRTYPE"));
            this.fbCommand49.CommandText = "UPDATE FSPP_SRC SET CODE = @CODE, REPYEAR = @REPYEAR, IDORG = @IDORG, PN = @PN, TAB1_A2 = @TAB1_A2, TAB1_A3 = @TAB1_A3, TAB1_A4 = @TAB1_A4, TAB1_A5 = @TAB1_A5, TAB1_A6 = @TAB1_A6, TAB1_A7 = @TAB1_A7, TAB1_A8 = @TAB1_A8, TAB1_SPRTYPE = @TAB1_SPRTYPE " +
                "WHERE CODE = @Original_CODE";
            this.fbCommand49.Parameters.Add(new FbParameter("CODE", FbDbType.BigInt, 0, "CODE"));
            this.fbCommand49.Parameters.Add(new FbParameter("REPYEAR", FbDbType.Integer, 0, "REPYEAR"));
            this.fbCommand49.Parameters.Add(new FbParameter("IDORG", FbDbType.BigInt, 0, "IDORG"));
            this.fbCommand49.Parameters.Add(new FbParameter("PN", FbDbType.Integer, 0, "PN"));
            this.fbCommand49.Parameters.Add(new FbParameter("TAB1_A2", FbDbType.VarChar, 0, "TAB1_A2"));
            this.fbCommand49.Parameters.Add(new FbParameter("TAB1_A3", FbDbType.VarChar, 0, "TAB1_A3"));
            this.fbCommand49.Parameters.Add(new FbParameter("TAB1_A4", FbDbType.VarChar, 0, "TAB1_A4"));
            this.fbCommand49.Parameters.Add(new FbParameter("TAB1_A5", FbDbType.VarChar, 0, "TAB1_A5"));
            this.fbCommand49.Parameters.Add(new FbParameter("TAB1_A6", FbDbType.TimeStamp, 0, "TAB1_A6"));
            this.fbCommand49.Parameters.Add(new FbParameter("TAB1_A7", FbDbType.TimeStamp, 0, "TAB1_A7"));
            this.fbCommand49.Parameters.Add(new FbParameter("TAB1_A8", FbDbType.VarChar, 0, "TAB1_A8"));
            this.fbCommand49.Parameters.Add(new FbParameter("TAB1_SPRTYPE", FbDbType.Integer, 0, "TAB1_SPRTYPE"));
            this.fbCommand49.Parameters.Add(new FbParameter("Original_CODE", FbDbType.BigInt, 0, "CODE")).SourceVersion = DataRowVersion.Original;
            this.fbCommand51.CommandText = "DELETE FROM FSPP_SRC WHERE CODE = @Original_CODE";
            this.fbCommand51.Parameters.Add(new FbParameter("Original_CODE", FbDbType.BigInt, 0, "CODE")).SourceVersion = DataRowVersion.Original;
            this.daFSPP_SRC.SelectCommand = this.fbCommand52;
            this.daFSPP_SRC.InsertCommand = this.fbCommand50;
            this.daFSPP_SRC.UpdateCommand = this.fbCommand49;
            this.daFSPP_SRC.DeleteCommand = this.fbCommand51;
        }
    }
}
