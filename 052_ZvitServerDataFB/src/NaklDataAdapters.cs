/*
 * Builds Firebird commands that read and save three tables, FJ1201501_MAIN, FJ1201501_TAB1 and
 * FJ1201501_TAB2, through ADO.NET DataTables. Each region pairs a select method with an adapter
 * method. The select method returns a parameterized FbCommand that the caller fills in and runs.
 * The adapter method returns an FbDataAdapter that holds only insert, update and delete commands
 * for FbDataAdapter.Update. The main select finds rows by IDOrg, PerType, PerDate and RstType
 * through a join to Card. Both detail selects take a CardCode, the key that the main adapter's
 * update and delete use. Every adapter parameter comes from NewParam, which binds it to the
 * DataTable column of the same name, so select column names and parameter names must stay
 * identical.
 */
namespace ZvitServerDataFB
{
    /// <summary>
    /// The class holds no fields, so every call builds new command and adapter objects. Callers may
    /// keep several at once without sharing state. Nothing here disposes what it returns, so the
    /// caller owns each returned object.
    /// </summary>
    internal static class NaklDataAdapters
    {
        /// <summary>
        /// Creates one parameter bound to a DataTable column for FbDataAdapter.Update. When
        /// sourceColumn is null or empty, the parameter name itself becomes the column name, so
        /// NewParam("RECNO", ...) reads the RECNO column. Only the Original_ key parameters pass an
        /// explicit column, such as "CARDCODE", because their own names match no column. rowVersion
        /// picks which copy of the row is read: Current for values being written, Original for the
        /// key that finds the stored record.
        /// </summary>
        private static FirebirdSql.Data.FirebirdClient.FbParameter NewParam(string nm, FirebirdSql.Data.FirebirdClient.FbDbType dbType = FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, string sourceColumn = null, System.Data.DataRowVersion rowVersion = System.Data.DataRowVersion.Current)
        {
            // Names given here carry no leading @, while the SQL placeholders do; the placeholder
            // name after the @ is the one to copy when adding a parameter.
            FirebirdSql.Data.FirebirdClient.FbParameter param = new FirebirdSql.Data.FirebirdClient.FbParameter(nm, dbType);
            // IsNullOrEmpty makes an empty sourceColumn behave like null, so passing "" also falls
            // back to the parameter name.
            if (System.String.IsNullOrEmpty(sourceColumn))
                param.SourceColumn = nm;
            else
                param.SourceColumn = sourceColumn;
            // SourceVersion matters only when the adapter reads the value from a DataRow. A row
            // marked Deleted exposes only its Original version, which is why every delete command
            // below reads its key as Original.
            param.SourceVersion = rowVersion;
            return param;
        }

        #region FJ1201501_MAIN
        /// <summary>
        /// Returns an unexecuted command that reads FJ1201501_MAIN rows for one IDOrg and period,
        /// filtered by RstType. The caller must set the Value of IDOrg, PerDate, PerType and
        /// RstType before running it. FJ1201501_MAIN.* returns every table column, so a column
        /// added to the table appears in the result with no change here. That column still has to
        /// be added by hand to the insert and update commands in GetNaklRst0Adapter.
        /// </summary>
        public static FirebirdSql.Data.FirebirdClient.FbCommand GetNaklRst0Select(FirebirdSql.Data.FirebirdClient.FbConnection con)
        {
            // Only CommandText and Parameters are set on this command; connection state,
            // transaction and timeout are left to the caller.
            FirebirdSql.Data.FirebirdClient.FbCommand cmd = con.CreateCommand();

            // The RstType test has two branches. The first matches a row whose stored RSTTYPE
            // equals @RstType; a null RSTTYPE is turned into -1, so it never passes this branch
            // for a RstType of 0 or more. The second branch covers rows whose RSTTYPE is null or 0
            // and chooses them by Card.Form, with one Form list for each RstType from 0 to 33.
            // Example with @RstType = 5: a row stored with RSTTYPE 5 matches at once, and a null
            // RSTTYPE matches only for Form 5842, 5869, 6322 or 6325.
            cmd.CommandText = @"SELECT 
                        FJ1201501_MAIN.*
                    FROM 
                        FJ1201501_MAIN , Card 
                    WHERE 
                        FJ1201501_MAIN.CardCode = Card.Code
                    AND 
                        ( 
                            (
                                COALESCE(FJ1201501_MAIN.RSTTYPE,-1) = @RstType
                            )
                           OR
                          (
                              COALESCE(FJ1201501_MAIN.RSTTYPE,0) = 0
                              AND
                              (
                                  ( @RstType = 0 AND Card.Form IN (2654, 4311, 4763))
                              OR
                                  ( @RstType = 1 AND Card.Form IN (4762))
                              OR
                                  ( @RstType = 2 AND Card.Form IN (4766))
                              OR
                                  ( @RstType = 3 AND Card.Form IN (4764, 4765))
                              OR
                                  ( @RstType = 4 AND Card.Form IN (5059))
                              OR
                                  ( @RstType = 5 AND CARD.FORM IN (5842, 5869, 6322, 6325))
                              OR
                                  ( @RstType = 6 AND CARD.FORM IN (5865, 6321))
                              OR
                                  ( @RstType = 7 AND CARD.FORM IN (5868, 6323))
                              OR
                                  ( @RstType = 8 AND CARD.FORM IN (5969, 6324))
                              OR
                                  ( @RstType = 9 AND CARD.FORM IN (6712))
                              OR
                                  ( @RstType = 10 AND CARD.FORM IN (6719))	
                              OR
                                  ( @RstType = 11 AND CARD.FORM IN (6720))
                              OR
                                  ( @RstType = 12 AND CARD.FORM IN (6721)) 
                              OR
                                  ( @RstType = 13 AND CARD.FORM IN (6722))
                              OR
                                  ( @RstType = 14 AND CARD.FORM IN (9023))
                              OR
                                  ( @RstType = 15 AND CARD.FORM IN (9025))
                              OR 
                                  ( @RstType = 16 AND CARD.FORM IN (9026))
                              OR
                                  ( @RstType = 17 AND CARD.FORM IN (9027))
                              OR
                                  ( @RstType = 18 AND CARD.FORM IN (9024))
                              OR
                                  ( @RstType = 19 AND CARD.FORM IN (10405))
                              OR
                                  ( @RstType = 20 AND CARD.FORM IN (10407))
                              OR
                                  ( @RstType = 21 AND CARD.FORM IN (10408))
                              OR
                                  ( @RstType = 22 AND CARD.FORM IN (10409))
                              OR
                                  ( @RstType = 23 AND CARD.FORM IN (10406))
                              OR
                                  ( @RstType = 24 AND CARD.FORM IN (11249))
                              OR
                                  ( @RstType = 25 AND CARD.FORM IN (11251))
                              OR
                                  ( @RstType = 26 AND CARD.FORM IN (11252))
                              OR
                                  ( @RstType = 27 AND CARD.FORM IN (11253))
                              OR
                                  ( @RstType = 28 AND CARD.FORM IN (11250)) 
                              OR
                                  ( @RstType = 29 AND CARD.FORM IN (11664))
                              OR
                                  ( @RstType = 30 AND CARD.FORM IN (11667))
                              OR
                                  ( @RstType = 31 AND CARD.FORM IN (11668))
                              OR
                                  ( @RstType = 32 AND CARD.FORM IN (11669))
                              OR
                                  ( @RstType = 33 AND CARD.FORM IN (11665)) 
                              )
                           )
                        )
                    AND 
                        Card.PerType = @PerType
                    AND 
                       Card.PerDate = @PerDate
                    AND
                       Card.MOVETYPE = 0
                    AND
                       Card.IDOrg = @IDOrg
                    AND
                       ( CARD.DELETED IS NULL OR CARD.DELETED <> 1 )";

            // Each of the four parameters is added once, though RstType appears many times in the
            // SQL; named placeholders let one value serve every occurrence. A stored RSTTYPE of 0
            // passes both branches. Such a row is returned for @RstType = 0 whatever the card's
            // Form. It is also returned for any other RstType whose Form list holds that Form. For
            // example, a RSTTYPE 0 row on a Form 4762 card comes back for both 0 and 1.
            cmd.Parameters.AddRange(new[] {
                NewParam("IDOrg", FirebirdSql.Data.FirebirdClient.FbDbType.Numeric,     null , System.Data.DataRowVersion.Current),
                NewParam("PerDate", FirebirdSql.Data.FirebirdClient.FbDbType.Date, null, System.Data.DataRowVersion.Current),
                NewParam("PerType", FirebirdSql.Data.FirebirdClient.FbDbType.Numeric,     null, System.Data.DataRowVersion.Current),
                NewParam("RstType", FirebirdSql.Data.FirebirdClient.FbDbType.Numeric,     null, System.Data.DataRowVersion.Current),
            });

            // Besides RstType, a row is returned only if its Card matches IDOrg, PerType and
            // PerDate, has MOVETYPE 0, and has DELETED null or other than 1. The IS NULL test is
            // needed because DELETED <> 1 is not true for a null DELETED, which would hide cards
            // never marked. The join is an inner join, so a main row whose CardCode has no Card
            // row is never returned.
            return cmd;
        }

        /// <summary>
        /// Returns an adapter whose commands save changes from a DataTable filled by
        /// GetNaklRst0Select back into FJ1201501_MAIN. Update uses the insert command for Added
        /// rows, the update command for Modified rows and the delete command for Deleted rows. Rows
        /// are found by CARDCODE alone, so an update or delete touches every stored row with that
        /// CARDCODE. No SelectCommand is assigned, so filling goes through the separate select
        /// command.
        /// </summary>
        public static FirebirdSql.Data.FirebirdClient.FbDataAdapter GetNaklRst0Adapter(FirebirdSql.Data.FirebirdClient.FbConnection con)
        {
            // The adapter is created with no connection of its own; each command assigned below
            // carries con.
            FirebirdSql.Data.FirebirdClient.FbDataAdapter da = new FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            // Each command is made by con.CreateCommand, so all three run on the caller's
            // connection object.
            da.InsertCommand = con.CreateCommand();
            // The row's values are sent as they are, including CODE and CARDCODE and including
            // nulls; nothing in this class assigns key values. A column added here must be added
            // in three places kept in step: the column list, the VALUES list at the same position,
            // and the parameter array below. INSERT pairs the two lists by position, not by name.
            da.InsertCommand.CommandText = @"INSERT INTO FJ1201501_MAIN
                    (CARDCODE, RECNO, FIRM_NAME, FIRM_INN, FIRM_SRPNDS,
                    N1, N2, N3, A1_6, A1_7, A1_8, A1_9, A1_10, A1_11,
                    A1_12, A1_13, A1_14, A2_7, A2_8, A2_9, A2_10, A2_11,
                    FIRM_EDRPOU, REP_KS, FIRM_STFOND, A2_6, REP_NYEAR,
                    FIRM_ADR, KV, MN, NUMDOC, RSTTYPE, R0G1S, R0G2S,
                    R0G3S, R0G4, R0G5, CODE, N4, A3_6, A3_7, A3_8, A3_9,
                    A3_10, A3_11, A3_12, A3_13, A3_14, A4_6, A4_7, A4_8,
                    A4_9, A4_10, A4_11, HZ, HZN, HNP, REP_DATE, RUK, BUH,
                    FIZ, FIRM_RUKINN, FIRM_BUHINN, FIRM_RUK, FIRM_BUH, A2_13,
                    A4_13, HKV, A2_71, A2_81, A2_14, A4_71, A4_81, A4_14, A1_71,
                    A1_81, A1_72, A1_82, A3_71, A3_81, A3_72, A3_82, A1_91, A1_101,
                    A1_111, A1_121, A3_91, A3_101, A3_111, A3_121, A1_90, A1_100,
                    A1_110, A1_120, A3_90, A3_100, A3_110, A3_120)
                  VALUES 
                    (@CARDCODE, @RECNO, @FIRM_NAME, @FIRM_INN, @FIRM_SRPNDS,
                    @N1, @N2, @N3, @A1_6, @A1_7, @A1_8, @A1_9, @A1_10, @A1_11,
                    @A1_12, @A1_13, @A1_14, @A2_7, @A2_8, @A2_9, @A2_10, @A2_11,
                    @FIRM_EDRPOU, @REP_KS, @FIRM_STFOND, @A2_6, @REP_NYEAR,
                    @FIRM_ADR, @KV, @MN, @NUMDOC, @RSTTYPE, @R0G1S, @R0G2S,
                    @R0G3S, @R0G4, @R0G5, @CODE, @N4, @A3_6, @A3_7, @A3_8, @A3_9,
                    @A3_10, @A3_11, @A3_12, @A3_13, @A3_14, @A4_6, @A4_7, @A4_8,
                    @A4_9, @A4_10, @A4_11, @HZ, @HZN, @HNP, @REP_DATE, @RUK, @BUH,
                    @FIZ, @FIRM_RUKINN, @FIRM_BUHINN, @FIRM_RUK, @FIRM_BUH, @A2_13,
                    @A4_13, @HKV, @A2_71, @A2_81, @A2_14, @A4_71, @A4_81, @A4_14, @A1_71,
                    @A1_81, @A1_72, @A1_82, @A3_71, @A3_81, @A3_72, @A3_82, @A1_91, @A1_101,
                    @A1_111, @A1_121, @A3_91, @A3_101, @A3_111, @A3_121, @A1_90, @A1_100,
                    @A1_110, @A1_120, @A3_90, @A3_100, @A3_110, @A3_120)";
            // Every parameter reads the Current version of the column with its own name. The
            // FbDbType decides how a value is sent. All A columns, R0G4, R0G5 and FIRM_STFOND go
            // as Double. N1, N2 and REP_DATE go as Date. Codes and counts such as RECNO, KV, MN
            // and HZ go as Integer, and RSTTYPE goes as SmallInt. Names and identifiers such as
            // FIRM_INN and FIRM_EDRPOU go as VarChar.
            da.InsertCommand.Parameters.AddRange(new[] {
                NewParam("CARDCODE", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,     null, System.Data.DataRowVersion.Current),
                NewParam("RECNO", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,     null, System.Data.DataRowVersion.Current),
                NewParam("FIRM_NAME", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,null, System.Data.DataRowVersion.Current),
                NewParam("FIRM_INN", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,null, System.Data.DataRowVersion.Current),
                NewParam("FIRM_SRPNDS", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,null, System.Data.DataRowVersion.Current),
                NewParam("N1", FirebirdSql.Data.FirebirdClient.FbDbType.Date,         null, System.Data.DataRowVersion.Current),
                NewParam("N2", FirebirdSql.Data.FirebirdClient.FbDbType.Date,         null, System.Data.DataRowVersion.Current),
                NewParam("N3", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,null, System.Data.DataRowVersion.Current),
                NewParam("A1_6", FirebirdSql.Data.FirebirdClient.FbDbType.Double,       null, System.Data.DataRowVersion.Current),
                NewParam("A1_7", FirebirdSql.Data.FirebirdClient.FbDbType.Double,       null, System.Data.DataRowVersion.Current),
                NewParam("A1_8", FirebirdSql.Data.FirebirdClient.FbDbType.Double,       null, System.Data.DataRowVersion.Current),
                NewParam("A1_9", FirebirdSql.Data.FirebirdClient.FbDbType.Double,       null, System.Data.DataRowVersion.Current),
                NewParam("A1_10", FirebirdSql.Data.FirebirdClient.FbDbType.Double,       null, System.Data.DataRowVersion.Current),
                NewParam("A1_11", FirebirdSql.Data.FirebirdClient.FbDbType.Double,       null, System.Data.DataRowVersion.Current),
                NewParam("A1_12", FirebirdSql.Data.FirebirdClient.FbDbType.Double,       null, System.Data.DataRowVersion.Current),
                NewParam("A1_13", FirebirdSql.Data.FirebirdClient.FbDbType.Double,       null, System.Data.DataRowVersion.Current),
                NewParam("A1_14", FirebirdSql.Data.FirebirdClient.FbDbType.Double,       null, System.Data.DataRowVersion.Current),
                NewParam("A2_7", FirebirdSql.Data.FirebirdClient.FbDbType.Double,       null, System.Data.DataRowVersion.Current),
                NewParam("A2_8", FirebirdSql.Data.FirebirdClient.FbDbType.Double,       null, System.Data.DataRowVersion.Current),
                NewParam("A2_9", FirebirdSql.Data.FirebirdClient.FbDbType.Double,       null, System.Data.DataRowVersion.Current),
                NewParam("A2_10", FirebirdSql.Data.FirebirdClient.FbDbType.Double,       null, System.Data.DataRowVersion.Current),
                NewParam("A2_11", FirebirdSql.Data.FirebirdClient.FbDbType.Double,       null, System.Data.DataRowVersion.Current),
                NewParam("FIRM_EDRPOU", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null ,System.Data.DataRowVersion.Current),
                NewParam("REP_KS", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null ,System.Data.DataRowVersion.Current),
                NewParam("FIRM_STFOND", FirebirdSql.Data.FirebirdClient.FbDbType.Double,       null ,System.Data.DataRowVersion.Current),
                NewParam("A2_6", FirebirdSql.Data.FirebirdClient.FbDbType.Double,       null,   System.Data.DataRowVersion.Current),
                NewParam("REP_NYEAR", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,       null, System.Data.DataRowVersion.Current),
                NewParam("FIRM_ADR", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,       null, System.Data.DataRowVersion.Current),
                NewParam("KV", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,      null, System.Data.DataRowVersion.Current),
                NewParam("MN", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,     null, System.Data.DataRowVersion.Current),
                NewParam("NUMDOC", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null, System.Data.DataRowVersion.Current),
                NewParam("RSTTYPE", FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt,    null, System.Data.DataRowVersion.Current),
                NewParam("R0G1S", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,     null, System.Data.DataRowVersion.Current),
                NewParam("R0G2S", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,      null, System.Data.DataRowVersion.Current),
                NewParam("R0G3S", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,      null, System.Data.DataRowVersion.Current),
                NewParam("R0G4", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("R0G5", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("CODE", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,     null, System.Data.DataRowVersion.Current),
                NewParam("N4", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null , System.Data.DataRowVersion.Current),
                NewParam("A3_6", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                NewParam("A3_7", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("A3_8", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("A3_9", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("A3_10", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("A3_11", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("A3_12", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("A3_13", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("A3_14", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("A4_6", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("A4_7", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("A4_8", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("A4_9", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("A4_10", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("A4_11", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("HZ", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,     null,  System.Data.DataRowVersion.Current),
                NewParam("HZN", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,     null , System.Data.DataRowVersion.Current),
                NewParam("HNP", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,     null  , System.Data.DataRowVersion.Current),
                NewParam("REP_DATE", FirebirdSql.Data.FirebirdClient.FbDbType.Date,         null , System.Data.DataRowVersion.Current),     
                NewParam("RUK", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null , System.Data.DataRowVersion.Current),
                NewParam("BUH", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null , System.Data.DataRowVersion.Current),
                NewParam("FIZ", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null, System.Data.DataRowVersion.Current),
                NewParam("FIRM_RUKINN", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null,  System.Data.DataRowVersion.Current),
                NewParam("FIRM_BUHINN", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null , System.Data.DataRowVersion.Current),
                NewParam("FIRM_RUK", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null, System.Data.DataRowVersion.Current),
                NewParam("FIRM_BUH",FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, null, System.Data.DataRowVersion.Current),
                NewParam("A2_13", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                NewParam("A4_13", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("HKV", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,     null, System.Data.DataRowVersion.Current),
                NewParam("A2_71", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("A2_81", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("A2_14", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("A4_71", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("A4_81", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                NewParam("A4_14", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                NewParam("A1_71", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                NewParam("A1_81", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                NewParam("A1_72", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                NewParam("A1_82", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                NewParam("A3_71", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                NewParam("A3_81", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                NewParam("A3_72", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                NewParam("A3_82", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                NewParam("A1_91", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                NewParam("A1_101", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                NewParam("A1_111", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                NewParam("A1_121", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                NewParam("A3_91", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                NewParam("A3_101", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                NewParam("A3_111", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                NewParam("A3_121", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                NewParam("A1_90", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                NewParam("A1_100", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                NewParam("A1_110", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                NewParam("A1_120", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                NewParam("A3_90", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                NewParam("A3_100", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                NewParam("A3_110", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                NewParam("A3_120", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current)});
            // NewParam is called again for each column rather than reusing the insert's
            // parameters, so the update command has FbParameter objects of its own.
            da.UpdateCommand = con.CreateCommand();
            // SET lists every column, CARDCODE included, while WHERE uses @Original_CARDCODE. A
            // row whose CARDCODE was edited in the DataTable therefore still updates the record it
            // was loaded from. Every column is rewritten, not only changed ones, so a column the
            // DataTable holds as null is stored as null. Only CARDCODE is compared, so values in
            // other columns of that record are replaced by this row's values whatever they hold
            // now.
            da.UpdateCommand.CommandText = @"UPDATE FJ1201501_MAIN 
                    SET CARDCODE = @CARDCODE, RECNO = @RECNO,
                        FIRM_NAME = @FIRM_NAME, FIRM_INN = @FIRM_INN,
                        FIRM_SRPNDS = @FIRM_SRPNDS, N1 = @N1, N2 = @N2,
                        N3 = @N3, A1_6 = @A1_6, A1_7 = @A1_7, A1_8 = @A1_8,
                        A1_9 = @A1_9, A1_10 = @A1_10, A1_11 = @A1_11,
                        A1_12 = @A1_12, A1_13 = @A1_13, A1_14 = @A1_14,
                        A2_7 = @A2_7, A2_8 = @A2_8, A2_9 = @A2_9, A2_10 = @A2_10,
                        A2_11 = @A2_11, FIRM_EDRPOU = @FIRM_EDRPOU,
                        REP_KS = @REP_KS, FIRM_STFOND = @FIRM_STFOND,
                        A2_6 = @A2_6, REP_NYEAR = @REP_NYEAR, FIRM_ADR = @FIRM_ADR,
                        KV = @KV, MN = @MN, NUMDOC = @NUMDOC, RSTTYPE = @RSTTYPE,
                        R0G1S = @R0G1S, R0G2S = @R0G2S, R0G3S = @R0G3S,
                        R0G4 = @R0G4, R0G5 = @R0G5, CODE = @CODE, N4 = @N4,
                        A3_6 = @A3_6, A3_7 = @A3_7, A3_8 = @A3_8, A3_9 = @A3_9,
                        A3_10 = @A3_10, A3_11 = @A3_11, A3_12 = @A3_12,
                        A3_13 = @A3_13, A3_14 = @A3_14, A4_6 = @A4_6, A4_7 = @A4_7,
                        A4_8 = @A4_8, A4_9 = @A4_9, A4_10 = @A4_10, A4_11 = @A4_11,
                        HZ=@HZ, HZN=@HZN, HNP=@HNP, REP_DATE=@REP_DATE, RUK=@RUK,
                        BUH=@BUH, FIZ=@FIZ, FIRM_RUKINN=@FIRM_RUKINN,
                        FIRM_BUHINN=@FIRM_BUHINN, FIRM_RUK=@FIRM_RUK,
                        FIRM_BUH=@FIRM_BUH, A2_13=@A2_13, A4_13=@A4_13,
                        HKV=@HKV, A2_71=@A2_71, A2_81=@A2_81, A2_14=@A2_14,
                        A4_71=@A4_71, A4_81=@A4_81, A4_14=@A4_14, A1_71=@A1_71,
                        A1_81=@A1_81, A1_72=@A1_72, A1_82=@A1_82, A3_71=@A3_71,
                        A3_81=@A3_81, A3_72=@A3_72, A3_82=@A3_82, A1_91=@A1_91,
                        A1_101=@A1_101, A1_111=@A1_111, A1_121=@A1_121, A3_91=@A3_91,
                        A3_101=@A3_101, A3_111=@A3_111, A3_121=@A3_121, A1_90=@A1_90,
                        A1_100=@A1_100, A1_110=@A1_110, A1_120=@A1_120, A3_90=@A3_90,
                        A3_100=@A3_100, A3_110=@A3_110, A3_120=@A3_120
                    WHERE ((CARDCODE = @Original_CARDCODE))";
            // The list is written two per line and does not follow the SQL order;
            // Original_CARDCODE sits between A4_11 and HZ. Placeholders are named, so names and
            // types are what count, and a new column needs both a parameter here and an entry in
            // SET. Original_CARDCODE reads the CARDCODE column's Original version. For a row
            // loaded by Fill, that is the value read from the database, even after the row's
            // CARDCODE is edited.
            da.UpdateCommand.Parameters.AddRange(new[] {
                 NewParam("CARDCODE", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,     null, System.Data.DataRowVersion.Current),
                 NewParam("RECNO", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,     null, System.Data.DataRowVersion.Current),
                 NewParam("FIRM_NAME", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,null, System.Data.DataRowVersion.Current),
                 NewParam("FIRM_INN", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,null, System.Data.DataRowVersion.Current),
                 NewParam("FIRM_SRPNDS", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,null, System.Data.DataRowVersion.Current),
                 NewParam("N1", FirebirdSql.Data.FirebirdClient.FbDbType.Date,     null, System.Data.DataRowVersion.Current),
                 NewParam("N2", FirebirdSql.Data.FirebirdClient.FbDbType.Date,     null, System.Data.DataRowVersion.Current),
                 NewParam("N3", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null, System.Data.DataRowVersion.Current),
                 NewParam("A1_6", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current), NewParam("A1_7", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                 NewParam("A1_8", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current), NewParam("A1_9", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                 NewParam("A1_10", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current), NewParam("A1_11", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                 NewParam("A1_12", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current), NewParam("A1_13", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                 NewParam("A1_14", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current), NewParam("A2_7", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                 NewParam("A2_8", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current), NewParam("A2_9", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                 NewParam("A2_10", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current), NewParam("A2_11", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                 NewParam("FIRM_EDRPOU", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null , System.Data.DataRowVersion.Current), NewParam("REP_KS", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null, System.Data.DataRowVersion.Current),
                 NewParam("FIRM_STFOND", FirebirdSql.Data.FirebirdClient.FbDbType.Double,       null, System.Data.DataRowVersion.Current), NewParam("A2_6", FirebirdSql.Data.FirebirdClient.FbDbType.Double,       null, System.Data.DataRowVersion.Current),
                 NewParam("REP_NYEAR", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,       null , System.Data.DataRowVersion.Current), NewParam("FIRM_ADR", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,       null , System.Data.DataRowVersion.Current),
                 NewParam("KV", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,      null , System.Data.DataRowVersion.Current), NewParam("MN", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,     null , System.Data.DataRowVersion.Current),
                 NewParam("NUMDOC", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null, System.Data.DataRowVersion.Current), NewParam("RSTTYPE", FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt,    null , System.Data.DataRowVersion.Current),
                 NewParam("R0G1S", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,     null , System.Data.DataRowVersion.Current), NewParam("R0G2S", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,      null, System.Data.DataRowVersion.Current),
                 NewParam("R0G3S", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,      null, System.Data.DataRowVersion.Current), NewParam("R0G4", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                 NewParam("R0G5", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current), NewParam("CODE", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,     null, System.Data.DataRowVersion.Current),
                 NewParam("N4", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null, System.Data.DataRowVersion.Current), NewParam("A3_6", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                 NewParam("A3_7", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current), NewParam("A3_8", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                 NewParam("A3_9", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current), NewParam("A3_10", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                 NewParam("A3_11", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current), NewParam("A3_12", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                 NewParam("A3_13", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current), NewParam("A3_14", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                 NewParam("A4_6", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current), NewParam("A4_7", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                 NewParam("A4_8", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current), NewParam("A4_9", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                 NewParam("A4_10", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current), NewParam("A4_11", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                 NewParam("Original_CARDCODE", FirebirdSql.Data.FirebirdClient.FbDbType.Integer, "CARDCODE", System.Data.DataRowVersion.Original), NewParam("HZ", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,     null, System.Data.DataRowVersion.Current),
                 NewParam("HZN", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,     null , System.Data.DataRowVersion.Current), NewParam("HNP", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,     null , System.Data.DataRowVersion.Current),
                 NewParam("REP_DATE", FirebirdSql.Data.FirebirdClient.FbDbType.Date,         null , System.Data.DataRowVersion.Current), NewParam("RUK", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null, System.Data.DataRowVersion.Current),
                 NewParam("BUH", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null , System.Data.DataRowVersion.Current), NewParam("FIZ", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null, System.Data.DataRowVersion.Current),
                 NewParam("FIRM_RUKINN", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null, System.Data.DataRowVersion.Current), NewParam("FIRM_BUHINN", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null, System.Data.DataRowVersion.Current),
                 NewParam("FIRM_RUK", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null, System.Data.DataRowVersion.Current), NewParam("FIRM_BUH", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null, System.Data.DataRowVersion.Current),
                 NewParam("A2_13", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current), NewParam("A4_13", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                 NewParam("HKV", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,     null , System.Data.DataRowVersion.Current), NewParam("A2_71", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                 NewParam("A2_81", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current), NewParam("A2_14", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                 NewParam("A4_71", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current), NewParam("A4_81", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                 NewParam("A4_14", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current), NewParam("A1_71", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                 NewParam("A1_81", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current), NewParam("A1_72", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                 NewParam("A1_82", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current), NewParam("A3_71", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                 NewParam("A3_81", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current), NewParam("A3_72", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                 NewParam("A3_82", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current), NewParam("A1_91", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                 NewParam("A1_101", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current), NewParam("A1_111", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                 NewParam("A1_121", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current), NewParam("A3_91", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                 NewParam("A3_101", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current), NewParam("A3_111", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                 NewParam("A3_121", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current), NewParam("A1_90", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                 NewParam("A1_100", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current), NewParam("A1_110", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                 NewParam("A1_120", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current), NewParam("A3_90", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                 NewParam("A3_100", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current), NewParam("A3_110", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                 NewParam("A3_120", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current)});
            // Only rows removed with DataRow.Delete reach this command; a row taken out with
            // Rows.Remove is no longer tracked, so nothing is sent for it.
            da.DeleteCommand = con.CreateCommand();
            // The delete matches CARDCODE alone, so it removes every stored FJ1201501_MAIN row
            // with that value. This command does not touch FJ1201501_TAB1 or FJ1201501_TAB2, whose
            // rows carry their own CardCode.
            da.DeleteCommand.CommandText = "DELETE FROM FJ1201501_MAIN WHERE ((CARDCODE = @Original_CARDCODE))";
            // This is the delete's only parameter. It holds the CARDCODE the row had when it was
            // loaded or when AcceptChanges last ran, so an edit made before deleting does not
            // change which record is removed.
            da.DeleteCommand.Parameters.AddRange(new[] {
                                    NewParam("Original_CARDCODE", FirebirdSql.Data.FirebirdClient.FbDbType.Integer, "CARDCODE", System.Data.DataRowVersion.Original)});
            // The adapter has no TableMappings, so Update takes each parameter's SourceColumn
            // straight from the column names of the table it is given. That table needs a column
            // for every parameter listed above.
            return da;
        }
        #endregion

        #region FJ1201501_TAB1
        public static FirebirdSql.Data.FirebirdClient.FbCommand GetNaklRst1Select(FirebirdSql.Data.FirebirdClient.FbConnection con)
        {
            // There is no join to Card here. Rows are chosen by CardCode alone, with no check of
            // the card's period, IDOrg or DELETED value.
            FirebirdSql.Data.FirebirdClient.FbCommand cmd = con.CreateCommand();
            // Six columns are read through COALESCE, each with an alias equal to its column name.
            // TAB1_NREZ, TAB1_KOR, TAB1_KM, TAB1_D2 and TAB1_CX default to 0, and TAB1_WMDTYPE
            // defaults to 1. The alias keeps the DataTable column name equal to the parameter name
            // that NewParam maps. A stored null arrives as the default value. If that row is then
            // modified and saved, the default is written back; a null TAB1_WMDTYPE, for instance,
            // becomes 1 in the database.
            cmd.CommandText = @"SELECT 
                    FJ1201501_TAB1.Code, 
                    FJ1201501_TAB1.RecNo,
                    FJ1201501_TAB1.TAB1_A1, 
                    FJ1201501_TAB1.TAB1_A2, 
                    FJ1201501_TAB1.TAB1_A3, 
                    FJ1201501_TAB1.TAB1_A4, 
                    FJ1201501_TAB1.TAB1_A5U, 
                    FJ1201501_TAB1.TAB1_A5, 
                    FJ1201501_TAB1.TAB1_A6, 
                    FJ1201501_TAB1.TAB1_A7, 
                    FJ1201501_TAB1.TAB1_A8, 
                    FJ1201501_TAB1.TAB1_A9, 
                    FJ1201501_TAB1.TAB1_A10, 
                    FJ1201501_TAB1.TAB1_A11, 
                    FJ1201501_TAB1.TAB1_A12, 
                    FJ1201501_TAB1.TAB1_A13, 
                    FJ1201501_TAB1.TAB1_A14, 
                    FJ1201501_TAB1.CardCode, 
                    FJ1201501_TAB1.NaklCode, 
                    FJ1201501_TAB1.NaklType, 
                    FJ1201501_TAB1.PKRED, 
                    COALESCE(FJ1201501_TAB1.TAB1_NREZ,0) TAB1_NREZ, 
                                   FJ1201501_TAB1.TAB1_WMDTYPE_STR, 
                    COALESCE(FJ1201501_TAB1.TAB1_WMDTYPE,1) TAB1_WMDTYPE, 
                    COALESCE(FJ1201501_TAB1.TAB1_KOR,0)  TAB1_KOR, 
                    FJ1201501_TAB1.TAB1_DTVP,
                    FJ1201501_TAB1.TAB1_DEPT,
                                   FJ1201501_TAB1.TAB1_LIT1,
                                   FJ1201501_TAB1.TAB1_LIT2, 
                    FJ1201501_TAB1.TAB1_A1I,
                    FJ1201501_TAB1.TAB1_A31,
                    FJ1201501_TAB1.TAB1_D1_DKOR, 
                    FJ1201501_TAB1.TAB1_D1_NUM, 
                    FJ1201501_TAB1.TAB1_D1_PID,
                    FJ1201501_TAB1.TAB1_A61, 
                    FJ1201501_TAB1.TAB1_A71, 
                    FJ1201501_TAB1.TAB1_A81, 
                    FJ1201501_TAB1.TAB1_A72, 
                    FJ1201501_TAB1.TAB1_A82, 
                    FJ1201501_TAB1.TAB1_LIT3,
                    FJ1201501_TAB1.TAB1_A91, 
                    FJ1201501_TAB1.TAB1_A101, 
                    FJ1201501_TAB1.TAB1_A111, 
                    FJ1201501_TAB1.TAB1_A121, 
                    FJ1201501_TAB1.TAB1_A90, 
                    FJ1201501_TAB1.TAB1_A100, 
                    FJ1201501_TAB1.TAB1_A110, 
                    FJ1201501_TAB1.TAB1_A120, 
                    COALESCE(FJ1201501_TAB1.TAB1_KM, 0 ) TAB1_KM, 
                    COALESCE(FJ1201501_TAB1.TAB1_D2, 0 ) TAB1_D2,  
                    COALESCE(FJ1201501_TAB1.TAB1_CX, 0 ) TAB1_CX  
                FROM 
                    FJ1201501_TAB1 
                WHERE 
                    FJ1201501_TAB1.CardCode = @CardCode 
                ORDER BY 
                    FJ1201501_TAB1.RecNo";
            // Parameters.Add with a name and type creates a parameter with no SourceColumn and no
            // value, which is all a plain read needs. Its name carries the @ that the NewParam
            // names leave out.
            cmd.Parameters.Add("@CardCode", FirebirdSql.Data.FirebirdClient.FbDbType.Integer);
            return cmd;
        }

        /// <summary>
        /// Returns the adapter that writes FJ1201501_TAB1 changes back. Rows are found by CODE
        /// rather than CARDCODE, so each detail row is keyed on its own. CARDCODE is an ordinary
        /// column here, and it is the value GetNaklRst1Select filters on. As with the main adapter,
        /// only the insert, update and delete commands are set.
        /// </summary>
        public static FirebirdSql.Data.FirebirdClient.FbDataAdapter GetNaklRst1Adapter(FirebirdSql.Data.FirebirdClient.FbConnection con)
        {
            FirebirdSql.Data.FirebirdClient.FbDataAdapter da = new FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            // Added rows reach this command, and the row's CODE is sent as it stands; nothing in
            // this class fills CODE in.
            da.InsertCommand = con.CreateCommand();
            // INSERT pairs the column list and the VALUES list by position. A column added to one
            // list must go at the same position in the other, or its value lands in the wrong
            // column.
            da.InsertCommand.CommandText = @"INSERT INTO FJ1201501_TAB1
                    (CODE, RECNO, TAB1_A1, TAB1_A2, TAB1_A3, TAB1_A4,
                    TAB1_A5U, TAB1_A5, TAB1_A6, TAB1_A7, TAB1_A8, TAB1_A9,
                    TAB1_A10, TAB1_A11, TAB1_A12, TAB1_A13, TAB1_A14,
                    CARDCODE, NAKLCODE, NAKLTYPE, PKRED, TAB1_WMDTYPE_STR,
                    TAB1_WMDTYPE, TAB1_DTVP, TAB1_KOR, TAB1_NREZ, TAB1_DEPT,
                    TAB1_LIT1, TAB1_LIT2, TAB1_A1I, TAB1_A31, TAB1_D1_DKOR,
                    TAB1_D1_NUM, TAB1_D1_PID, TAB1_A61, TAB1_A71, TAB1_A81,
                    TAB1_A72, TAB1_A82, TAB1_LIT3, TAB1_A91, TAB1_A101, TAB1_A111,
                    TAB1_A121, TAB1_A90, TAB1_A100, TAB1_A110, TAB1_A120,
                    TAB1_KM, TAB1_D2, TAB1_CX )
                  VALUES 
                    (@CODE, @RECNO, @TAB1_A1, @TAB1_A2, @TAB1_A3, @TAB1_A4,
                    @TAB1_A5U, @TAB1_A5, @TAB1_A6, @TAB1_A7, @TAB1_A8, @TAB1_A9,
                    @TAB1_A10, @TAB1_A11, @TAB1_A12, @TAB1_A13, @TAB1_A14,
                    @CARDCODE, @NAKLCODE, @NAKLTYPE, @PKRED, @TAB1_WMDTYPE_STR,
                    @TAB1_WMDTYPE, @TAB1_DTVP, @TAB1_KOR, @TAB1_NREZ, @TAB1_DEPT,
                    @TAB1_LIT1, @TAB1_LIT2, @TAB1_A1I, @TAB1_A31, @TAB1_D1_DKOR,
                    @TAB1_D1_NUM, @TAB1_D1_PID, @TAB1_A61, @TAB1_A71, @TAB1_A81,
                    @TAB1_A72, @TAB1_A82, @TAB1_LIT3, @TAB1_A91, @TAB1_A101, @TAB1_A111,
                    @TAB1_A121, @TAB1_A90, @TAB1_A100, @TAB1_A110, @TAB1_A120,
                    @TAB1_KM, @TAB1_D2, @TAB1_CX )";
            // The array follows its own order; TAB1_WMDTYPE, for instance, comes after TAB1_A31
            // here but after TAB1_WMDTYPE_STR in the SQL, and is matched by name. TAB1_A1I,
            // TAB1_A31, TAB1_WMDTYPE, TAB1_KM and TAB1_D2 go as Integer. TAB1_A5U, NAKLTYPE,
            // PKRED, TAB1_KOR, TAB1_NREZ and TAB1_CX go as SmallInt, so their values have to fit
            // the 16-bit range. TAB1_A2, TAB1_DTVP and TAB1_D1_DKOR are the date columns.
            da.InsertCommand.Parameters.AddRange(new[] {
                NewParam("CODE", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,     null, System.Data.DataRowVersion.Current),
                NewParam("RECNO", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_A1", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_A2", FirebirdSql.Data.FirebirdClient.FbDbType.Date,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_A3", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_A4", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_A5U", FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_A5", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_A6", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_A7", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_A8", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_A9", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_A10", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_A11", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_A12", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_A13", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_A14", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("CARDCODE", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,     null, System.Data.DataRowVersion.Current),
                NewParam("NAKLCODE", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,     null, System.Data.DataRowVersion.Current),
                NewParam("NAKLTYPE", FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt,     null, System.Data.DataRowVersion.Current),
                NewParam("PKRED", FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_WMDTYPE_STR", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_DTVP", FirebirdSql.Data.FirebirdClient.FbDbType.Date,         null , System.Data.DataRowVersion.Current),     
                NewParam("TAB1_KOR", FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt,     null , System.Data.DataRowVersion.Current), 
                NewParam("TAB1_NREZ", FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt,     null, System.Data.DataRowVersion.Current), 
                NewParam("TAB1_DEPT", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_LIT1", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null , System.Data.DataRowVersion.Current),     
                NewParam("TAB1_LIT2", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null , System.Data.DataRowVersion.Current),     
                NewParam("TAB1_A1I", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,     null , System.Data.DataRowVersion.Current),     
                NewParam("TAB1_A31", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,     null , System.Data.DataRowVersion.Current),     
                NewParam("TAB1_WMDTYPE", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,     null, System.Data.DataRowVersion.Current), 
                NewParam("TAB1_D1_DKOR", FirebirdSql.Data.FirebirdClient.FbDbType.Date,     null, System.Data.DataRowVersion.Current), 
                NewParam("TAB1_D1_NUM", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null , System.Data.DataRowVersion.Current),     
                NewParam("TAB1_D1_PID", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null, System.Data.DataRowVersion.Current), 
                NewParam("TAB1_LIT3", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null, System.Data.DataRowVersion.Current), 
                NewParam("TAB1_A61", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current), 
                NewParam("TAB1_A71", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current), 
                NewParam("TAB1_A81", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current), 
                NewParam("TAB1_A72", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current), 
                NewParam("TAB1_A82", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current), 
                NewParam("TAB1_A91", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current), 
                NewParam("TAB1_A101", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current), 
                NewParam("TAB1_A111", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current), 
                NewParam("TAB1_A121", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current), 
                NewParam("TAB1_A90", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current), 
                NewParam("TAB1_A100", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current), 
                NewParam("TAB1_A110", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current), 
                NewParam("TAB1_A120", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current), 
                NewParam("TAB1_KM", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_D2", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_CX", FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt,     null, System.Data.DataRowVersion.Current)});
            // The update has its own parameters built from the same column names; when columns
            // change, keep this list in step with the insert list.
            da.UpdateCommand = con.CreateCommand();
            // SET rewrites all columns, CODE included, and WHERE finds the stored row by
            // @Original_CODE. A row whose CODE was edited in the DataTable therefore updates the
            // record it was loaded from. Changing CARDCODE in the row moves the stored record to
            // another card's set of rows, because GetNaklRst1Select picks rows by CardCode.
            da.UpdateCommand.CommandText = @"UPDATE FJ1201501_TAB1
                    SET CODE = @CODE, RECNO = @RECNO, TAB1_A1 = @TAB1_A1,
                        TAB1_A2 = @TAB1_A2, TAB1_A3 = @TAB1_A3, TAB1_A4 = @TAB1_A4,
                        TAB1_A5U = @TAB1_A5U, TAB1_A5 = @TAB1_A5, TAB1_A6 = @TAB1_A6,
                        TAB1_A7 = @TAB1_A7, TAB1_A8 = @TAB1_A8, TAB1_A9 = @TAB1_A9,
                        TAB1_A10 = @TAB1_A10, TAB1_A11 = @TAB1_A11, TAB1_A12 = @TAB1_A12,
                        TAB1_A13 = @TAB1_A13, TAB1_A14 = @TAB1_A14, CARDCODE = @CARDCODE,
                        NAKLCODE = @NAKLCODE, NAKLTYPE = @NAKLTYPE, PKRED = @PKRED,
                        TAB1_WMDTYPE_STR = @TAB1_WMDTYPE_STR, TAB1_WMDTYPE=@TAB1_WMDTYPE,
                        TAB1_DTVP = @TAB1_DTVP, TAB1_KOR=@TAB1_KOR, TAB1_NREZ = @TAB1_NREZ,
                        TAB1_DEPT = @TAB1_DEPT, TAB1_LIT1=@TAB1_LIT1, TAB1_LIT2=@TAB1_LIT2,
                        TAB1_A1I=@TAB1_A1I, TAB1_A31=@TAB1_A31, TAB1_D1_DKOR=@TAB1_D1_DKOR,
                        TAB1_D1_NUM=@TAB1_D1_NUM, TAB1_D1_PID=@TAB1_D1_PID,
                        TAB1_A61=@TAB1_A61, TAB1_A71=@TAB1_A71, TAB1_A81=@TAB1_A81,
                        TAB1_A72=@TAB1_A72, TAB1_A82=@TAB1_A82, TAB1_LIT3=@TAB1_LIT3,
                        TAB1_A91=@TAB1_A91, TAB1_A101=@TAB1_A101, TAB1_A111=@TAB1_A111,
                        TAB1_A121=@TAB1_A121, TAB1_A90=@TAB1_A90, TAB1_A100=@TAB1_A100,
                        TAB1_A110=@TAB1_A110, TAB1_A120=@TAB1_A120,  TAB1_KM=@TAB1_KM,
                        TAB1_D2=@TAB1_D2, TAB1_CX=@TAB1_CX
                    WHERE ((CODE = @Original_CODE))";
            // Original_CODE sits among the current-value parameters, after TAB1_DTVP, with
            // SourceColumn "CODE" and the Original version. TAB1_A61 comes after TAB1_A82 here,
            // unlike in the insert list; names, not positions, tie parameters to placeholders.
            // Each placeholder in SET has a parameter in this list, so a column removed from one
            // side must be removed from the other.
            da.UpdateCommand.Parameters.AddRange(new[] {
                NewParam("CODE", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,     null, System.Data.DataRowVersion.Current),
                NewParam("RECNO", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_A1", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_A2", FirebirdSql.Data.FirebirdClient.FbDbType.Date,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_A3", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_A4", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_A5U", FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_A5", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_A6", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_A7", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_A8", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_A9", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_A10", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_A11", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_A12", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_A13", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_A14", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("CARDCODE", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,     null, System.Data.DataRowVersion.Current),
                NewParam("NAKLCODE", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,     null, System.Data.DataRowVersion.Current),
                NewParam("NAKLTYPE", FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt,     null , System.Data.DataRowVersion.Current),
                NewParam("PKRED", FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_WMDTYPE_STR", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_DTVP", FirebirdSql.Data.FirebirdClient.FbDbType.Date,     null, System.Data.DataRowVersion.Current),
                NewParam("Original_CODE", FirebirdSql.Data.FirebirdClient.FbDbType.Integer, "CODE", System.Data.DataRowVersion.Original),
                NewParam("TAB1_KOR", FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_NREZ", FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_DEPT", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_LIT1", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_LIT2", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_A1I", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_A31", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_WMDTYPE", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,     null , System.Data.DataRowVersion.Current),
                NewParam("TAB1_D1_DKOR", FirebirdSql.Data.FirebirdClient.FbDbType.Date,     null , System.Data.DataRowVersion.Current),
                NewParam("TAB1_D1_NUM", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null , System.Data.DataRowVersion.Current),
                NewParam("TAB1_D1_PID", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_LIT3", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_A71", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_A81", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_A72", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_A82", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                NewParam("TAB1_A61", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_A91", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_A101", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                NewParam("TAB1_A111", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB1_A121", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                NewParam("TAB1_A90", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                NewParam("TAB1_A100", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                NewParam("TAB1_A110", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                NewParam("TAB1_A120", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                NewParam("TAB1_KM", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,     null , System.Data.DataRowVersion.Current),
                NewParam("TAB1_D2", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,     null , System.Data.DataRowVersion.Current),
                NewParam("TAB1_CX", FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt,     null , System.Data.DataRowVersion.Current)});
            da.DeleteCommand = con.CreateCommand();
            // The delete matches CODE alone and removes every stored FJ1201501_TAB1 row with that
            // CODE. FJ1201501_MAIN and FJ1201501_TAB2 are left as they are.
            da.DeleteCommand.CommandText = "DELETE FROM FJ1201501_TAB1 WHERE ((CODE = @Original_CODE))";
            // The parameter is named Original_CODE, which is not a column, so the explicit "CODE"
            // source column is what links it to the row.
            da.DeleteCommand.Parameters.AddRange(new[] {
                                    NewParam("Original_CODE", FirebirdSql.Data.FirebirdClient.FbDbType.Integer, "CODE", System.Data.DataRowVersion.Original)});
            return da;
        }
        #endregion

        #region FJ1201501_TAB2
        public static FirebirdSql.Data.FirebirdClient.FbCommand GetNaklRst2Select(FirebirdSql.Data.FirebirdClient.FbConnection con)
        {
            // As with TAB1, no join to Card is made, so rows for any CardCode are returned with no
            // period or DELETED check.
            FirebirdSql.Data.FirebirdClient.FbCommand cmd = con.CreateCommand();
            // Only TAB2_NREZ and TAB2_KOR (default 0) and TAB2_WMDTYPE (default 1) go through
            // COALESCE. TAB2_CX is read as stored, so a null TAB2_CX stays null in the DataTable,
            // unlike TAB1_CX. Column order here does not matter to the adapter, which works by
            // column name. Each listed column must keep exactly the name its parameter uses.
            cmd.CommandText = @"SELECT  
                    FJ1201501_TAB2.Code, 
                    FJ1201501_TAB2.CardCode,
                    FJ1201501_TAB2.RecNo, 
                    FJ1201501_TAB2.TAB2_A1, 
                    FJ1201501_TAB2.TAB2_A2, 
                    FJ1201501_TAB2.TAB2_A3, 
                    FJ1201501_TAB2.TAB2_A4, 
                    FJ1201501_TAB2.TAB2_A5U, 
                    FJ1201501_TAB2.TAB2_A5, 
                    FJ1201501_TAB2.TAB2_A6, 
                    FJ1201501_TAB2.TAB2_A7, 
                    FJ1201501_TAB2.TAB2_A8, 
                    FJ1201501_TAB2.TAB2_A9, 
                    FJ1201501_TAB2.TAB2_A10, 
                    FJ1201501_TAB2.TAB2_A11, 
                    FJ1201501_TAB2.TAB2_A3I, 
                    FJ1201501_TAB2.TAB2_A1I, 
                    FJ1201501_TAB2.PZOB, 
                    FJ1201501_TAB2.NaklCode, 
                    FJ1201501_TAB2.NaklType, 
                    COALESCE(FJ1201501_TAB2.TAB2_NREZ,0) TAB2_NREZ, 
                    FJ1201501_TAB2.TAB2_WMDTYPE_STR, 
                    COALESCE(FJ1201501_TAB2.TAB2_WMDTYPE,1) TAB2_WMDTYPE, 
                    COALESCE(FJ1201501_TAB2.TAB2_KOR,0) TAB2_KOR,
                    FJ1201501_TAB2.NAKLREG,
                    FJ1201501_TAB2.TAB2_A13, 
                    FJ1201501_TAB2.TAB2_TP, 
                    FJ1201501_TAB2.TAB2_LIT,
                    FJ1201501_TAB2.TAB2_A31, 
                    FJ1201501_TAB2.TAB2_D1_DKOR, 
                    FJ1201501_TAB2.TAB2_D1_NUM,
                    FJ1201501_TAB2.TAB2_D1_DOTR, 
                    FJ1201501_TAB2.TAB2_D1_PID,
                    FJ1201501_TAB2.TAB2_A71, 
                    FJ1201501_TAB2.TAB2_A81,
                    FJ1201501_TAB2.TAB2_A14,
                    FJ1201501_TAB2.TAB2_LGOT,
                    FJ1201501_TAB2.TAB2_CX 
                FROM 
                    FJ1201501_TAB2
                WHERE 
                    FJ1201501_TAB2.CardCode = @CardCode 
                ORDER BY 
                    FJ1201501_TAB2.RecNo";

            cmd.Parameters.Add("@CardCode", FirebirdSql.Data.FirebirdClient.FbDbType.Decimal);
            return cmd;

        }

        /// <summary>
        /// Returns the adapter that saves FJ1201501_TAB2 changes, keyed by CODE like the TAB1
        /// adapter. Its column set differs from TAB1's. It has PZOB, NAKLREG, TAB2_TP, TAB2_LIT,
        /// TAB2_LGOT and TAB2_D1_DOTR, and it lacks TAB1 columns such as PKRED and TAB1_DEPT. The
        /// two regions therefore cannot share parameter blocks.
        /// </summary>
        public static FirebirdSql.Data.FirebirdClient.FbDataAdapter GetNaklRst2Adapter(FirebirdSql.Data.FirebirdClient.FbConnection con)
        {
            FirebirdSql.Data.FirebirdClient.FbDataAdapter da = new FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            da.InsertCommand = con.CreateCommand();
            // The two lists pair by position. TAB2_WMDTYPE sits near the end, after TAB2_D1_PID,
            // and must stay aligned with its placeholder when the lists are edited.
            da.InsertCommand.CommandText = @"INSERT INTO FJ1201501_TAB2
                    (CODE, CARDCODE, RECNO, TAB2_A1, TAB2_A2, TAB2_A3,
                    TAB2_A4, TAB2_A5U, TAB2_A5, TAB2_A6, TAB2_A7, TAB2_A8,
                    TAB2_A9, TAB2_A10, TAB2_A11, TAB2_A3I, TAB2_A1I, PZOB,
                    NAKLCODE, NAKLTYPE, TAB2_WMDTYPE_STR, TAB2_KOR,
                    TAB2_NREZ, NAKLREG, TAB2_A13, TAB2_TP, TAB2_LIT, TAB2_A31,
                    TAB2_D1_DKOR, TAB2_D1_NUM, TAB2_D1_DOTR, TAB2_D1_PID,
                    TAB2_WMDTYPE, TAB2_A71, TAB2_A81, TAB2_A14, TAB2_CX, TAB2_LGOT)
                  VALUES 
                    (@CODE, @CARDCODE, @RECNO, @TAB2_A1, @TAB2_A2, @TAB2_A3,
                    @TAB2_A4, @TAB2_A5U, @TAB2_A5, @TAB2_A6, @TAB2_A7, @TAB2_A8,
                    @TAB2_A9, @TAB2_A10, @TAB2_A11, @TAB2_A3I, @TAB2_A1I, @PZOB,
                    @NAKLCODE, @NAKLTYPE, @TAB2_WMDTYPE_STR, @TAB2_KOR,
                    @TAB2_NREZ, @NAKLREG, @TAB2_A13, @TAB2_TP, @TAB2_LIT, @TAB2_A31,
                    @TAB2_D1_DKOR, @TAB2_D1_NUM, @TAB2_D1_DOTR, @TAB2_D1_PID,
                    @TAB2_WMDTYPE, @TAB2_A71, @TAB2_A81, @TAB2_A14, @TAB2_CX, @TAB2_LGOT)";
            // TAB2_A3I goes as BigInt, the only BigInt parameter in this class, and TAB2_WMDTYPE
            // goes as SmallInt where TAB1_WMDTYPE goes as Integer. Copying a parameter line from
            // the TAB1 region would therefore change how a value is sent. TAB2_A2, TAB2_D1_DKOR
            // and TAB2_D1_DOTR are the date columns.
            da.InsertCommand.Parameters.AddRange(new[] {
                NewParam("CODE", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,     null, System.Data.DataRowVersion.Current),
                NewParam("CARDCODE", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,     null, System.Data.DataRowVersion.Current),
                NewParam("RECNO", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,     null , System.Data.DataRowVersion.Current),
                NewParam("TAB2_A1", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB2_A2", FirebirdSql.Data.FirebirdClient.FbDbType.Date,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB2_A3", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB2_A4", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB2_A5U", FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB2_A5", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB2_A6", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB2_A7", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB2_A8", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB2_A9", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB2_A10", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB2_A11", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB2_A3I", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB2_A1I", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,     null, System.Data.DataRowVersion.Current),
                NewParam("PZOB", FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt,     null, System.Data.DataRowVersion.Current),
                NewParam("NAKLCODE", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,     null, System.Data.DataRowVersion.Current),
                NewParam("NAKLTYPE", FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB2_WMDTYPE_STR", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB2_KOR", FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt,     null , System.Data.DataRowVersion.Current),
                NewParam("TAB2_NREZ", FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt,     null , System.Data.DataRowVersion.Current),
                NewParam("NAKLREG", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB2_A13", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB2_TP", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB2_LIT", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB2_A31", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB2_D1_DKOR", FirebirdSql.Data.FirebirdClient.FbDbType.Date,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB2_D1_NUM", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB2_D1_DOTR", FirebirdSql.Data.FirebirdClient.FbDbType.Date,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB2_D1_PID", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB2_WMDTYPE", FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt,     null , System.Data.DataRowVersion.Current),
                NewParam("TAB2_A71", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                NewParam("TAB2_A81", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                NewParam("TAB2_A14", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                NewParam("TAB2_CX", FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB2_LGOT", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null, System.Data.DataRowVersion.Current)});
            da.UpdateCommand = con.CreateCommand();
            // SET rewrites every column, CODE and CARDCODE included, and WHERE uses
            // @Original_CODE. The record loaded is the one changed, and editing CARDCODE moves the
            // row to another card's set. A column added to the table must appear in five places:
            // here, in the insert, in the select, and in both parameter arrays.
            da.UpdateCommand.CommandText = @"UPDATE FJ1201501_TAB2
                    SET CODE = @CODE, CARDCODE = @CARDCODE, RECNO = @RECNO,
                        TAB2_A1 = @TAB2_A1, TAB2_A2 = @TAB2_A2, TAB2_A3 = @TAB2_A3,
                        TAB2_A4 = @TAB2_A4, TAB2_A5U = @TAB2_A5U, TAB2_A5 = @TAB2_A5,
                        TAB2_A6 = @TAB2_A6, TAB2_A7 = @TAB2_A7, TAB2_A8 = @TAB2_A8,
                        TAB2_A9 = @TAB2_A9, TAB2_A10 = @TAB2_A10, TAB2_A11 = @TAB2_A11,
                        TAB2_A3I = @TAB2_A3I, TAB2_A1I = @TAB2_A1I, PZOB = @PZOB,
                        NAKLCODE = @NAKLCODE, NAKLTYPE = @NAKLTYPE,
                        TAB2_WMDTYPE_STR = @TAB2_WMDTYPE_STR, TAB2_KOR = @TAB2_KOR,
                        TAB2_NREZ = @TAB2_NREZ, NAKLREG = @NAKLREG, TAB2_A13=@TAB2_A13,
                        TAB2_TP=@TAB2_TP, TAB2_LIT=@TAB2_LIT, TAB2_A31=@TAB2_A31,
                        TAB2_D1_DKOR=@TAB2_D1_DKOR, TAB2_D1_NUM=@TAB2_D1_NUM,
                        TAB2_D1_DOTR=@TAB2_D1_DOTR, TAB2_D1_PID=@TAB2_D1_PID,
                        TAB2_WMDTYPE=@TAB2_WMDTYPE, TAB2_A71=@TAB2_A71,
                        TAB2_A81=@TAB2_A81, TAB2_A14=@TAB2_A14, TAB2_CX=@TAB2_CX, 
                        TAB2_LGOT=@TAB2_LGOT
                    WHERE ((CODE = @Original_CODE))";
            // Original_CODE sits after TAB2_WMDTYPE_STR and, like the others, is found by name. If
            // no stored record has that CODE, the update affects no rows, and FbDataAdapter.Update
            // reports that row as a concurrency failure.
            da.UpdateCommand.Parameters.AddRange(new[] {
                NewParam("CODE", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,     null, System.Data.DataRowVersion.Current),
                NewParam("CARDCODE", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,     null, System.Data.DataRowVersion.Current),
                NewParam("RECNO", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB2_A1", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null , System.Data.DataRowVersion.Current),
                NewParam("TAB2_A2", FirebirdSql.Data.FirebirdClient.FbDbType.Date,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB2_A3", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB2_A4", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null , System.Data.DataRowVersion.Current),
                NewParam("TAB2_A5U", FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt,     null , System.Data.DataRowVersion.Current),
                NewParam("TAB2_A5", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null , System.Data.DataRowVersion.Current),
                NewParam("TAB2_A6", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB2_A7", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                NewParam("TAB2_A8", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                NewParam("TAB2_A9", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB2_A10", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                NewParam("TAB2_A11", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null , System.Data.DataRowVersion.Current),
                NewParam("TAB2_A3I", FirebirdSql.Data.FirebirdClient.FbDbType.BigInt,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB2_A1I", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,     null, System.Data.DataRowVersion.Current),
                NewParam("PZOB", FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt,     null , System.Data.DataRowVersion.Current),
                NewParam("NAKLCODE", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,     null , System.Data.DataRowVersion.Current),
                NewParam("NAKLTYPE", FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt,     null , System.Data.DataRowVersion.Current),
                NewParam("TAB2_WMDTYPE_STR", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null, System.Data.DataRowVersion.Current),
                NewParam("Original_CODE", FirebirdSql.Data.FirebirdClient.FbDbType.Integer, "CODE", System.Data.DataRowVersion.Original),
                NewParam("TAB2_KOR", FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB2_NREZ", FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt,     null, System.Data.DataRowVersion.Current),
                NewParam("NAKLREG", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB2_A13", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB2_TP", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB2_LIT", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB2_A31", FirebirdSql.Data.FirebirdClient.FbDbType.Integer,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB2_D1_DKOR", FirebirdSql.Data.FirebirdClient.FbDbType.Date,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB2_D1_NUM", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB2_D1_DOTR", FirebirdSql.Data.FirebirdClient.FbDbType.Date,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB2_D1_PID", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB2_WMDTYPE", FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB2_A71", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB2_A81", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB2_A14", FirebirdSql.Data.FirebirdClient.FbDbType.Double,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB2_CX", FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt,     null, System.Data.DataRowVersion.Current),
                NewParam("TAB2_LGOT", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar,     null, System.Data.DataRowVersion.Current)});
            da.DeleteCommand = con.CreateCommand();
            // One Deleted DataRow removes the stored rows with its CODE; the main row and the TAB1
            // rows of the same card are left alone.
            da.DeleteCommand.CommandText = "DELETE FROM FJ1201501_TAB2 WHERE ((CODE = @Original_CODE))";
            // Because Original_CODE matches no column name, the explicit "CODE" source column is
            // what lets the key be read from the Deleted row.
            da.DeleteCommand.Parameters.AddRange(new[] {
                                    NewParam("Original_CODE", FirebirdSql.Data.FirebirdClient.FbDbType.Integer, "CODE", System.Data.DataRowVersion.Original)});
            // The same adapter can serve several Update calls. Each call sends only rows whose
            // RowState is Added, Modified or Deleted, and by default accepts their changes
            // afterwards, so a second call does not send them again.
            return da;
        }
        #endregion
    }
}
