/*
 * Writes pending DataTable changes back to the FINDANI table in PostgreSQL through an
 * NpgsqlDataAdapter built for one connection. GetDaFINDANI builds three commands on the caller's
 * connection. A deleted row runs a DELETE keyed on its original CODE. An added row runs an INSERT
 * that returns the CODE the table fills in. A modified row runs an UPDATE that rewrites every
 * listed column for its CODE. The SQL text, the insert and update parameter lists and the
 * DataTable's column names are tied together by name, so a column added to or dropped from one of
 * them has to be changed in all of them.
 */
using MELVILIA;
using System;
using System.Data;
using ZvitServerData;
using ZvitData;
using Npgsql;

namespace ZvitServerDataPg
{
    public partial class TELDANEXDataMgr : IPFUData, IDisposable
    {
        #region PostgreSQL Data Adapters
        /// <summary>
        /// Builds and returns a fresh adapter on every call and touches no instance state, which is
        /// why it can be static. The adapter is meant for DbDataAdapter.Update with a DataTable.
        /// Update walks the table's rows and picks DeleteCommand, InsertCommand or UpdateCommand by
        /// each row's RowState, running one statement per changed row. Unchanged rows send nothing.
        /// If con is closed when Update runs, the adapter opens it for the call and closes it
        /// afterwards. If it is already open, it is left open.
        /// </summary>
        private static NpgsqlDataAdapter GetDaFINDANI(NpgsqlConnection con)
        {
            // No SelectCommand is ever assigned, so this adapter can write changes but cannot Fill
            // a table unless the caller gives it a select command first.
            var da = new NpgsqlDataAdapter();
            // Each command comes from con.CreateCommand, so every statement runs on the connection
            // passed in. A later change to that connection, such as closing it between calls to
            // Update, affects all three commands together.
            da.DeleteCommand = con.CreateCommand();
            // The key is the only test in the WHERE clause, so no other column has to match for
            // the delete to go through. If no row has that CODE, the statement affects zero rows,
            // and DbDataAdapter.Update then raises DBConcurrencyException for that DataRow unless
            // ContinueUpdateOnError is set.
            da.DeleteCommand.CommandText = "DELETE FROM FINDANI WHERE ((CODE = :Original_CODE))";
            // A row marked deleted has no Current version, so reading its CODE with the default
            // row version would throw DeletedRowInaccessibleException. SourceVersion Original
            // reads the key the row held when it was last loaded or accepted. For example, a row
            // read with CODE 17 and then deleted in memory binds 17 here, even if CODE had been
            // edited before the delete. The parameter name matches the :Original_CODE placeholder,
            // and its source column is CODE.
            da.DeleteCommand.Parameters.Add(new NpgsqlParameter("Original_CODE", NpgsqlTypes.NpgsqlDbType.Bigint, 0, "CODE") { SourceVersion = DataRowVersion.Original });
            
            // The insert command is the only one of the three that hands a value back to the
            // DataRow. The delete and update commands return nothing to the row.
            da.InsertCommand = con.CreateCommand();
            // CODE is left out of the column list, so its value comes from the table itself.
            // RETURNING sends it back under the name CODE, because the second CODE is an alias for
            // the result column. The adapter copies the returned row into the DataRow by column
            // name and fills output parameters, since UpdatedRowSource is left at its default.
            // Example: a new row with CODE DBNull is inserted, the table assigns 17, and the row's
            // CODE becomes 17. After the adapter accepts the change, its original CODE is also 17,
            // so a later delete or update of that row targets 17.
            da.InsertCommand.CommandText = @"INSERT INTO FINDANI 
                    (CARDCODE, RECNO, FIRM_EDRPOU, FIRM_NAME, REP_NYEAR, KPU_INN, KPU_FAM, KPU_IMJ, KPU_OTC,
                    N5, N6, N7, N8, N9, N10, N11, N12, N13, N14, N15, N16, N17, N18, N19, N20, N21, N22, PN,
                    A1, B1, C1, D1, E1, A2, B2, C2, D2, E2, A3, B3, C3, D3, E3, A4, B4, C4, D4, E4, A5, B5,
                    C5, D5, E5, A6, B6, C6, D6, E6, A7, B7, C7, D7, E7, A8, B8, C8, D8, E8, A9, B9, C9, D9,
                    E9, A10, B10, C10, D10, E10, A11, B11, C11, D11, E11, A12, B12, C12, D12, E12, A13, B13,
                    C13, D13, E13, A14, B14, C14, D14, F14, E14, J14, K14, L14, M14, A15, B15, C15, D15, F15,
                    E15, J15, K15, L15, M15, A16, B16, C16, D16, F16, E16, J16, K16, L16, M16, A17, B17, C17,
                    D17, F17, E17, J17, K17, L17, M17, REP_DATE, FIRM_RUK, FIRM_BUH, REP_KS, VD, REP_NAZV, REP_PERDAT,
                    REP_PERTYP, KOD1, KOD2, ST1, ST2, RS1, RS2, FIRM_NM, NA1, DATEADD, DATEEND, FIRM_PLTYPE, PR_ZP, N23, WOFEE)
                VALUES (
                    :CARDCODE, :RECNO, :FIRM_EDRPOU, :FIRM_NAME, :REP_NYEAR, :KPU_INN, :KPU_FAM, :KPU_IMJ, :KPU_OTC,
                    :N5, :N6, :N7, :N8, :N9, :N10, :N11, :N12, :N13, :N14, :N15, :N16, :N17, :N18, :N19, :N20, :N21, :N22, :PN,
                    :A1, :B1, :C1, :D1, :E1, :A2, :B2, :C2, :D2, :E2, :A3, :B3, :C3, :D3, :E3, :A4, :B4, :C4, :D4, :E4, :A5, :B5,
                    :C5, :D5, :E5, :A6, :B6, :C6, :D6, :E6, :A7, :B7, :C7, :D7, :E7, :A8, :B8, :C8, :D8, :E8, :A9, :B9, :C9, :D9,
                    :E9, :A10, :B10, :C10, :D10, :E10, :A11, :B11, :C11, :D11, :E11, :A12, :B12, :C12, :D12, :E12, :A13, :B13,
                    :C13, :D13, :E13, :A14, :B14, :C14, :D14, :F14, :E14, :J14, :K14, :L14, :M14, :A15, :B15, :C15, :D15, :F15,
                    :E15, :J15, :K15, :L15, :M15, :A16, :B16, :C16, :D16, :F16, :E16, :J16, :K16, :L16, :M16, :A17, :B17, :C17,
                    :D17, :F17, :E17, :J17, :K17, :L17, :M17, :REP_DATE, :FIRM_RUK, :FIRM_BUH, :REP_KS, :VD, :REP_NAZV, :REP_PERDAT,
                    :REP_PERTYP, :KOD1, :KOD2, :ST1, :ST2, :RS1, :RS2, :FIRM_NM, :NA1, :DATEADD, :DATEEND, :FIRM_PLTYPE, :PR_ZP, :N23, :WOFEE)
                RETURNING CODE CODE";
            // Every input parameter follows one pattern: a name equal to the :placeholder it
            // fills, an explicit PostgreSQL type, a size of 0 and a source column of the same
            // name. Npgsql binds placeholders by name, so a placeholder with no parameter of that
            // name makes the statement fail. The adapter reads each value from the row's column
            // named by the last argument, using the current row version. A DBNull there is sent as
            // SQL NULL.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("CARDCODE", NpgsqlTypes.NpgsqlDbType.Bigint, 0, "CARDCODE"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("RECNO", NpgsqlTypes.NpgsqlDbType.Integer, 0, "RECNO"));
            // Varchar parameters carry size 0, so Npgsql sends the whole string without cutting
            // it. Any length limit lives in the table definition, and a string longer than that
            // limit makes the server reject the insert for that row.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("FIRM_EDRPOU", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FIRM_EDRPOU"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("FIRM_NAME", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FIRM_NAME"));
            // Integer is PostgreSQL int4, a 32-bit value. A row value must fit between -2147483648
            // and 2147483647 and convert to an int. A value outside that range, or a text value
            // that is not a number, makes binding fail before the row reaches the server.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("REP_NYEAR", NpgsqlTypes.NpgsqlDbType.Integer, 0, "REP_NYEAR"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("KPU_INN", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "KPU_INN"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("KPU_FAM", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "KPU_FAM"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("KPU_IMJ", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "KPU_IMJ"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("KPU_OTC", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "KPU_OTC"));
            // The N columns do not share one type. N5 to N9, N11, N12 and N15 to N22 are sent as
            // Varchar. N10 is sent as Integer. N13, N14 and, at the end of the list, N23 are sent
            // as Double. A value of the wrong kind in any of these DataTable columns surfaces as a
            // conversion error during Update, not when the adapter is built.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("N5", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N5"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("N6", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N6"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("N7", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N7"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("N8", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N8"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("N9", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N9"));
            // N10 is the only Integer between N5 and N12. Its DataColumn has to hold whole numbers
            // even though its neighbours hold text.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("N10", NpgsqlTypes.NpgsqlDbType.Integer, 0, "N10"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("N11", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N11"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("N12", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N12"));
            // Double is PostgreSQL float8, so a decimal value in the DataTable is converted to a
            // binary floating-point number on the way out. Values with more than about fifteen
            // significant digits may not arrive exactly as held in memory.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("N13", NpgsqlTypes.NpgsqlDbType.Double, 0, "N13"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("N14", NpgsqlTypes.NpgsqlDbType.Double, 0, "N14"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("N15", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N15"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("N16", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N16"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("N17", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N17"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("N18", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N18"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("N19", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N19"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("N20", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N20"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("N21", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N21"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("N22", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N22"));
            // PN is an Integer that closes the scalar fields. The repeating blocks of numbered
            // columns begin on the next line.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("PN", NpgsqlTypes.NpgsqlDbType.Integer, 0, "PN"));
            // From here through E13 the parameters come in thirteen blocks of five, one block per
            // number from 1 to 13. In each block A, B, C and D are Double and E is Integer. So A1
            // to D1 carry fractional values, E1 carries a whole number, and the same holds for
            // every block up to 13. That makes 65 parameters in all, listed in the same order as
            // the SQL column list.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A1", NpgsqlTypes.NpgsqlDbType.Double, 0, "A1"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("B1", NpgsqlTypes.NpgsqlDbType.Double, 0, "B1"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("C1", NpgsqlTypes.NpgsqlDbType.Double, 0, "C1"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("D1", NpgsqlTypes.NpgsqlDbType.Double, 0, "D1"));
            // E1 is the first Integer of the repeating blocks. Each E from E1 to E13 is Integer
            // while its A to D partners are Double, so a fractional value in an E column fails to
            // bind.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("E1", NpgsqlTypes.NpgsqlDbType.Integer, 0, "E1"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A2", NpgsqlTypes.NpgsqlDbType.Double, 0, "A2"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("B2", NpgsqlTypes.NpgsqlDbType.Double, 0, "B2"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("C2", NpgsqlTypes.NpgsqlDbType.Double, 0, "C2"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("D2", NpgsqlTypes.NpgsqlDbType.Double, 0, "D2"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("E2", NpgsqlTypes.NpgsqlDbType.Integer, 0, "E2"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A3", NpgsqlTypes.NpgsqlDbType.Double, 0, "A3"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("B3", NpgsqlTypes.NpgsqlDbType.Double, 0, "B3"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("C3", NpgsqlTypes.NpgsqlDbType.Double, 0, "C3"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("D3", NpgsqlTypes.NpgsqlDbType.Double, 0, "D3"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("E3", NpgsqlTypes.NpgsqlDbType.Integer, 0, "E3"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A4", NpgsqlTypes.NpgsqlDbType.Double, 0, "A4"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("B4", NpgsqlTypes.NpgsqlDbType.Double, 0, "B4"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("C4", NpgsqlTypes.NpgsqlDbType.Double, 0, "C4"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("D4", NpgsqlTypes.NpgsqlDbType.Double, 0, "D4"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("E4", NpgsqlTypes.NpgsqlDbType.Integer, 0, "E4"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A5", NpgsqlTypes.NpgsqlDbType.Double, 0, "A5"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("B5", NpgsqlTypes.NpgsqlDbType.Double, 0, "B5"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("C5", NpgsqlTypes.NpgsqlDbType.Double, 0, "C5"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("D5", NpgsqlTypes.NpgsqlDbType.Double, 0, "D5"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("E5", NpgsqlTypes.NpgsqlDbType.Integer, 0, "E5"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A6", NpgsqlTypes.NpgsqlDbType.Double, 0, "A6"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("B6", NpgsqlTypes.NpgsqlDbType.Double, 0, "B6"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("C6", NpgsqlTypes.NpgsqlDbType.Double, 0, "C6"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("D6", NpgsqlTypes.NpgsqlDbType.Double, 0, "D6"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("E6", NpgsqlTypes.NpgsqlDbType.Integer, 0, "E6"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A7", NpgsqlTypes.NpgsqlDbType.Double, 0, "A7"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("B7", NpgsqlTypes.NpgsqlDbType.Double, 0, "B7"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("C7", NpgsqlTypes.NpgsqlDbType.Double, 0, "C7"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("D7", NpgsqlTypes.NpgsqlDbType.Double, 0, "D7"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("E7", NpgsqlTypes.NpgsqlDbType.Integer, 0, "E7"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A8", NpgsqlTypes.NpgsqlDbType.Double, 0, "A8"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("B8", NpgsqlTypes.NpgsqlDbType.Double, 0, "B8"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("C8", NpgsqlTypes.NpgsqlDbType.Double, 0, "C8"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("D8", NpgsqlTypes.NpgsqlDbType.Double, 0, "D8"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("E8", NpgsqlTypes.NpgsqlDbType.Integer, 0, "E8"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A9", NpgsqlTypes.NpgsqlDbType.Double, 0, "A9"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("B9", NpgsqlTypes.NpgsqlDbType.Double, 0, "B9"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("C9", NpgsqlTypes.NpgsqlDbType.Double, 0, "C9"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("D9", NpgsqlTypes.NpgsqlDbType.Double, 0, "D9"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("E9", NpgsqlTypes.NpgsqlDbType.Integer, 0, "E9"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A10", NpgsqlTypes.NpgsqlDbType.Double, 0, "A10"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("B10", NpgsqlTypes.NpgsqlDbType.Double, 0, "B10"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("C10", NpgsqlTypes.NpgsqlDbType.Double, 0, "C10"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("D10", NpgsqlTypes.NpgsqlDbType.Double, 0, "D10"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("E10", NpgsqlTypes.NpgsqlDbType.Integer, 0, "E10"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A11", NpgsqlTypes.NpgsqlDbType.Double, 0, "A11"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("B11", NpgsqlTypes.NpgsqlDbType.Double, 0, "B11"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("C11", NpgsqlTypes.NpgsqlDbType.Double, 0, "C11"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("D11", NpgsqlTypes.NpgsqlDbType.Double, 0, "D11"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("E11", NpgsqlTypes.NpgsqlDbType.Integer, 0, "E11"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A12", NpgsqlTypes.NpgsqlDbType.Double, 0, "A12"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("B12", NpgsqlTypes.NpgsqlDbType.Double, 0, "B12"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("C12", NpgsqlTypes.NpgsqlDbType.Double, 0, "C12"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("D12", NpgsqlTypes.NpgsqlDbType.Double, 0, "D12"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("E12", NpgsqlTypes.NpgsqlDbType.Integer, 0, "E12"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A13", NpgsqlTypes.NpgsqlDbType.Double, 0, "A13"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("B13", NpgsqlTypes.NpgsqlDbType.Double, 0, "B13"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("C13", NpgsqlTypes.NpgsqlDbType.Double, 0, "C13"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("D13", NpgsqlTypes.NpgsqlDbType.Double, 0, "D13"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("E13", NpgsqlTypes.NpgsqlDbType.Integer, 0, "E13"));
            // From 14 to 17 the blocks grow to ten parameters in the order A, B, C, D, F, E, J, K,
            // L, M, with F placed before E. In blocks 14 to 16, A and M are Varchar, B, C, D, F,
            // E, J and K are Integer, and L is Double. Block 17 follows the same layout except
            // K17. The order follows the SQL column list, but binding goes by name, so the order
            // here affects readability and not which value lands where.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A14", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "A14"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("B14", NpgsqlTypes.NpgsqlDbType.Integer, 0, "B14"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("C14", NpgsqlTypes.NpgsqlDbType.Integer, 0, "C14"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("D14", NpgsqlTypes.NpgsqlDbType.Integer, 0, "D14"));
            // F14 is bound ahead of E14, which is the reverse of the alphabetical order. The SQL
            // column list uses that same order, so the two stay side by side when read together.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("F14", NpgsqlTypes.NpgsqlDbType.Integer, 0, "F14"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("E14", NpgsqlTypes.NpgsqlDbType.Integer, 0, "E14"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("J14", NpgsqlTypes.NpgsqlDbType.Integer, 0, "J14"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("K14", NpgsqlTypes.NpgsqlDbType.Integer, 0, "K14"));
            // L14 is the only Double in its block of ten. The same holds for L15, L16 and L17,
            // each set between Integer and Varchar neighbours.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("L14", NpgsqlTypes.NpgsqlDbType.Double, 0, "L14"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("M14", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "M14"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A15", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "A15"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("B15", NpgsqlTypes.NpgsqlDbType.Integer, 0, "B15"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("C15", NpgsqlTypes.NpgsqlDbType.Integer, 0, "C15"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("D15", NpgsqlTypes.NpgsqlDbType.Integer, 0, "D15"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("F15", NpgsqlTypes.NpgsqlDbType.Integer, 0, "F15"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("E15", NpgsqlTypes.NpgsqlDbType.Integer, 0, "E15"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("J15", NpgsqlTypes.NpgsqlDbType.Integer, 0, "J15"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("K15", NpgsqlTypes.NpgsqlDbType.Integer, 0, "K15"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("L15", NpgsqlTypes.NpgsqlDbType.Double, 0, "L15"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("M15", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "M15"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A16", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "A16"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("B16", NpgsqlTypes.NpgsqlDbType.Integer, 0, "B16"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("C16", NpgsqlTypes.NpgsqlDbType.Integer, 0, "C16"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("D16", NpgsqlTypes.NpgsqlDbType.Integer, 0, "D16"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("F16", NpgsqlTypes.NpgsqlDbType.Integer, 0, "F16"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("E16", NpgsqlTypes.NpgsqlDbType.Integer, 0, "E16"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("J16", NpgsqlTypes.NpgsqlDbType.Integer, 0, "J16"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("K16", NpgsqlTypes.NpgsqlDbType.Integer, 0, "K16"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("L16", NpgsqlTypes.NpgsqlDbType.Double, 0, "L16"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("M16", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "M16"));
            // Block 17 opens like blocks 14 to 16, with A17 as Varchar followed by Integer
            // columns, but it differs further on at K17.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("A17", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "A17"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("B17", NpgsqlTypes.NpgsqlDbType.Integer, 0, "B17"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("C17", NpgsqlTypes.NpgsqlDbType.Integer, 0, "C17"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("D17", NpgsqlTypes.NpgsqlDbType.Integer, 0, "D17"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("F17", NpgsqlTypes.NpgsqlDbType.Integer, 0, "F17"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("E17", NpgsqlTypes.NpgsqlDbType.Integer, 0, "E17"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("J17", NpgsqlTypes.NpgsqlDbType.Integer, 0, "J17"));
            // K17 is bound as Varchar, while K14, K15 and K16 are Integer. The update list uses
            // the same types, so a change to the K17 column type has to be made in both lists and
            // in the DataTable column.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("K17", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "K17"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("L17", NpgsqlTypes.NpgsqlDbType.Double, 0, "L17"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("M17", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "M17"));
            // REP_DATE is sent as a PostgreSQL date. REP_PERDAT, DATEADD and DATEEND below use the
            // same type, so their DataColumns must hold values Npgsql can write as a date.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("REP_DATE", NpgsqlTypes.NpgsqlDbType.Date, 0, "REP_DATE"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("FIRM_RUK", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FIRM_RUK"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("FIRM_BUH", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FIRM_BUH"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("REP_KS", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "REP_KS"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("VD", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "VD"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("REP_NAZV", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "REP_NAZV"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("REP_PERDAT", NpgsqlTypes.NpgsqlDbType.Date, 0, "REP_PERDAT"));
            // REP_PERTYP is Integer, set among Varchar and Date fields, so its DataColumn must
            // hold whole numbers within the int4 range.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("REP_PERTYP", NpgsqlTypes.NpgsqlDbType.Integer, 0, "REP_PERTYP"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("KOD1", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "KOD1"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("KOD2", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "KOD2"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("ST1", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "ST1"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("ST2", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "ST2"));
            // RS1, RS2 and NA1 are Integer parameters, while KOD1, KOD2, ST1, ST2 and FIRM_NM
            // around them are Varchar.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("RS1", NpgsqlTypes.NpgsqlDbType.Integer, 0, "RS1"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("RS2", NpgsqlTypes.NpgsqlDbType.Integer, 0, "RS2"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("FIRM_NM", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FIRM_NM"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("NA1", NpgsqlTypes.NpgsqlDbType.Integer, 0, "NA1"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("DATEADD", NpgsqlTypes.NpgsqlDbType.Date, 0, "DATEADD"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("DATEEND", NpgsqlTypes.NpgsqlDbType.Date, 0, "DATEEND"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("FIRM_PLTYPE", NpgsqlTypes.NpgsqlDbType.Integer, 0, "FIRM_PLTYPE"));
            // PR_ZP and N23 are Double and WOFEE is Integer. These three are the last columns in
            // both the INSERT column list and its VALUES list, which ends the input parameters.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("PR_ZP", NpgsqlTypes.NpgsqlDbType.Double, 0, "PR_ZP"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("N23", NpgsqlTypes.NpgsqlDbType.Double, 0, "N23"));
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("WOFEE", NpgsqlTypes.NpgsqlDbType.Integer, 0, "WOFEE"));
            // No :CODE placeholder appears in the insert SQL, and an Output parameter is not sent
            // to the server. Npgsql fills it from the row produced by RETURNING. Through its
            // source column CODE, the adapter then writes that value into the DataRow, the same
            // value the returned record already carries.
            da.InsertCommand.Parameters.Add(new NpgsqlParameter("CODE", NpgsqlTypes.NpgsqlDbType.Bigint, 0, "CODE") { Direction = ParameterDirection.Output });
            
            // The update command runs for each row whose RowState is Modified. Like the other two
            // commands, it is created on the same connection.
            da.UpdateCommand = con.CreateCommand();
            // The SET list writes every column the insert writes, whether or not it changed in
            // memory, and never writes CODE itself. The WHERE clause checks only the key, so the
            // statement replaces the stored values no matter what was saved to that row since it
            // was read. If no row matches, zero rows are affected, and DbDataAdapter.Update
            // reports DBConcurrencyException for that DataRow.
            da.UpdateCommand.CommandText = @"UPDATE FINDANI SET
                    CARDCODE = :CARDCODE, RECNO = :RECNO, FIRM_EDRPOU = :FIRM_EDRPOU, FIRM_NAME = :FIRM_NAME, REP_NYEAR = :REP_NYEAR,
                    KPU_INN = :KPU_INN, KPU_FAM = :KPU_FAM, KPU_IMJ = :KPU_IMJ, KPU_OTC = :KPU_OTC, N5 = :N5, N6 = :N6, N7 = :N7,
                    N8 = :N8, N9 = :N9, N10 = :N10, N11 = :N11, N12 = :N12, N13 = :N13, N14 = :N14, N15 = :N15, N16 = :N16, N17 = :N17,
                    N18 = :N18, N19 = :N19, N20 = :N20, N21 = :N21, N22 = :N22, PN = :PN, A1 = :A1, B1 = :B1, C1 = :C1, D1 = :D1, E1 = :E1,
                    A2 = :A2, B2 = :B2, C2 = :C2, D2 = :D2, E2 = :E2, A3 = :A3, B3 = :B3, C3 = :C3, D3 = :D3, E3 = :E3, A4 = :A4, B4 = :B4,
                    C4 = :C4, D4 = :D4, E4 = :E4, A5 = :A5, B5 = :B5, C5 = :C5, D5 = :D5, E5 = :E5, A6 = :A6, B6 = :B6, C6 = :C6, D6 = :D6,
                    E6 = :E6, A7 = :A7, B7 = :B7, C7 = :C7, D7 = :D7, E7 = :E7, A8 = :A8, B8 = :B8, C8 = :C8, D8 = :D8, E8 = :E8, A9 = :A9,
                    B9 = :B9, C9 = :C9, D9 = :D9, E9 = :E9, A10 = :A10, B10 = :B10, C10 = :C10, D10 = :D10, E10 = :E10, A11 = :A11,
                    B11 = :B11, C11 = :C11, D11 = :D11, E11 = :E11, A12 = :A12, B12 = :B12, C12 = :C12, D12 = :D12, E12 = :E12, A13 = :A13,
                    B13 = :B13, C13 = :C13, D13 = :D13, E13 = :E13, A14 = :A14, B14 = :B14, C14 = :C14, D14 = :D14, F14 = :F14, E14 = :E14,
                    J14 = :J14, K14 = :K14, L14 = :L14, M14 = :M14, A15 = :A15, B15 = :B15, C15 = :C15, D15 = :D15, F15 = :F15, E15 = :E15,
                    J15 = :J15, K15 = :K15, L15 = :L15, M15 = :M15, A16 = :A16, B16 = :B16, C16 = :C16, D16 = :D16, F16 = :F16, E16 = :E16,
                    J16 = :J16, K16 = :K16, L16 = :L16, M16 = :M16, A17 = :A17, B17 = :B17, C17 = :C17, D17 = :D17, F17 = :F17, E17 = :E17,
                    J17 = :J17, K17 = :K17, L17 = :L17, M17 = :M17, REP_DATE = :REP_DATE, FIRM_RUK = :FIRM_RUK, FIRM_BUH = :FIRM_BUH,
                    REP_KS = :REP_KS, VD = :VD, REP_NAZV = :REP_NAZV, REP_PERDAT = :REP_PERDAT, REP_PERTYP = :REP_PERTYP, KOD1 = :KOD1,
                    KOD2 = :KOD2, ST1 = :ST1, ST2 = :ST2, RS1 = :RS1, RS2 = :RS2, FIRM_NM = :FIRM_NM, NA1 = :NA1, DATEADD = :DATEADD,
                    DATEEND = :DATEEND, FIRM_PLTYPE = :FIRM_PLTYPE, PR_ZP = :PR_ZP, N23 = :N23, WOFEE = :WOFEE
                    WHERE ((CODE = :Original_CODE))";
            // The input parameters from here through WOFEE repeat the insert list with the same
            // names, order and types, because the SET list fills the same placeholders. A type
            // changed in one list and not the other would make the same column bind differently on
            // insert and on update.
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("CARDCODE", NpgsqlTypes.NpgsqlDbType.Bigint, 0, "CARDCODE"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("RECNO", NpgsqlTypes.NpgsqlDbType.Integer, 0, "RECNO"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("FIRM_EDRPOU", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FIRM_EDRPOU"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("FIRM_NAME", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FIRM_NAME"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("REP_NYEAR", NpgsqlTypes.NpgsqlDbType.Integer, 0, "REP_NYEAR"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("KPU_INN", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "KPU_INN"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("KPU_FAM", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "KPU_FAM"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("KPU_IMJ", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "KPU_IMJ"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("KPU_OTC", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "KPU_OTC"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("N5", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N5"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("N6", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N6"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("N7", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N7"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("N8", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N8"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("N9", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N9"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("N10", NpgsqlTypes.NpgsqlDbType.Integer, 0, "N10"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("N11", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N11"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("N12", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N12"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("N13", NpgsqlTypes.NpgsqlDbType.Double, 0, "N13"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("N14", NpgsqlTypes.NpgsqlDbType.Double, 0, "N14"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("N15", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N15"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("N16", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N16"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("N17", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N17"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("N18", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N18"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("N19", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N19"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("N20", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N20"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("N21", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N21"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("N22", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "N22"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("PN", NpgsqlTypes.NpgsqlDbType.Integer, 0, "PN"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A1", NpgsqlTypes.NpgsqlDbType.Double, 0, "A1"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("B1", NpgsqlTypes.NpgsqlDbType.Double, 0, "B1"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("C1", NpgsqlTypes.NpgsqlDbType.Double, 0, "C1"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("D1", NpgsqlTypes.NpgsqlDbType.Double, 0, "D1"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("E1", NpgsqlTypes.NpgsqlDbType.Integer, 0, "E1"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A2", NpgsqlTypes.NpgsqlDbType.Double, 0, "A2"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("B2", NpgsqlTypes.NpgsqlDbType.Double, 0, "B2"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("C2", NpgsqlTypes.NpgsqlDbType.Double, 0, "C2"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("D2", NpgsqlTypes.NpgsqlDbType.Double, 0, "D2"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("E2", NpgsqlTypes.NpgsqlDbType.Integer, 0, "E2"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A3", NpgsqlTypes.NpgsqlDbType.Double, 0, "A3"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("B3", NpgsqlTypes.NpgsqlDbType.Double, 0, "B3"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("C3", NpgsqlTypes.NpgsqlDbType.Double, 0, "C3"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("D3", NpgsqlTypes.NpgsqlDbType.Double, 0, "D3"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("E3", NpgsqlTypes.NpgsqlDbType.Integer, 0, "E3"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A4", NpgsqlTypes.NpgsqlDbType.Double, 0, "A4"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("B4", NpgsqlTypes.NpgsqlDbType.Double, 0, "B4"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("C4", NpgsqlTypes.NpgsqlDbType.Double, 0, "C4"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("D4", NpgsqlTypes.NpgsqlDbType.Double, 0, "D4"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("E4", NpgsqlTypes.NpgsqlDbType.Integer, 0, "E4"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A5", NpgsqlTypes.NpgsqlDbType.Double, 0, "A5"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("B5", NpgsqlTypes.NpgsqlDbType.Double, 0, "B5"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("C5", NpgsqlTypes.NpgsqlDbType.Double, 0, "C5"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("D5", NpgsqlTypes.NpgsqlDbType.Double, 0, "D5"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("E5", NpgsqlTypes.NpgsqlDbType.Integer, 0, "E5"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A6", NpgsqlTypes.NpgsqlDbType.Double, 0, "A6"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("B6", NpgsqlTypes.NpgsqlDbType.Double, 0, "B6"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("C6", NpgsqlTypes.NpgsqlDbType.Double, 0, "C6"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("D6", NpgsqlTypes.NpgsqlDbType.Double, 0, "D6"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("E6", NpgsqlTypes.NpgsqlDbType.Integer, 0, "E6"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A7", NpgsqlTypes.NpgsqlDbType.Double, 0, "A7"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("B7", NpgsqlTypes.NpgsqlDbType.Double, 0, "B7"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("C7", NpgsqlTypes.NpgsqlDbType.Double, 0, "C7"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("D7", NpgsqlTypes.NpgsqlDbType.Double, 0, "D7"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("E7", NpgsqlTypes.NpgsqlDbType.Integer, 0, "E7"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A8", NpgsqlTypes.NpgsqlDbType.Double, 0, "A8"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("B8", NpgsqlTypes.NpgsqlDbType.Double, 0, "B8"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("C8", NpgsqlTypes.NpgsqlDbType.Double, 0, "C8"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("D8", NpgsqlTypes.NpgsqlDbType.Double, 0, "D8"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("E8", NpgsqlTypes.NpgsqlDbType.Integer, 0, "E8"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A9", NpgsqlTypes.NpgsqlDbType.Double, 0, "A9"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("B9", NpgsqlTypes.NpgsqlDbType.Double, 0, "B9"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("C9", NpgsqlTypes.NpgsqlDbType.Double, 0, "C9"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("D9", NpgsqlTypes.NpgsqlDbType.Double, 0, "D9"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("E9", NpgsqlTypes.NpgsqlDbType.Integer, 0, "E9"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A10", NpgsqlTypes.NpgsqlDbType.Double, 0, "A10"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("B10", NpgsqlTypes.NpgsqlDbType.Double, 0, "B10"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("C10", NpgsqlTypes.NpgsqlDbType.Double, 0, "C10"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("D10", NpgsqlTypes.NpgsqlDbType.Double, 0, "D10"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("E10", NpgsqlTypes.NpgsqlDbType.Integer, 0, "E10"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A11", NpgsqlTypes.NpgsqlDbType.Double, 0, "A11"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("B11", NpgsqlTypes.NpgsqlDbType.Double, 0, "B11"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("C11", NpgsqlTypes.NpgsqlDbType.Double, 0, "C11"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("D11", NpgsqlTypes.NpgsqlDbType.Double, 0, "D11"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("E11", NpgsqlTypes.NpgsqlDbType.Integer, 0, "E11"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A12", NpgsqlTypes.NpgsqlDbType.Double, 0, "A12"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("B12", NpgsqlTypes.NpgsqlDbType.Double, 0, "B12"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("C12", NpgsqlTypes.NpgsqlDbType.Double, 0, "C12"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("D12", NpgsqlTypes.NpgsqlDbType.Double, 0, "D12"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("E12", NpgsqlTypes.NpgsqlDbType.Integer, 0, "E12"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A13", NpgsqlTypes.NpgsqlDbType.Double, 0, "A13"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("B13", NpgsqlTypes.NpgsqlDbType.Double, 0, "B13"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("C13", NpgsqlTypes.NpgsqlDbType.Double, 0, "C13"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("D13", NpgsqlTypes.NpgsqlDbType.Double, 0, "D13"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("E13", NpgsqlTypes.NpgsqlDbType.Integer, 0, "E13"));
            // Blocks 14 to 17 repeat the ten-column layout of the insert list, with A and M as
            // Varchar, L as Double and the rest Integer, K17 excepted.
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A14", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "A14"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("B14", NpgsqlTypes.NpgsqlDbType.Integer, 0, "B14"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("C14", NpgsqlTypes.NpgsqlDbType.Integer, 0, "C14"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("D14", NpgsqlTypes.NpgsqlDbType.Integer, 0, "D14"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("F14", NpgsqlTypes.NpgsqlDbType.Integer, 0, "F14"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("E14", NpgsqlTypes.NpgsqlDbType.Integer, 0, "E14"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("J14", NpgsqlTypes.NpgsqlDbType.Integer, 0, "J14"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("K14", NpgsqlTypes.NpgsqlDbType.Integer, 0, "K14"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("L14", NpgsqlTypes.NpgsqlDbType.Double, 0, "L14"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("M14", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "M14"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A15", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "A15"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("B15", NpgsqlTypes.NpgsqlDbType.Integer, 0, "B15"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("C15", NpgsqlTypes.NpgsqlDbType.Integer, 0, "C15"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("D15", NpgsqlTypes.NpgsqlDbType.Integer, 0, "D15"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("F15", NpgsqlTypes.NpgsqlDbType.Integer, 0, "F15"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("E15", NpgsqlTypes.NpgsqlDbType.Integer, 0, "E15"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("J15", NpgsqlTypes.NpgsqlDbType.Integer, 0, "J15"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("K15", NpgsqlTypes.NpgsqlDbType.Integer, 0, "K15"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("L15", NpgsqlTypes.NpgsqlDbType.Double, 0, "L15"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("M15", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "M15"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A16", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "A16"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("B16", NpgsqlTypes.NpgsqlDbType.Integer, 0, "B16"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("C16", NpgsqlTypes.NpgsqlDbType.Integer, 0, "C16"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("D16", NpgsqlTypes.NpgsqlDbType.Integer, 0, "D16"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("F16", NpgsqlTypes.NpgsqlDbType.Integer, 0, "F16"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("E16", NpgsqlTypes.NpgsqlDbType.Integer, 0, "E16"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("J16", NpgsqlTypes.NpgsqlDbType.Integer, 0, "J16"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("K16", NpgsqlTypes.NpgsqlDbType.Integer, 0, "K16"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("L16", NpgsqlTypes.NpgsqlDbType.Double, 0, "L16"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("M16", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "M16"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("A17", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "A17"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("B17", NpgsqlTypes.NpgsqlDbType.Integer, 0, "B17"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("C17", NpgsqlTypes.NpgsqlDbType.Integer, 0, "C17"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("D17", NpgsqlTypes.NpgsqlDbType.Integer, 0, "D17"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("F17", NpgsqlTypes.NpgsqlDbType.Integer, 0, "F17"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("E17", NpgsqlTypes.NpgsqlDbType.Integer, 0, "E17"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("J17", NpgsqlTypes.NpgsqlDbType.Integer, 0, "J17"));
            // K17 stays Varchar here to match the insert command, unlike K14 to K16, which are
            // Integer.
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("K17", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "K17"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("L17", NpgsqlTypes.NpgsqlDbType.Double, 0, "L17"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("M17", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "M17"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("REP_DATE", NpgsqlTypes.NpgsqlDbType.Date, 0, "REP_DATE"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("FIRM_RUK", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FIRM_RUK"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("FIRM_BUH", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FIRM_BUH"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("REP_KS", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "REP_KS"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("VD", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "VD"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("REP_NAZV", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "REP_NAZV"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("REP_PERDAT", NpgsqlTypes.NpgsqlDbType.Date, 0, "REP_PERDAT"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("REP_PERTYP", NpgsqlTypes.NpgsqlDbType.Integer, 0, "REP_PERTYP"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("KOD1", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "KOD1"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("KOD2", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "KOD2"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("ST1", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "ST1"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("ST2", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "ST2"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("RS1", NpgsqlTypes.NpgsqlDbType.Integer, 0, "RS1"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("RS2", NpgsqlTypes.NpgsqlDbType.Integer, 0, "RS2"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("FIRM_NM", NpgsqlTypes.NpgsqlDbType.Varchar, 0, "FIRM_NM"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("NA1", NpgsqlTypes.NpgsqlDbType.Integer, 0, "NA1"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("DATEADD", NpgsqlTypes.NpgsqlDbType.Date, 0, "DATEADD"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("DATEEND", NpgsqlTypes.NpgsqlDbType.Date, 0, "DATEEND"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("FIRM_PLTYPE", NpgsqlTypes.NpgsqlDbType.Integer, 0, "FIRM_PLTYPE"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("PR_ZP", NpgsqlTypes.NpgsqlDbType.Double, 0, "PR_ZP"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("N23", NpgsqlTypes.NpgsqlDbType.Double, 0, "N23"));
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("WOFEE", NpgsqlTypes.NpgsqlDbType.Integer, 0, "WOFEE"));
            // This parameter fills :Original_CODE in the WHERE clause from the CODE column. No
            // SourceVersion is set here, unlike the delete parameter, so it binds the row's
            // current CODE. If CODE is edited in memory from 17 to 18 before Update, the statement
            // looks for a stored row with CODE 18.
            da.UpdateCommand.Parameters.Add(new NpgsqlParameter("Original_CODE", NpgsqlTypes.NpgsqlDbType.Bigint, 0, "CODE"));
            // The caller gets a new adapter and command set each time and decides how long to keep
            // it. The connection remains the caller's to open, close and dispose, because the
            // adapter only references it through its commands.
            return da;
        }
        #endregion
    }
}
