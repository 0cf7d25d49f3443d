/*
 * Builds Npgsql commands and data adapters that move rows of three tables between PostgreSQL and
 * ADO.NET DataTables. FJ1201501_MAIN is read by joining it to Card and filtering on report type,
 * period, organisation and card state. FJ1201501_TAB1 and FJ1201501_TAB2 are read as all rows of
 * one card, ordered by RECNO. Each table has a pair of methods: a Get...Select method returns a
 * parameterised SELECT whose parameters the caller fills before running it, and a Get...Adapter
 * method returns an adapter with only INSERT, UPDATE and DELETE commands for writing a changed
 * DataTable back. Adapter parameters take their values from DataRow columns named by SourceColumn,
 * and each INSERT returns the new CODE through an output parameter.
 */
using System.Data;
using System.Data.SqlClient;
using ZvitData;
using Npgsql;
namespace ZvitServerDataPg
{
    /// <summary>
    /// Holds no state. Each call creates new NpgsqlCommand or NpgsqlDataAdapter objects bound to
    /// the connection passed in, so no two callers share a parameter collection and each returned
    /// object belongs to the caller that asked for it. With no access modifier, the class has the
    /// default internal accessibility of a top-level type.
    /// </summary>
    static class NaklDataAdapters
    {

        /// <summary>
        /// Returns a SELECT over FJ1201501_MAIN. It keeps only main rows whose Card has the
        /// requested period type, period date and organisation, is not flagged deleted and has
        /// MOVETYPE 0, and whose report type matches :RstType either directly or through the card's
        /// form. The four parameters are created without values or source columns, so the caller
        /// must set Value on each before executing, by name or by index in the order RstType,
        /// PerType, PerDate, IDOrg.
        /// </summary>
        public static NpgsqlCommand GetNaklRst0Select(NpgsqlConnection con)
        {
            // CreateCommand ties the command to con, so it always runs on that connection. The
            // connection must be open when the caller executes the command directly, while an
            // adapter's Fill opens a closed connection by itself.
            NpgsqlCommand cmd = con.CreateCommand();
            // The comma join on CardCode = Card.Code acts as an inner join, so a main row with no
            // matching card is dropped, and only the main table's columns come back. A row passes
            // the type test in one of two ways: its stored RSTTYPE equals :RstType, with NULL read
            // as -1; or its RSTTYPE is NULL or 0 and the card's Form is in the list paired with
            // :RstType. Example: :RstType 5, RSTTYPE NULL, Form 6322: -1 = 5 fails, but 0 = 0 and
            // 6322 is listed for 5, so the row is kept. With RSTTYPE 3 it is dropped.
            cmd.CommandText = @"SELECT 
                        FJ1201501_MAIN.*
                    FROM 
                        FJ1201501_MAIN , Card 
                    WHERE 
                        FJ1201501_MAIN.CardCode = Card.Code
                    AND 
                        ( 
                            (
                                COALESCE(FJ1201501_MAIN.RSTTYPE,-1) = :RstType
                            )
                           OR
                          (
                              COALESCE(FJ1201501_MAIN.RSTTYPE,0) = 0
                              AND
                              (
                                  ( :RstType = 0 AND Card.Form IN (2654, 4311, 4763))
                              OR
                                  ( :RstType = 1 AND Card.Form IN (4762))
                              OR
                                  ( :RstType = 2 AND Card.Form IN (4766))
                              OR
                                  ( :RstType = 3 AND Card.Form IN (4764, 4765))
                              OR
                                  ( :RstType = 4 AND Card.Form IN (5059))
                              OR
                                  ( :RstType = 5 AND CARD.FORM IN (5842, 5869, 6322, 6325))
                              OR
                                  ( :RstType = 6 AND CARD.FORM IN (5865, 6321))
                              OR
                                  ( :RstType = 7 AND CARD.FORM IN (5868, 6323))
                              OR
                                  ( :RstType = 8 AND CARD.FORM IN (5969, 6324))
                              OR
                                  ( :RstType = 9 AND CARD.FORM IN (6712))
                              OR
                                  ( :RstType = 10 AND CARD.FORM IN (6719))
                              OR
                                  ( :RstType = 11 AND CARD.FORM IN (6720))
                              OR
                                  ( :RstType = 12 AND CARD.FORM IN (6721))
                              OR 
                                  ( :RstType = 13 AND CARD.FORM IN (6722))
                              OR
                                  ( :RstType = 14 AND CARD.FORM IN (9023))
                              OR
                                  ( :RstType = 15 AND CARD.FORM IN (9025))
                              OR 
                                  ( :RstType = 16 AND CARD.FORM IN (9026))
                              OR
                                  ( :RstType = 17 AND CARD.FORM IN (9027))
                              OR
                                  ( :RstType = 18 AND CARD.FORM IN (9024))
                              OR
                                   ( :RstType = 19 AND CARD.FORM IN (10405))
                              OR
                                   ( :RstType = 20 AND CARD.FORM IN (10407))
                              OR
                                   ( :RstType = 21 AND CARD.FORM IN (10408))
                              OR
                                   ( :RstType = 22 AND CARD.FORM IN (10409))
                              OR
                                   ( :RstType = 23 AND CARD.FORM IN (10406))
                              OR
                                   ( :RstType = 24 AND CARD.FORM IN (11249))
                              OR
                                   ( :RstType = 25 AND CARD.FORM IN (11251))
                              OR
                                   ( :RstType = 26 AND CARD.FORM IN (11252))
                              OR
                                   ( :RstType = 27 AND CARD.FORM IN (11253))
                              OR
                                   ( :RstType = 28 AND CARD.FORM IN (11250))
                               OR
                                     ( :RstType = 29 AND CARD.FORM IN (11664))
                               OR
                                     ( :RstType = 30 AND CARD.FORM IN (11667))
                               OR
                                     ( :RstType = 31 AND CARD.FORM IN (11668))
                               OR
                                     ( :RstType = 32 AND CARD.FORM IN (11669))
                               OR
                               ( :RstType = 33 AND CARD.FORM IN (11665))
                              )
                           )
                        )
                    AND 
                        Card.PerType = :PerType
                    AND 
                       Card.PerDate = :PerDate
                    AND
                       Card.IDOrg = :IDOrg
                    AND
                       ( CARD.DELETED IS NULL OR CARD.DELETED <> 1 )
                    AND 
                       Card.MOVETYPE = 0";
            // :RstType appears many times in the SQL but is a single parameter, and Npgsql puts
            // the same value at every occurrence. A value outside 0 to 33 leaves only the direct
            // RSTTYPE comparison, so such a type returns only rows that stored exactly that
            // number. A value of -1 returns the rows whose RSTTYPE is NULL or -1, whatever their
            // form. Because PostgreSQL folds unquoted identifiers to lower case, CARD.FORM and
            // Card.Form are the same column.
            cmd.Parameters.Add(new NpgsqlParameter("RstType", NpgsqlTypes.NpgsqlDbType.Integer));
            // PerType is compared by plain equality with Card.PerType, so the caller must pass the
            // exact period type. If this value, PerDate or IDOrg is DBNull, the comparison is
            // unknown for every card and the query returns no rows.
            cmd.Parameters.Add(new NpgsqlParameter("PerType", NpgsqlTypes.NpgsqlDbType.Integer));
            // PerDate is bound as a PostgreSQL date and compared for equality, not as a range. A
            // card whose PerDate differs by even one day from the value passed is not matched.
            cmd.Parameters.Add(new NpgsqlParameter("PerDate", NpgsqlTypes.NpgsqlDbType.Date));
            // IDOrg is a Bigint that limits the result to the cards of one organisation. Together
            // with PerType and PerDate it selects the set of cards whose main rows are returned.
            cmd.Parameters.Add(new NpgsqlParameter("IDOrg", NpgsqlTypes.NpgsqlDbType.Bigint));
            // The caller owns the returned command. Nothing here opens the connection or runs the
            // query.
            return cmd;
        }

        /// <summary>
        /// Returns an adapter that writes an edited FJ1201501_MAIN DataTable back. On Update it
        /// sends INSERT for Added rows, UPDATE for Modified rows and DELETE for Deleted rows, each
        /// filled from the row through the parameters' SourceColumn names. The adapter has no
        /// SelectCommand, so Fill cannot be used on it, and the DataTable must already carry
        /// columns named as below. Update and delete find the stored row by its original CARDCODE,
        /// while insert leaves CODE to the database and reads it back.
        /// </summary>
        public static NpgsqlDataAdapter GetNaklRst0Adapter(NpgsqlConnection con)
        {
            // The adapter starts without a connection or SelectCommand. Each command assigned
            // below comes from con, so all three run on that one connection, which
            // DbDataAdapter.Update opens, and closes again afterwards, if it was closed.
            NpgsqlDataAdapter da = new NpgsqlDataAdapter();
            // InsertCommand runs once for each Added row when Update is called.
            da.InsertCommand = con.CreateCommand();
            // Lists every column that is written except CODE, which is left to the database and
            // returned through RETURNING under the alias CODE. With the command's default
            // UpdatedRowSource, the adapter copies the returned value and the output parameter
            // back into the row's CODE column, so the in-memory row gets its key during Update.
            // Each placeholder in VALUES needs a parameter of the same name below, or the
            // statement cannot be executed.
            da.InsertCommand.CommandText = @"INSERT INTO FJ1201501_MAIN
                    (CARDCODE, RECNO, FIRM_NAME, FIRM_INN, FIRM_SRPNDS, 
                    N1, N2, N3, A1_6, A1_7, A1_8, A1_9, A1_10, A1_11,
                    A1_12, A1_13, A1_14, A2_7, A2_8, A2_9, A2_10, A2_11,
                    FIRM_EDRPOU, REP_KS, FIRM_STFOND, A2_6, REP_NYEAR,
                    FIRM_ADR, KV, MN, NUMDOC, RSTTYPE, R0G1S, R0G2S, R0G3S,
                    R0G4, R0G5, N4, A3_6, A3_7, A3_8, A3_9, A3_10, A3_11,
                    A3_12, A3_13, A3_14, A4_6, A4_7, A4_8, A4_9, A4_10,
                    A4_11, HZ, HZN, HNP, REP_DATE, RUK, BUH, FIZ, FIRM_RUKINN,
                    FIRM_BUHINN, FIRM_RUK, FIRM_BUH, A2_13, A4_13, HKV, A2_71,
                    A2_81, A2_14, A4_71, A4_81, A4_14, A1_71, A1_81, A1_72,
                    A1_82, A3_71, A3_81, A3_72, A3_82, A1_91, A1_101, A1_111,
                    A1_121, A3_91, A3_101, A3_111, A3_121, A1_90, A1_100, A1_110,
                    A1_120, A3_90, A3_100, A3_110, A3_120, 
                    A1_73, A1_83, A2_73, A2_83, A3_73, A3_83, A4_73, A4_83)
                  VALUES
                    (:CARDCODE, :RECNO, :FIRM_NAME, :FIRM_INN, :FIRM_SRPNDS,
                    :N1, :N2, :N3, :A1_6, :A1_7, :A1_8, :A1_9, :A1_10, :A1_11,
                    :A1_12, :A1_13, :A1_14, :A2_7, :A2_8, :A2_9, :A2_10, :A2_11,
                    :FIRM_EDRPOU, :REP_KS, :FIRM_STFOND, :A2_6, :REP_NYEAR,
                    :FIRM_ADR, :KV, :MN, :NUMDOC, :RSTTYPE, :R0G1S, :R0G2S, :R0G3S,
                    :R0G4, :R0G5, :N4, :A3_6, :A3_7, :A3_8, :A3_9, :A3_10, :A3_11,
                    :A3_12, :A3_13, :A3_14, :A4_6, :A4_7, :A4_8, :A4_9, :A4_10,
                    :A4_11, :HZ, :HZN, :HNP, :REP_DATE, :RUK, :BUH, :FIZ, :FIRM_RUKINN,
                    :FIRM_BUHINN, :FIRM_RUK, :FIRM_BUH, :A2_13, :A4_13, :HKV, :A2_71,
                    :A2_81, :A2_14, :A4_71, :A4_81, :A4_14, :A1_71, :A1_81, :A1_72,
                    :A1_82, :A3_71, :A3_81, :A3_72, :A3_82, :A1_91, :A1_101, :A1_111,
                    :A1_121, :A3_91, :A3_101, :A3_111, :A3_121, :A1_90, :A1_100, :A1_110,
                    :A1_120, :A3_90, :A3_100, :A3_110, :A3_120, 
                    :A1_73, :A1_83, :A2_73, :A2_83, :A3_73, :A3_83, :A4_73, :A4_83)
                  RETURNING CODE CODE";
            // Each parameter uses NpgsqlParameter(name, type, size, sourceColumn). A size of 0
            // leaves the length unset, and sourceColumn names the DataRow column whose current
            // value is sent. Placeholders are matched by name, so the order of these Add calls
            // need not follow the column list, but a name changed in the SQL must also be changed
            // here and in the DataTable.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("CARDCODE", NpgsqlTypes.NpgsqlDbType.Bigint, 0, "CARDCODE"));
            // RECNO is bound as a 32-bit integer. The DataRow value is sent as given, and this
            // adapter does not renumber rows.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("RECNO", NpgsqlTypes.NpgsqlDbType.Integer, 0, "RECNO"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("FIRM_NAME", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FIRM_NAME"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("FIRM_INN", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FIRM_INN"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("FIRM_SRPNDS", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FIRM_SRPNDS"));
            // N1 and N2 are bound as dates and N3 as text. A DBNull in the row is written as SQL
            // NULL for these fields and for every other parameter of the three adapters.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("N1", NpgsqlTypes.NpgsqlDbType.Date, 0, "N1"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("N2", NpgsqlTypes.NpgsqlDbType.Date, 0, "N2"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("N3", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N3"));
            // The A-prefixed fields of groups A1 to A4 are all bound as double precision.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A1_6", NpgsqlTypes.NpgsqlDbType.Double, 0, "A1_6"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A1_7", NpgsqlTypes.NpgsqlDbType.Double, 0, "A1_7"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A1_8", NpgsqlTypes.NpgsqlDbType.Double, 0, "A1_8"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A1_9", NpgsqlTypes.NpgsqlDbType.Double, 0, "A1_9"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A1_10", NpgsqlTypes.NpgsqlDbType.Double, 0, "A1_10"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A1_11", NpgsqlTypes.NpgsqlDbType.Double, 0, "A1_11"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A1_12", NpgsqlTypes.NpgsqlDbType.Double, 0, "A1_12"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A1_13", NpgsqlTypes.NpgsqlDbType.Double, 0, "A1_13"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A1_14", NpgsqlTypes.NpgsqlDbType.Double, 0, "A1_14"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A2_7", NpgsqlTypes.NpgsqlDbType.Double, 0, "A2_7"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A2_8", NpgsqlTypes.NpgsqlDbType.Double, 0, "A2_8"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A2_9", NpgsqlTypes.NpgsqlDbType.Double, 0, "A2_9"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A2_10", NpgsqlTypes.NpgsqlDbType.Double, 0, "A2_10"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A2_11", NpgsqlTypes.NpgsqlDbType.Double, 0, "A2_11"));
            // FIRM_EDRPOU and REP_KS are bound as varchar, so their row values are sent as text.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("FIRM_EDRPOU", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FIRM_EDRPOU"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("REP_KS", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "REP_KS"));
            // FIRM_STFOND is the only FIRM_ field bound as double precision; the other FIRM_
            // fields are varchar.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("FIRM_STFOND", NpgsqlTypes.NpgsqlDbType.Double, 0, "FIRM_STFOND"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A2_6", NpgsqlTypes.NpgsqlDbType.Double, 0, "A2_6"));
            // REP_NYEAR, KV and MN are bound as integers, unlike REP_DATE further down, which is a
            // date.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("REP_NYEAR", NpgsqlTypes.NpgsqlDbType.Integer, 0, "REP_NYEAR"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("FIRM_ADR", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FIRM_ADR"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("KV", NpgsqlTypes.NpgsqlDbType.Integer, 0, "KV"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("MN", NpgsqlTypes.NpgsqlDbType.Integer, 0, "MN"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("NUMDOC", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "NUMDOC"));
            // RSTTYPE is stored exactly as given. The select above matches a stored value other
            // than NULL or 0 only against an equal :RstType, and lets the card's form decide when
            // the value is NULL or 0. The value written here therefore decides which report type
            // reads the row back.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("RSTTYPE", NpgsqlTypes.NpgsqlDbType.Integer, 0, "RSTTYPE"));
            // R0G1S to R0G3S are bound as integers, while R0G4 and R0G5 just below are doubles.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("R0G1S", NpgsqlTypes.NpgsqlDbType.Integer, 0, "R0G1S"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("R0G2S", NpgsqlTypes.NpgsqlDbType.Integer, 0, "R0G2S"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("R0G3S", NpgsqlTypes.NpgsqlDbType.Integer, 0, "R0G3S"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("R0G4", NpgsqlTypes.NpgsqlDbType.Double, 0, "R0G4"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("R0G5", NpgsqlTypes.NpgsqlDbType.Double, 0, "R0G5"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("N4", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N4"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A3_6", NpgsqlTypes.NpgsqlDbType.Double, 0, "A3_6"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A3_7", NpgsqlTypes.NpgsqlDbType.Double, 0, "A3_7"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A3_8", NpgsqlTypes.NpgsqlDbType.Double, 0, "A3_8"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A3_9", NpgsqlTypes.NpgsqlDbType.Double, 0, "A3_9"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A3_10", NpgsqlTypes.NpgsqlDbType.Double, 0, "A3_10"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A3_11", NpgsqlTypes.NpgsqlDbType.Double, 0, "A3_11"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A3_12", NpgsqlTypes.NpgsqlDbType.Double, 0, "A3_12"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A3_13", NpgsqlTypes.NpgsqlDbType.Double, 0, "A3_13"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A3_14", NpgsqlTypes.NpgsqlDbType.Double, 0, "A3_14"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A4_6", NpgsqlTypes.NpgsqlDbType.Double, 0, "A4_6"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A4_7", NpgsqlTypes.NpgsqlDbType.Double, 0, "A4_7"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A4_8", NpgsqlTypes.NpgsqlDbType.Double, 0, "A4_8"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A4_9", NpgsqlTypes.NpgsqlDbType.Double, 0, "A4_9"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A4_10", NpgsqlTypes.NpgsqlDbType.Double, 0, "A4_10"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A4_11", NpgsqlTypes.NpgsqlDbType.Double, 0, "A4_11"));
            // HZ, HZN and HNP are bound as integers, and so is HKV further down.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("HZ", NpgsqlTypes.NpgsqlDbType.Integer, 0, "HZ"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("HZN", NpgsqlTypes.NpgsqlDbType.Integer, 0, "HZN"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("HNP", NpgsqlTypes.NpgsqlDbType.Integer, 0, "HNP"));
            // REP_DATE is the third date field of the main table, after N1 and N2.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("REP_DATE", NpgsqlTypes.NpgsqlDbType.Date, 0, "REP_DATE"));
            // RUK, BUH and FIZ, and the FIRM_RUK/FIRM_BUH name and INN pairs that follow, are all
            // bound as varchar.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("RUK", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "RUK"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("BUH", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "BUH"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("FIZ", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FIZ"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("FIRM_RUKINN", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FIRM_RUKINN"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("FIRM_BUHINN", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FIRM_BUHINN"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("FIRM_RUK", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FIRM_RUK"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("FIRM_BUH", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FIRM_BUH"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A2_13", NpgsqlTypes.NpgsqlDbType.Double, 0, "A2_13"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A4_13", NpgsqlTypes.NpgsqlDbType.Double, 0, "A4_13"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("HKV", NpgsqlTypes.NpgsqlDbType.Integer, 0, "HKV"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A2_71", NpgsqlTypes.NpgsqlDbType.Double, 0, "A2_71"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A2_81", NpgsqlTypes.NpgsqlDbType.Double, 0, "A2_81"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A2_14", NpgsqlTypes.NpgsqlDbType.Double, 0, "A2_14"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A4_71", NpgsqlTypes.NpgsqlDbType.Double, 0, "A4_71"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A4_81", NpgsqlTypes.NpgsqlDbType.Double, 0, "A4_81"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A4_14", NpgsqlTypes.NpgsqlDbType.Double, 0, "A4_14"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A1_71", NpgsqlTypes.NpgsqlDbType.Double, 0, "A1_71"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A1_81", NpgsqlTypes.NpgsqlDbType.Double, 0, "A1_81"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A1_72", NpgsqlTypes.NpgsqlDbType.Double, 0, "A1_72"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A1_82", NpgsqlTypes.NpgsqlDbType.Double, 0, "A1_82"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A3_71", NpgsqlTypes.NpgsqlDbType.Double, 0, "A3_71"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A3_81", NpgsqlTypes.NpgsqlDbType.Double, 0, "A3_81"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A3_72", NpgsqlTypes.NpgsqlDbType.Double, 0, "A3_72"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A3_82", NpgsqlTypes.NpgsqlDbType.Double, 0, "A3_82"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A1_91", NpgsqlTypes.NpgsqlDbType.Double, 0, "A1_91"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A1_101", NpgsqlTypes.NpgsqlDbType.Double, 0, "A1_101"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A1_111", NpgsqlTypes.NpgsqlDbType.Double, 0, "A1_111"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A1_121", NpgsqlTypes.NpgsqlDbType.Double, 0, "A1_121"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A3_91", NpgsqlTypes.NpgsqlDbType.Double, 0, "A3_91"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A3_101", NpgsqlTypes.NpgsqlDbType.Double, 0, "A3_101"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A3_111", NpgsqlTypes.NpgsqlDbType.Double, 0, "A3_111"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A3_121", NpgsqlTypes.NpgsqlDbType.Double, 0, "A3_121"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A1_90", NpgsqlTypes.NpgsqlDbType.Double, 0, "A1_90"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A1_100", NpgsqlTypes.NpgsqlDbType.Double, 0, "A1_100"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A1_110", NpgsqlTypes.NpgsqlDbType.Double, 0, "A1_110"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A1_120", NpgsqlTypes.NpgsqlDbType.Double, 0, "A1_120"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A3_90", NpgsqlTypes.NpgsqlDbType.Double, 0, "A3_90"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A3_100", NpgsqlTypes.NpgsqlDbType.Double, 0, "A3_100"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A3_110", NpgsqlTypes.NpgsqlDbType.Double, 0, "A3_110"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A3_120", NpgsqlTypes.NpgsqlDbType.Double, 0, "A3_120"));
            // The 73 and 83 fields of groups A1 to A4 come last, both in the column list and here.
            // A new column needs an entry in the INSERT column list, a VALUES placeholder, a SET
            // entry in the UPDATE and a parameter in both commands.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A1_73", NpgsqlTypes.NpgsqlDbType.Double, 0, "A1_73"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A1_83", NpgsqlTypes.NpgsqlDbType.Double, 0, "A1_83"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A2_73", NpgsqlTypes.NpgsqlDbType.Double, 0, "A2_73"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A2_83", NpgsqlTypes.NpgsqlDbType.Double, 0, "A2_83"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A3_73", NpgsqlTypes.NpgsqlDbType.Double, 0, "A3_73"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A3_83", NpgsqlTypes.NpgsqlDbType.Double, 0, "A3_83"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A4_73", NpgsqlTypes.NpgsqlDbType.Double, 0, "A4_73"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A4_83", NpgsqlTypes.NpgsqlDbType.Double, 0, "A4_83"));

            // id
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("CODE", NpgsqlTypes.NpgsqlDbType.Bigint, 0, "CODE"));
            // Count - 1 refers to the parameter added just above, so this line must stay directly
            // after that Add. The SQL has no :CODE placeholder, and output direction keeps the
            // parameter from being sent. After execution Npgsql fills it from the row produced by
            // RETURNING, and through SourceColumn CODE the adapter writes it into the DataRow.
            da.InsertCommand.Parameters[da.InsertCommand.Parameters.Count - 1].Direction = ParameterDirection.Output;


            // UpdateCommand runs once for each Modified row. If a run affects no stored row,
            // Update raises DBConcurrencyException for that row unless ContinueUpdateOnError is
            // set.
            da.UpdateCommand = con.CreateCommand();

            // Writes every column, changed or not, including CODE and CARDCODE, to the stored row
            // found by the CARDCODE the DataRow held when it was loaded or last accepted. CARDCODE
            // therefore serves as the key of the main table here: every stored row with that value
            // receives the same new values. Example: a row loaded with CARDCODE 7 and edited to 9
            // runs SET CARDCODE = 9 ... WHERE CARDCODE = 7, which moves the stored row to card 9.
            da.UpdateCommand.CommandText = @"UPDATE FJ1201501_MAIN
                    SET CARDCODE = :CARDCODE, RECNO = :RECNO, FIRM_NAME = :FIRM_NAME,
                        FIRM_INN = :FIRM_INN, FIRM_SRPNDS = :FIRM_SRPNDS, N1 = :N1,
                        N2 = :N2, N3 = :N3, A1_6 = :A1_6, A1_7 = :A1_7, A1_8 = :A1_8,
                        A1_9 = :A1_9, A1_10 = :A1_10, A1_11 = :A1_11, A1_12 = :A1_12,
                        A1_13 = :A1_13, A1_14 = :A1_14, A2_7 = :A2_7, A2_8 = :A2_8,
                        A2_9 = :A2_9, A2_10 = :A2_10, A2_11 = :A2_11,
                        FIRM_EDRPOU = :FIRM_EDRPOU, REP_KS = :REP_KS,
                        FIRM_STFOND = :FIRM_STFOND, A2_6 = :A2_6, REP_NYEAR = :REP_NYEAR,
                        FIRM_ADR = :FIRM_ADR, KV = :KV, MN = :MN, NUMDOC = :NUMDOC,
                        RSTTYPE = :RSTTYPE, R0G1S = :R0G1S, R0G2S = :R0G2S, R0G3S = :R0G3S,
                        R0G4 = :R0G4, R0G5 = :R0G5, CODE = :CODE, N4 = :N4, A3_6 = :A3_6,
                        A3_7 = :A3_7, A3_8 = :A3_8, A3_9 = :A3_9, A3_10 = :A3_10,
                        A3_11 = :A3_11, A3_12 = :A3_12, A3_13 = :A3_13, A3_14 = :A3_14,
                        A4_6 = :A4_6, A4_7 = :A4_7, A4_8 = :A4_8, A4_9 = :A4_9,
                        A4_10 = :A4_10, A4_11 = :A4_11, HZ=:HZ, HZN=:HZN, HNP=:HNP,
                        REP_DATE=:REP_DATE, RUK=:RUK, BUH=:BUH, FIZ=:FIZ,
                        FIRM_RUKINN=:FIRM_RUKINN, FIRM_BUHINN=:FIRM_BUHINN,
                        FIRM_RUK=:FIRM_RUK, FIRM_BUH=:FIRM_BUH, A2_13 =:A2_13, A4_13=:A4_13,
                        HKV=:HKV, A2_71=:A2_71, A2_81=:A2_81, A2_14=:A2_14, A4_71=:A4_71,
                        A4_81=:A4_81, A4_14=:A4_14, A1_71=:A1_71, A1_81=:A1_81, A1_72=:A1_72,
                        A1_82=:A1_82, A3_71=:A3_71, A3_81=:A3_81, A3_72=:A3_72, A3_82=:A3_82,
                        A1_91=:A1_91, A1_101=:A1_101, A1_111=:A1_111, A1_121=:A1_121,
                        A3_91=:A3_91, A3_101=:A3_101, A3_111=:A3_111, A3_121=:A3_121,
                        A1_90=:A1_90, A1_100=:A1_100, A1_110=:A1_110, A1_120=:A1_120,
                        A3_90=:A3_90, A3_100=:A3_100, A3_110=:A3_110, A3_120=:A3_120, 
                        A1_73=:A1_73, A1_83=:A1_83, A2_73=:A2_73, A2_83=:A2_83, 
                        A3_73=:A3_73, A3_83=:A3_83, A4_73=:A4_73, A4_83=:A4_83 
                WHERE ((CARDCODE = :Original_CARDCODE))";
            // SourceVersion defaults to Current, so these parameters carry the edited values of
            // the row. Only the Original_CARDCODE parameter at the end differs.
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("CARDCODE", NpgsqlTypes.NpgsqlDbType.Bigint, 0, "CARDCODE"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("RECNO", NpgsqlTypes.NpgsqlDbType.Integer, 0, "RECNO"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("FIRM_NAME", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FIRM_NAME"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("FIRM_INN", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FIRM_INN"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("FIRM_SRPNDS", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FIRM_SRPNDS"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("N1", NpgsqlTypes.NpgsqlDbType.Date, 0, "N1"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("N2", NpgsqlTypes.NpgsqlDbType.Date, 0, "N2"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("N3", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N3"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A1_6", NpgsqlTypes.NpgsqlDbType.Double, 0, "A1_6"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A1_7", NpgsqlTypes.NpgsqlDbType.Double, 0, "A1_7"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A1_8", NpgsqlTypes.NpgsqlDbType.Double, 0, "A1_8"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A1_9", NpgsqlTypes.NpgsqlDbType.Double, 0, "A1_9"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A1_10", NpgsqlTypes.NpgsqlDbType.Double, 0, "A1_10"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A1_11", NpgsqlTypes.NpgsqlDbType.Double, 0, "A1_11"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A1_12", NpgsqlTypes.NpgsqlDbType.Double, 0, "A1_12"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A1_13", NpgsqlTypes.NpgsqlDbType.Double, 0, "A1_13"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A1_14", NpgsqlTypes.NpgsqlDbType.Double, 0, "A1_14"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A2_7", NpgsqlTypes.NpgsqlDbType.Double, 0, "A2_7"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A2_8", NpgsqlTypes.NpgsqlDbType.Double, 0, "A2_8"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A2_9", NpgsqlTypes.NpgsqlDbType.Double, 0, "A2_9"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A2_10", NpgsqlTypes.NpgsqlDbType.Double, 0, "A2_10"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A2_11", NpgsqlTypes.NpgsqlDbType.Double, 0, "A2_11"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("FIRM_EDRPOU", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FIRM_EDRPOU"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("REP_KS", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "REP_KS"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("FIRM_STFOND", NpgsqlTypes.NpgsqlDbType.Double, 0, "FIRM_STFOND"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A2_6", NpgsqlTypes.NpgsqlDbType.Double, 0, "A2_6"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("REP_NYEAR", NpgsqlTypes.NpgsqlDbType.Integer, 0, "REP_NYEAR"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("FIRM_ADR", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FIRM_ADR"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("KV", NpgsqlTypes.NpgsqlDbType.Integer, 0, "KV"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("MN", NpgsqlTypes.NpgsqlDbType.Integer, 0, "MN"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("NUMDOC", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "NUMDOC"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("RSTTYPE", NpgsqlTypes.NpgsqlDbType.Integer, 0, "RSTTYPE"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("R0G1S", NpgsqlTypes.NpgsqlDbType.Integer, 0, "R0G1S"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("R0G2S", NpgsqlTypes.NpgsqlDbType.Integer, 0, "R0G2S"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("R0G3S", NpgsqlTypes.NpgsqlDbType.Integer, 0, "R0G3S"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("R0G4", NpgsqlTypes.NpgsqlDbType.Double, 0, "R0G4"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("R0G5", NpgsqlTypes.NpgsqlDbType.Double, 0, "R0G5"));
            // CODE is written from the row's current value. CODE is the key the insert reads back,
            // so changing it in the DataRow changes the stored CODE as well.
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("CODE", NpgsqlTypes.NpgsqlDbType.Bigint, 0, "CODE"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("N4", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N4"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A3_6", NpgsqlTypes.NpgsqlDbType.Double, 0, "A3_6"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A3_7", NpgsqlTypes.NpgsqlDbType.Double, 0, "A3_7"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A3_8", NpgsqlTypes.NpgsqlDbType.Double, 0, "A3_8"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A3_9", NpgsqlTypes.NpgsqlDbType.Double, 0, "A3_9"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A3_10", NpgsqlTypes.NpgsqlDbType.Double, 0, "A3_10"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A3_11", NpgsqlTypes.NpgsqlDbType.Double, 0, "A3_11"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A3_12", NpgsqlTypes.NpgsqlDbType.Double, 0, "A3_12"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A3_13", NpgsqlTypes.NpgsqlDbType.Double, 0, "A3_13"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A3_14", NpgsqlTypes.NpgsqlDbType.Double, 0, "A3_14"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A4_6", NpgsqlTypes.NpgsqlDbType.Double, 0, "A4_6"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A4_7", NpgsqlTypes.NpgsqlDbType.Double, 0, "A4_7"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A4_8", NpgsqlTypes.NpgsqlDbType.Double, 0, "A4_8"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A4_9", NpgsqlTypes.NpgsqlDbType.Double, 0, "A4_9"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A4_10", NpgsqlTypes.NpgsqlDbType.Double, 0, "A4_10"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A4_11", NpgsqlTypes.NpgsqlDbType.Double, 0, "A4_11"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("HZ", NpgsqlTypes.NpgsqlDbType.Integer, 0, "HZ"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("HZN", NpgsqlTypes.NpgsqlDbType.Integer, 0, "HZN"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("HNP", NpgsqlTypes.NpgsqlDbType.Integer, 0, "HNP"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("REP_DATE", NpgsqlTypes.NpgsqlDbType.Date, 0, "REP_DATE"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("RUK", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "RUK"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("BUH", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "BUH"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("FIZ", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FIZ"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("FIRM_RUKINN", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FIRM_RUKINN"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("FIRM_BUHINN", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FIRM_BUHINN"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("FIRM_RUK", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FIRM_RUK"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("FIRM_BUH", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FIRM_BUH"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A2_13", NpgsqlTypes.NpgsqlDbType.Double, 0, "A2_13"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A4_13", NpgsqlTypes.NpgsqlDbType.Double, 0, "A4_13"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("HKV", NpgsqlTypes.NpgsqlDbType.Integer, 0, "HKV"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A2_71", NpgsqlTypes.NpgsqlDbType.Double, 0, "A2_71"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A2_81", NpgsqlTypes.NpgsqlDbType.Double, 0, "A2_81"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A2_14", NpgsqlTypes.NpgsqlDbType.Double, 0, "A2_14"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A4_71", NpgsqlTypes.NpgsqlDbType.Double, 0, "A4_71"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A4_81", NpgsqlTypes.NpgsqlDbType.Double, 0, "A4_81"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A4_14", NpgsqlTypes.NpgsqlDbType.Double, 0, "A4_14"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A1_71", NpgsqlTypes.NpgsqlDbType.Double, 0, "A1_71"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A1_81", NpgsqlTypes.NpgsqlDbType.Double, 0, "A1_81"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A1_72", NpgsqlTypes.NpgsqlDbType.Double, 0, "A1_72"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A1_82", NpgsqlTypes.NpgsqlDbType.Double, 0, "A1_82"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A3_71", NpgsqlTypes.NpgsqlDbType.Double, 0, "A3_71"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A3_81", NpgsqlTypes.NpgsqlDbType.Double, 0, "A3_81"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A3_72", NpgsqlTypes.NpgsqlDbType.Double, 0, "A3_72"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A3_82", NpgsqlTypes.NpgsqlDbType.Double, 0, "A3_82"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A1_91", NpgsqlTypes.NpgsqlDbType.Double, 0, "A1_91"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A1_101", NpgsqlTypes.NpgsqlDbType.Double, 0, "A1_101"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A1_111", NpgsqlTypes.NpgsqlDbType.Double, 0, "A1_111"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A1_121", NpgsqlTypes.NpgsqlDbType.Double, 0, "A1_121"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A3_91", NpgsqlTypes.NpgsqlDbType.Double, 0, "A3_91"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A3_101", NpgsqlTypes.NpgsqlDbType.Double, 0, "A3_101"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A3_111", NpgsqlTypes.NpgsqlDbType.Double, 0, "A3_111"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A3_121", NpgsqlTypes.NpgsqlDbType.Double, 0, "A3_121"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A1_90", NpgsqlTypes.NpgsqlDbType.Double, 0, "A1_90"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A1_100", NpgsqlTypes.NpgsqlDbType.Double, 0, "A1_100"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A1_110", NpgsqlTypes.NpgsqlDbType.Double, 0, "A1_110"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A1_120", NpgsqlTypes.NpgsqlDbType.Double, 0, "A1_120"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A3_90", NpgsqlTypes.NpgsqlDbType.Double, 0, "A3_90"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A3_100", NpgsqlTypes.NpgsqlDbType.Double, 0, "A3_100"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A3_110", NpgsqlTypes.NpgsqlDbType.Double, 0, "A3_110"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A3_120", NpgsqlTypes.NpgsqlDbType.Double, 0, "A3_120"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A1_73", NpgsqlTypes.NpgsqlDbType.Double, 0, "A1_73"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A1_83", NpgsqlTypes.NpgsqlDbType.Double, 0, "A1_83"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A2_73", NpgsqlTypes.NpgsqlDbType.Double, 0, "A2_73"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A2_83", NpgsqlTypes.NpgsqlDbType.Double, 0, "A2_83"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A3_73", NpgsqlTypes.NpgsqlDbType.Double, 0, "A3_73"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A3_83", NpgsqlTypes.NpgsqlDbType.Double, 0, "A3_83"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A4_73", NpgsqlTypes.NpgsqlDbType.Double, 0, "A4_73"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A4_83", NpgsqlTypes.NpgsqlDbType.Double, 0, "A4_83"));

            // Original_CARDCODE reads the same CARDCODE column as the CARDCODE parameter. The next
            // statement sets its SourceVersion to Original, so it sends the value the row had
            // before editing, and that Count - 1 index again depends on this Add being the last
            // one. With the current value instead, the WHERE clause would look for the new
            // CARDCODE and find nothing after a key change.
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("Original_CARDCODE", NpgsqlTypes.NpgsqlDbType.Bigint, 0, "CARDCODE"));
            (da.UpdateCommand.Parameters[
                        da.UpdateCommand.Parameters.Count - 1]).SourceVersion = DataRowVersion.Original;


            // DeleteCommand runs once for each row whose RowState is Deleted.
            da.DeleteCommand = con.CreateCommand();

            // Deletes by CARDCODE, so every stored main row carrying the deleted row's original
            // CARDCODE is removed. If no row is affected, Update raises DBConcurrencyException.
            da.DeleteCommand.CommandText = "DELETE FROM FJ1201501_MAIN WHERE ((CARDCODE = :Original_CARDCODE))";
            // The parameter reads CARDCODE in its Original version, which is the value the stored
            // row still carries after the DataRow has been marked deleted.
            da.DeleteCommand.Parameters.Add(new NpgsqlParameter("Original_CARDCODE", NpgsqlTypes.NpgsqlDbType.Bigint, 0, "CARDCODE"));
            (da.DeleteCommand.Parameters[
                        da.DeleteCommand.Parameters.Count - 1]).SourceVersion = DataRowVersion.Original;

            // The returned adapter holds the three commands, and the caller passes the DataTable
            // to Update. A row whose key no longer matches surfaces as DBConcurrencyException
            // unless ContinueUpdateOnError is set.
            return da;
        }

        /// <summary>
        /// Returns a SELECT of the FJ1201501_TAB1 rows that belong to one card, ordered by RECNO so
        /// the DataTable receives them in row-number order. Columns are listed one by one, and
        /// several are wrapped in COALESCE with an alias equal to the column name. This keeps the
        /// DataTable column names the same as the adapter's SourceColumn names while NULLs arrive
        /// as fixed defaults.
        /// </summary>
        public static NpgsqlCommand GetNaklRst1Select(NpgsqlConnection con)
        {
            // Bound to con like the other commands. The caller executes it on that connection
            // after setting CardCode.
            NpgsqlCommand cmd = con.CreateCommand();
            // When NULL, TAB1_NREZ, TAB1_KOR, TAB1_KM, TAB1_D2, TAB1_CX and TAB1_NA are read as 0,
            // and TAB1_WMDTYPE as 1. Without the aliases PostgreSQL would name each of those
            // result columns coalesce. Because the adapter writes every column of a Modified row,
            // a stored NULL becomes its default once the row is edited and saved. Example:
            // TAB1_KOR NULL is read as 0, and after any change to that row Update writes TAB1_KOR
            // = 0.
            cmd.CommandText = @"SELECT 
                    FJ1201501_TAB1.CODE, 
                    FJ1201501_TAB1.RECNO,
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
                    FJ1201501_TAB1.CARDCODE, 
                    FJ1201501_TAB1.NAKLCODE, 
                    FJ1201501_TAB1.NAKLTYPE, 
                    FJ1201501_TAB1.PKRED, 
                    coalesce(FJ1201501_TAB1.TAB1_NREZ,0) TAB1_NREZ, 
                              FJ1201501_TAB1.TAB1_WMDTYPE_STR, 
                    coalesce(FJ1201501_TAB1.TAB1_WMDTYPE,1) TAB1_WMDTYPE, 
                    coalesce(FJ1201501_TAB1.TAB1_KOR,0)  TAB1_KOR, 
                    FJ1201501_TAB1.TAB1_DTVP,
                      FJ1201501_TAB1.TAB1_DEPT,
                      FJ1201501_TAB1.TAB1_LIT1,
                      FJ1201501_TAB1.TAB1_LIT2,
                      FJ1201501_TAB1.TAB1_A1I,
                      FJ1201501_TAB1.TAB1_A31,
                      FJ1201501_TAB1.TAB1_D1_NUM,
                      FJ1201501_TAB1.TAB1_D1_DKOR,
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
                    FJ1201501_TAB1.TAB1_A73,
                    FJ1201501_TAB1.TAB1_A83,
                    COALESCE(FJ1201501_TAB1.TAB1_CX, 0 ) TAB1_CX, 
                    COALESCE(FJ1201501_TAB1.TAB1_NA, 0 ) TAB1_NA 
                FROM 
                    FJ1201501_TAB1 
                WHERE 
                    FJ1201501_TAB1.CARDCODE = :CardCode 
                ORDER BY 
                    FJ1201501_TAB1.RECNO";
            // CardCode is given a SourceColumn of CARDCODE, which only matters when the command is
            // run for a DataRow. For a plain execution the caller still sets Value. A card with no
            // lines yields an empty result, not an error.
            cmd.Parameters.Add(new NpgsqlParameter("CardCode", NpgsqlTypes.NpgsqlDbType.Bigint, 0, "CARDCODE"));
            // The caller owns the command and runs it.
            return cmd;
        }



        /// <summary>
        /// Returns the write-back adapter for FJ1201501_TAB1, keyed by CODE rather than by card.
        /// Insert leaves CODE to the database and reads it back, while update and delete find the
        /// stored row by the CODE the DataRow was loaded with, so each line of a card is handled on
        /// its own. Like the main adapter, it has no SelectCommand.
        /// </summary>
        public static NpgsqlDataAdapter GetNaklRst1Adapter(NpgsqlConnection con)
        {
            // The adapter itself holds no connection. Each command below is created from con, so
            // all three share that one connection.
            NpgsqlDataAdapter da = new NpgsqlDataAdapter();
            da.InsertCommand = con.CreateCommand();
            // CODE is left out of the column list and comes back through RETURNING, aliased CODE
            // to match the output parameter added after the other parameters. CARDCODE must be set
            // in each Added row to link the line to its card, because nothing here copies it from
            // the main row.
            da.InsertCommand.CommandText = @"INSERT INTO FJ1201501_TAB1
                    (RECNO, TAB1_A1, TAB1_A2, TAB1_A3, TAB1_A4, TAB1_A5U, TAB1_A5,
                    TAB1_A6, TAB1_A7, TAB1_A8, TAB1_A9, TAB1_A10, TAB1_A11, TAB1_A12,
                    TAB1_A13, TAB1_A14, CARDCODE, NAKLCODE, NAKLTYPE, PKRED,
                    TAB1_WMDTYPE_STR, TAB1_WMDTYPE, TAB1_DTVP, TAB1_KOR, TAB1_NREZ,
                    TAB1_DEPT, TAB1_LIT1, TAB1_LIT2, TAB1_A1I, TAB1_A31, TAB1_D1_DKOR,
                    TAB1_D1_NUM, TAB1_D1_PID, TAB1_A61, TAB1_A71, TAB1_A81, TAB1_A72,
                    TAB1_A82, TAB1_LIT3, TAB1_A91, TAB1_A101, TAB1_A111, TAB1_A121,
                    TAB1_A90, TAB1_A100, TAB1_A110, TAB1_A120, TAB1_KM, TAB1_D2, TAB1_CX,
                    TAB1_A73, TAB1_A83, TAB1_NA)
                  VALUES
                    (:RECNO, :TAB1_A1, :TAB1_A2, :TAB1_A3, :TAB1_A4, :TAB1_A5U, :TAB1_A5,
                    :TAB1_A6, :TAB1_A7, :TAB1_A8, :TAB1_A9, :TAB1_A10, :TAB1_A11, :TAB1_A12,
                    :TAB1_A13, :TAB1_A14, :CARDCODE, :NAKLCODE, :NAKLTYPE, :PKRED,
                    :TAB1_WMDTYPE_STR, :TAB1_WMDTYPE, :TAB1_DTVP, :TAB1_KOR, :TAB1_NREZ,
                    :TAB1_DEPT, :TAB1_LIT1, :TAB1_LIT2, :TAB1_A1I, :TAB1_A31, :TAB1_D1_DKOR,
                    :TAB1_D1_NUM, :TAB1_D1_PID, :TAB1_A61, :TAB1_A71, :TAB1_A81, :TAB1_A72,
                    :TAB1_A82, :TAB1_LIT3, :TAB1_A91, :TAB1_A101, :TAB1_A111, :TAB1_A121,
                    :TAB1_A90, :TAB1_A100, :TAB1_A110, :TAB1_A120, :TAB1_KM, :TAB1_D2, :TAB1_CX,
                    :TAB1_A73, :TAB1_A83, :TAB1_NA)
                  RETURNING CODE CODE";
            // RECNO is sent as given. The order the select reads lines back in depends entirely on
            // the RECNO values the caller stores.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("RECNO", NpgsqlTypes.NpgsqlDbType.Integer, 0, "RECNO"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A1", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "TAB1_A1"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A2", NpgsqlTypes.NpgsqlDbType.Date, 0, "TAB1_A2"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A3", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "TAB1_A3"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A4", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "TAB1_A4"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A5U", NpgsqlTypes.NpgsqlDbType.Integer, 0, "TAB1_A5U"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A5", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "TAB1_A5"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A6", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB1_A6"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A7", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB1_A7"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A8", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB1_A8"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A9", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB1_A9"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A10", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB1_A10"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A11", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB1_A11"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A12", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB1_A12"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A13", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB1_A13"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A14", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB1_A14"));
            // CARDCODE is a Bigint here, as in the main table, and it is what GetNaklRst1Select
            // filters on.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("CARDCODE", NpgsqlTypes.NpgsqlDbType.Bigint, 0, "CARDCODE"));
            // NAKLCODE, NAKLTYPE and PKRED are bound as integers.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("NAKLCODE", NpgsqlTypes.NpgsqlDbType.Integer, 0, "NAKLCODE"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("NAKLTYPE", NpgsqlTypes.NpgsqlDbType.Integer, 0, "NAKLTYPE"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("PKRED", NpgsqlTypes.NpgsqlDbType.Integer, 0, "PKRED"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_WMDTYPE_STR", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "TAB1_WMDTYPE_STR"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_WMDTYPE", NpgsqlTypes.NpgsqlDbType.Integer, 0, "TAB1_WMDTYPE"));
            // TAB1_DTVP is a date, like TAB1_A2 above and TAB1_D1_DKOR below.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_DTVP", NpgsqlTypes.NpgsqlDbType.Date, 0, "TAB1_DTVP"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_KOR", NpgsqlTypes.NpgsqlDbType.Integer, 0, "TAB1_KOR"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_NREZ", NpgsqlTypes.NpgsqlDbType.Integer, 0, "TAB1_NREZ"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_DEPT", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "TAB1_DEPT"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_LIT1", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "TAB1_LIT1"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_LIT2", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "TAB1_LIT2"));
            // TAB1_A1I and TAB1_A31 are bound as integers.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A1I", NpgsqlTypes.NpgsqlDbType.Integer, 0, "TAB1_A1I"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A31", NpgsqlTypes.NpgsqlDbType.Integer, 0, "TAB1_A31"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_D1_DKOR", NpgsqlTypes.NpgsqlDbType.Date, 0, "TAB1_D1_DKOR"));
            // TAB1_D1_NUM and TAB1_D1_PID are text, while TAB1_D1_DKOR just above is a date.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_D1_NUM", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "TAB1_D1_NUM"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_D1_PID", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "TAB1_D1_PID"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A61", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB1_A61"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A71", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB1_A71"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A81", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB1_A81"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A72", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB1_A72"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A82", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB1_A82"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_LIT3", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "TAB1_LIT3"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A91", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB1_A91"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A101", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB1_A101"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A111", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB1_A111"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A121", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB1_A121"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A90", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB1_A90"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A100", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB1_A100"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A110", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB1_A110"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A120", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB1_A120"));
            // TAB1_KM, TAB1_D2, TAB1_CX and TAB1_NA are among the fields the select turns from
            // NULL into 0. For new rows the caller supplies the value, and DBNull is stored as
            // NULL.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_KM", NpgsqlTypes.NpgsqlDbType.Integer, 0, "TAB1_KM"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_D2", NpgsqlTypes.NpgsqlDbType.Integer, 0, "TAB1_D2"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_CX", NpgsqlTypes.NpgsqlDbType.Integer, 0, "TAB1_CX"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A73", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB1_A73"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_A83", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB1_A83"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB1_NA", NpgsqlTypes.NpgsqlDbType.Integer, 0, "TAB1_NA"));

            // id
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("CODE", NpgsqlTypes.NpgsqlDbType.Bigint, 0, "CODE"));
            // Marks the CODE parameter added above as output; the Count - 1 lookup ties this line
            // to that Add. Npgsql fills it from the row returned by RETURNING, and through
            // SourceColumn CODE the adapter writes it into the DataRow. A later update or delete
            // of that same row can then find it by CODE.
            da.InsertCommand.Parameters[da.InsertCommand.Parameters.Count - 1].Direction = ParameterDirection.Output;

            // UpdateCommand runs once for each Modified TAB1 row.
            da.UpdateCommand = con.CreateCommand();
            // Rewrites every column, CODE included, of the stored row whose CODE equals the
            // DataRow's original CODE. If no row matches, Update raises DBConcurrencyException.
            // CARDCODE is in the SET list, so changing it in the DataRow moves the line to another
            // card.
            da.UpdateCommand.CommandText = @"UPDATE FJ1201501_TAB1
                    SET CODE = :CODE, RECNO = :RECNO, TAB1_A1 = :TAB1_A1,
                        TAB1_A2 = :TAB1_A2, TAB1_A3 = :TAB1_A3, TAB1_A4 = :TAB1_A4,
                        TAB1_A5U = :TAB1_A5U, TAB1_A5 = :TAB1_A5, TAB1_A6 = :TAB1_A6,
                        TAB1_A7 = :TAB1_A7, TAB1_A8 = :TAB1_A8, TAB1_A9 = :TAB1_A9,
                        TAB1_A10 = :TAB1_A10, TAB1_A11 = :TAB1_A11, TAB1_A12 = :TAB1_A12,
                        TAB1_A13 = :TAB1_A13, TAB1_A14 = :TAB1_A14, CARDCODE = :CARDCODE,
                        NAKLCODE = :NAKLCODE, NAKLTYPE = :NAKLTYPE, PKRED = :PKRED,
                        TAB1_WMDTYPE_STR = :TAB1_WMDTYPE_STR, TAB1_WMDTYPE=:TAB1_WMDTYPE,
                        TAB1_DTVP = :TAB1_DTVP, TAB1_KOR=:TAB1_KOR, TAB1_NREZ = :TAB1_NREZ,
                        TAB1_DEPT = :TAB1_DEPT, TAB1_LIT1 = :TAB1_LIT1, TAB1_LIT2=:TAB1_LIT2,
                        TAB1_A1I=:TAB1_A1I, TAB1_A31=:TAB1_A31, TAB1_D1_DKOR=:TAB1_D1_DKOR,
                        TAB1_D1_NUM=:TAB1_D1_NUM, TAB1_D1_PID=:TAB1_D1_PID, TAB1_A61=:TAB1_A61,
                        TAB1_A71=:TAB1_A71, TAB1_A81=:TAB1_A81, TAB1_A72=:TAB1_A72,
                        TAB1_A82=:TAB1_A82, TAB1_LIT3=:TAB1_LIT3, TAB1_A91=:TAB1_A91,
                        TAB1_A101=:TAB1_A101, TAB1_A111=:TAB1_A111, TAB1_A121=:TAB1_A121,
                        TAB1_A90=:TAB1_A90, TAB1_A100=:TAB1_A100, TAB1_A110=:TAB1_A110,
                        TAB1_A120=:TAB1_A120, TAB1_KM=:TAB1_KM, TAB1_D2=:TAB1_D2,
                        TAB1_CX=:TAB1_CX, TAB1_A73=:TAB1_A73, TAB1_A83=:TAB1_A83, TAB1_NA=:TAB1_NA
                    WHERE ((CODE = :Original_CODE))";
            // This CODE parameter uses the current version and feeds the SET list. Its twin
            // Original_CODE at the end uses the original version, so the key can change without
            // losing track of the stored row.
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("CODE", NpgsqlTypes.NpgsqlDbType.Bigint, 0, "CODE"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("RECNO", NpgsqlTypes.NpgsqlDbType.Integer, 0, "RECNO"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A1", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "TAB1_A1"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A2", NpgsqlTypes.NpgsqlDbType.Date, 0, "TAB1_A2"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A3", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "TAB1_A3"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A4", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "TAB1_A4"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A5U", NpgsqlTypes.NpgsqlDbType.Integer, 0, "TAB1_A5U"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A5", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "TAB1_A5"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A6", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB1_A6"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A7", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB1_A7"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A8", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB1_A8"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A9", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB1_A9"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A10", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB1_A10"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A11", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB1_A11"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A12", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB1_A12"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A13", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB1_A13"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A14", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB1_A14"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("CARDCODE", NpgsqlTypes.NpgsqlDbType.Bigint, 0, "CARDCODE"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("NAKLCODE", NpgsqlTypes.NpgsqlDbType.Integer, 0, "NAKLCODE"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("NAKLTYPE", NpgsqlTypes.NpgsqlDbType.Integer, 0, "NAKLTYPE"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("PKRED", NpgsqlTypes.NpgsqlDbType.Integer, 0, "PKRED"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_WMDTYPE_STR", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "TAB1_WMDTYPE_STR"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_WMDTYPE", NpgsqlTypes.NpgsqlDbType.Integer, 0, "TAB1_WMDTYPE"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_DTVP", NpgsqlTypes.NpgsqlDbType.Date, 0, "TAB1_DTVP"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_KOR", NpgsqlTypes.NpgsqlDbType.Integer, 0, "TAB1_KOR"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_NREZ", NpgsqlTypes.NpgsqlDbType.Integer, 0, "TAB1_NREZ"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_DEPT", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "TAB1_DEPT"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_LIT1", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "TAB1_LIT1"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_LIT2", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "TAB1_LIT2"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A1I", NpgsqlTypes.NpgsqlDbType.Integer, 0, "TAB1_A1I"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A31", NpgsqlTypes.NpgsqlDbType.Integer, 0, "TAB1_A31"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_D1_DKOR", NpgsqlTypes.NpgsqlDbType.Date, 0, "TAB1_D1_DKOR"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_D1_NUM", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "TAB1_D1_NUM"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_D1_PID", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "TAB1_D1_PID"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A61", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB1_A61"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A71", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB1_A71"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A81", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB1_A81"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A72", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB1_A72"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A82", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB1_A82"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_LIT3", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "TAB1_LIT3"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A91", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB1_A91"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A101", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB1_A101"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A111", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB1_A111"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A121", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB1_A121"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A90", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB1_A90"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A100", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB1_A100"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A110", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB1_A110"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A120", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB1_A120"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_KM", NpgsqlTypes.NpgsqlDbType.Integer, 0, "TAB1_KM"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_D2", NpgsqlTypes.NpgsqlDbType.Integer, 0, "TAB1_D2"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_CX", NpgsqlTypes.NpgsqlDbType.Integer, 0, "TAB1_CX"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A73", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB1_A73"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_A83", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB1_A83"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB1_NA", NpgsqlTypes.NpgsqlDbType.Integer, 0, "TAB1_NA"));

            // Original_CODE shares the CODE source column, and the next statement switches it to
            // the Original version. It is the only parameter in the WHERE clause. Example: a CODE
            // loaded as 120 and edited to 121 gives SET CODE = 121 ... WHERE CODE = 120.
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("Original_CODE", NpgsqlTypes.NpgsqlDbType.Bigint, 0, "CODE"));
            (da.UpdateCommand.Parameters[
                        da.UpdateCommand.Parameters.Count - 1]).SourceVersion = DataRowVersion.Original;


            // DeleteCommand runs once for each Deleted TAB1 row.
            da.DeleteCommand = con.CreateCommand();
            // Removes only the stored line with the original CODE; the other lines of the same
            // card stay.
            da.DeleteCommand.CommandText = "DELETE  FROM FJ1201501_TAB1 WHERE ((CODE = :Original_CODE))";
            // The Original version gives the CODE the row had before it was marked deleted in the
            // DataTable.
            da.DeleteCommand.Parameters.Add(new NpgsqlParameter("Original_CODE", NpgsqlTypes.NpgsqlDbType.Bigint, 0, "CODE"));
            (da.DeleteCommand.Parameters[
                        da.DeleteCommand.Parameters.Count - 1]).SourceVersion = DataRowVersion.Original;

            // The caller owns the adapter and its three commands.
            return da;
        }

        /// <summary>
        /// Returns a SELECT of the FJ1201501_TAB2 rows for one card, ordered by RecNo. When NULL,
        /// TAB2_NREZ, TAB2_KOR, TAB2_CX and TAB2_Z are read as 0 and TAB2_WMDTYPE as 1. Each is
        /// aliased back to its own column name, so the adapter's source columns still match.
        /// </summary>
        public static NpgsqlCommand GetNaklRst2Select(NpgsqlConnection con)
        {
            // Bound to con. The connection must be open when the caller executes this command
            // directly.
            NpgsqlCommand cmd = con.CreateCommand();
            // Mixed-case names such as CardCode and RecNo refer to the same columns as CARDCODE
            // and RECNO in the adapter, because PostgreSQL folds unquoted identifiers to lower
            // case. As with TAB1, a stored NULL in a coalesced column becomes 0 or 1 in the
            // DataTable and is written back as that value when the row is saved after an edit.
            // TAB2_LGOT and the other columns are not coalesced, so their NULLs stay DBNull.
            cmd.CommandText = @"SELECT 
                    FJ1201501_TAB2.Code, 
                    FJ1201501_TAB2.CardCode, 
                    FJ1201501_TAB2.RecNo, 
                    FJ1201501_TAB2.TAB2_A1, 
                    FJ1201501_TAB2.TAB2_A2, 
                    FJ1201501_TAB2.TAB2_A3, 
                    FJ1201501_TAB2.TAB2_A4, 
                    FJ1201501_TAB2.TAB2_A5, 
                    FJ1201501_TAB2.TAB2_A6, 
                    FJ1201501_TAB2.TAB2_A7, 
                    FJ1201501_TAB2.TAB2_A8, 
                    FJ1201501_TAB2.TAB2_A9, 
                    FJ1201501_TAB2.TAB2_A10, 
                    FJ1201501_TAB2.TAB2_A11, 
                    FJ1201501_TAB2.TAB2_A3I, 
                    FJ1201501_TAB2.TAB2_A1I, 
                    FJ1201501_TAB2.NaklCode, 
                    FJ1201501_TAB2.NaklType, 
                    FJ1201501_TAB2.PZOB, 
                    coalesce(FJ1201501_TAB2.TAB2_NREZ,0) TAB2_NREZ, 
                    coalesce(FJ1201501_TAB2.TAB2_WMDTYPE,1) TAB2_WMDTYPE, 
                    coalesce(FJ1201501_TAB2.TAB2_KOR,0) TAB2_KOR,
                    FJ1201501_TAB2.TAB2_A5U,
                    FJ1201501_TAB2.TAB2_WMDTYPE_STR,
                    FJ1201501_TAB2.TAB2_LGOT,
                    FJ1201501_TAB2.TAB2_A73,
                    FJ1201501_TAB2.TAB2_A83,
                    FJ1201501_TAB2.TAB2_CUSTDECDTR,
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
                    coalesce(FJ1201501_TAB2.TAB2_CX,0) TAB2_CX, 
                    coalesce(FJ1201501_TAB2.TAB2_Z,0) TAB2_Z 
                FROM 
                    FJ1201501_TAB2
                WHERE 
                    FJ1201501_TAB2.CardCode = :CardCode 
                ORDER BY 
                    FJ1201501_TAB2.RecNo";
            // Unlike the TAB1 select, this CardCode parameter has no source column. The caller
            // must set Value before running, and a DBNull value matches no rows, because CardCode
            // = NULL is never true.
            cmd.Parameters.Add(new NpgsqlParameter("CardCode", NpgsqlTypes.NpgsqlDbType.Bigint));
            // The caller owns the command and executes it.
            return cmd;
        }



        /// <summary>
        /// Returns the write-back adapter for FJ1201501_TAB2. It is keyed by CODE like the TAB1
        /// adapter but uses TAB2's column set, and the output parameter for the new CODE is named
        /// Parameter1 instead of CODE.
        /// </summary>
        public static NpgsqlDataAdapter GetNaklRst2Adapter(NpgsqlConnection con)
        {
            // Like the other adapters, it is created bare and gets all three commands from con, so
            // it can only write changes, not fill tables.
            NpgsqlDataAdapter da = new NpgsqlDataAdapter();
            da.InsertCommand = con.CreateCommand();
            // RETURNING CODE Parameter1 names the returned column Parameter1, the same name as the
            // output parameter added below, whose SourceColumn is CODE. The new key goes from that
            // result column into the parameter, and from the parameter into the DataRow's CODE
            // column. Keep the alias and the parameter name equal when changing either one.
            da.InsertCommand.CommandText = @"INSERT INTO FJ1201501_TAB2 
                    (CARDCODE, RECNO, TAB2_A1, TAB2_A2, TAB2_A3, TAB2_A4,
                    TAB2_A5U, TAB2_A5, TAB2_A6, TAB2_A7, TAB2_A8, TAB2_A9,
                    TAB2_A10, TAB2_A11, TAB2_A3I, TAB2_A1I, PZOB, NAKLCODE,
                    NAKLTYPE, TAB2_WMDTYPE_STR, TAB2_KOR, TAB2_NREZ, NAKLREG,
                    TAB2_A13, TAB2_TP, TAB2_LIT, TAB2_A31, TAB2_D1_DKOR,
                    TAB2_D1_NUM, TAB2_D1_DOTR, TAB2_D1_PID, TAB2_WMDTYPE,
                    TAB2_A71, TAB2_A81, TAB2_A14, TAB2_CX, TAB2_LGOT,
                    TAB2_A73, TAB2_A83, TAB2_Z, TAB2_CUSTDECDTR)
                  VALUES 
                    (:CARDCODE, :RECNO, :TAB2_A1, :TAB2_A2, :TAB2_A3, :TAB2_A4,
                    :TAB2_A5U, :TAB2_A5, :TAB2_A6, :TAB2_A7, :TAB2_A8, :TAB2_A9,
                    :TAB2_A10, :TAB2_A11, :TAB2_A3I, :TAB2_A1I, :PZOB, :NAKLCODE,
                    :NAKLTYPE, :TAB2_WMDTYPE_STR, :TAB2_KOR, :TAB2_NREZ, :NAKLREG,
                    :TAB2_A13, :TAB2_TP, :TAB2_LIT, :TAB2_A31, :TAB2_D1_DKOR,
                    :TAB2_D1_NUM, :TAB2_D1_DOTR, :TAB2_D1_PID, :TAB2_WMDTYPE,
                    :TAB2_A71, :TAB2_A81, :TAB2_A14, :TAB2_CX, :TAB2_LGOT,
                    :TAB2_A73, :TAB2_A83, :TAB2_Z, :TAB2_CUSTDECDTR)
                  RETURNING CODE Parameter1";
            // CARDCODE must be set in each Added row, so that the line belongs to a card and
            // GetNaklRst2Select finds it.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("CARDCODE", NpgsqlTypes.NpgsqlDbType.Bigint, 0, "CARDCODE"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("RECNO", NpgsqlTypes.NpgsqlDbType.Integer, 0, "RECNO"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB2_A1", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "TAB2_A1"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB2_A2", NpgsqlTypes.NpgsqlDbType.Date, 0, "TAB2_A2"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB2_A3", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "TAB2_A3"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB2_A4", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "TAB2_A4"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB2_A5U", NpgsqlTypes.NpgsqlDbType.Integer, 0, "TAB2_A5U"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB2_A5", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "TAB2_A5"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB2_A6", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB2_A6"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB2_A7", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB2_A7"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB2_A8", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB2_A8"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB2_A9", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB2_A9"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB2_A10", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB2_A10"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB2_A11", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB2_A11"));
            // TAB2_A3I is bound as Bigint, while TAB2_A1I just below and TAB1_A1I in the other
            // table are Integer, so this parameter accepts Int64 values.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB2_A3I", NpgsqlTypes.NpgsqlDbType.Bigint, 0, "TAB2_A3I"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB2_A1I", NpgsqlTypes.NpgsqlDbType.Integer, 0, "TAB2_A1I"));
            // PZOB, NAKLCODE and NAKLTYPE are bound as integers.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("PZOB", NpgsqlTypes.NpgsqlDbType.Integer, 0, "PZOB"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("NAKLCODE", NpgsqlTypes.NpgsqlDbType.Integer, 0, "NAKLCODE"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("NAKLTYPE", NpgsqlTypes.NpgsqlDbType.Integer, 0, "NAKLTYPE"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB2_WMDTYPE_STR", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "TAB2_WMDTYPE_STR"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB2_KOR", NpgsqlTypes.NpgsqlDbType.Integer, 0, "TAB2_KOR"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB2_NREZ", NpgsqlTypes.NpgsqlDbType.Integer, 0, "TAB2_NREZ"));
            // NAKLREG appears only in TAB2 and is written by insert and update like every other
            // column.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("NAKLREG", NpgsqlTypes.NpgsqlDbType.Integer, 0, "NAKLREG"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB2_A13", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB2_A13"));
            // TAB2_TP and TAB2_LIT are bound as varchar.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB2_TP", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "TAB2_TP"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB2_LIT", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "TAB2_LIT"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB2_A31", NpgsqlTypes.NpgsqlDbType.Integer, 0, "TAB2_A31"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB2_D1_DKOR", NpgsqlTypes.NpgsqlDbType.Date, 0, "TAB2_D1_DKOR"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB2_D1_NUM", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "TAB2_D1_NUM"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB2_D1_DOTR", NpgsqlTypes.NpgsqlDbType.Date, 0, "TAB2_D1_DOTR"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB2_D1_PID", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "TAB2_D1_PID"));
            // TAB2_WMDTYPE is read as 1 when NULL, so an edited row loaded with a NULL here is
            // saved with 1.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB2_WMDTYPE", NpgsqlTypes.NpgsqlDbType.Integer, 0, "TAB2_WMDTYPE"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB2_A71", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB2_A71"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB2_A81", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB2_A81"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB2_A14", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB2_A14"));
            // TAB2_CX is read as 0 when NULL, and TAB2_Z a few lines below is treated the same
            // way.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB2_CX", NpgsqlTypes.NpgsqlDbType.Integer, 0, "TAB2_CX"));
            // TAB2_LGOT is text and is not coalesced on read, so a NULL stays DBNull in the
            // DataTable and is written back as NULL.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB2_LGOT", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "TAB2_LGOT"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB2_A73", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB2_A73"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB2_A83", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB2_A83"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB2_Z", NpgsqlTypes.NpgsqlDbType.Integer, 0, "TAB2_Z"));
            // TAB2_CUSTDECDTR, a date, is the last placeholder of the VALUES list. A new column
            // needs entries in the INSERT column list, the VALUES list and the UPDATE SET list,
            // and a parameter in both commands.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("TAB2_CUSTDECDTR", NpgsqlTypes.NpgsqlDbType.Date, 0, "TAB2_CUSTDECDTR"));

            // id
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("Parameter1", NpgsqlTypes.NpgsqlDbType.Bigint, 0, "CODE"));
            // Same Count - 1 pattern as before: this marks Parameter1 as output and must follow
            // its Add directly.
            da.InsertCommand.Parameters[da.InsertCommand.Parameters.Count - 1].Direction = ParameterDirection.Output;

            // UpdateCommand runs once for each Modified TAB2 row.
            da.UpdateCommand = con.CreateCommand();
            // Sets every column, including CODE and CARDCODE, of the stored row whose CODE equals
            // the DataRow's original CODE. Editing CODE in memory therefore changes the stored
            // key, and editing CARDCODE moves the line to another card.
            da.UpdateCommand.CommandText = @"UPDATE FJ1201501_TAB2
                    SET CODE = :CODE, CARDCODE = :CARDCODE, RECNO = :RECNO,
                        TAB2_A1 = :TAB2_A1, TAB2_A2 = :TAB2_A2, TAB2_A3 = :TAB2_A3,
                        TAB2_A4 = :TAB2_A4, TAB2_A5U = :TAB2_A5U, TAB2_A5 = :TAB2_A5,
                        TAB2_A6 = :TAB2_A6, TAB2_A7 = :TAB2_A7, TAB2_A8 = :TAB2_A8,
                        TAB2_A9 = :TAB2_A9, TAB2_A10 = :TAB2_A10, TAB2_A11 = :TAB2_A11,
                        TAB2_A3I = :TAB2_A3I, TAB2_A1I = :TAB2_A1I, PZOB = :PZOB,
                        NAKLCODE = :NAKLCODE, NAKLTYPE = :NAKLTYPE,
                        TAB2_WMDTYPE_STR = :TAB2_WMDTYPE_STR, TAB2_KOR = :TAB2_KOR,
                        TAB2_NREZ = :TAB2_NREZ, NAKLREG = :NAKLREG, TAB2_A13 =:TAB2_A13,
                        TAB2_TP=:TAB2_TP, TAB2_LIT=:TAB2_LIT, TAB2_A31=:TAB2_A31,
                        TAB2_D1_DKOR=:TAB2_D1_DKOR, TAB2_D1_NUM=:TAB2_D1_NUM,
                        TAB2_D1_DOTR=:TAB2_D1_DOTR, TAB2_D1_PID=:TAB2_D1_PID,
                        TAB2_WMDTYPE=:TAB2_WMDTYPE, TAB2_A71=:TAB2_A71, TAB2_A81=:TAB2_A81,
                        TAB2_A14=:TAB2_A14, TAB2_CX=:TAB2_CX, TAB2_LGOT=:TAB2_LGOT,
                        TAB2_A73=:TAB2_A73, TAB2_A83=:TAB2_A83, TAB2_Z=:TAB2_Z, TAB2_CUSTDECDTR=:TAB2_CUSTDECDTR
                    WHERE ((CODE = :Original_CODE))";

            // Current-version CODE feeds the SET list, while Original_CODE below feeds the WHERE
            // clause.
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("CODE", NpgsqlTypes.NpgsqlDbType.Bigint, 0, "CODE"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("CARDCODE", NpgsqlTypes.NpgsqlDbType.Bigint, 0, "CARDCODE"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("RECNO", NpgsqlTypes.NpgsqlDbType.Integer, 0, "RECNO"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB2_A1", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "TAB2_A1"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB2_A2", NpgsqlTypes.NpgsqlDbType.Date, 0, "TAB2_A2"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB2_A3", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "TAB2_A3"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB2_A4", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "TAB2_A4"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB2_A5U", NpgsqlTypes.NpgsqlDbType.Integer, 0, "TAB2_A5U"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB2_A5", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "TAB2_A5"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB2_A6", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB2_A6"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB2_A7", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB2_A7"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB2_A8", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB2_A8"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB2_A9", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB2_A9"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB2_A10", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB2_A10"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB2_A11", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB2_A11"));
            // TAB2_A3I is bound as Bigint here as well, matching the insert.
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB2_A3I", NpgsqlTypes.NpgsqlDbType.Bigint, 0, "TAB2_A3I"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB2_A1I", NpgsqlTypes.NpgsqlDbType.Integer, 0, "TAB2_A1I"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("PZOB", NpgsqlTypes.NpgsqlDbType.Integer, 0, "PZOB"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("NAKLCODE", NpgsqlTypes.NpgsqlDbType.Integer, 0, "NAKLCODE"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("NAKLTYPE", NpgsqlTypes.NpgsqlDbType.Integer, 0, "NAKLTYPE"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB2_WMDTYPE_STR", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "TAB2_WMDTYPE_STR"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB2_KOR", NpgsqlTypes.NpgsqlDbType.Integer, 0, "TAB2_KOR"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB2_NREZ", NpgsqlTypes.NpgsqlDbType.Integer, 0, "TAB2_NREZ"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("NAKLREG", NpgsqlTypes.NpgsqlDbType.Integer, 0, "NAKLREG"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB2_A13", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB2_A13"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB2_TP", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "TAB2_TP"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB2_LIT", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "TAB2_LIT"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB2_A31", NpgsqlTypes.NpgsqlDbType.Integer, 0, "TAB2_A31"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB2_D1_DKOR", NpgsqlTypes.NpgsqlDbType.Date, 0, "TAB2_D1_DKOR"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB2_D1_NUM", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "TAB2_D1_NUM"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB2_D1_DOTR", NpgsqlTypes.NpgsqlDbType.Date, 0, "TAB2_D1_DOTR"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB2_D1_PID", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "TAB2_D1_PID"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB2_WMDTYPE", NpgsqlTypes.NpgsqlDbType.Integer, 0, "TAB2_WMDTYPE"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB2_A71", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB2_A71"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB2_A81", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB2_A81"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB2_A14", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB2_A14"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB2_CX", NpgsqlTypes.NpgsqlDbType.Integer, 0, "TAB2_CX"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB2_LGOT", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "TAB2_LGOT"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB2_A73", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB2_A73"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB2_A83", NpgsqlTypes.NpgsqlDbType.Double, 0, "TAB2_A83"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB2_Z", NpgsqlTypes.NpgsqlDbType.Integer, 0, "TAB2_Z"));
            // The last current-version parameter. Any parameter added after Original_CODE would
            // break the Count - 1 lookup that follows it.
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("TAB2_CUSTDECDTR", NpgsqlTypes.NpgsqlDbType.Date, 0, "TAB2_CUSTDECDTR"));



            // Original_CODE reads CODE as it was before editing, through the SourceVersion change
            // on the next statement. If it matches no stored row, Update raises
            // DBConcurrencyException for that row.
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("Original_CODE", NpgsqlTypes.NpgsqlDbType.Bigint, 0, "CODE"));
            (da.UpdateCommand.Parameters[
                        da.UpdateCommand.Parameters.Count - 1]).SourceVersion = DataRowVersion.Original;


            // DeleteCommand runs once for each Deleted TAB2 row.
            da.DeleteCommand = con.CreateCommand();
            // Unlike the other two deletes, this WHERE clause has no extra parentheses. The result
            // is the same: only the line with the original CODE is removed.
            da.DeleteCommand.CommandText = "DELETE FROM FJ1201501_TAB2 WHERE CODE = :Original_CODE";
            // Bound to CODE in the Original version, the value the stored line still carries after
            // the DataRow has been marked deleted.
            da.DeleteCommand.Parameters.Add(new NpgsqlParameter("Original_CODE", NpgsqlTypes.NpgsqlDbType.Bigint, 0, "CODE"));
            (da.DeleteCommand.Parameters[
                        da.DeleteCommand.Parameters.Count - 1]).SourceVersion = DataRowVersion.Original;
            // Returns the adapter. The caller runs Update to push the Added, Modified and Deleted
            // rows of the TAB2 DataTable to the database.
            return da;
        }
    }



}
