/*
 * Serves contribution report data from PostgreSQL through Npgsql: it builds the list of report
 * forms and their cards for a tree, saves edited DataTables back to ten fixed tables, fills one
 * detail table from person records, and finds the latest unsent card of a form. Each save method
 * opens its own connection and takes a lazily created adapter. That adapter's insert, update and
 * delete commands are generated once from a SELECT * and then rebound to each new connection. The
 * cached adapters are the only state kept between calls; Dispose releases them and resets the
 * fields, so a later call rebuilds them. Caller values always travel as named parameters, and only
 * fixed form codes are spliced into SQL text.
 */
using System;

using System.Data;
using Npgsql;
using ZvitInterface;
using System.Transactions;

using ZvitServerData;

namespace ZvitServerDataPg {
    /// <summary>
    /// Implements IContributionData and IDisposable over Npgsql. The ten cached adapters are plain
    /// instance fields with no locking. Every save call rebinds the shared adapter's four commands
    /// to its own connection, so the fields are state shared by all calls made on one instance.
    /// </summary>
    class ContributionMgr : IDisposable, IContributionData {

        #region Declare

        /// <summary>
        /// Adapters for the five FE04xxC01_MAIN tables. Each stays null until its getter first
        /// runs, keeps its generated commands from then on, and is set back to null by Dispose.
        /// </summary>
        private NpgsqlDataAdapter _daTab05_MAIN;
        private NpgsqlDataAdapter _daTab06_MAIN;
        private NpgsqlDataAdapter _daTab07_MAIN;
        private NpgsqlDataAdapter _daTab08_MAIN;
        private NpgsqlDataAdapter _daTab09_MAIN;
        /// <summary>
        /// Adapters for the five FE04xxC01_TAB1 tables. They are built like the MAIN adapters, but
        /// their save methods also run DBConnect.UpdatePrepare and FillSchema before Update.
        /// </summary>
        private NpgsqlDataAdapter _daTab05_TAB1;
        private NpgsqlDataAdapter _daTab06_TAB1;
        private NpgsqlDataAdapter _daTab07_TAB1;
        private NpgsqlDataAdapter _daTab08_TAB1;
        private NpgsqlDataAdapter _daTab09_TAB1;

        /// <summary>
        /// Returns the cached adapter for FE0405C01_MAIN bound to con, creating the object on the
        /// first call. The null check here only creates the object. InitializeDataAdapter then
        /// looks at SelectCommand to decide whether commands must be generated or only moved to
        /// con.
        /// </summary>
        private NpgsqlDataAdapter daTab05_MAIN(NpgsqlConnection con) {
            if (_daTab05_MAIN == null) {
                _daTab05_MAIN = new NpgsqlDataAdapter();
            }
            // Runs on every call, not just the first, because each caller passes a new connection
            // and all four commands must point at it before Update.
            InitializeDataAdapter(
                con,
                ref _daTab05_MAIN,
                @"SELECT * FROM FE0405C01_MAIN");
            // The same instance comes back on every call until Dispose clears the field, so all
            // callers on this object share one command set.
            return _daTab05_MAIN;
        }

        /// <summary>
        /// Same pattern for FE0406C01_MAIN. That table is also LEFT JOINed by the tree query and by
        /// GetLastYrl to read FORM_TYPE.
        /// </summary>
        private NpgsqlDataAdapter daTab06_MAIN(NpgsqlConnection con) {
            if (_daTab06_MAIN == null) {
                _daTab06_MAIN = new NpgsqlDataAdapter();
            }
            InitializeDataAdapter(
                con,
                ref _daTab06_MAIN,
                @"SELECT * FROM FE0406C01_MAIN");
            return _daTab06_MAIN;
        }

        /// <summary>
        /// Same pattern for FE0407C01_MAIN. The generated commands depend on the columns and key
        /// that SELECT * exposes when the adapter is first built.
        /// </summary>
        private NpgsqlDataAdapter daTab07_MAIN(NpgsqlConnection con) {
            if (_daTab07_MAIN == null) {
                _daTab07_MAIN = new NpgsqlDataAdapter();
            }
            InitializeDataAdapter(
                con,
                ref _daTab07_MAIN,
                @"SELECT * FROM FE0407C01_MAIN");
            return _daTab07_MAIN;
        }

        /// <summary>
        /// Same pattern for FE0408C01_MAIN, created on first use and rebound to the caller's
        /// connection each time.
        /// </summary>
        private NpgsqlDataAdapter daTab08_MAIN(NpgsqlConnection con) {
            if (_daTab08_MAIN == null) {
                _daTab08_MAIN = new NpgsqlDataAdapter();
            }
            InitializeDataAdapter(
                con,
                ref _daTab08_MAIN,
                @"SELECT * FROM FE0408C01_MAIN");
            return _daTab08_MAIN;
        }

        /// <summary>
        /// Same pattern for FE0409C01_MAIN. The tree query joins this table on the node with the
        /// highest ID in each query shape.
        /// </summary>
        private NpgsqlDataAdapter daTab09_MAIN(NpgsqlConnection con) {
            if (_daTab09_MAIN == null) {
                _daTab09_MAIN = new NpgsqlDataAdapter();
            }
            InitializeDataAdapter(
                con,
                ref _daTab09_MAIN,
                @"SELECT * FROM FE0409C01_MAIN");
            return _daTab09_MAIN;
        }


        /// <summary>
        /// Adapter for FE0405C01_TAB1, built and rebound the same way as the MAIN adapters, with
        /// commands generated from its own SELECT *.
        /// </summary>
        private NpgsqlDataAdapter daTab05_TAB1(NpgsqlConnection con) {
            if (_daTab05_TAB1 == null) {
                _daTab05_TAB1 = new NpgsqlDataAdapter();
            }
            InitializeDataAdapter(
                con,
                ref _daTab05_TAB1,
                @"SELECT * FROM FE0405C01_TAB1");
            return _daTab05_TAB1;
        }

        /// <summary>
        /// Adapter for FE0406C01_TAB1. It is created on the first save into that table and reused
        /// after that.
        /// </summary>
        private NpgsqlDataAdapter daTab06_TAB1(NpgsqlConnection con) {
            if (_daTab06_TAB1 == null) {
                _daTab06_TAB1 = new NpgsqlDataAdapter();
            }
            InitializeDataAdapter(
                con,
                ref _daTab06_TAB1,
                @"SELECT * FROM FE0406C01_TAB1");
            return _daTab06_TAB1;
        }
        /// <summary>
        /// Adapter for FE0407C01_TAB1, the table that FillNewBSVDoc rewrites with direct SQL
        /// instead of through this adapter.
        /// </summary>
        private NpgsqlDataAdapter daTab07_TAB1(NpgsqlConnection con) {
            if (_daTab07_TAB1 == null) {
                _daTab07_TAB1 = new NpgsqlDataAdapter();
            }
            InitializeDataAdapter(
                con,
                ref _daTab07_TAB1,
                @"SELECT * FROM FE0407C01_TAB1");
            return _daTab07_TAB1;
        }

        /// <summary>
        /// Adapter for FE0408C01_TAB1, lazily created and rebound to every caller's connection.
        /// </summary>
        private NpgsqlDataAdapter daTab08_TAB1(NpgsqlConnection con) {
            if (_daTab08_TAB1 == null) {
                _daTab08_TAB1 = new NpgsqlDataAdapter();
            }
            InitializeDataAdapter(
                con,
                ref _daTab08_TAB1,
                @"SELECT * FROM FE0408C01_TAB1");
            return _daTab08_TAB1;
        }

        /// <summary>
        /// Adapter for FE0409C01_TAB1, lazily created and rebound to every caller's connection.
        /// </summary>
        private NpgsqlDataAdapter daTab09_TAB1(NpgsqlConnection con) {
            if (_daTab09_TAB1 == null) {
                _daTab09_TAB1 = new NpgsqlDataAdapter();
            }
            InitializeDataAdapter(
                con,
                ref _daTab09_TAB1,
                @"SELECT * FROM FE0409C01_TAB1");
            return _daTab09_TAB1;
        }

        /// <summary>
        /// Prepares da for Update against con in one of two ways. On first use, when there is no
        /// SelectCommand yet, it sets the SELECT text and lets NpgsqlCommandBuilder derive DELETE,
        /// INSERT and UPDATE from it. On later calls it only moves the four existing commands to
        /// con.
        /// </summary>
        private void InitializeDataAdapter(NpgsqlConnection con,
            ref NpgsqlDataAdapter da,
            string selectSQL) {
            // A null SelectCommand is the only marker of a fresh adapter; whenever SelectCommand
            // is set, the rebind branch expects the other three commands to exist as well.
            if (da.SelectCommand == null) {
                // The select text is fixed at creation; later calls with another string for the
                // same adapter keep the first text.
                da.SelectCommand = new NpgsqlCommand(selectSQL, con);
                // The builder reads column and key metadata through this select on con. The table
                // named in selectSQL therefore needs a key the builder can use for UPDATE and
                // DELETE.
                NpgsqlCommandBuilder comb = new NpgsqlCommandBuilder(da);
                // OverwriteChanges makes the generated UPDATE and DELETE match rows by primary key
                // only. A row changed in the database since it was read is overwritten rather than
                // causing a concurrency error.
                comb.ConflictOption = ConflictOption.OverwriteChanges;
                // Taking the generated commands now fixes their text on the adapter. Later calls
                // never regenerate them, so a changed table layout takes effect only after Dispose
                // lets a new adapter be built.
                da.DeleteCommand = comb.GetDeleteCommand();
                da.InsertCommand = comb.GetInsertCommand();
                da.UpdateCommand = comb.GetUpdateCommand();
            }
            else {
                // The previous connection was closed by its caller's using block, so every command
                // must be pointed at the new one or Update would run on a dead connection.
                da.SelectCommand.Connection = con;
                da.DeleteCommand.Connection = con;
                da.InsertCommand.Connection = con;
                da.UpdateCommand.Connection = con;
            }
        }

        #endregion
        #region interface

        /// <summary>
        /// Returns one table of tree nodes for a report. Each row pairs a FORM entry with its card
        /// for idorg, pertype, perdate and parent, or with null card columns when no card exists
        /// yet. The set of form codes, the column list and the query shape depend on idparent,
        /// oldForms and which cutoff dates perdate reaches. ORDER BY 1 sorts rows by the fixed ID
        /// given to each node. The table has 11 columns in the first shape and 9 in the other
        /// three.
        /// </summary>
        public DataTable FormatingDocTreeNodes(long idorg, int pertype, DateTime perdate, long idparent, bool oldForms) {
            // Form code used only to test whether idparent names a card of this form. It is the
            // same value the isNeedOldForms code set assigns to headFormCode below.
            int form = 11766;

            object obj = null;
            // With no parent (idparent 0) the flag starts true and no lookup runs; for any other
            // idparent the card lookup below decides its value.
            bool isNeedOldForms = idparent == 0;
            DataTable dt = new DataTable();
            using (NpgsqlConnection con = DBConnect.NewConnect()) {
                // For a nonzero idparent the flag becomes true only if a CARD row has CODE equal
                // to idparent and FORM equal to 11766. A parent card of another form, or no such
                // card, leaves it false and hands the choice to the date tests.
                if (idparent != 0) {
                    // Both values are bound as parameters, so the lookup text stays constant
                    // whatever idparent holds.
                    using (NpgsqlCommand com = new NpgsqlCommand("select 1 from card where code = :pidparent and FORM = :pform", con)) {
                        com.Parameters.AddWithValue("pidparent", idparent);
                        com.Parameters.AddWithValue("pform", form);
                        obj = com.ExecuteScalar();
                        // ExecuteScalar gives null when the select finds no row, so both null and
                        // DBNull count as not found.
                        isNeedOldForms = obj != null && obj != DBNull.Value;
                    }
                }

                // Parameters are added to this command in two places. The DTContributionFrom01_12
                // branch binds its extra form codes first, and the four shared values are added
                // after a text is chosen. Npgsql matches the :name placeholders by name, so the
                // order of adding does not matter.
                using (NpgsqlCommand com = new NpgsqlCommand()) {

                    // Filled by exactly one of the four branches below before the command runs.
                    string comText = string.Empty;
                    // The 11-column shape, which adds SENDSTT and CONSOLED, is used whenever the
                    // parent check succeeded, whatever perdate is, or when perdate reaches
                    // Date01_2013.
                    if (isNeedOldForms || (perdate >= ZvitInterface.ZMonthPersValidate.Date01_2013)) {
                        // Defaults for the five card-form nodes. They stay in force when none of
                        // the following tests replaces them. The codes become strings because
                        // string.Format splices them into the SQL text, while caller values stay
                        // in parameters.
                        string k01 = 8952.ToString();
                        string k02 = 8951.ToString();
                        string k03 = 8947.ToString();
                        string k04 = 8948.ToString();
                        string k05 = 8949.ToString();

                        // Defaults for the two table nodes, the two further nodes and the head
                        // row. Every branch below replaces all ten values together, so the spliced
                        // codes always come from one set.
                        string tab1FormCode_n = 8956.ToString();
                        string tab2FormCode_n = 8955.ToString();
                        string node6FormCode = 8954.ToString();
                        string node7FormCode = 8953.ToString();
                        string headFormCode = 8957.ToString();

                        // Taken only when the parent check failed and oldForms is true. In that
                        // case none of the later else-if tests run.
                        if (!isNeedOldForms && oldForms) {
                            // Within that case the set is replaced only when perdate reaches
                            // Date09_2013; otherwise the defaults above stay.
                            if (perdate >= ZvitInterface.ZMonthPersValidate.Date09_2013) {
                                k01 = 9744.ToString();
                                k02 = 9719.ToString();
                                k03 = 9720.ToString();
                                k04 = 9721.ToString();
                                k05 = 9722.ToString();

                                tab1FormCode_n = 9709.ToString();
                                tab2FormCode_n = 9716.ToString();
                                node6FormCode = 9717.ToString();
                                node7FormCode = 9718.ToString();
                                headFormCode = 9715.ToString();
                            }
                        }
                        else if (isNeedOldForms || (perdate >= ZvitInterface.ZMonthPersValidate.Date05_2015)) {
                            // Reached when isNeedOldForms is true, or when oldForms is false and
                            // perdate reaches Date05_2015. Example: idparent 0 sets
                            // isNeedOldForms, so k05 becomes 11769 and the ID 12 row reads form
                            // 11769 joined to FE0409C01_MAIN.
                            k01 = 11786.ToString();
                            k02 = 11804.ToString();
                            k03 = 11767.ToString();
                            k04 = 11768.ToString();
                            k05 = 11769.ToString();

                            tab1FormCode_n = 11802.ToString();
                            tab2FormCode_n = 11779.ToString();
                            node6FormCode = 11780.ToString();
                            node7FormCode = 11785.ToString();
                            headFormCode = 11766.ToString();
                        }
                        else if (perdate >= ZvitInterface.ZMonthPersValidate.Date09_2013) {
                            // Reached with isNeedOldForms false and oldForms false when perdate
                            // misses Date05_2015 but reaches Date09_2013.
                            k01 = 9888.ToString();
                            k02 = 9889.ToString();
                            k03 = 9884.ToString();
                            k04 = 9885.ToString();
                            k05 = 9886.ToString();

                            tab1FormCode_n = 9877.ToString();
                            tab2FormCode_n = 9879.ToString();
                            node6FormCode = 9882.ToString();
                            node7FormCode = 9883.ToString();
                            headFormCode = 9876.ToString();
                        }
                        else if (perdate >= ZvitInterface.ZMonthPersValidate.Date07_2013) {
                            // Reached when perdate misses Date05_2015 and Date09_2013 but reaches
                            // Date07_2013. It assigns the same ten values as the oldForms case
                            // above. If this test fails too, the defaults stay.
                            k01 = 9744.ToString();
                            k02 = 9719.ToString();
                            k03 = 9720.ToString();
                            k04 = 9721.ToString();
                            k05 = 9722.ToString();

                            tab1FormCode_n = 9709.ToString();
                            tab2FormCode_n = 9716.ToString();
                            node6FormCode = 9717.ToString();
                            node7FormCode = 9718.ToString();
                            headFormCode = 9715.ToString();
                        }

                        // Joins ten node pairs with UNION. In each pair the first select returns
                        // the matching card. Because its WHERE tests crd columns, a form without a
                        // matching card yields nothing there, and the NOT EXISTS select then adds
                        // one row for the form with null card columns. The five card-form nodes
                        // also LEFT JOIN a MAIN table for FORM_TYPE. {0} k05 is ID 12 with FE0409,
                        // {1} k03 ID 10 with FE0407, {2} k04 ID 11 with FE0408, {3} k02 ID 9 with
                        // FE0406 and {4} k01 ID 8 with FE0405. {5} to {9} are IDs 7, 6, 5, 3 and
                        // 1.
                        comText = string.Format(
                            @" select 12 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, crd.SENDSTT, main.FORM_TYPE, crd.IDPARENT,crd.CONSOLED from FORM frm 
                                        left join CARD crd on crd.FORM = frm.CODE 
                                        left join FE0409C01_MAIN main on main.CARDCODE = crd.CODE 
                                        where frm.CODE = {0} 
                                        and crd.IDORG = :idorg 
                                        and crd.PERTYPE = :pertype 
                                        and crd.PERDATE = :perdate 
                                        and crd.IDPARENT = :idparent 
                                        UNION 
                                        SELECT 12 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null, null, null FROM FORM frm 
                                        WHERE frm.CODE = {0} 
                                        AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM = {0} 
                                                          AND CARD.IDORG = :idorg 
                                                          AND CARD.PERTYPE = :pertype 
                                                          AND CARD.PERDATE = :perdate 
                                                          and CARD.IDPARENT = :idparent) 
                                        UNION 
                                        select 10 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, crd.SENDSTT, main.FORM_TYPE, crd.IDPARENT,crd.CONSOLED from FORM frm 
                                        left join CARD crd on crd.FORM = frm.CODE 
                                        left join FE0407C01_MAIN main on main.CARDCODE = crd.CODE 
                                        where frm.CODE = {1} 
                                        and crd.IDORG = :idorg 
                                        and crd.PERTYPE = :pertype 
                                        and crd.PERDATE = :perdate 
                                        and crd.IDPARENT = :idparent 
                                        UNION 
                                        SELECT 10 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null, null, null FROM FORM frm 
                                        WHERE frm.CODE =  {1} 
                                        AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM = {1} 
                                                          AND CARD.IDORG = :idorg 
                                                          AND CARD.PERTYPE = :pertype 
                                                          AND CARD.PERDATE = :perdate 
                                                          and CARD.IDPARENT = :idparent) 
                                        UNION 
                                        select 11 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, crd.SENDSTT, main.FORM_TYPE, crd.IDPARENT,crd.CONSOLED from FORM frm 
                                        left join CARD crd on crd.FORM = frm.CODE 
                                        left join FE0408C01_MAIN main on main.CARDCODE = crd.CODE 
                                        where frm.CODE =  {2} 
                                        and crd.IDORG = :idorg 
                                        and crd.PERTYPE = :pertype 
                                        and crd.PERDATE = :perdate 
                                        and crd.IDPARENT = :idparent 
                                        UNION 
                                        SELECT 11 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null, null, null FROM FORM frm 
                                        WHERE frm.CODE =  {2} 
                                        AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM =  {2} 
                                                          AND CARD.IDORG = :idorg 
                                                          AND CARD.PERTYPE = :pertype 
                                                          AND CARD.PERDATE = :perdate 
                                                          and CARD.IDPARENT = :idparent) 
                                        UNION 
                                        select 9 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, crd.SENDSTT, main.FORM_TYPE, crd.IDPARENT,crd.CONSOLED from FORM frm 
                                        left join CARD crd on crd.FORM = frm.CODE 
                                        left join FE0406C01_MAIN main on main.CARDCODE = crd.CODE 
                                        where frm.CODE =  {3} 
                                        and crd.IDORG = :idorg 
                                        and crd.PERTYPE = :pertype 
                                        and crd.PERDATE = :perdate 
                                        and crd.IDPARENT = :idparent 
                                        UNION 
                                        SELECT 9 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null, null, null FROM FORM frm 
                                        WHERE frm.CODE =  {3} 
                                        AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM =  {3} 
                                                          AND CARD.IDORG = :idorg 
                                                          AND CARD.PERTYPE = :pertype 
                                                          AND CARD.PERDATE = :perdate 
                                                          and CARD.IDPARENT = :idparent) 
                                        UNION 
                                        select 8 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, crd.SENDSTT, main.FORM_TYPE, crd.IDPARENT,crd.CONSOLED from FORM frm 
                                        left join CARD crd on crd.FORM = frm.CODE 
                                        left join FE0405C01_MAIN main on main.CARDCODE = crd.CODE 
                                        where frm.CODE =  {4} 
                                        and crd.IDORG = :idorg 
                                        and crd.PERTYPE = :pertype 
                                        and crd.PERDATE = :perdate 
                                        and crd.IDPARENT = :idparent 
                                        UNION 
                                        SELECT 8 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null, null, null FROM FORM frm 
                                        WHERE frm.CODE =  {4} 
                                        AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM =  {4} 
                                                          AND CARD.IDORG = :idorg 
                                                          AND CARD.PERTYPE = :pertype 
                                                          AND CARD.PERDATE = :perdate 
                                                          and CARD.IDPARENT = :idparent) 
                                        UNION 
                                        select 7 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, crd.SENDSTT, null, null,crd.CONSOLED from FORM frm 
                                        left join CARD crd on crd.FORM = frm.CODE 
                                        where frm.CODE = {5} 
                                        and crd.IDORG = :idorg 
                                        and crd.PERTYPE = :pertype 
                                        and crd.PERDATE = :perdate 
                                        and crd.IDPARENT = :idparent 
                                        UNION 
                                        SELECT 7 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null, null, null FROM FORM frm 
                                        WHERE frm.CODE = {5} 
                                        AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM =  {5} 
                                                          AND CARD.IDORG = :idorg 
                                                          AND CARD.PERTYPE = :pertype 
                                                          AND CARD.PERDATE = :perdate 
                                                          and CARD.IDPARENT = :idparent)
                                        UNION 
                                        select 6 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, crd.SENDSTT, null, null,crd.CONSOLED from FORM frm 
                                        left join CARD crd on crd.FORM = frm.CODE 
                                        where frm.CODE = {6} 
                                        and crd.IDORG = :idorg 
                                        and crd.PERTYPE = :pertype 
                                        and crd.PERDATE = :perdate 
                                        and crd.IDPARENT = :idparent 
                                        UNION 
                                        SELECT 6 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null, null, null FROM FORM frm 
                                        WHERE frm.CODE = {6} 
                                        AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM =  {6} 
                                                          AND CARD.IDORG = :idorg 
                                                          AND CARD.PERTYPE = :pertype 
                                                          AND CARD.PERDATE = :perdate 
                                                          and CARD.IDPARENT = :idparent) 
                                        UNION 
                                        select 5 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, crd.SENDSTT, null, null,crd.CONSOLED from FORM frm 
                                        left join CARD crd on crd.FORM = frm.CODE 
                                        where frm.CODE = {7} 
                                        and crd.IDORG = :idorg 
                                        and crd.PERTYPE = :pertype 
                                        and crd.PERDATE = :perdate 
                                        and crd.IDPARENT = :idparent 
                                        UNION 
                                        SELECT 5 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null, null, null FROM FORM frm 
                                        WHERE frm.CODE = {7} 
                                        AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM = {7} 
                                                          AND CARD.IDORG = :idorg 
                                                          AND CARD.PERTYPE = :pertype 
                                                          AND CARD.PERDATE = :perdate 
                                                          and CARD.IDPARENT = :idparent) 
                                        UNION 
                                        select 3 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, crd.SENDSTT, null, null,crd.CONSOLED from FORM frm 
                                        left join CARD crd on crd.FORM = frm.CODE 
                                        where frm.CODE = {8} 
                                        and crd.IDORG = :idorg 
                                        and crd.PERTYPE = :pertype 
                                        and crd.PERDATE = :perdate 
                                        and crd.IDPARENT = :idparent 
                                        UNION 
                                        SELECT 3 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null, null, null FROM FORM frm 
                                        WHERE frm.CODE =  {8} 
                                        AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM =  {8} 
                                                          AND CARD.IDORG = :idorg 
                                                          AND CARD.PERTYPE = :pertype 
                                                          AND CARD.PERDATE = :perdate 
                                                          and CARD.IDPARENT = :idparent) 
                                        UNION 
                                        select 1 as ID, frm.CODE as FORMCODE, 'Перелік таблиць звіту' as NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, crd.SENDSTT, null, null,crd.CONSOLED from FORM frm 
                                        left join CARD crd on crd.FORM = frm.CODE 
                                        where frm.CODE = {9} 
                                        and crd.IDORG = :idorg 
                                        and crd.PERTYPE = :pertype 
                                        and crd.PERDATE = :perdate 
                                        and crd.CODE = :idparent 
                                        UNION 
                                        SELECT 1 as ID, frm.CODE as FORMCODE, 'Перелік таблиць звіту' as NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null, null, null FROM FORM frm 
                                        WHERE frm.CODE = {9} 
                                        AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM = {9} 
                                                          AND CARD.IDORG = :idorg 
                                                          AND CARD.PERTYPE = :pertype 
                                                          AND CARD.PERDATE = :perdate 
                                                          and CARD.CODE = :idparent) 
                                        ORDER BY 1",
                            k05,
                            k03,
                            k04,
                            k02,
                            k01,
                            node7FormCode,
                            node6FormCode,
                            tab2FormCode_n,
                            tab1FormCode_n,
                            headFormCode);
                    }
                    else if (perdate >= ZvitInterface.ContibutionFunc.DTContributionFrom01_12) {
                        // Reached only when the parent check failed, perdate is below Date01_2013
                        // and perdate reaches DTContributionFrom01_12. It uses the 9-column shape
                        // without SENDSTT or CONSOLED. The five card-form codes and the head code
                        // are spliced as text, while the four table-node codes are bound as
                        // parameters.
                        string k01 = 7339.ToString();
                        string k02 = 7340.ToString();
                        string k03 = 7341.ToString();
                        string k04 = 7342.ToString();
                        string k05 = 7343.ToString();

                        // Codes for the ID 6 and ID 7 nodes and the head row; in the text below
                        // only headFormCode fills {7}, the head row's placeholder.
                        string node6FormCode = 7337.ToString();
                        string node7FormCode = 7338.ToString();
                        string headFormCode = 7334.ToString();

                        if (!oldForms && perdate >= ZvitInterface.ZMonthPersValidate.Date01_2013) {
                            k01 = 8952.ToString();
                            k02 = 8951.ToString();
                            k03 = 8947.ToString();
                            k04 = 8948.ToString();
                            k05 = 8949.ToString();

                            node6FormCode = 8954.ToString();
                            node7FormCode = 8953.ToString();
                            headFormCode = 8957.ToString();
                        }

                        // Uses the same pairing as the 11-column shape with IDs 12 to 5 and 3 to
                        // 1. Here {7} is the head code, and the ID 5 and ID 3 nodes read their
                        // codes from :tab2FormCode_n and :tab1FormCode_n. The ID 4 and ID 2 nodes
                        // use :tab2FormCode_o and :tab1FormCode_o and have no NOT EXISTS half, so
                        // they produce a row only when a card exists.
                        comText = string.Format(
                            @" select 12 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT from FORM frm 
                                        left join CARD crd on crd.FORM = frm.CODE 
                                        left join FE0409C01_MAIN main on main.CARDCODE = crd.CODE 
                                        where frm.CODE = {0} 
                                        and crd.IDORG = :idorg 
                                        and crd.PERTYPE = :pertype 
                                        and crd.PERDATE = :perdate 
                                        and crd.IDPARENT = :idparent 
                                        UNION 
                                        SELECT 12 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM FORM frm 
                                        WHERE frm.CODE = {0} 
                                        AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM = {0} 
                                                          AND CARD.IDORG = :idorg 
                                                          AND CARD.PERTYPE = :pertype 
                                                          AND CARD.PERDATE = :perdate 
                                                          and CARD.IDPARENT = :idparent) 
                                        UNION 
                                        select 10 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT from FORM frm 
                                        left join CARD crd on crd.FORM = frm.CODE 
                                        left join FE0407C01_MAIN main on main.CARDCODE = crd.CODE 
                                        where frm.CODE = {1} 
                                        and crd.IDORG = :idorg 
                                        and crd.PERTYPE = :pertype 
                                        and crd.PERDATE = :perdate 
                                        and crd.IDPARENT = :idparent 
                                        UNION 
                                        SELECT 10 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM FORM frm 
                                        WHERE frm.CODE =  {1} 
                                        AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM = {1} 
                                                          AND CARD.IDORG = :idorg 
                                                          AND CARD.PERTYPE = :pertype 
                                                          AND CARD.PERDATE = :perdate 
                                                          and CARD.IDPARENT = :idparent) 
                                        UNION 
                                        select 11 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT from FORM frm 
                                        left join CARD crd on crd.FORM = frm.CODE 
                                        left join FE0408C01_MAIN main on main.CARDCODE = crd.CODE 
                                        where frm.CODE = {2} 
                                        and crd.IDORG = :idorg 
                                        and crd.PERTYPE = :pertype 
                                        and crd.PERDATE = :perdate 
                                        and crd.IDPARENT = :idparent 
                                        UNION 
                                        SELECT 11 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM FORM frm 
                                        WHERE frm.CODE = {2} 
                                        AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM = {2} 
                                                          AND CARD.IDORG = :idorg 
                                                          AND CARD.PERTYPE = :pertype 
                                                          AND CARD.PERDATE = :perdate 
                                                          and CARD.IDPARENT = :idparent) 
                                        UNION 
                                        select 9 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT from FORM frm 
                                        left join CARD crd on crd.FORM = frm.CODE 
                                        left join FE0406C01_MAIN main on main.CARDCODE = crd.CODE 
                                        where frm.CODE = {3} 
                                        and crd.IDORG = :idorg 
                                        and crd.PERTYPE = :pertype 
                                        and crd.PERDATE = :perdate 
                                        and crd.IDPARENT = :idparent 
                                        UNION 
                                        SELECT 9 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM FORM frm 
                                        WHERE frm.CODE = {3} 
                                        AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM = {3} 
                                                          AND CARD.IDORG = :idorg 
                                                          AND CARD.PERTYPE = :pertype 
                                                          AND CARD.PERDATE = :perdate 
                                                          and CARD.IDPARENT = :idparent) 
                                        UNION 
                                        select 8 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT from FORM frm 
                                        left join CARD crd on crd.FORM = frm.CODE 
                                        left join FE0405C01_MAIN main on main.CARDCODE = crd.CODE 
                                        where frm.CODE = {4} 
                                        and crd.IDORG = :idorg 
                                        and crd.PERTYPE = :pertype 
                                        and crd.PERDATE = :perdate 
                                        and crd.IDPARENT = :idparent 
                                        UNION 
                                        SELECT 8 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM FORM frm 
                                        WHERE frm.CODE = {4} 
                                        AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM = {4} 
                                                          AND CARD.IDORG = :idorg 
                                                          AND CARD.PERTYPE = :pertype 
                                                          AND CARD.PERDATE = :perdate 
                                                          and CARD.IDPARENT = :idparent) 
                                        UNION 
                                        select 7 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null from FORM frm 
                                        left join CARD crd on crd.FORM = frm.CODE 
                                        where frm.CODE = {5} 
                                        and crd.IDORG = :idorg 
                                        and crd.PERTYPE = :pertype 
                                        and crd.PERDATE = :perdate 
                                        and crd.IDPARENT = :idparent 
                                        UNION 
                                        SELECT 7 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM FORM frm
                                        WHERE frm.CODE = {5} 
                                        AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM = {5} 
                                                          AND CARD.IDORG = :idorg 
                                                          AND CARD.PERTYPE = :pertype 
                                                          AND CARD.PERDATE = :perdate 
                                                          and CARD.IDPARENT = :idparent) 
                                        UNION 
                                        select 6 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null from FORM frm 
                                        left join CARD crd on crd.FORM = frm.CODE 
                                        where frm.CODE = {6} 
                                        and crd.IDORG = :idorg 
                                        and crd.PERTYPE = :pertype 
                                        and crd.PERDATE = :perdate 
                                        and crd.IDPARENT = :idparent 
                                        UNION 
                                        SELECT 6 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM FORM frm 
                                        WHERE frm.CODE = {6} 
                                        AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM = {6} 
                                                          AND CARD.IDORG = :idorg 
                                                          AND CARD.PERTYPE = :pertype 
                                                          AND CARD.PERDATE = :perdate 
                                                          and CARD.IDPARENT = :idparent) 
                                        UNION 
                                        select 5 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null from FORM frm 
                                        left join CARD crd on crd.FORM = frm.CODE 
                                        where frm.CODE = :tab2FormCode_n 
                                        and crd.IDORG = :idorg 
                                        and crd.PERTYPE = :pertype 
                                        and crd.PERDATE = :perdate 
                                        and crd.IDPARENT = :idparent 
                                        UNION 
                                        SELECT 5 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM FORM frm 
                                        WHERE frm.CODE = :tab2FormCode_n 
                                        AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM = :tab2FormCode_n 
                                                          AND CARD.IDORG = :idorg 
                                                          AND CARD.PERTYPE = :pertype 
                                                          AND CARD.PERDATE = :perdate 
                                                          and CARD.IDPARENT = :idparent) 
                                        UNION 
                                        select 4 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null from FORM frm 
                                        left join CARD crd on crd.FORM = frm.CODE 
                                        where frm.CODE = :tab2FormCode_o 
                                        and crd.IDORG = :idorg 
                                        and crd.PERTYPE = :pertype 
                                        and crd.PERDATE = :perdate 
                                        and crd.IDPARENT = :idparent 
                                        UNION 
                                        select 3 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null from FORM frm 
                                        left join CARD crd on crd.FORM = frm.CODE 
                                        where frm.CODE = :tab1FormCode_n 
                                        and crd.IDORG = :idorg 
                                        and crd.PERTYPE = :pertype 
                                        and crd.PERDATE = :perdate 
                                        and crd.IDPARENT = :idparent 
                                        UNION 
                                        SELECT 3 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM FORM frm 
                                        WHERE frm.CODE = :tab1FormCode_n 
                                        AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM = :tab1FormCode_n 
                                                          AND CARD.IDORG = :idorg 
                                                          AND CARD.PERTYPE = :pertype 
                                                          AND CARD.PERDATE = :perdate 
                                                          and CARD.IDPARENT = :idparent) 
                                        UNION 
                                        select 2 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null from FORM frm 
                                        left join CARD crd on crd.FORM = frm.CODE 
                                        where frm.CODE = :tab1FormCode_o 
                                        and crd.IDORG = :idorg 
                                        and crd.PERTYPE = :pertype 
                                        and crd.PERDATE = :perdate 
                                        and crd.IDPARENT = :idparent 
                                        UNION 
                                        select 1 as ID, frm.CODE as FORMCODE, 'Перелік таблиць звіту' as NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null from FORM frm 
                                        left join CARD crd on crd.FORM = frm.CODE 
                                        where frm.CODE = {7} 
                                        and crd.IDORG = :idorg 
                                        and crd.PERTYPE = :pertype 
                                        and crd.PERDATE = :perdate 
                                        and crd.CODE = :idparent 
                                        UNION 
                                        SELECT 1 as ID, frm.CODE as FORMCODE, 'Перелік таблиць звіту' as NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM FORM frm 
                                        WHERE frm.CODE = {7} 
                                        AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM = {7}
                                                          AND CARD.IDORG = :idorg 
                                                          AND CARD.PERTYPE = :pertype 
                                                          AND CARD.PERDATE = :perdate 
                                                          and CARD.CODE = :idparent) 
                                        ORDER BY 1",
                            k05,
                            k03,
                            k04,
                            k02,
                            k01,
                            node7FormCode,
                            node6FormCode,
                            headFormCode);

                        // Fixed codes for the ID 2 and ID 4 nodes, bound as parameters rather than
                        // spliced into the text.
                        com.Parameters.AddWithValue("tab1FormCode_o", 7335);
                        com.Parameters.AddWithValue("tab2FormCode_o", 7336);

                        // Picks the values for :tab1FormCode_n and :tab2FormCode_n with the same
                        // oldForms and Date01_2013 test used above for the spliced codes.
                        if (!oldForms && perdate >= ZvitInterface.ZMonthPersValidate.Date01_2013) {
                            com.Parameters.AddWithValue("tab1FormCode_n", 8956);
                            com.Parameters.AddWithValue("tab2FormCode_n", 8955);
                        }
                        else {
                            com.Parameters.AddWithValue("tab1FormCode_n", 7662);
                            com.Parameters.AddWithValue("tab2FormCode_n", 7659);
                        }
                    }
                    else if (perdate >= ZvitInterface.ContibutionFunc.DTContributionFrom09_11) {
                        // Reached for perdate below DTContributionFrom01_12 that reaches
                        // DTContributionFrom09_11, with every code written in the text. Forms
                        // 7343, 7341, 7342, 7340 and 7339 become IDs 10, 8, 9, 7 and 6, joined to
                        // the FE0409, FE0407, FE0408, FE0406 and FE0405 MAIN tables. Forms 7338
                        // down to 7335 become IDs 5 to 2, and 7334 the head row.
                        comText =
                                @" select 10 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT from FORM frm " +
                                @" left join CARD crd on crd.FORM = frm.CODE " +
                                @" left join FE0409C01_MAIN main on main.CARDCODE = crd.CODE " +
                                @" where frm.CODE = 7343 " +
                                @" and crd.IDORG = :idorg " +
                                @" and crd.PERTYPE = :pertype " +
                                @" and crd.PERDATE = :perdate " +
                                @" and crd.IDPARENT = :idparent " +
                                @" UNION " +
                                @" SELECT 10 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM FORM frm " +
                                @" WHERE frm.CODE = 7343 " +
                                @" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM = 7343 " +
                                @"                   AND CARD.IDORG = :idorg " +
                                @"                   AND CARD.PERTYPE = :pertype " +
                                @"                   AND CARD.PERDATE = :perdate " +
                                @"                   and CARD.IDPARENT = :idparent) " +
                                @" UNION " +
                                @" select 8 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT from FORM frm " +
                                @" left join CARD crd on crd.FORM = frm.CODE " +
                                @" left join FE0407C01_MAIN main on main.CARDCODE = crd.CODE " +
                                @" where frm.CODE = 7341 " +
                                @" and crd.IDORG = :idorg " +
                                @" and crd.PERTYPE = :pertype " +
                                @" and crd.PERDATE = :perdate " +
                                @" and crd.IDPARENT = :idparent " +
                                @" UNION " +
                                @" SELECT 8 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM FORM frm " +
                                @" WHERE frm.CODE = 7341 " +
                                @" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM = 7341 " +
                                @"                   AND CARD.IDORG = :idorg " +
                                @"                   AND CARD.PERTYPE = :pertype " +
                                @"                   AND CARD.PERDATE = :perdate " +
                                @"                   and CARD.IDPARENT = :idparent) " +
                                @" UNION " +
                                @" select 9 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT from FORM frm " +
                                @" left join CARD crd on crd.FORM = frm.CODE " +
                                @" left join FE0408C01_MAIN main on main.CARDCODE = crd.CODE " +
                                @" where frm.CODE = 7342 " +
                                @" and crd.IDORG = :idorg " +
                                @" and crd.PERTYPE = :pertype " +
                                @" and crd.PERDATE = :perdate " +
                                @" and crd.IDPARENT = :idparent " +
                                @" UNION " +
                                @" SELECT 9 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM FORM frm " +
                                @" WHERE frm.CODE = 7342 " +
                                @" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM = 7342 " +
                                @"                   AND CARD.IDORG = :idorg " +
                                @"                   AND CARD.PERTYPE = :pertype " +
                                @"                   AND CARD.PERDATE = :perdate " +
                                @"                   and CARD.IDPARENT = :idparent) " +
                                @" UNION " +
                                @" select 7 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT from FORM frm " +
                                @" left join CARD crd on crd.FORM = frm.CODE " +
                                @" left join FE0406C01_MAIN main on main.CARDCODE = crd.CODE " +
                                @" where frm.CODE = 7340 " +
                                @" and crd.IDORG = :idorg " +
                                @" and crd.PERTYPE = :pertype " +
                                @" and crd.PERDATE = :perdate " +
                                @" and crd.IDPARENT = :idparent " +
                                @" UNION " +
                                @" SELECT 7 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM FORM frm " +
                                @" WHERE frm.CODE = 7340 " +
                                @" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM = 7340 " +
                                @"                   AND CARD.IDORG = :idorg " +
                                @"                   AND CARD.PERTYPE = :pertype " +
                                @"                   AND CARD.PERDATE = :perdate " +
                                @"                   and CARD.IDPARENT = :idparent) " +
                                @" UNION " +
                                @" select 6 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT from FORM frm " +
                                @" left join CARD crd on crd.FORM = frm.CODE " +
                                @" left join FE0405C01_MAIN main on main.CARDCODE = crd.CODE " +
                                @" where frm.CODE = 7339 " +
                                @" and crd.IDORG = :idorg " +
                                @" and crd.PERTYPE = :pertype " +
                                @" and crd.PERDATE = :perdate " +
                                @" and crd.IDPARENT = :idparent " +
                                @" UNION " +
                                @" SELECT 6 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM FORM frm " +
                                @" WHERE frm.CODE = 7339 " +
                                @" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM = 7339 " +
                                @"                   AND CARD.IDORG = :idorg " +
                                @"                   AND CARD.PERTYPE = :pertype " +
                                @"                   AND CARD.PERDATE = :perdate " +
                                @"                   and CARD.IDPARENT = :idparent) " +
                                @" UNION " +
                                @" select 5 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null from FORM frm " +
                                @" left join CARD crd on crd.FORM = frm.CODE " +
                                @" where frm.CODE = 7338 " +
                                @" and crd.IDORG = :idorg " +
                                @" and crd.PERTYPE = :pertype " +
                                @" and crd.PERDATE = :perdate " +
                                @" and crd.IDPARENT = :idparent " +
                                @" UNION " +
                                @" SELECT 5 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM FORM frm " +
                                @" WHERE frm.CODE = 7338 " +
                                @" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM = 7338 " +
                                @"                   AND CARD.IDORG = :idorg " +
                                @"                   AND CARD.PERTYPE = :pertype " +
                                @"                   AND CARD.PERDATE = :perdate " +
                                @"                   and CARD.IDPARENT = :idparent) " +
                                @" UNION " +
                                @" select 4 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null from FORM frm " +
                                @" left join CARD crd on crd.FORM = frm.CODE " +
                                @" where frm.CODE = 7337 " +
                                @" and crd.IDORG = :idorg " +
                                @" and crd.PERTYPE = :pertype " +
                                @" and crd.PERDATE = :perdate " +
                                @" and crd.IDPARENT = :idparent " +
                                @" UNION " +
                                @" SELECT 4 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM FORM frm " +
                                @" WHERE frm.CODE = 7337 " +
                                @" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM = 7337 " +
                                @"                   AND CARD.IDORG = :idorg " +
                                @"                   AND CARD.PERTYPE = :pertype " +
                                @"                   AND CARD.PERDATE = :perdate " +
                                @"                   and CARD.IDPARENT = :idparent) " +
                                @" UNION " +
                                @" select 3 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null from FORM frm " +
                                @" left join CARD crd on crd.FORM = frm.CODE " +
                                @" where frm.CODE = 7336 " +
                                @" and crd.IDORG = :idorg " +
                                @" and crd.PERTYPE = :pertype " +
                                @" and crd.PERDATE = :perdate " +
                                @" and crd.IDPARENT = :idparent " +
                                @" UNION " +
                                @" SELECT 3 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM FORM frm " +
                                @" WHERE frm.CODE = 7336 " +
                                @" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM = 7336 " +
                                @"                   AND CARD.IDORG = :idorg " +
                                @"                   AND CARD.PERTYPE = :pertype " +
                                @"                   AND CARD.PERDATE = :perdate " +
                                @"                   and CARD.IDPARENT = :idparent) " +
                                @" UNION " +
                                @" select 2 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null from FORM frm " +
                                @" left join CARD crd on crd.FORM = frm.CODE " +
                                @" where frm.CODE = 7335 " +
                                @" and crd.IDORG = :idorg " +
                                @" and crd.PERTYPE = :pertype " +
                                @" and crd.PERDATE = :perdate " +
                                @" and crd.IDPARENT = :idparent " +
                                @" UNION " +
                                @" SELECT 2 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM FORM frm " +
                                @" WHERE frm.CODE = 7335 " +
                                @" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM = 7335 " +
                                @"                   AND CARD.IDORG = :idorg " +
                                @"                   AND CARD.PERTYPE = :pertype " +
                                @"                   AND CARD.PERDATE = :perdate " +
                                @"                   and CARD.IDPARENT = :idparent) " +
                                @" UNION " +
                                @" select 1 as ID, frm.CODE as FORMCODE, 'Перелік таблиць звіту' as NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null from FORM frm " +
                                @" left join CARD crd on crd.FORM = frm.CODE " +
                                @" where frm.CODE = 7334 " +
                                @" and crd.IDORG = :idorg " +
                                @" and crd.PERTYPE = :pertype " +
                                @" and crd.PERDATE = :perdate " +
                                @" and crd.CODE = :idparent " +
                                @" UNION " +
                                @" SELECT 1 as ID, frm.CODE as FORMCODE, 'Перелік таблиць звіту' as NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM FORM frm " +
                                @" WHERE frm.CODE = 7334 " +
                                @" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM = 7334 " +
                                @"                   AND CARD.IDORG = :idorg " +
                                @"                   AND CARD.PERTYPE = :pertype " +
                                @"                   AND CARD.PERDATE = :perdate " +
                                @"                   and CARD.CODE = :idparent) " +
                                @" ORDER BY 1";
                    }
                    else {
                        // Fallback for a perdate that misses every earlier test. It has the same
                        // 9-column shape and ID layout as the branch above, with forms 6554, 6552,
                        // 6553, 6551 and 6550 on the MAIN-joined nodes, 6560 down to 6557 on IDs 5
                        // to 2, and 6556 on the head row.
                        comText =
                                @" select 10 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT from FORM frm " +
                                @" left join CARD crd on crd.FORM = frm.CODE " +
                                @" left join FE0409C01_MAIN main on main.CARDCODE = crd.CODE " +
                                @" where frm.CODE = 6554 " +
                                @" and crd.IDORG = :idorg " +
                                @" and crd.PERTYPE = :pertype " +
                                @" and crd.PERDATE = :perdate " +
                                @" and crd.IDPARENT = :idparent " +
                                @" UNION " +
                                @" SELECT 10 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM FORM frm " +
                                @" WHERE frm.CODE = 6554 " +
                                @" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM = 6554 " +
                                @"                   AND CARD.IDORG = :idorg " +
                                @"                   AND CARD.PERTYPE = :pertype " +
                                @"                   AND CARD.PERDATE = :perdate " +
                                @"                   and CARD.IDPARENT = :idparent) " +
                                @" UNION " +
                                @" select 8 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT from FORM frm " +
                                @" left join CARD crd on crd.FORM = frm.CODE " +
                                @" left join FE0407C01_MAIN main on main.CARDCODE = crd.CODE " +
                                @" where frm.CODE = 6552 " +
                                @" and crd.IDORG = :idorg " +
                                @" and crd.PERTYPE = :pertype " +
                                @" and crd.PERDATE = :perdate " +
                                @" and crd.IDPARENT = :idparent " +
                                @" UNION " +
                                @" SELECT 8 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM FORM frm " +
                                @" WHERE frm.CODE = 6552 " +
                                @" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM = 6552 " +
                                @"                   AND CARD.IDORG = :idorg " +
                                @"                   AND CARD.PERTYPE = :pertype " +
                                @"                   AND CARD.PERDATE = :perdate " +
                                @"                   and CARD.IDPARENT = :idparent) " +
                                @" UNION " +
                                @" select 9 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT from FORM frm " +
                                @" left join CARD crd on crd.FORM = frm.CODE " +
                                @" left join FE0408C01_MAIN main on main.CARDCODE = crd.CODE " +
                                @" where frm.CODE = 6553 " +
                                @" and crd.IDORG = :idorg " +
                                @" and crd.PERTYPE = :pertype " +
                                @" and crd.PERDATE = :perdate " +
                                @" and crd.IDPARENT = :idparent " +
                                @" UNION " +
                                @" SELECT 9 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM FORM frm " +
                                @" WHERE frm.CODE = 6553 " +
                                @" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM = 6553 " +
                                @"                   AND CARD.IDORG = :idorg " +
                                @"                   AND CARD.PERTYPE = :pertype " +
                                @"                   AND CARD.PERDATE = :perdate " +
                                @"                   and CARD.IDPARENT = :idparent) " +
                                @" UNION " +
                                @" select 7 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT from FORM frm " +
                                @" left join CARD crd on crd.FORM = frm.CODE " +
                                @" left join FE0406C01_MAIN main on main.CARDCODE = crd.CODE " +
                                @" where frm.CODE = 6551 " +
                                @" and crd.IDORG = :idorg " +
                                @" and crd.PERTYPE = :pertype " +
                                @" and crd.PERDATE = :perdate " +
                                @" and crd.IDPARENT = :idparent " +
                                @" UNION " +
                                @" SELECT 7 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM FORM frm " +
                                @" WHERE frm.CODE = 6551 " +
                                @" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM = 6551 " +
                                @"                   AND CARD.IDORG = :idorg " +
                                @"                   AND CARD.PERTYPE = :pertype " +
                                @"                   AND CARD.PERDATE = :perdate " +
                                @"                   and CARD.IDPARENT = :idparent) " +
                                @" UNION " +
                                @" select 6 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT from FORM frm " +
                                @" left join CARD crd on crd.FORM = frm.CODE " +
                                @" left join FE0405C01_MAIN main on main.CARDCODE = crd.CODE " +
                                @" where frm.CODE = 6550 " +
                                @" and crd.IDORG = :idorg " +
                                @" and crd.PERTYPE = :pertype " +
                                @" and crd.PERDATE = :perdate " +
                                @" and crd.IDPARENT = :idparent " +
                                @" UNION " +
                                @" SELECT 6 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM FORM frm " +
                                @" WHERE frm.CODE = 6550 " +
                                @" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM = 6550 " +
                                @"                   AND CARD.IDORG = :idorg " +
                                @"                   AND CARD.PERTYPE = :pertype " +
                                @"                   AND CARD.PERDATE = :perdate " +
                                @"                   and CARD.IDPARENT = :idparent) " +
                                @" UNION " +
                                @" select 5 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null from FORM frm " +
                                @" left join CARD crd on crd.FORM = frm.CODE " +
                                @" where frm.CODE = 6560 " +
                                @" and crd.IDORG = :idorg " +
                                @" and crd.PERTYPE = :pertype " +
                                @" and crd.PERDATE = :perdate " +
                                @" and crd.IDPARENT = :idparent " +
                                @" UNION " +
                                @" SELECT 5 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM FORM frm " +
                                @" WHERE frm.CODE = 6560 " +
                                @" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM = 6560 " +
                                @"                   AND CARD.IDORG = :idorg " +
                                @"                   AND CARD.PERTYPE = :pertype " +
                                @"                   AND CARD.PERDATE = :perdate " +
                                @"                   and CARD.IDPARENT = :idparent) " +
                                @" UNION " +
                                @" select 4 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null from FORM frm " +
                                @" left join CARD crd on crd.FORM = frm.CODE " +
                                @" where frm.CODE = 6559 " +
                                @" and crd.IDORG = :idorg " +
                                @" and crd.PERTYPE = :pertype " +
                                @" and crd.PERDATE = :perdate " +
                                @" and crd.IDPARENT = :idparent " +
                                @" UNION " +
                                @" SELECT 4 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM FORM frm " +
                                @" WHERE frm.CODE = 6559 " +
                                @" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM = 6559 " +
                                @"                   AND CARD.IDORG = :idorg " +
                                @"                   AND CARD.PERTYPE = :pertype " +
                                @"                   AND CARD.PERDATE = :perdate " +
                                @"                   and CARD.IDPARENT = :idparent) " +
                                @" UNION " +
                                @" select 3 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null from FORM frm " +
                                @" left join CARD crd on crd.FORM = frm.CODE " +
                                @" where frm.CODE = 6558 " +
                                @" and crd.IDORG = :idorg " +
                                @" and crd.PERTYPE = :pertype " +
                                @" and crd.PERDATE = :perdate " +
                                @" and crd.IDPARENT = :idparent " +
                                @" UNION " +
                                @" SELECT 3 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM FORM frm " +
                                @" WHERE frm.CODE = 6558 " +
                                @" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM = 6558 " +
                                @"                   AND CARD.IDORG = :idorg " +
                                @"                   AND CARD.PERTYPE = :pertype " +
                                @"                   AND CARD.PERDATE = :perdate " +
                                @"                   and CARD.IDPARENT = :idparent) " +
                                @" UNION " +
                                @" select 2 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null from FORM frm " +
                                @" left join CARD crd on crd.FORM = frm.CODE " +
                                @" where frm.CODE = 6557 " +
                                @" and crd.IDORG = :idorg " +
                                @" and crd.PERTYPE = :pertype " +
                                @" and crd.PERDATE = :perdate " +
                                @" and crd.IDPARENT = :idparent " +
                                @" UNION " +
                                @" SELECT 2 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM FORM frm " +
                                @" WHERE frm.CODE = 6557 " +
                                @" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM = 6557 " +
                                @"                   AND CARD.IDORG = :idorg " +
                                @"                   AND CARD.PERTYPE = :pertype " +
                                @"                   AND CARD.PERDATE = :perdate " +
                                @"                   and CARD.IDPARENT = :idparent) " +
                                @" UNION " +
                                @" select 1 as ID, frm.CODE as FORMCODE, 'Перелік таблиць звіту' as NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null from FORM frm " +
                                @" left join CARD crd on crd.FORM = frm.CODE " +
                                @" where frm.CODE = 6556 " +
                                @" and crd.IDORG = :idorg " +
                                @" and crd.PERTYPE = :pertype " +
                                @" and crd.PERDATE = :perdate " +
                                @" and crd.CODE = :idparent " +
                                @" UNION " +
                                @" SELECT 1 as ID, frm.CODE as FORMCODE, 'Перелік таблиць звіту' as NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM FORM frm " +
                                @" WHERE frm.CODE = 6556 " +
                                @" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.FORM = 6556 " +
                                @"                   AND CARD.IDORG = :idorg " +
                                @"                   AND CARD.PERTYPE = :pertype " +
                                @"                   AND CARD.PERDATE = :perdate " +
                                @"                   and CARD.CODE = :idparent) " +
                                @" ORDER BY 1";
                    }


                    // The connection is attached only after a text has been chosen; every branch
                    // leaves comText non-empty.
                    com.CommandText = comText;
                    com.Connection = con;

                    // These four parameters serve every branch. idparent is compared with
                    // crd.IDPARENT in all child nodes but with crd.CODE in the ID 1 head row, so
                    // the head row shows the parent card itself. With idparent 0 the child nodes
                    // match only cards whose IDPARENT is 0.
                    com.Parameters.AddWithValue("idorg", idorg);
                    com.Parameters.AddWithValue("pertype", pertype);
                    com.Parameters.AddWithValue("perdate", perdate);
                    com.Parameters.AddWithValue("idparent", idparent);

                    try {
                        // DataTable.Load takes its columns from the reader, so the returned
                        // table's column set follows the branch taken.
                        NpgsqlDataReader rd = com.ExecuteReader(CommandBehavior.Default);
                        dt.Load(rd);
                        rd.Close();
                    }
                    catch (NpgsqlException ex) {
                        // The new Exception keeps only the message, not the NpgsqlException type,
                        // stack or inner exception. Exceptions of other types pass through
                        // unchanged.
                        throw new Exception(ex.Message);
                    }
                }
            }
            // When no FORM row has any of the chosen codes, the table comes back empty but still
            // carries the branch's columns.
            return dt;
        }

        /// <summary>
        /// Writes the added, changed and deleted rows of dt to FE0405C01_MAIN through the cached
        /// adapter's generated commands. A table without pending changes is left alone and no
        /// connection is opened.
        /// </summary>
        public void UpdateTab05_MAIN(DataTable dt) {
            // GetChanges returns null when no row is Added, Modified or Deleted, which is the skip
            // case.
            if (dt.GetChanges() != null) {
                try {
                    // Each save opens its own connection, and daTab05_MAIN rebinds the shared
                    // adapter to it before Update runs.
                    using (NpgsqlConnection conUpdate = DBConnect.NewConnect())
                    using(NpgsqlDataAdapter daUpdate = daTab05_MAIN(conUpdate))
                        daUpdate.Update(dt);
                }
                catch (NpgsqlException ex) {
                    // As in the tree query, the Npgsql error reaches the caller as a plain
                    // Exception holding only its message.
                    throw new Exception(ex.Message);
                }
            }
        }

        /// <summary>
        /// Saves pending rows of dt to FE0406C01_MAIN. By the DataAdapter default, each row's
        /// changes are accepted after a successful Update, so dt ends with Unchanged rows and
        /// deleted rows removed.
        /// </summary>
        public void UpdateTab06_MAIN(DataTable dt) {
            if (dt.GetChanges() != null) {
                try {
                    using (NpgsqlConnection conUpdate = DBConnect.NewConnect())
                    using(NpgsqlDataAdapter daUpdate = daTab06_MAIN(conUpdate))
                        daUpdate.Update(dt);
                }
                catch (NpgsqlException ex) {
                    throw new Exception(ex.Message);
                }
            }
        }

        /// <summary>
        /// Saves pending rows of dt to FE0407C01_MAIN. Update groups nothing: each changed row runs
        /// its own generated INSERT, UPDATE or DELETE.
        /// </summary>
        public void UpdateTab07_MAIN(DataTable dt) {
            if (dt.GetChanges() != null) {
                try {
                    using (NpgsqlConnection conUpdate = DBConnect.NewConnect())
                    using(NpgsqlDataAdapter daUpdate = daTab07_MAIN(conUpdate))
                        daUpdate.Update(dt);
                }
                catch (NpgsqlException ex) {
                    throw new Exception(ex.Message);
                }
            }
        }

        /// <summary>
        /// Saves pending rows of dt to FE0408C01_MAIN through the generated commands, matching
        /// UPDATE and DELETE rows on the key alone.
        /// </summary>
        public void UpdateTab08_MAIN(DataTable dt) {
            if (dt.GetChanges() != null) {
                try {
                    using (NpgsqlConnection conUpdate = DBConnect.NewConnect())
                    using(NpgsqlDataAdapter daUpdate = daTab08_MAIN(conUpdate))
                        daUpdate.Update(dt);
                }
                catch (NpgsqlException ex) {
                    throw new Exception(ex.Message);
                }
            }
        }

        /// <summary>
        /// Saves pending rows of dt to FE0409C01_MAIN. The connection is opened only when dt has
        /// changes, as in the other MAIN saves.
        /// </summary>
        public void UpdateTab09_MAIN(DataTable dt) {
            if (dt.GetChanges() != null) {
                try {
                    using (NpgsqlConnection conUpdate = DBConnect.NewConnect())
                    using(NpgsqlDataAdapter daUpdate = daTab09_MAIN(conUpdate))
                        daUpdate.Update(dt);
                }
                catch (NpgsqlException ex) {
                    throw new Exception(ex.Message);
                }
            }

        }

        /// <summary>
        /// Saves dt to FE0405C01_TAB1 and returns the same DataTable instance, also when it had no
        /// changes. Before the update, DBConnect.UpdatePrepare receives the connection, the table,
        /// the column name code and the name GEN_FE0405C01_TAB1_ID, and FillSchema then brings the
        /// table's schema into dt.
        /// </summary>
        public DataTable UpdateTab05_TAB1(DataTable dt) {
            // Without pending changes, neither UpdatePrepare nor FillSchema runs and dt is
            // returned as given.
            if (dt.GetChanges() != null) {
                try {
                    using (NpgsqlConnection conUpdate = DBConnect.NewConnect())
                    using(NpgsqlDataAdapter daUpdate = daTab05_TAB1(conUpdate)) {
                        // Runs on the same connection before FillSchema and Update, so whatever it
                        // sets in dt is what the generated INSERT and UPDATE commands write.
                        DBConnect.UpdatePrepare(conUpdate, dt, "code", "GEN_FE0405C01_TAB1_ID");
                        // SchemaType.Mapped applies the adapter's table mappings while adding
                        // missing columns and key information from SELECT * to dt; the rows
                        // already in dt stay as they are.
                        daUpdate.FillSchema(dt, SchemaType.Mapped);
                        // Sends INSERT, UPDATE or DELETE according to each row's state;
                        // OverwriteChanges makes the UPDATE and DELETE match on the key alone.
                        daUpdate.Update(dt);
                    }
                }
                catch (NpgsqlException ex) {
                    throw new Exception(ex.Message);
                }
            }
            // Hands back the table with whatever UpdatePrepare and the update wrote into it, and
            // with its rows accepted.
            return dt;
        }

        /// <summary>
        /// Same save sequence for FE0406C01_TAB1, with GEN_FE0406C01_TAB1_ID passed to
        /// UpdatePrepare.
        /// </summary>
        public DataTable UpdateTab06_TAB1(DataTable dt) {
            if (dt.GetChanges() != null) {
                try {
                    using (NpgsqlConnection conUpdate = DBConnect.NewConnect())
                    using(NpgsqlDataAdapter daUpdate = daTab06_TAB1(conUpdate)) {
                        DBConnect.UpdatePrepare(conUpdate, dt, "code", "GEN_FE0406C01_TAB1_ID");
                        daUpdate.FillSchema(dt, SchemaType.Mapped);
                        daUpdate.Update(dt);
                    }
                }
                catch (NpgsqlException ex) {
                    throw new Exception(ex.Message);
                }
            }
            return dt;
        }

        /// <summary>
        /// Same save sequence for FE0407C01_TAB1. Rows written here share the table that
        /// FillNewBSVDoc clears and refills for a card.
        /// </summary>
        public DataTable UpdateTab07_TAB1(DataTable dt) {
            if (dt.GetChanges() != null) {
                try {
                    using (NpgsqlConnection conUpdate = DBConnect.NewConnect())
                    using(NpgsqlDataAdapter daUpdate = daTab07_TAB1(conUpdate)) {
                        DBConnect.UpdatePrepare(conUpdate, dt, "code", "GEN_FE0407C01_TAB1_ID");
                        daUpdate.FillSchema(dt, SchemaType.Mapped);
                        daUpdate.Update(dt);
                    }
                }
                catch (NpgsqlException ex) {
                    throw new Exception(ex.Message);
                }
            }
            return dt;
        }

        /// <summary>
        /// Same save sequence for FE0408C01_TAB1, with GEN_FE0408C01_TAB1_ID passed to
        /// UpdatePrepare.
        /// </summary>
        public DataTable UpdateTab08_TAB1(DataTable dt) {
            if (dt.GetChanges() != null) {
                try {
                    using (NpgsqlConnection conUpdate = DBConnect.NewConnect())
                    using(NpgsqlDataAdapter daUpdate = daTab08_TAB1(conUpdate)) {
                        DBConnect.UpdatePrepare(conUpdate, dt, "code", "GEN_FE0408C01_TAB1_ID");
                        daUpdate.FillSchema(dt, SchemaType.Mapped);
                        daUpdate.Update(dt);
                    }
                }
                catch (NpgsqlException ex) {
                    throw new Exception(ex.Message);
                }
            }
            return dt;
        }

        /// <summary>
        /// Same save sequence for FE0409C01_TAB1, with GEN_FE0409C01_TAB1_ID passed to
        /// UpdatePrepare.
        /// </summary>
        public DataTable UpdateTab09_TAB1(DataTable dt) {
            if (dt.GetChanges() != null) {
                try {
                    using (NpgsqlConnection conUpdate = DBConnect.NewConnect())
                    using(NpgsqlDataAdapter daUpdate = daTab09_TAB1(conUpdate)) {
                        DBConnect.UpdatePrepare(conUpdate, dt, "code", "GEN_FE0409C01_TAB1_ID");
                        daUpdate.FillSchema(dt, SchemaType.Mapped);
                        daUpdate.Update(dt);
                    }
                }
                catch (NpgsqlException ex) {
                    throw new Exception(ex.Message);
                }
            }
            return dt;
        }


        #region IDisposable Members

        /// <summary>
        /// Releases each adapter that was created and sets every field back to null. A second
        /// Dispose does nothing more, and a later getter call builds a fresh adapter with
        /// regenerated commands.
        /// </summary>
        public void Dispose() {
            // An adapter is disposed only if its getter ran, and the null assignment follows
            // either way.
            if (_daTab05_MAIN != null) {
                _daTab05_MAIN.Dispose();
            }
            _daTab05_MAIN = null;
            if (_daTab06_MAIN != null) {
                _daTab06_MAIN.Dispose();
            }
            _daTab06_MAIN = null;
            if (_daTab07_MAIN != null) {
                _daTab07_MAIN.Dispose();
            }
            _daTab07_MAIN = null;
            if (_daTab08_MAIN != null) {
                _daTab08_MAIN.Dispose();
            }
            _daTab08_MAIN = null;
            if (_daTab09_MAIN != null) {
                _daTab09_MAIN.Dispose();
            }
            _daTab09_MAIN = null;

            // The TAB1 adapters are released the same way as the five MAIN adapters above.
            if (_daTab05_TAB1 != null) {
                _daTab05_TAB1.Dispose();
            }
            _daTab05_TAB1 = null;
            if (_daTab06_TAB1 != null) {
                _daTab06_TAB1.Dispose();
            }
            _daTab06_TAB1 = null;
            if (_daTab07_TAB1 != null) {
                _daTab07_TAB1.Dispose();
            }
            _daTab07_TAB1 = null;
            if (_daTab08_TAB1 != null) {
                _daTab08_TAB1.Dispose();
            }
            _daTab08_TAB1 = null;
            if (_daTab09_TAB1 != null) {
                _daTab09_TAB1.Dispose();
            }
            _daTab09_TAB1 = null;
        }

        #endregion

        /// <summary>
        /// Rebuilds the FE0407C01_TAB1 rows of card cardcode from the person records of idorg. It
        /// writes one row per person and experience record whose period overlaps dBeg to dEnd,
        /// numbered from 0 in name order. Returns true when at least one row was read and written.
        /// When the query finds nothing it returns false and leaves the card's existing rows
        /// untouched. The delete and all inserts run in one transaction committed at the end.
        /// </summary>
        public bool FillNewBSVDoc(long cardcode, long idorg, DateTime dBeg, DateTime dEnd, bool teldanex) {
            // Also serves as the flag for the one-time delete; it turns true on the first row
            // read.
            bool result = false;
            #region SQL query
            // DBEG is the day of month of the latest of pe.DATEBEG, p.DATEADD and dBeg; a null
            // date falls back to the fixed 1900 date and never wins. DEND is the day of month of
            // the earliest of pe.DATEEND, p.DATEEND and dEnd, with a null counting as dEnd.
            // Example: dBeg on day 1, pe.DATEBEG on day 10 and DATEADD null give DBEG 10. dEnd on
            // day 31, pe.DATEEND on day 20 and p.DATEEND null give DEND 20. Only the day number is
            // kept.
            string comSQLText = @" SELECT UPPER(p.NUM), " +
                                @" UPPER(p.LASTNAME), " +
                                @" UPPER(p.FIRSTNAME), " +
                                @" UPPER(p.MIDDLENAME), " +
                                @" p.UKR_GROMAD, " +
                                @" p4.NUM NUMEX, " +

                                @" CASE WHEN " +
                                @"    coalesce(pe.DATEBEG, to_date('01.01.1900', 'dd.MM.yyyy')) > coalesce(p.DATEADD, to_date('01.01.1900', 'dd.MM.yyyy')) THEN " +
                                    @" CASE WHEN coalesce(pe.DATEBEG, to_date('01.01.1900', 'dd.MM.yyyy')) > CAST (:pDBeg as DATE) THEN EXTRACT(DAY FROM coalesce(pe.DATEBEG, :pDBeg)) " +
                                        @" ELSE EXTRACT(DAY FROM CAST (:pDBeg as DATE)) " +
                                        @" END " +
                                @" ELSE CASE WHEN coalesce(p.DATEADD, to_date('01.01.1900', 'dd.MM.yyyy')) > CAST (:pDBeg as DATE) THEN EXTRACT(DAY FROM coalesce(p.DATEADD, :pDBeg)) " +
                                        @" ELSE EXTRACT(DAY FROM CAST (:pDBeg as DATE)) " +
                                        @" END " +
                                @" END DBEG , " +

                                @" CASE WHEN " +
                                    @" coalesce(pe.DATEEND, CAST (:pDEnd as DATE)) < coalesce(p.DATEEND, CAST (:pDEnd as DATE)) THEN " +
                                         @" CASE WHEN coalesce(pe.DATEEND, to_date('01.01.1900', 'dd.MM.yyyy')) < CAST (:pDEnd as DATE) THEN EXTRACT(DAY FROM coalesce(pe.DATEEND, :pDEnd)) " +
                                         @" ELSE EXTRACT(DAY FROM CAST (:pDEnd as DATE)) " +
                                         @" END " +
                                 @" ELSE CASE WHEN coalesce(p.DATEEND, to_date('01.01.1900', 'dd.MM.yyyy')) < CAST (:pDEnd as DATE) THEN EXTRACT(DAY FROM coalesce(p.DATEEND, :pDEnd)) " +
                                         @" ELSE EXTRACT(DAY FROM CAST (:pDEnd as DATE)) " +
                                         @" END " +
                                 @" END DEND, " +
                                 @" pe.DT_NAK, pe.NUM_NAK " +                                 
                                 @" FROM PHYSPERSONS p " +
                                 @" INNER JOIN PHYSPERSONSEXP pe ON ( " +
                                 @" p.CODE = pe.PERSCODE " +
                                 @" AND " +
                                 @"     pe.DATEBEG < :pDEnd " +
                                 @" AND " +
                                 @"     (pe.DATEEND > :pDBeg OR pe.DATEEND IS NULL) " +
                                 @") " +
                                 @" INNER JOIN HBPFU04 p4 ON (pe.PFUEXPCODE = p4.CODE) " +                                 
                                 @" WHERE " +
                                 @" p.IDORG = :pidorg " +

                                 @" AND " +
                                 @" coalesce(p.DATEADD, :pDBeg) < :pDEnd " +

                                 @" AND " +
                                 @" coalesce(p.DATEEND, :pDEnd) > :pDBeg " +

                                 @" AND " +
                                 @" coalesce(p.NOTUSED,0) = 0 " +

                                 @" AND " +
                                 @" coalesce(p.SPD,0) = 0 " +
                                  
                                 @" ORDER BY p.LASTNAME, p.FIRSTNAME, p.MIDDLENAME";
            #endregion
            // The transaction is begun directly on the connection from NewConnect. If anything
            // throws before Commit, disposing the transaction without a commit rolls back the
            // delete and every insert.
            using (NpgsqlConnection connection = DBConnect.NewConnect())
            using (NpgsqlTransaction transaction = connection.BeginTransaction()) {
                // The select runs inside the same transaction as the writes that follow.
                using (NpgsqlCommand command = new NpgsqlCommand(comSQLText, connection, transaction)) {
                    // A row needs an experience record that starts before dEnd and ends after dBeg
                    // or is open-ended. The person must also be added before dEnd (or have no
                    // DATEADD), must not have ended on or before dBeg, and must have NOTUSED and
                    // SPD null or 0. The bounds are strict, so a record starting exactly at dEnd
                    // is left out. A person with several matching records gives several rows.
                    command.Parameters.AddWithValue(@"pidorg", idorg);
                    command.Parameters.AddWithValue(@"pDEnd", dEnd);
                    command.Parameters.AddWithValue(@"pDBeg", dBeg); 
                    // Columns are read by index 0 to 9 in SELECT order, so reordering the SELECT
                    // list shifts every INSERT value.
                    using (NpgsqlDataReader reader = command.ExecuteReader(CommandBehavior.Default)) {
                        // Becomes RECNO: the first row read gets 0, and each insert adds one,
                        // following the last, first and middle name order of the query.
                        int curIndex = 0;
                        // One INSERT command is set up with typed parameters and reused for every
                        // row; only the values change between executions.
                        NpgsqlCommand calladdComm = new NpgsqlCommand();
                        calladdComm.CommandText = @" INSERT INTO FE0407C01_TAB1 (CARDCODE, RECNO, NUMIDENT, LN, NM, FTN, UKR_GROMAD, C_PID, START_DT , STOP_DT, DT_NAK, NUM_NAK) " +
                                                  @" VALUES(:CARDCODE, :RECNO, :NUMIDENT, :LN, :NM, :FTN, :UKR_GROMAD, :C_PID, :START_DT, :STOP_DT, :DT_NAK, :NUM_NAK)";
                        calladdComm.Connection = connection;
                        calladdComm.Transaction = transaction;
                        calladdComm.Parameters.Add(@"CARDCODE", NpgsqlTypes.NpgsqlDbType.Bigint);
                        calladdComm.Parameters.Add(@"RECNO", NpgsqlTypes.NpgsqlDbType.Integer);
                        calladdComm.Parameters.Add(@"NUMIDENT", NpgsqlTypes.NpgsqlDbType.Varchar);
                        calladdComm.Parameters.Add(@"LN", NpgsqlTypes.NpgsqlDbType.Varchar);
                        calladdComm.Parameters.Add(@"NM", NpgsqlTypes.NpgsqlDbType.Varchar);
                        calladdComm.Parameters.Add(@"FTN", NpgsqlTypes.NpgsqlDbType.Varchar);
                        calladdComm.Parameters.Add(@"UKR_GROMAD", NpgsqlTypes.NpgsqlDbType.Integer);
                        calladdComm.Parameters.Add(@"C_PID", NpgsqlTypes.NpgsqlDbType.Varchar);
                        // START_DT and STOP_DT are integer day numbers taken from the DBEG and
                        // DEND extracts, not full dates.
                        calladdComm.Parameters.Add(@"START_DT", NpgsqlTypes.NpgsqlDbType.Integer);
                        calladdComm.Parameters.Add(@"STOP_DT", NpgsqlTypes.NpgsqlDbType.Integer);
                        calladdComm.Parameters.Add(@"DT_NAK", NpgsqlTypes.NpgsqlDbType.Date);
                        calladdComm.Parameters.Add(@"NUM_NAK", NpgsqlTypes.NpgsqlDbType.Varchar);

                        // Each pass writes one row; the loop ends when the reader has no more
                        // rows.
                        while (reader.Read()) {
                            // The delete runs once, just before the first insert, so a card keeps
                            // its old rows when the query returns nothing.
                            if (!result) {
                                result = true;
                                // Removes every existing row of this card within the transaction,
                                // so the new rows replace them instead of adding to them.
                                using (NpgsqlCommand command1 = new NpgsqlCommand(@"DELETE FROM FE0407C01_TAB1 WHERE CARDCODE = :cardcode", connection, transaction)) {
                                    command1.Parameters.AddWithValue(@"cardcode", cardcode);
                                    command1.ExecuteNonQuery();
                                }
                            }
                            // Every row gets the same card code; only RECNO and the values read
                            // differ.
                            calladdComm.Parameters[@"CARDCODE"].Value = cardcode;
                            calladdComm.Parameters[@"RECNO"].Value = curIndex;
                            // When teldanex is set, the identifier goes through
                            // ZMonthPersValidate.FormatINN. Otherwise the upper-cased value is
                            // stored as read.
                            calladdComm.Parameters[@"NUMIDENT"].Value = teldanex ? ZMonthPersValidate.FormatINN(reader[0]) : reader[0];
                            calladdComm.Parameters[@"LN"].Value = reader[1];
                            calladdComm.Parameters[@"NM"].Value = reader[2];
                            calladdComm.Parameters[@"FTN"].Value = reader[3];
                            // UKR_GROMAD is passed through from the person row unchanged into an
                            // integer parameter.
                            calladdComm.Parameters[@"UKR_GROMAD"].Value = reader[4];
                            calladdComm.Parameters[@"C_PID"].Value = reader[5];
                            calladdComm.Parameters[@"START_DT"].Value = reader[6];
                            calladdComm.Parameters[@"STOP_DT"].Value = reader[7];
                            calladdComm.Parameters[@"DT_NAK"].Value = reader[8];
                            calladdComm.Parameters[@"NUM_NAK"].Value = reader[9];
                            // One round trip per row read.
                            calladdComm.ExecuteNonQuery();                            
                            curIndex++;
                        }
                        calladdComm.Dispose();
                        calladdComm = null;
                    }
                }
                // Commit runs after the reader and the insert command are closed. With no rows
                // read it commits a transaction that changed nothing.
                transaction.Commit();
            }
            // true means the card's rows were replaced; false means nothing matched and nothing
            // changed.
            return result;
        }

        /// <summary>
        /// Returns the code of the most recently created card of form for idorg, pertype and
        /// perdate with SENDSTT null or 0 and CRTDATE after crtdate, or 0. The card is kept only if
        /// isAdditional matches whether it has a child with FORM_TYPE 5 in any of the five MAIN
        /// tables. Example: cards 100 and 200 qualify and 200 is newer, so code starts as 200. If a
        /// child of 200 in FE0406C01_MAIN has FORM_TYPE 5, the result is 200 for isAdditional true
        /// and 0 for false.
        /// </summary>
        public long GetLastYrl(long idorg, int pertype, DateTime perdate, long form, DateTime crtdate, bool isAdditional) {
            // 0 is returned both when no card qualifies and when the FORM_TYPE test rejects the
            // newest one, so callers cannot tell the two apart.
            long code = 0;
            // CRTDATE must be strictly greater than crtdate, and the ascending order puts the
            // newest card last.
            string ComSQLText = @" select CODE from CARD " + 
                                @" where IDORG = :idorg and " +
                                @" PERTYPE = :pertype and " +
                                @" PERDATE = :perdate and " +
                                @" FORM = :form and " +
                                @" coalesce(SENDSTT, 0) = 0 and " + 
                                @" CRTDATE > :crtdate " +
                                @" order by CRTDATE ";
            using (NpgsqlConnection con = DBConnect.NewConnect()) {
                // The command is disposed in the finally below, and the connection's using block
                // closes the connection.
                NpgsqlCommand command = new NpgsqlCommand(ComSQLText, con);
                command.Parameters.AddWithValue("idorg", idorg);
                command.Parameters.AddWithValue("pertype", pertype);
                command.Parameters.AddWithValue("perdate", perdate);
                command.Parameters.AddWithValue("form", form);
                command.Parameters.AddWithValue("crtdate", crtdate);
                try {
                    // The whole result is loaded into a DataTable only to take its last row.
                    NpgsqlDataReader reader = command.ExecuteReader(CommandBehavior.Default);
                    DataTable dt = new DataTable();
                    dt.Load(reader);
                    // With no qualifying card, code stays 0 and the child check is skipped.
                    if (dt.Rows.Count > 0) {
                        // The last row of the ascending CRTDATE order is the newest card. When
                        // several cards share the newest CRTDATE, the query does not fix which of
                        // them comes last.
                        code = Convert.ToInt64(dt.Rows[dt.Rows.Count - 1]["CODE"]);
                        using (NpgsqlCommand com = new NpgsqlCommand()) {
                            com.Connection = con;
                            // Examines the children of that card. Each child is LEFT JOINed to all
                            // five MAIN tables by card code, and FORM_TYPE 5 in any one of them is
                            // enough for a match.
                            com.CommandText = @"select 1 from CARD c
                                            left join fe0405c01_main e05 on e05.cardcode = c.CODE
                                            left join fe0406c01_main e06 on e06.cardcode = c.CODE
                                            left join fe0407c01_main e07 on e07.cardcode = c.CODE
                                            left join fe0408c01_main e08 on e08.cardcode = c.CODE
                                            left join fe0409c01_main e09 on e09.cardcode = c.CODE
                                            WHERE c.IDPARENT = :IdParent AND
                                            ((e05.FORM_TYPE = 5) or (e06.FORM_TYPE = 5) or (e07.FORM_TYPE = 5) or (e08.FORM_TYPE = 5) or (e09.FORM_TYPE = 5) )";
                            // The candidate card code is the parent being tested here.
                            com.Parameters.AddWithValue("IdParent", code);
                            object obj = com.ExecuteScalar();
                            // A matching child was found, so the code is kept only when
                            // isAdditional is true.
                            if (obj != null && obj != DBNull.Value) {
                               if (!isAdditional) {
                                   code = 0;
                               }
                            }
                            else {
                                // No matching child exists, so the code is kept only when
                                // isAdditional is false.
                                if (isAdditional) {
                                    code = 0;
                                }
                            }
                        }

                    }
                }
                catch (NpgsqlException) {
                    // Unlike the other methods, this one rethrows the NpgsqlException as is,
                    // keeping its type and stack.
                    throw;
                }
                finally {
                    command.Dispose();
                }
            }
            // Either the kept card code or 0.
            return code;
        }

        #endregion
    }
}
