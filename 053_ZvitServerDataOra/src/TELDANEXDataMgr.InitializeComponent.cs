using System.Data;
using Devart.Data.Oracle;

namespace ZvitServerDataOra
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
            this.daFINDANI = new OracleDataAdapter();
            this.oracleSelectCommand1 = new OracleCommand();
            this.oracleInsertCommand1 = new OracleCommand();
            this.oracleUpdateCommand1 = new OracleCommand();
            this.oracleDeleteCommand1 = new OracleCommand();
            this.oracleSelectCommand1.CommandText = @"SELECT FINDANI.* FROM FINDANI INNER JOIN CARD ON CARD.CODE = FINDANI.CARDCODE WHERE (CARD.IDORG = :IDORG) AND (CARD.PERTYPE = :PerType) /*AND_FILTER*/";
            this.oracleSelectCommand1.Parameters.Add(new OracleParameter("IDORG", OracleDbType.Int64));
            this.oracleSelectCommand1.Parameters.Add(new OracleParameter("PerType", OracleDbType.Integer));
            this.oracleInsertCommand1.CommandText = "INSERT INTO FINDANI (CODE, CARDCODE, RECNO, FIRM_NAME, REP_NYEAR, KPU_INN, KPU_FAM, KPU_IMJ, KPU_OTC, N5, N6, N7, N8, N9, N10, N11, N12, N13, N14, N15, N16, N17, N18, N19, N20, N21, N22, A13, B13, C13, D13, E13, A14, D14, A15, A16, A17, REP_DATE, FIRM_RUK, FIRM_BUH, VD, REP_PERDAT, REP_PERTYP, KOD1, KOD2, FIRM_NM, DATEADD, DATEEND, FIRM_PLTYPE, WOFEE) " +
                "VALUES (:CODE, :CARDCODE, :RECNO, :FIRM_NAME, :REP_NYEAR, :KPU_INN, :KPU_FAM, :KPU_IMJ, :KPU_OTC, :N5, :N6, :N7, :N8, :N9, :N10, :N11, :N12, :N13, :N14, :N15, :N16, :N17, :N18, :N19, :N20, :N21, :N22, :A13, :B13, :C13, :D13, :E13, :A14, :D14, :A15, :A16, :A17, :REP_DATE, :FIRM_RUK, :FIRM_BUH, :VD, :REP_PERDAT, :REP_PERTYP, :KOD1, :KOD2, :FIRM_NM, :DATEADD, :DATEEND, :FIRM_PLTYPE, :WOFEE)";
            this.oracleInsertCommand1.Parameters.Add(new OracleParameter("CODE", OracleDbType.Int64, 0, "CODE"));
            this.oracleInsertCommand1.Parameters.Add(new OracleParameter("CARDCODE", OracleDbType.Int64, 0, "CARDCODE"));
            this.oracleInsertCommand1.Parameters.Add(new OracleParameter("RECNO", OracleDbType.Integer, 0, "RECNO"));
            this.oracleInsertCommand1.Parameters.Add(new OracleParameter("FIRM_NAME", OracleDbType.VarChar, 0, "FIRM_NAME"));
            this.oracleInsertCommand1.Parameters.Add(new OracleParameter("REP_NYEAR", OracleDbType.Integer, 0, "REP_NYEAR"));
            this.oracleInsertCommand1.Parameters.Add(new OracleParameter("KPU_INN", OracleDbType.VarChar, 0, "KPU_INN"));
            this.oracleInsertCommand1.Parameters.Add(new OracleParameter("KPU_FAM", OracleDbType.VarChar, 0, "KPU_FAM"));
            this.oracleInsertCommand1.Parameters.Add(new OracleParameter("KPU_IMJ", OracleDbType.VarChar, 0, "KPU_IMJ"));
            this.oracleInsertCommand1.Parameters.Add(new OracleParameter("KPU_OTC", OracleDbType.VarChar, 0, "KPU_OTC"));
            this.oracleInsertCommand1.Parameters.Add(new OracleParameter("N5", OracleDbType.VarChar, 0, "N5"));
            this.oracleInsertCommand1.Parameters.Add(new OracleParameter("N6", OracleDbType.VarChar, 0, "N6"));
            this.oracleInsertCommand1.Parameters.Add(new OracleParameter("N7", OracleDbType.VarChar, 0, "N7"));
            this.oracleInsertCommand1.Parameters.Add(new OracleParameter("N8", OracleDbType.VarChar, 0, "N8"));
            this.oracleInsertCommand1.Parameters.Add(new OracleParameter("N9", OracleDbType.VarChar, 0, "N9"));
            this.oracleInsertCommand1.Parameters.Add(new OracleParameter("N10", OracleDbType.Integer, 0, "N10"));
            this.oracleInsertCommand1.Parameters.Add(new OracleParameter("N11", OracleDbType.VarChar, 0, "N11"));
            this.oracleInsertCommand1.Parameters.Add(new OracleParameter("N12", OracleDbType.VarChar, 0, "N12"));
            this.oracleInsertCommand1.Parameters.Add(new OracleParameter("N13", OracleDbType.Double, 0, "N13"));
            this.oracleInsertCommand1.Parameters.Add(new OracleParameter("N14", OracleDbType.Double, 0, "N14"));
            this.oracleInsertCommand1.Parameters.Add(new OracleParameter("N15", OracleDbType.VarChar, 0, "N15"));
            this.oracleInsertCommand1.Parameters.Add(new OracleParameter("N16", OracleDbType.VarChar, 0, "N16"));
            this.oracleInsertCommand1.Parameters.Add(new OracleParameter("N17", OracleDbType.VarChar, 0, "N17"));
            this.oracleInsertCommand1.Parameters.Add(new OracleParameter("N18", OracleDbType.VarChar, 0, "N18"));
            this.oracleInsertCommand1.Parameters.Add(new OracleParameter("N19", OracleDbType.VarChar, 0, "N19"));
            this.oracleInsertCommand1.Parameters.Add(new OracleParameter("N20", OracleDbType.VarChar, 0, "N20"));
            this.oracleInsertCommand1.Parameters.Add(new OracleParameter("N21", OracleDbType.VarChar, 0, "N21"));
            this.oracleInsertCommand1.Parameters.Add(new OracleParameter("N22", OracleDbType.VarChar, 0, "N22"));
            this.oracleInsertCommand1.Parameters.Add(new OracleParameter("A13", OracleDbType.Double, 0, "A13"));
            this.oracleInsertCommand1.Parameters.Add(new OracleParameter("B13", OracleDbType.Double, 0, "B13"));
            this.oracleInsertCommand1.Parameters.Add(new OracleParameter("C13", OracleDbType.Double, 0, "C13"));
            this.oracleInsertCommand1.Parameters.Add(new OracleParameter("D13", OracleDbType.Double, 0, "D13"));
            this.oracleInsertCommand1.Parameters.Add(new OracleParameter("E13", OracleDbType.Integer, 0, "E13"));
            this.oracleInsertCommand1.Parameters.Add(new OracleParameter("A14", OracleDbType.VarChar, 0, "A14"));
            this.oracleInsertCommand1.Parameters.Add(new OracleParameter("D14", OracleDbType.Integer, 0, "D14"));
            this.oracleInsertCommand1.Parameters.Add(new OracleParameter("A15", OracleDbType.VarChar, 0, "A15"));
            this.oracleInsertCommand1.Parameters.Add(new OracleParameter("A16", OracleDbType.VarChar, 0, "A16"));
            this.oracleInsertCommand1.Parameters.Add(new OracleParameter("A17", OracleDbType.VarChar, 0, "A17"));
            this.oracleInsertCommand1.Parameters.Add(new OracleParameter("REP_DATE", OracleDbType.Date, 0, "REP_DATE"));
            this.oracleInsertCommand1.Parameters.Add(new OracleParameter("FIRM_RUK", OracleDbType.VarChar, 0, "FIRM_RUK"));
            this.oracleInsertCommand1.Parameters.Add(new OracleParameter("FIRM_BUH", OracleDbType.VarChar, 0, "FIRM_BUH"));
            this.oracleInsertCommand1.Parameters.Add(new OracleParameter("VD", OracleDbType.VarChar, 0, "VD"));
            this.oracleInsertCommand1.Parameters.Add(new OracleParameter("REP_PERDAT", OracleDbType.Date, 0, "REP_PERDAT"));
            this.oracleInsertCommand1.Parameters.Add(new OracleParameter("REP_PERTYP", OracleDbType.Integer, 0, "REP_PERTYP"));
            this.oracleInsertCommand1.Parameters.Add(new OracleParameter("KOD1", OracleDbType.VarChar, 0, "KOD1"));
            this.oracleInsertCommand1.Parameters.Add(new OracleParameter("KOD2", OracleDbType.VarChar, 0, "KOD2"));
            this.oracleInsertCommand1.Parameters.Add(new OracleParameter("FIRM_NM", OracleDbType.VarChar, 0, "FIRM_NM"));
            this.oracleInsertCommand1.Parameters.Add(new OracleParameter("DATEADD", OracleDbType.Date, 0, "DATEADD"));
            this.oracleInsertCommand1.Parameters.Add(new OracleParameter("DATEEND", OracleDbType.Date, 0, "DATEEND"));
            this.oracleInsertCommand1.Parameters.Add(new OracleParameter("FIRM_PLTYPE", OracleDbType.Integer, 0, "FIRM_PLTYPE"));
            this.oracleInsertCommand1.Parameters.Add(new OracleParameter("WOFEE", OracleDbType.Integer, 0, "WOFEE"));
            this.oracleUpdateCommand1.CommandText = "UPDATE FINDANI SET CODE = :CODE, CARDCODE = :CARDCODE, RECNO = :RECNO, FIRM_NAME = :FIRM_NAME, REP_NYEAR = :REP_NYEAR, KPU_INN = :KPU_INN, KPU_FAM = :KPU_FAM, KPU_IMJ = :KPU_IMJ, KPU_OTC = :KPU_OTC, N5 = :N5, N6 = :N6, N7 = :N7, N8 = :N8, N9 = :N9, N10 = :N10, N11 = :N11, N12 = :N12, N13 = :N13, N14 = :N14, N15 = :N15, N16 = :N16, N17 = :N17, N18 = :N18, N19 = :N19, N20 = :N20, N21 = :N21, N22 = :N22, A13 = :A13, B13 = :B13, C13 = :C13, D13 = :D13, E13 = :E13, A14 = :A14, D14 = :D14, A15 = :A15, A16 = :A16, A17 = :A17, REP_DATE = :REP_DATE, FIRM_RUK = :FIRM_RUK, FIRM_BUH = :FIRM_BUH, VD = :VD, REP_PERDAT = :REP_PERDAT, REP_PERTYP = :REP_PERTYP, KOD1 = :KOD1, KOD2 = :KOD2, FIRM_NM = :FIRM_NM, DATEADD = :DATEADD, DATEEND = :DATEEND, FIRM_PLTYPE = :FIRM_PLTYPE, WOFEE = :WOFEE " +
                "WHERE CODE = :Original_CODE";
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("CODE", OracleDbType.Int64, 0, "CODE"));
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("CARDCODE", OracleDbType.Int64, 0, "CARDCODE"));
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("RECNO", OracleDbType.Integer, 0, "RECNO"));
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("FIRM_NAME", OracleDbType.VarChar, 0, "FIRM_NAME"));
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("REP_NYEAR", OracleDbType.Integer, 0, "REP_NYEAR"));
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("KPU_INN", OracleDbType.VarChar, 0, "KPU_INN"));
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("KPU_FAM", OracleDbType.VarChar, 0, "KPU_FAM"));
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("KPU_IMJ", OracleDbType.VarChar, 0, "KPU_IMJ"));
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("KPU_OTC", OracleDbType.VarChar, 0, "KPU_OTC"));
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("N5", OracleDbType.VarChar, 0, "N5"));
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("N6", OracleDbType.VarChar, 0, "N6"));
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("N7", OracleDbType.VarChar, 0, "N7"));
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("N8", OracleDbType.VarChar, 0, "N8"));
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("N9", OracleDbType.VarChar, 0, "N9"));
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("N10", OracleDbType.Integer, 0, "N10"));
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("N11", OracleDbType.VarChar, 0, "N11"));
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("N12", OracleDbType.VarChar, 0, "N12"));
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("N13", OracleDbType.Double, 0, "N13"));
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("N14", OracleDbType.Double, 0, "N14"));
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("N15", OracleDbType.VarChar, 0, "N15"));
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("N16", OracleDbType.VarChar, 0, "N16"));
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("N17", OracleDbType.VarChar, 0, "N17"));
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("N18", OracleDbType.VarChar, 0, "N18"));
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("N19", OracleDbType.VarChar, 0, "N19"));
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("N20", OracleDbType.VarChar, 0, "N20"));
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("N21", OracleDbType.VarChar, 0, "N21"));
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("N22", OracleDbType.VarChar, 0, "N22"));
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("A13", OracleDbType.Double, 0, "A13"));
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("B13", OracleDbType.Double, 0, "B13"));
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("C13", OracleDbType.Double, 0, "C13"));
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("D13", OracleDbType.Double, 0, "D13"));
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("E13", OracleDbType.Integer, 0, "E13"));
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("A14", OracleDbType.VarChar, 0, "A14"));
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("D14", OracleDbType.Integer, 0, "D14"));
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("A15", OracleDbType.VarChar, 0, "A15"));
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("A16", OracleDbType.VarChar, 0, "A16"));
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("A17", OracleDbType.VarChar, 0, "A17"));
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("REP_DATE", OracleDbType.Date, 0, "REP_DATE"));
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("FIRM_RUK", OracleDbType.VarChar, 0, "FIRM_RUK"));
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("FIRM_BUH", OracleDbType.VarChar, 0, "FIRM_BUH"));
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("VD", OracleDbType.VarChar, 0, "VD"));
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("REP_PERDAT", OracleDbType.Date, 0, "REP_PERDAT"));
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("REP_PERTYP", OracleDbType.Integer, 0, "REP_PERTYP"));
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("KOD1", OracleDbType.VarChar, 0, "KOD1"));
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("KOD2", OracleDbType.VarChar, 0, "KOD2"));
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("FIRM_NM", OracleDbType.VarChar, 0, "FIRM_NM"));
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("DATEADD", OracleDbType.Date, 0, "DATEADD"));
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("DATEEND", OracleDbType.Date, 0, "DATEEND"));
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("FIRM_PLTYPE", OracleDbType.Integer, 0, "FIRM_PLTYPE"));
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("WOFEE", OracleDbType.Integer, 0, "WOFEE"));
            this.oracleUpdateCommand1.Parameters.Add(new OracleParameter("Original_CODE", OracleDbType.Int64, 0, "CODE")).SourceVersion = DataRowVersion.Original;
            this.oracleDeleteCommand1.CommandText = "DELETE FROM FINDANI WHERE CODE = :Original_CODE";
            this.oracleDeleteCommand1.Parameters.Add(new OracleParameter("Original_CODE", OracleDbType.Int64, 0, "CODE")).SourceVersion = DataRowVersion.Original;
            this.daFINDANI.SelectCommand = this.oracleSelectCommand1;
            this.daFINDANI.InsertCommand = this.oracleInsertCommand1;
            this.daFINDANI.UpdateCommand = this.oracleUpdateCommand1;
            this.daFINDANI.DeleteCommand = this.oracleDeleteCommand1;

            // daFFPEN5_MAIN: the FFPEN5_MAIN rows; insert, update and delete by CARDCODE.
            this.daFFPEN5_MAIN = new OracleDataAdapter();
            this.oracleSelectCommand2 = new OracleCommand();
            this.oracleInsertCommand2 = new OracleCommand();
            this.oracleUpdateCommand2 = new OracleCommand();
            this.oracleDeleteCommand2 = new OracleCommand();
            this.oracleSelectCommand2.CommandText = @"SELECT * FROM FFPEN5_MAIN";
            this.oracleInsertCommand2.CommandText = "INSERT INTO FFPEN5_MAIN (CODE, CARDCODE, FIRM_EDRPOU, FIRM_NAME, TABLINES, REPPAGES, PN, REP_DATE, FIRM_RUK, REP_PERDAT, REP_PERTYP) " +
                "VALUES (:CODE, :CARDCODE, :FIRM_EDRPOU, :FIRM_NAME, :TABLINES, :REPPAGES, :PN, :REP_DATE, :FIRM_RUK, :REP_PERDAT, :REP_PERTYP)";
            this.oracleInsertCommand2.Parameters.Add(new OracleParameter("CODE", OracleDbType.Int64, 0, "CODE"));
            this.oracleInsertCommand2.Parameters.Add(new OracleParameter("CARDCODE", OracleDbType.Int64, 0, "CARDCODE"));
            this.oracleInsertCommand2.Parameters.Add(new OracleParameter("FIRM_EDRPOU", OracleDbType.VarChar, 0, "FIRM_EDRPOU"));
            this.oracleInsertCommand2.Parameters.Add(new OracleParameter("FIRM_NAME", OracleDbType.VarChar, 0, "FIRM_NAME"));
            this.oracleInsertCommand2.Parameters.Add(new OracleParameter("TABLINES", OracleDbType.Integer, 0, "TABLINES"));
            this.oracleInsertCommand2.Parameters.Add(new OracleParameter("REPPAGES", OracleDbType.Integer, 0, "REPPAGES"));
            this.oracleInsertCommand2.Parameters.Add(new OracleParameter("PN", OracleDbType.Integer, 0, "PN"));
            this.oracleInsertCommand2.Parameters.Add(new OracleParameter("REP_DATE", OracleDbType.Date, 0, "REP_DATE"));
            this.oracleInsertCommand2.Parameters.Add(new OracleParameter("FIRM_RUK", OracleDbType.VarChar, 0, "FIRM_RUK"));
            this.oracleInsertCommand2.Parameters.Add(new OracleParameter("REP_PERDAT", OracleDbType.Date, 0, "REP_PERDAT"));
            this.oracleInsertCommand2.Parameters.Add(new OracleParameter("REP_PERTYP", OracleDbType.Integer, 0, "REP_PERTYP"));
            this.oracleUpdateCommand2.CommandText = "UPDATE FFPEN5_MAIN SET CODE = :CODE, CARDCODE = :CARDCODE, FIRM_EDRPOU = :FIRM_EDRPOU, FIRM_NAME = :FIRM_NAME, TABLINES = :TABLINES, REPPAGES = :REPPAGES, PN = :PN, REP_DATE = :REP_DATE, FIRM_RUK = :FIRM_RUK, REP_PERDAT = :REP_PERDAT, REP_PERTYP = :REP_PERTYP " +
                "WHERE CARDCODE = :Original_CARDCODE";
            this.oracleUpdateCommand2.Parameters.Add(new OracleParameter("CODE", OracleDbType.Int64, 0, "CODE"));
            this.oracleUpdateCommand2.Parameters.Add(new OracleParameter("CARDCODE", OracleDbType.Int64, 0, "CARDCODE"));
            this.oracleUpdateCommand2.Parameters.Add(new OracleParameter("FIRM_EDRPOU", OracleDbType.VarChar, 0, "FIRM_EDRPOU"));
            this.oracleUpdateCommand2.Parameters.Add(new OracleParameter("FIRM_NAME", OracleDbType.VarChar, 0, "FIRM_NAME"));
            this.oracleUpdateCommand2.Parameters.Add(new OracleParameter("TABLINES", OracleDbType.Integer, 0, "TABLINES"));
            this.oracleUpdateCommand2.Parameters.Add(new OracleParameter("REPPAGES", OracleDbType.Integer, 0, "REPPAGES"));
            this.oracleUpdateCommand2.Parameters.Add(new OracleParameter("PN", OracleDbType.Integer, 0, "PN"));
            this.oracleUpdateCommand2.Parameters.Add(new OracleParameter("REP_DATE", OracleDbType.Date, 0, "REP_DATE"));
            this.oracleUpdateCommand2.Parameters.Add(new OracleParameter("FIRM_RUK", OracleDbType.VarChar, 0, "FIRM_RUK"));
            this.oracleUpdateCommand2.Parameters.Add(new OracleParameter("REP_PERDAT", OracleDbType.Date, 0, "REP_PERDAT"));
            this.oracleUpdateCommand2.Parameters.Add(new OracleParameter("REP_PERTYP", OracleDbType.Integer, 0, "REP_PERTYP"));
            this.oracleUpdateCommand2.Parameters.Add(new OracleParameter("Original_CARDCODE", OracleDbType.Int64, 0, "CARDCODE")).SourceVersion = DataRowVersion.Original;
            this.oracleDeleteCommand2.CommandText = "DELETE FROM FFPEN5_MAIN WHERE CARDCODE = :Original_CARDCODE";
            this.oracleDeleteCommand2.Parameters.Add(new OracleParameter("Original_CARDCODE", OracleDbType.Int64, 0, "CARDCODE")).SourceVersion = DataRowVersion.Original;
            this.daFFPEN5_MAIN.SelectCommand = this.oracleSelectCommand2;
            this.daFFPEN5_MAIN.InsertCommand = this.oracleInsertCommand2;
            this.daFFPEN5_MAIN.UpdateCommand = this.oracleUpdateCommand2;
            this.daFFPEN5_MAIN.DeleteCommand = this.oracleDeleteCommand2;

            // daFFPEN5_TAB1: the FFPEN5_TAB1 rows; insert, update and delete by CODE.
            this.daFFPEN5_TAB1 = new OracleDataAdapter();
            this.oracleSelectCommand3 = new OracleCommand();
            this.oracleInsertCommand3 = new OracleCommand();
            this.oracleUpdateCommand3 = new OracleCommand();
            this.oracleDeleteCommand3 = new OracleCommand();
            this.oracleSelectCommand3.CommandText = @"SELECT * FROM FFPEN5_TAB1";
            this.oracleInsertCommand3.CommandText = "INSERT INTO FFPEN5_TAB1 (CODE, CARDCODE, KPU_INN, KPU_FAM, KPU_IMJ, KPU_OTC, STAT) " +
                "VALUES (:CODE, :CARDCODE, :KPU_INN, :KPU_FAM, :KPU_IMJ, :KPU_OTC, :STAT)";
            this.oracleInsertCommand3.Parameters.Add(new OracleParameter("CODE", OracleDbType.Int64, 0, "CODE"));
            this.oracleInsertCommand3.Parameters.Add(new OracleParameter("CARDCODE", OracleDbType.Int64, 0, "CARDCODE"));
            this.oracleInsertCommand3.Parameters.Add(new OracleParameter("KPU_INN", OracleDbType.VarChar, 0, "KPU_INN"));
            this.oracleInsertCommand3.Parameters.Add(new OracleParameter("KPU_FAM", OracleDbType.VarChar, 0, "KPU_FAM"));
            this.oracleInsertCommand3.Parameters.Add(new OracleParameter("KPU_IMJ", OracleDbType.VarChar, 0, "KPU_IMJ"));
            this.oracleInsertCommand3.Parameters.Add(new OracleParameter("KPU_OTC", OracleDbType.VarChar, 0, "KPU_OTC"));
            this.oracleInsertCommand3.Parameters.Add(new OracleParameter("STAT", OracleDbType.VarChar, 0, "STAT"));
            this.oracleUpdateCommand3.CommandText = "UPDATE FFPEN5_TAB1 SET CODE = :CODE, CARDCODE = :CARDCODE, KPU_INN = :KPU_INN, KPU_FAM = :KPU_FAM, KPU_IMJ = :KPU_IMJ, KPU_OTC = :KPU_OTC, STAT = :STAT " +
                "WHERE CODE = :Original_CODE";
            this.oracleUpdateCommand3.Parameters.Add(new OracleParameter("CODE", OracleDbType.Int64, 0, "CODE"));
            this.oracleUpdateCommand3.Parameters.Add(new OracleParameter("CARDCODE", OracleDbType.Int64, 0, "CARDCODE"));
            this.oracleUpdateCommand3.Parameters.Add(new OracleParameter("KPU_INN", OracleDbType.VarChar, 0, "KPU_INN"));
            this.oracleUpdateCommand3.Parameters.Add(new OracleParameter("KPU_FAM", OracleDbType.VarChar, 0, "KPU_FAM"));
            this.oracleUpdateCommand3.Parameters.Add(new OracleParameter("KPU_IMJ", OracleDbType.VarChar, 0, "KPU_IMJ"));
            this.oracleUpdateCommand3.Parameters.Add(new OracleParameter("KPU_OTC", OracleDbType.VarChar, 0, "KPU_OTC"));
            this.oracleUpdateCommand3.Parameters.Add(new OracleParameter("STAT", OracleDbType.VarChar, 0, "STAT"));
            this.oracleUpdateCommand3.Parameters.Add(new OracleParameter("Original_CODE", OracleDbType.Int64, 0, "CODE")).SourceVersion = DataRowVersion.Original;
            this.oracleDeleteCommand3.CommandText = "DELETE FROM FFPEN5_TAB1 WHERE CODE = :Original_CODE";
            this.oracleDeleteCommand3.Parameters.Add(new OracleParameter("Original_CODE", OracleDbType.Int64, 0, "CODE")).SourceVersion = DataRowVersion.Original;
            this.daFFPEN5_TAB1.SelectCommand = this.oracleSelectCommand3;
            this.daFFPEN5_TAB1.InsertCommand = this.oracleInsertCommand3;
            this.daFFPEN5_TAB1.UpdateCommand = this.oracleUpdateCommand3;
            this.daFFPEN5_TAB1.DeleteCommand = this.oracleDeleteCommand3;

            // daFFPEN6_MAIN: the FFPEN6_MAIN rows; insert, update and delete by CARDCODE.
            this.daFFPEN6_MAIN = new OracleDataAdapter();
            this.oracleSelectCommand4 = new OracleCommand();
            this.oracleInsertCommand4 = new OracleCommand();
            this.oracleUpdateCommand4 = new OracleCommand();
            this.oracleDeleteCommand4 = new OracleCommand();
            this.oracleSelectCommand4.CommandText = @"SELECT * FROM FFPEN6_MAIN";
            this.oracleInsertCommand4.CommandText = "INSERT INTO FFPEN6_MAIN (CODE, CARDCODE, TABLINES, REPPAGES, REP_DATE) " +
                "VALUES (:CODE, :CARDCODE, :TABLINES, :REPPAGES, :REP_DATE)";
            this.oracleInsertCommand4.Parameters.Add(new OracleParameter("CODE", OracleDbType.Int64, 0, "CODE"));
            this.oracleInsertCommand4.Parameters.Add(new OracleParameter("CARDCODE", OracleDbType.Int64, 0, "CARDCODE"));
            this.oracleInsertCommand4.Parameters.Add(new OracleParameter("TABLINES", OracleDbType.Integer, 0, "TABLINES"));
            this.oracleInsertCommand4.Parameters.Add(new OracleParameter("REPPAGES", OracleDbType.Integer, 0, "REPPAGES"));
            this.oracleInsertCommand4.Parameters.Add(new OracleParameter("REP_DATE", OracleDbType.Date, 0, "REP_DATE"));
            this.oracleUpdateCommand4.CommandText = "UPDATE FFPEN6_MAIN SET CODE = :CODE, CARDCODE = :CARDCODE, TABLINES = :TABLINES, REPPAGES = :REPPAGES, REP_DATE = :REP_DATE " +
                "WHERE CARDCODE = :Original_CARDCODE";
            this.oracleUpdateCommand4.Parameters.Add(new OracleParameter("CODE", OracleDbType.Int64, 0, "CODE"));
            this.oracleUpdateCommand4.Parameters.Add(new OracleParameter("CARDCODE", OracleDbType.Int64, 0, "CARDCODE"));
            this.oracleUpdateCommand4.Parameters.Add(new OracleParameter("TABLINES", OracleDbType.Integer, 0, "TABLINES"));
            this.oracleUpdateCommand4.Parameters.Add(new OracleParameter("REPPAGES", OracleDbType.Integer, 0, "REPPAGES"));
            this.oracleUpdateCommand4.Parameters.Add(new OracleParameter("REP_DATE", OracleDbType.Date, 0, "REP_DATE"));
            this.oracleUpdateCommand4.Parameters.Add(new OracleParameter("Original_CARDCODE", OracleDbType.Int64, 0, "CARDCODE")).SourceVersion = DataRowVersion.Original;
            this.oracleDeleteCommand4.CommandText = "DELETE FROM FFPEN6_MAIN WHERE CARDCODE = :Original_CARDCODE";
            this.oracleDeleteCommand4.Parameters.Add(new OracleParameter("Original_CARDCODE", OracleDbType.Int64, 0, "CARDCODE")).SourceVersion = DataRowVersion.Original;
            this.daFFPEN6_MAIN.SelectCommand = this.oracleSelectCommand4;
            this.daFFPEN6_MAIN.InsertCommand = this.oracleInsertCommand4;
            this.daFFPEN6_MAIN.UpdateCommand = this.oracleUpdateCommand4;
            this.daFFPEN6_MAIN.DeleteCommand = this.oracleDeleteCommand4;

            // daFFPEN6_TAB1: the FFPEN6_TAB1 rows; insert, update and delete by CODE.
            this.daFFPEN6_TAB1 = new OracleDataAdapter();
            this.oracleSelectCommand5 = new OracleCommand();
            this.oracleInsertCommand5 = new OracleCommand();
            this.oracleUpdateCommand5 = new OracleCommand();
            this.oracleDeleteCommand5 = new OracleCommand();
            this.oracleSelectCommand5.CommandText = @"SELECT FFPEN6_TAB1.*, EXTRACT(YEAR FROM CARD.PERDATE) AS REPYEAR, FFPEN6_MAIN.PN
 FROM FFPEN6_TAB1, FFPEN6_MAIN, CARD
 WHERE (FFPEN6_TAB1.CARDCODE = CARD.CODE)
 AND (FFPEN6_MAIN.CARDCODE = FFPEN6_TAB1.CARDCODE)
 AND ((FFPEN6_MAIN.K1 IS NOT NULL AND :FPEN6_TYPE = 0) OR
      (FFPEN6_MAIN.K2 IS NOT NULL AND :FPEN6_TYPE = 1) OR
      (FFPEN6_MAIN.K3 IS NOT NULL AND :FPEN6_TYPE = 2) OR
      (FFPEN6_MAIN.K4 IS NOT NULL AND :FPEN6_TYPE = 3))
 AND (CARD.FORM = 948)
 AND (CARD.PERTYPE = :PerType)
 AND (CARD.IDORG = :IDOrg)
 /*AND_FILTER*/";
            this.oracleSelectCommand5.Parameters.Add(new OracleParameter("IDOrg", OracleDbType.Int64));
            this.oracleSelectCommand5.Parameters.Add(new OracleParameter("PerType", OracleDbType.Integer));
            this.oracleSelectCommand5.Parameters.Add(new OracleParameter("FPEN6_TYPE", OracleDbType.Integer));
            this.oracleInsertCommand5.CommandText = "INSERT INTO FFPEN6_TAB1 (CODE, CARDCODE, RECNO, TAB1_A1, KPU_INN, KPU_FAM, KPU_IMJ, KPU_OTC, TAB1_A6, TAB1_A7, TAB1_A8, TAB1_A9, TAB1_A10, TAB1_A11) " +
                "VALUES (:CODE, :CARDCODE, :RECNO, :TAB1_A1, :KPU_INN, :KPU_FAM, :KPU_IMJ, :KPU_OTC, :TAB1_A6, :TAB1_A7, :TAB1_A8, :TAB1_A9, :TAB1_A10, :TAB1_A11)";
            this.oracleInsertCommand5.Parameters.Add(new OracleParameter("CODE", OracleDbType.Int64, 0, "CODE"));
            this.oracleInsertCommand5.Parameters.Add(new OracleParameter("CARDCODE", OracleDbType.Int64, 0, "CARDCODE"));
            this.oracleInsertCommand5.Parameters.Add(new OracleParameter("RECNO", OracleDbType.Integer, 0, "RECNO"));
            this.oracleInsertCommand5.Parameters.Add(new OracleParameter("TAB1_A1", OracleDbType.Integer, 0, "TAB1_A1"));
            this.oracleInsertCommand5.Parameters.Add(new OracleParameter("KPU_INN", OracleDbType.VarChar, 0, "KPU_INN"));
            this.oracleInsertCommand5.Parameters.Add(new OracleParameter("KPU_FAM", OracleDbType.VarChar, 0, "KPU_FAM"));
            this.oracleInsertCommand5.Parameters.Add(new OracleParameter("KPU_IMJ", OracleDbType.VarChar, 0, "KPU_IMJ"));
            this.oracleInsertCommand5.Parameters.Add(new OracleParameter("KPU_OTC", OracleDbType.VarChar, 0, "KPU_OTC"));
            this.oracleInsertCommand5.Parameters.Add(new OracleParameter("TAB1_A6", OracleDbType.VarChar, 0, "TAB1_A6"));
            this.oracleInsertCommand5.Parameters.Add(new OracleParameter("TAB1_A7", OracleDbType.VarChar, 0, "TAB1_A7"));
            this.oracleInsertCommand5.Parameters.Add(new OracleParameter("TAB1_A8", OracleDbType.VarChar, 0, "TAB1_A8"));
            this.oracleInsertCommand5.Parameters.Add(new OracleParameter("TAB1_A9", OracleDbType.VarChar, 0, "TAB1_A9"));
            this.oracleInsertCommand5.Parameters.Add(new OracleParameter("TAB1_A10", OracleDbType.VarChar, 0, "TAB1_A10"));
            this.oracleInsertCommand5.Parameters.Add(new OracleParameter("TAB1_A11", OracleDbType.VarChar, 0, "TAB1_A11"));
            this.oracleUpdateCommand5.CommandText = "UPDATE FFPEN6_TAB1 SET CODE = :CODE, CARDCODE = :CARDCODE, RECNO = :RECNO, TAB1_A1 = :TAB1_A1, KPU_INN = :KPU_INN, KPU_FAM = :KPU_FAM, KPU_IMJ = :KPU_IMJ, KPU_OTC = :KPU_OTC, TAB1_A6 = :TAB1_A6, TAB1_A7 = :TAB1_A7, TAB1_A8 = :TAB1_A8, TAB1_A9 = :TAB1_A9, TAB1_A10 = :TAB1_A10, TAB1_A11 = :TAB1_A11 " +
                "WHERE CODE = :Original_CODE";
            this.oracleUpdateCommand5.Parameters.Add(new OracleParameter("CODE", OracleDbType.Int64, 0, "CODE"));
            this.oracleUpdateCommand5.Parameters.Add(new OracleParameter("CARDCODE", OracleDbType.Int64, 0, "CARDCODE"));
            this.oracleUpdateCommand5.Parameters.Add(new OracleParameter("RECNO", OracleDbType.Integer, 0, "RECNO"));
            this.oracleUpdateCommand5.Parameters.Add(new OracleParameter("TAB1_A1", OracleDbType.Integer, 0, "TAB1_A1"));
            this.oracleUpdateCommand5.Parameters.Add(new OracleParameter("KPU_INN", OracleDbType.VarChar, 0, "KPU_INN"));
            this.oracleUpdateCommand5.Parameters.Add(new OracleParameter("KPU_FAM", OracleDbType.VarChar, 0, "KPU_FAM"));
            this.oracleUpdateCommand5.Parameters.Add(new OracleParameter("KPU_IMJ", OracleDbType.VarChar, 0, "KPU_IMJ"));
            this.oracleUpdateCommand5.Parameters.Add(new OracleParameter("KPU_OTC", OracleDbType.VarChar, 0, "KPU_OTC"));
            this.oracleUpdateCommand5.Parameters.Add(new OracleParameter("TAB1_A6", OracleDbType.VarChar, 0, "TAB1_A6"));
            this.oracleUpdateCommand5.Parameters.Add(new OracleParameter("TAB1_A7", OracleDbType.VarChar, 0, "TAB1_A7"));
            this.oracleUpdateCommand5.Parameters.Add(new OracleParameter("TAB1_A8", OracleDbType.VarChar, 0, "TAB1_A8"));
            this.oracleUpdateCommand5.Parameters.Add(new OracleParameter("TAB1_A9", OracleDbType.VarChar, 0, "TAB1_A9"));
            this.oracleUpdateCommand5.Parameters.Add(new OracleParameter("TAB1_A10", OracleDbType.VarChar, 0, "TAB1_A10"));
            this.oracleUpdateCommand5.Parameters.Add(new OracleParameter("TAB1_A11", OracleDbType.VarChar, 0, "TAB1_A11"));
            this.oracleUpdateCommand5.Parameters.Add(new OracleParameter("Original_CODE", OracleDbType.Int64, 0, "CODE")).SourceVersion = DataRowVersion.Original;
            this.oracleDeleteCommand5.CommandText = "DELETE FROM FFPEN6_TAB1 WHERE CODE = :Original_CODE";
            this.oracleDeleteCommand5.Parameters.Add(new OracleParameter("Original_CODE", OracleDbType.Int64, 0, "CODE")).SourceVersion = DataRowVersion.Original;
            this.daFFPEN6_TAB1.SelectCommand = this.oracleSelectCommand5;
            this.daFFPEN6_TAB1.InsertCommand = this.oracleInsertCommand5;
            this.daFFPEN6_TAB1.UpdateCommand = this.oracleUpdateCommand5;
            this.daFFPEN6_TAB1.DeleteCommand = this.oracleDeleteCommand5;

            // daFSPP_MAIN: the FSPP_MAIN rows; insert, update and delete by CODE.
            this.daFSPP_MAIN = new OracleDataAdapter();
            this.oracleSelectCommand6 = new OracleCommand();
            this.oracleInsertCommand6 = new OracleCommand();
            this.oracleUpdateCommand6 = new OracleCommand();
            this.oracleDeleteCommand6 = new OracleCommand();
            this.oracleSelectCommand6.CommandText = @"SELECT * FROM FSPP_MAIN";
            this.oracleInsertCommand6.CommandText = "INSERT INTO FSPP_MAIN (CODE, CARDCODE, FIRM_NAME, PN, FIRM_RUK, FIRM_EDRPOU, REP_PERDAT, REP_PERTYP) " +
                "VALUES (:CODE, :CARDCODE, :FIRM_NAME, :PN, :FIRM_RUK, :FIRM_EDRPOU, :REP_PERDAT, :REP_PERTYP)";
            this.oracleInsertCommand6.Parameters.Add(new OracleParameter("CODE", OracleDbType.Int64, 0, "CODE"));
            this.oracleInsertCommand6.Parameters.Add(new OracleParameter("CARDCODE", OracleDbType.Int64, 0, "CARDCODE"));
            this.oracleInsertCommand6.Parameters.Add(new OracleParameter("FIRM_NAME", OracleDbType.VarChar, 0, "FIRM_NAME"));
            this.oracleInsertCommand6.Parameters.Add(new OracleParameter("PN", OracleDbType.Integer, 0, "PN"));
            this.oracleInsertCommand6.Parameters.Add(new OracleParameter("FIRM_RUK", OracleDbType.VarChar, 0, "FIRM_RUK"));
            this.oracleInsertCommand6.Parameters.Add(new OracleParameter("FIRM_EDRPOU", OracleDbType.VarChar, 0, "FIRM_EDRPOU"));
            this.oracleInsertCommand6.Parameters.Add(new OracleParameter("REP_PERDAT", OracleDbType.Date, 0, "REP_PERDAT"));
            this.oracleInsertCommand6.Parameters.Add(new OracleParameter("REP_PERTYP", OracleDbType.Integer, 0, "REP_PERTYP"));
            this.oracleUpdateCommand6.CommandText = "UPDATE FSPP_MAIN SET CODE = :CODE, CARDCODE = :CARDCODE, FIRM_NAME = :FIRM_NAME, PN = :PN, FIRM_RUK = :FIRM_RUK, FIRM_EDRPOU = :FIRM_EDRPOU, REP_PERDAT = :REP_PERDAT, REP_PERTYP = :REP_PERTYP " +
                "WHERE CODE = :Original_CODE";
            this.oracleUpdateCommand6.Parameters.Add(new OracleParameter("CODE", OracleDbType.Int64, 0, "CODE"));
            this.oracleUpdateCommand6.Parameters.Add(new OracleParameter("CARDCODE", OracleDbType.Int64, 0, "CARDCODE"));
            this.oracleUpdateCommand6.Parameters.Add(new OracleParameter("FIRM_NAME", OracleDbType.VarChar, 0, "FIRM_NAME"));
            this.oracleUpdateCommand6.Parameters.Add(new OracleParameter("PN", OracleDbType.Integer, 0, "PN"));
            this.oracleUpdateCommand6.Parameters.Add(new OracleParameter("FIRM_RUK", OracleDbType.VarChar, 0, "FIRM_RUK"));
            this.oracleUpdateCommand6.Parameters.Add(new OracleParameter("FIRM_EDRPOU", OracleDbType.VarChar, 0, "FIRM_EDRPOU"));
            this.oracleUpdateCommand6.Parameters.Add(new OracleParameter("REP_PERDAT", OracleDbType.Date, 0, "REP_PERDAT"));
            this.oracleUpdateCommand6.Parameters.Add(new OracleParameter("REP_PERTYP", OracleDbType.Integer, 0, "REP_PERTYP"));
            this.oracleUpdateCommand6.Parameters.Add(new OracleParameter("Original_CODE", OracleDbType.Int64, 0, "CODE")).SourceVersion = DataRowVersion.Original;
            this.oracleDeleteCommand6.CommandText = "DELETE FROM FSPP_MAIN WHERE CODE = :Original_CODE";
            this.oracleDeleteCommand6.Parameters.Add(new OracleParameter("Original_CODE", OracleDbType.Int64, 0, "CODE")).SourceVersion = DataRowVersion.Original;
            this.daFSPP_MAIN.SelectCommand = this.oracleSelectCommand6;
            this.daFSPP_MAIN.InsertCommand = this.oracleInsertCommand6;
            this.daFSPP_MAIN.UpdateCommand = this.oracleUpdateCommand6;
            this.daFSPP_MAIN.DeleteCommand = this.oracleDeleteCommand6;

            // daFSPP_TAB1: the FSPP_TAB1 rows; insert, update and delete by CODE.
            this.daFSPP_TAB1 = new OracleDataAdapter();
            this.oracleSelectCommand7 = new OracleCommand();
            this.oracleInsertCommand7 = new OracleCommand();
            this.oracleUpdateCommand7 = new OracleCommand();
            this.oracleDeleteCommand7 = new OracleCommand();
            this.oracleSelectCommand7.CommandText = @"SELECT * FROM FSPP_TAB1 WHERE CARDCODE = :CARDCODE";
            this.oracleSelectCommand7.Parameters.Add(new OracleParameter("CARDCODE", OracleDbType.Int64));
            this.oracleInsertCommand7.CommandText = "INSERT INTO FSPP_TAB1 (CODE, CARDCODE, TAB1_A2, TAB1_A3, TAB1_A4, TAB1_A5, TAB1_A6, TAB1_A7, TAB1_A8, TAB1_SPRTYPE) " +
                "VALUES (:CODE, :CARDCODE, :TAB1_A2, :TAB1_A3, :TAB1_A4, :TAB1_A5, :TAB1_A6, :TAB1_A7, :TAB1_A8, :TAB1_SPRTYPE)";
            this.oracleInsertCommand7.Parameters.Add(new OracleParameter("CODE", OracleDbType.Int64, 0, "CODE"));
            this.oracleInsertCommand7.Parameters.Add(new OracleParameter("CARDCODE", OracleDbType.Int64, 0, "CARDCODE"));
            this.oracleInsertCommand7.Parameters.Add(new OracleParameter("TAB1_A2", OracleDbType.VarChar, 0, "TAB1_A2"));
            this.oracleInsertCommand7.Parameters.Add(new OracleParameter("TAB1_A3", OracleDbType.VarChar, 0, "TAB1_A3"));
            this.oracleInsertCommand7.Parameters.Add(new OracleParameter("TAB1_A4", OracleDbType.VarChar, 0, "TAB1_A4"));
            this.oracleInsertCommand7.Parameters.Add(new OracleParameter("TAB1_A5", OracleDbType.VarChar, 0, "TAB1_A5"));
            this.oracleInsertCommand7.Parameters.Add(new OracleParameter("TAB1_A6", OracleDbType.Date, 0, "TAB1_A6"));
            this.oracleInsertCommand7.Parameters.Add(new OracleParameter("TAB1_A7", OracleDbType.Date, 0, "TAB1_A7"));
            this.oracleInsertCommand7.Parameters.Add(new OracleParameter("TAB1_A8", OracleDbType.VarChar, 0, "TAB1_A8"));
            this.oracleInsertCommand7.Parameters.Add(new OracleParameter("TAB1_SPRTYPE", OracleDbType.Integer, 0, "TAB1_SPRTYPE"));
            this.oracleUpdateCommand7.CommandText = "UPDATE FSPP_TAB1 SET CODE = :CODE, CARDCODE = :CARDCODE, TAB1_A2 = :TAB1_A2, TAB1_A3 = :TAB1_A3, TAB1_A4 = :TAB1_A4, TAB1_A5 = :TAB1_A5, TAB1_A6 = :TAB1_A6, TAB1_A7 = :TAB1_A7, TAB1_A8 = :TAB1_A8, TAB1_SPRTYPE = :TAB1_SPRTYPE " +
                "WHERE CODE = :Original_CODE";
            this.oracleUpdateCommand7.Parameters.Add(new OracleParameter("CODE", OracleDbType.Int64, 0, "CODE"));
            this.oracleUpdateCommand7.Parameters.Add(new OracleParameter("CARDCODE", OracleDbType.Int64, 0, "CARDCODE"));
            this.oracleUpdateCommand7.Parameters.Add(new OracleParameter("TAB1_A2", OracleDbType.VarChar, 0, "TAB1_A2"));
            this.oracleUpdateCommand7.Parameters.Add(new OracleParameter("TAB1_A3", OracleDbType.VarChar, 0, "TAB1_A3"));
            this.oracleUpdateCommand7.Parameters.Add(new OracleParameter("TAB1_A4", OracleDbType.VarChar, 0, "TAB1_A4"));
            this.oracleUpdateCommand7.Parameters.Add(new OracleParameter("TAB1_A5", OracleDbType.VarChar, 0, "TAB1_A5"));
            this.oracleUpdateCommand7.Parameters.Add(new OracleParameter("TAB1_A6", OracleDbType.Date, 0, "TAB1_A6"));
            this.oracleUpdateCommand7.Parameters.Add(new OracleParameter("TAB1_A7", OracleDbType.Date, 0, "TAB1_A7"));
            this.oracleUpdateCommand7.Parameters.Add(new OracleParameter("TAB1_A8", OracleDbType.VarChar, 0, "TAB1_A8"));
            this.oracleUpdateCommand7.Parameters.Add(new OracleParameter("TAB1_SPRTYPE", OracleDbType.Integer, 0, "TAB1_SPRTYPE"));
            this.oracleUpdateCommand7.Parameters.Add(new OracleParameter("Original_CODE", OracleDbType.Int64, 0, "CODE")).SourceVersion = DataRowVersion.Original;
            this.oracleDeleteCommand7.CommandText = "DELETE FROM FSPP_TAB1 WHERE CODE = :Original_CODE";
            this.oracleDeleteCommand7.Parameters.Add(new OracleParameter("Original_CODE", OracleDbType.Int64, 0, "CODE")).SourceVersion = DataRowVersion.Original;
            this.daFSPP_TAB1.SelectCommand = this.oracleSelectCommand7;
            this.daFSPP_TAB1.InsertCommand = this.oracleInsertCommand7;
            this.daFSPP_TAB1.UpdateCommand = this.oracleUpdateCommand7;
            this.daFSPP_TAB1.DeleteCommand = this.oracleDeleteCommand7;

            // daFYR_ROZ_MAIN: the FYR_ROZ_MAIN rows; insert, update and delete by CARDCODE.
            this.daFYR_ROZ_MAIN = new OracleDataAdapter();
            this.oracleSelectCommand8 = new OracleCommand();
            this.oracleInsertCommand8 = new OracleCommand();
            this.oracleUpdateCommand8 = new OracleCommand();
            this.oracleDeleteCommand8 = new OracleCommand();
            this.oracleSelectCommand8.CommandText = @"SELECT * FROM FYR_ROZ_MAIN";
            this.oracleInsertCommand8.CommandText = "INSERT INTO FYR_ROZ_MAIN (CODE, CARDCODE, NUM_REG, NAME_DOC, FIRM_EDRPOU, FIRM_NAME, N2, N3, N4, N5, N6, KPU_INN, KPU_FAM, REP_PERDAT, REP_PERTYP, VD, FIRM_PLTYPE, FIRM_PFUNUM, REP_DATE, FIRM_PFUNAME, FIRM_RUK, FIRM_RUKINN, FIRM_PFUOTV, FIRM_BUH, FIRM_BUHINN, FIRM_PFUDEPT, FORMDATE, IDFORM) " +
                "VALUES (:CODE, :CARDCODE, :NUM_REG, :NAME_DOC, :FIRM_EDRPOU, :FIRM_NAME, :N2, :N3, :N4, :N5, :N6, :KPU_INN, :KPU_FAM, :REP_PERDAT, :REP_PERTYP, :VD, :FIRM_PLTYPE, :FIRM_PFUNUM, :REP_DATE, :FIRM_PFUNAME, :FIRM_RUK, :FIRM_RUKINN, :FIRM_PFUOTV, :FIRM_BUH, :FIRM_BUHINN, :FIRM_PFUDEPT, :FORMDATE, :IDFORM)";
            this.oracleInsertCommand8.Parameters.Add(new OracleParameter("CODE", OracleDbType.Int64, 0, "CODE"));
            this.oracleInsertCommand8.Parameters.Add(new OracleParameter("CARDCODE", OracleDbType.Int64, 0, "CARDCODE"));
            this.oracleInsertCommand8.Parameters.Add(new OracleParameter("NUM_REG", OracleDbType.VarChar, 0, "NUM_REG"));
            this.oracleInsertCommand8.Parameters.Add(new OracleParameter("NAME_DOC", OracleDbType.VarChar, 0, "NAME_DOC"));
            this.oracleInsertCommand8.Parameters.Add(new OracleParameter("FIRM_EDRPOU", OracleDbType.VarChar, 0, "FIRM_EDRPOU"));
            this.oracleInsertCommand8.Parameters.Add(new OracleParameter("FIRM_NAME", OracleDbType.VarChar, 0, "FIRM_NAME"));
            this.oracleInsertCommand8.Parameters.Add(new OracleParameter("N2", OracleDbType.VarChar, 0, "N2"));
            this.oracleInsertCommand8.Parameters.Add(new OracleParameter("N3", OracleDbType.VarChar, 0, "N3"));
            this.oracleInsertCommand8.Parameters.Add(new OracleParameter("N4", OracleDbType.VarChar, 0, "N4"));
            this.oracleInsertCommand8.Parameters.Add(new OracleParameter("N5", OracleDbType.VarChar, 0, "N5"));
            this.oracleInsertCommand8.Parameters.Add(new OracleParameter("N6", OracleDbType.VarChar, 0, "N6"));
            this.oracleInsertCommand8.Parameters.Add(new OracleParameter("KPU_INN", OracleDbType.VarChar, 0, "KPU_INN"));
            this.oracleInsertCommand8.Parameters.Add(new OracleParameter("KPU_FAM", OracleDbType.VarChar, 0, "KPU_FAM"));
            this.oracleInsertCommand8.Parameters.Add(new OracleParameter("REP_PERDAT", OracleDbType.Date, 0, "REP_PERDAT"));
            this.oracleInsertCommand8.Parameters.Add(new OracleParameter("REP_PERTYP", OracleDbType.Int64, 0, "REP_PERTYP"));
            this.oracleInsertCommand8.Parameters.Add(new OracleParameter("VD", OracleDbType.VarChar, 0, "VD"));
            this.oracleInsertCommand8.Parameters.Add(new OracleParameter("FIRM_PLTYPE", OracleDbType.Int64, 0, "FIRM_PLTYPE"));
            this.oracleInsertCommand8.Parameters.Add(new OracleParameter("FIRM_PFUNUM", OracleDbType.VarChar, 0, "FIRM_PFUNUM"));
            this.oracleInsertCommand8.Parameters.Add(new OracleParameter("REP_DATE", OracleDbType.Date, 0, "REP_DATE"));
            this.oracleInsertCommand8.Parameters.Add(new OracleParameter("FIRM_PFUNAME", OracleDbType.VarChar, 0, "FIRM_PFUNAME"));
            this.oracleInsertCommand8.Parameters.Add(new OracleParameter("FIRM_RUK", OracleDbType.VarChar, 0, "FIRM_RUK"));
            this.oracleInsertCommand8.Parameters.Add(new OracleParameter("FIRM_RUKINN", OracleDbType.VarChar, 0, "FIRM_RUKINN"));
            this.oracleInsertCommand8.Parameters.Add(new OracleParameter("FIRM_PFUOTV", OracleDbType.Int64, 0, "FIRM_PFUOTV"));
            this.oracleInsertCommand8.Parameters.Add(new OracleParameter("FIRM_BUH", OracleDbType.VarChar, 0, "FIRM_BUH"));
            this.oracleInsertCommand8.Parameters.Add(new OracleParameter("FIRM_BUHINN", OracleDbType.VarChar, 0, "FIRM_BUHINN"));
            this.oracleInsertCommand8.Parameters.Add(new OracleParameter("FIRM_PFUDEPT", OracleDbType.VarChar, 0, "FIRM_PFUDEPT"));
            this.oracleInsertCommand8.Parameters.Add(new OracleParameter("FORMDATE", OracleDbType.VarChar, 0, "FORMDATE"));
            this.oracleInsertCommand8.Parameters.Add(new OracleParameter("IDFORM", OracleDbType.Int64, 0, "IDFORM"));
            this.oracleUpdateCommand8.CommandText = "UPDATE FYR_ROZ_MAIN SET CODE = :CODE, CARDCODE = :CARDCODE, NUM_REG = :NUM_REG, NAME_DOC = :NAME_DOC, FIRM_EDRPOU = :FIRM_EDRPOU, FIRM_NAME = :FIRM_NAME, N2 = :N2, N3 = :N3, N4 = :N4, N5 = :N5, N6 = :N6, KPU_INN = :KPU_INN, KPU_FAM = :KPU_FAM, REP_PERDAT = :REP_PERDAT, REP_PERTYP = :REP_PERTYP, VD = :VD, FIRM_PLTYPE = :FIRM_PLTYPE, FIRM_PFUNUM = :FIRM_PFUNUM, REP_DATE = :REP_DATE, FIRM_PFUNAME = :FIRM_PFUNAME, FIRM_RUK = :FIRM_RUK, FIRM_RUKINN = :FIRM_RUKINN, FIRM_PFUOTV = :FIRM_PFUOTV, FIRM_BUH = :FIRM_BUH, FIRM_BUHINN = :FIRM_BUHINN, FIRM_PFUDEPT = :FIRM_PFUDEPT, FORMDATE = :FORMDATE, IDFORM = :IDFORM " +
                "WHERE CARDCODE = :Original_CARDCODE";
            this.oracleUpdateCommand8.Parameters.Add(new OracleParameter("CODE", OracleDbType.Int64, 0, "CODE"));
            this.oracleUpdateCommand8.Parameters.Add(new OracleParameter("CARDCODE", OracleDbType.Int64, 0, "CARDCODE"));
            this.oracleUpdateCommand8.Parameters.Add(new OracleParameter("NUM_REG", OracleDbType.VarChar, 0, "NUM_REG"));
            this.oracleUpdateCommand8.Parameters.Add(new OracleParameter("NAME_DOC", OracleDbType.VarChar, 0, "NAME_DOC"));
            this.oracleUpdateCommand8.Parameters.Add(new OracleParameter("FIRM_EDRPOU", OracleDbType.VarChar, 0, "FIRM_EDRPOU"));
            this.oracleUpdateCommand8.Parameters.Add(new OracleParameter("FIRM_NAME", OracleDbType.VarChar, 0, "FIRM_NAME"));
            this.oracleUpdateCommand8.Parameters.Add(new OracleParameter("N2", OracleDbType.VarChar, 0, "N2"));
            this.oracleUpdateCommand8.Parameters.Add(new OracleParameter("N3", OracleDbType.VarChar, 0, "N3"));
            this.oracleUpdateCommand8.Parameters.Add(new OracleParameter("N4", OracleDbType.VarChar, 0, "N4"));
            this.oracleUpdateCommand8.Parameters.Add(new OracleParameter("N5", OracleDbType.VarChar, 0, "N5"));
            this.oracleUpdateCommand8.Parameters.Add(new OracleParameter("N6", OracleDbType.VarChar, 0, "N6"));
            this.oracleUpdateCommand8.Parameters.Add(new OracleParameter("KPU_INN", OracleDbType.VarChar, 0, "KPU_INN"));
            this.oracleUpdateCommand8.Parameters.Add(new OracleParameter("KPU_FAM", OracleDbType.VarChar, 0, "KPU_FAM"));
            this.oracleUpdateCommand8.Parameters.Add(new OracleParameter("REP_PERDAT", OracleDbType.Date, 0, "REP_PERDAT"));
            this.oracleUpdateCommand8.Parameters.Add(new OracleParameter("REP_PERTYP", OracleDbType.Int64, 0, "REP_PERTYP"));
            this.oracleUpdateCommand8.Parameters.Add(new OracleParameter("VD", OracleDbType.VarChar, 0, "VD"));
            this.oracleUpdateCommand8.Parameters.Add(new OracleParameter("FIRM_PLTYPE", OracleDbType.Int64, 0, "FIRM_PLTYPE"));
            this.oracleUpdateCommand8.Parameters.Add(new OracleParameter("FIRM_PFUNUM", OracleDbType.VarChar, 0, "FIRM_PFUNUM"));
            this.oracleUpdateCommand8.Parameters.Add(new OracleParameter("REP_DATE", OracleDbType.Date, 0, "REP_DATE"));
            this.oracleUpdateCommand8.Parameters.Add(new OracleParameter("FIRM_PFUNAME", OracleDbType.VarChar, 0, "FIRM_PFUNAME"));
            this.oracleUpdateCommand8.Parameters.Add(new OracleParameter("FIRM_RUK", OracleDbType.VarChar, 0, "FIRM_RUK"));
            this.oracleUpdateCommand8.Parameters.Add(new OracleParameter("FIRM_RUKINN", OracleDbType.VarChar, 0, "FIRM_RUKINN"));
            this.oracleUpdateCommand8.Parameters.Add(new OracleParameter("FIRM_PFUOTV", OracleDbType.Int64, 0, "FIRM_PFUOTV"));
            this.oracleUpdateCommand8.Parameters.Add(new OracleParameter("FIRM_BUH", OracleDbType.VarChar, 0, "FIRM_BUH"));
            this.oracleUpdateCommand8.Parameters.Add(new OracleParameter("FIRM_BUHINN", OracleDbType.VarChar, 0, "FIRM_BUHINN"));
            this.oracleUpdateCommand8.Parameters.Add(new OracleParameter("FIRM_PFUDEPT", OracleDbType.VarChar, 0, "FIRM_PFUDEPT"));
            this.oracleUpdateCommand8.Parameters.Add(new OracleParameter("FORMDATE", OracleDbType.VarChar, 0, "FORMDATE"));
            this.oracleUpdateCommand8.Parameters.Add(new OracleParameter("IDFORM", OracleDbType.Int64, 0, "IDFORM"));
            this.oracleUpdateCommand8.Parameters.Add(new OracleParameter("Original_CARDCODE", OracleDbType.Int64, 0, "CARDCODE")).SourceVersion = DataRowVersion.Original;
            this.oracleDeleteCommand8.CommandText = "DELETE FROM FYR_ROZ_MAIN WHERE CARDCODE = :Original_CARDCODE";
            this.oracleDeleteCommand8.Parameters.Add(new OracleParameter("Original_CARDCODE", OracleDbType.Int64, 0, "CARDCODE")).SourceVersion = DataRowVersion.Original;
            this.daFYR_ROZ_MAIN.SelectCommand = this.oracleSelectCommand8;
            this.daFYR_ROZ_MAIN.InsertCommand = this.oracleInsertCommand8;
            this.daFYR_ROZ_MAIN.UpdateCommand = this.oracleUpdateCommand8;
            this.daFYR_ROZ_MAIN.DeleteCommand = this.oracleDeleteCommand8;

            // daFSPP_SRC: the FSPP_SRC rows; insert, update and delete by CODE.
            this.daFSPP_SRC = new OracleDataAdapter();
            this.oracleSelectCommand9 = new OracleCommand();
            this.oracleInsertCommand9 = new OracleCommand();
            this.oracleUpdateCommand9 = new OracleCommand();
            this.oracleDeleteCommand9 = new OracleCommand();
            this.oracleSelectCommand9.CommandText = @"SELECT * FROM FSPP_SRC WHERE (IDORG = :IDORG) /*AND_FILTER*/";
            this.oracleSelectCommand9.Parameters.Add(new OracleParameter("IDORG", OracleDbType.Int64));
            this.oracleInsertCommand9.CommandText = "INSERT INTO FSPP_SRC (CODE, REPYEAR, IDORG, PN, TAB1_A2, TAB1_A3, TAB1_A4, TAB1_A5, TAB1_A6, TAB1_A7, TAB1_A8, TAB1_SPRTYPE) " +
                "VALUES (:CODE, :REPYEAR, :IDORG, :PN, :TAB1_A2, :TAB1_A3, :TAB1_A4, :TAB1_A5, :TAB1_A6, :TAB1_A7, :TAB1_A8, :TAB1_SPRTYPE)";
            this.oracleInsertCommand9.Parameters.Add(new OracleParameter("CODE", OracleDbType.Int64, 0, "CODE"));
            this.oracleInsertCommand9.Parameters.Add(new OracleParameter("REPYEAR", OracleDbType.Integer, 0, "REPYEAR"));
            this.oracleInsertCommand9.Parameters.Add(new OracleParameter("IDORG", OracleDbType.Int64, 0, "IDORG"));
            this.oracleInsertCommand9.Parameters.Add(new OracleParameter("PN", OracleDbType.Integer, 0, "PN"));
            this.oracleInsertCommand9.Parameters.Add(new OracleParameter("TAB1_A2", OracleDbType.VarChar, 0, "TAB1_A2"));
            this.oracleInsertCommand9.Parameters.Add(new OracleParameter("TAB1_A3", OracleDbType.VarChar, 0, "TAB1_A3"));
            this.oracleInsertCommand9.Parameters.Add(new OracleParameter("TAB1_A4", OracleDbType.VarChar, 0, "TAB1_A4"));
            this.oracleInsertCommand9.Parameters.Add(new OracleParameter("TAB1_A5", OracleDbType.VarChar, 0, "TAB1_A5"));
            this.oracleInsertCommand9.Parameters.Add(new OracleParameter("TAB1_A6", OracleDbType.Date, 0, "TAB1_A6"));
            this.oracleInsertCommand9.Parameters.Add(new OracleParameter("TAB1_A7", OracleDbType.Date, 0, "TAB1_A7"));
            this.oracleInsertCommand9.Parameters.Add(new OracleParameter("TAB1_A8", OracleDbType.VarChar, 0, "TAB1_A8"));
            this.oracleInsertCommand9.Parameters.Add(new OracleParameter("TAB1_SPRTYPE", OracleDbType.Integer, 0, "TAB1_SPRTYPE"));
            this.oracleUpdateCommand9.CommandText = "UPDATE FSPP_SRC SET CODE = :CODE, REPYEAR = :REPYEAR, IDORG = :IDORG, PN = :PN, TAB1_A2 = :TAB1_A2, TAB1_A3 = :TAB1_A3, TAB1_A4 = :TAB1_A4, TAB1_A5 = :TAB1_A5, TAB1_A6 = :TAB1_A6, TAB1_A7 = :TAB1_A7, TAB1_A8 = :TAB1_A8, TAB1_SPRTYPE = :TAB1_SPRTYPE " +
                "WHERE CODE = :Original_CODE";
            this.oracleUpdateCommand9.Parameters.Add(new OracleParameter("CODE", OracleDbType.Int64, 0, "CODE"));
            this.oracleUpdateCommand9.Parameters.Add(new OracleParameter("REPYEAR", OracleDbType.Integer, 0, "REPYEAR"));
            this.oracleUpdateCommand9.Parameters.Add(new OracleParameter("IDORG", OracleDbType.Int64, 0, "IDORG"));
            this.oracleUpdateCommand9.Parameters.Add(new OracleParameter("PN", OracleDbType.Integer, 0, "PN"));
            this.oracleUpdateCommand9.Parameters.Add(new OracleParameter("TAB1_A2", OracleDbType.VarChar, 0, "TAB1_A2"));
            this.oracleUpdateCommand9.Parameters.Add(new OracleParameter("TAB1_A3", OracleDbType.VarChar, 0, "TAB1_A3"));
            this.oracleUpdateCommand9.Parameters.Add(new OracleParameter("TAB1_A4", OracleDbType.VarChar, 0, "TAB1_A4"));
            this.oracleUpdateCommand9.Parameters.Add(new OracleParameter("TAB1_A5", OracleDbType.VarChar, 0, "TAB1_A5"));
            this.oracleUpdateCommand9.Parameters.Add(new OracleParameter("TAB1_A6", OracleDbType.Date, 0, "TAB1_A6"));
            this.oracleUpdateCommand9.Parameters.Add(new OracleParameter("TAB1_A7", OracleDbType.Date, 0, "TAB1_A7"));
            this.oracleUpdateCommand9.Parameters.Add(new OracleParameter("TAB1_A8", OracleDbType.VarChar, 0, "TAB1_A8"));
            this.oracleUpdateCommand9.Parameters.Add(new OracleParameter("TAB1_SPRTYPE", OracleDbType.Integer, 0, "TAB1_SPRTYPE"));
            this.oracleUpdateCommand9.Parameters.Add(new OracleParameter("Original_CODE", OracleDbType.Int64, 0, "CODE")).SourceVersion = DataRowVersion.Original;
            this.oracleDeleteCommand9.CommandText = "DELETE FROM FSPP_SRC WHERE CODE = :Original_CODE";
            this.oracleDeleteCommand9.Parameters.Add(new OracleParameter("Original_CODE", OracleDbType.Int64, 0, "CODE")).SourceVersion = DataRowVersion.Original;
            this.daFSPP_SRC.SelectCommand = this.oracleSelectCommand9;
            this.daFSPP_SRC.InsertCommand = this.oracleInsertCommand9;
            this.daFSPP_SRC.UpdateCommand = this.oracleUpdateCommand9;
            this.daFSPP_SRC.DeleteCommand = this.oracleDeleteCommand9;
        }
    }
}
