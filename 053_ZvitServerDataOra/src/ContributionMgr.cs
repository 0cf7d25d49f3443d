/*
 * Reads and writes contribution report data in an Oracle database through the Devart provider.
 * FormatingDocTreeNodes builds, for one organisation, period and parent card, a flat table of
 * report nodes: it picks a set of form codes from the parent card's form, the oldForms flag and
 * the period date, then runs one large UNION query. The Update methods write a caller's changed
 * DataTable back through data adapters that are created once per table, cached in fields and
 * rebound to a fresh connection on every call. FillNewBSVDoc copies person data into
 * FE0407C01_TAB1 inside a transaction, GetLastYrl looks up the newest unsent card, and Dispose
 * releases the cached adapters.
 */
using System;
using System.Data;
using Devart.Data.Oracle;
using MELVILIA.Config;

using ZvitServerData;
using ZvitInterface;


namespace ZvitServerDataOra
{
	/// <summary>
	/// Implements IContributionData for Oracle and owns up to ten cached adapters, one for each
	/// MAIN table and each TAB1 table from FE0405C01 to FE0409C01. Every public method opens its
	/// own connection with DBConnect.NewConnect and releases it before it returns, so no connection
	/// is held between calls. Only the adapters and their generated commands outlive a call, and
	/// Dispose is what releases them.
	/// </summary>
	class ContributionMgr : IDisposable, ZvitServerData.IContributionData
	{
		/// <summary>
		/// Cached adapters for the five MAIN tables. Each field starts null and gets its adapter on
		/// the first call to its getter. From then on it keeps the select, insert, update and
		/// delete commands built for it. Dispose is the only place that sets it back to null.
		/// </summary>
		private OracleDataAdapter _daTab05_MAIN;
		private OracleDataAdapter _daTab06_MAIN;
		private OracleDataAdapter _daTab07_MAIN;
		private OracleDataAdapter _daTab08_MAIN;
		private OracleDataAdapter _daTab09_MAIN;
		/// <summary>
		/// Cached adapters for the five TAB1 tables. They are handled like the MAIN ones, but the
		/// UpdateTabXX_TAB1 methods call DBConnect.UpdatePrepare and FillSchema before they write
		/// through them.
		/// </summary>
		private OracleDataAdapter _daTab05_TAB1;
		private OracleDataAdapter _daTab06_TAB1;
		private OracleDataAdapter _daTab07_TAB1;
		private OracleDataAdapter _daTab08_TAB1;
		private OracleDataAdapter _daTab09_TAB1;

		/// <summary>
		/// Returns the cached adapter for FE0405C01_MAIN with its commands bound to con. The first
		/// call creates the adapter, and InitializeDataAdapter builds its commands against con.
		/// Every later call keeps those commands and only moves them onto the new connection, so
		/// the SQL text passed here matters only on the first call for this instance.
		/// </summary>
		private OracleDataAdapter daTab05_MAIN(OracleConnection con)
		{
			if (_daTab05_MAIN == null)
				_daTab05_MAIN = new OracleDataAdapter();
			InitializeDataAdapter(con, ref _daTab05_MAIN, "SELECT * FROM FE0405C01_MAIN");
			return _daTab05_MAIN;
		}
		
		/// <summary>
		/// Same lazy pattern as the FE0405C01_MAIN getter, for FE0406C01_MAIN. Its only caller is
		/// UpdateTab06_MAIN.
		/// </summary>
		private OracleDataAdapter daTab06_MAIN(OracleConnection con)
		{
			if (_daTab06_MAIN == null)
				_daTab06_MAIN = new OracleDataAdapter();
			InitializeDataAdapter(con, ref _daTab06_MAIN, "SELECT * FROM FE0406C01_MAIN");
			return _daTab06_MAIN;
		}
		
		/// <summary>
		/// Same lazy pattern, for FE0407C01_MAIN. Its only caller is UpdateTab07_MAIN.
		/// </summary>
		private OracleDataAdapter daTab07_MAIN(OracleConnection con)
		{
			if (_daTab07_MAIN == null)
				_daTab07_MAIN = new OracleDataAdapter();
			InitializeDataAdapter(con, ref _daTab07_MAIN, "SELECT * FROM FE0407C01_MAIN");
			return _daTab07_MAIN;
		}
		
		/// <summary>
		/// Same lazy pattern, for FE0408C01_MAIN. Its only caller is UpdateTab08_MAIN.
		/// </summary>
		private OracleDataAdapter daTab08_MAIN(OracleConnection con)
		{
			if (_daTab08_MAIN == null)
				_daTab08_MAIN = new OracleDataAdapter();
			InitializeDataAdapter(con, ref _daTab08_MAIN, "SELECT * FROM FE0408C01_MAIN");
			return _daTab08_MAIN;
		}
		
		/// <summary>
		/// Same lazy pattern, for FE0409C01_MAIN. Its only caller is UpdateTab09_MAIN.
		/// </summary>
		private OracleDataAdapter daTab09_MAIN(OracleConnection con)
		{
			if (_daTab09_MAIN == null)
				_daTab09_MAIN = new OracleDataAdapter();
			InitializeDataAdapter(con, ref _daTab09_MAIN, "SELECT * FROM FE0409C01_MAIN");
			return _daTab09_MAIN;
		}

		/// <summary>
		/// Lazy adapter for FE0405C01_TAB1. UpdateTab05_TAB1 takes it before calling
		/// DBConnect.UpdatePrepare and FillSchema on the same connection.
		/// </summary>
		private OracleDataAdapter daTab05_TAB1(OracleConnection con)
		{
			if (_daTab05_TAB1 == null)
				_daTab05_TAB1 = new OracleDataAdapter();
			InitializeDataAdapter(con, ref _daTab05_TAB1, "SELECT * FROM FE0405C01_TAB1");
			return _daTab05_TAB1;
		}

		/// <summary>
		/// Lazy adapter for FE0406C01_TAB1, used by UpdateTab06_TAB1 in the same way.
		/// </summary>
		private OracleDataAdapter daTab06_TAB1(OracleConnection con)
		{
			if (_daTab06_TAB1 == null)
				_daTab06_TAB1 = new OracleDataAdapter();
			InitializeDataAdapter(con, ref _daTab06_TAB1, "SELECT * FROM FE0406C01_TAB1");
			return _daTab06_TAB1;
		}

		/// <summary>
		/// Lazy adapter for FE0407C01_TAB1, used by UpdateTab07_TAB1. FillNewBSVDoc writes to the
		/// same table, but it uses its own hand-built insert command.
		/// </summary>
		private OracleDataAdapter daTab07_TAB1(OracleConnection con)
		{
			if (_daTab07_TAB1 == null)
				_daTab07_TAB1 = new OracleDataAdapter();
			InitializeDataAdapter(con, ref _daTab07_TAB1, "SELECT * FROM FE0407C01_TAB1");
			return _daTab07_TAB1;
		}

		/// <summary>
		/// Lazy adapter for FE0408C01_TAB1, used by UpdateTab08_TAB1.
		/// </summary>
		private OracleDataAdapter daTab08_TAB1(OracleConnection con)
		{
			if (_daTab08_TAB1 == null)
				_daTab08_TAB1 = new OracleDataAdapter();
			InitializeDataAdapter(con, ref _daTab08_TAB1, "SELECT * FROM FE0408C01_TAB1");
			return _daTab08_TAB1;
		}

		/// <summary>
		/// Lazy adapter for FE0409C01_TAB1, used by UpdateTab09_TAB1.
		/// </summary>
		private OracleDataAdapter daTab09_TAB1(OracleConnection con)
		{
			if (_daTab09_TAB1 == null)
				_daTab09_TAB1 = new OracleDataAdapter();
			InitializeDataAdapter(con, ref _daTab09_TAB1, "SELECT * FROM FE0409C01_TAB1");
			return _daTab09_TAB1;
		}

		/// <summary>
		/// Shared by all ten getters; da is the field's adapter, which the getter has already made
		/// non-null. The first branch creates all four commands together. The second branch relies
		/// on that, setting Connection on each of the four without a null check.
		/// </summary>
		private void InitializeDataAdapter(OracleConnection con, ref OracleDataAdapter da, string selectSQL)
		{
			// A null SelectCommand marks an adapter that has not been set up yet. The getters
			// create a fresh adapter only when the field is null, so this branch runs once for
			// each adapter an instance creates.
			if (da.SelectCommand == null)
			{
				da.SelectCommand = new OracleCommand(selectSQL, con);
				// The builder derives its statements from the result schema of SELECT * run
				// against con. Building them therefore needs a working connection and a table
				// whose key columns the provider can report. Without key information, a command
				// builder cannot produce the update and delete statements.
				OracleCommandBuilder cb = new OracleCommandBuilder(da);
				// OverwriteChanges makes the generated UPDATE and DELETE find rows by key columns
				// only, not by comparing every original value. A row that someone else changed
				// after it was read is overwritten, and no concurrency error is raised.
				cb.ConflictOption = ConflictOption.OverwriteChanges;
				// Quoted makes the builder put table and column names in double quotes. Quoted
				// names are case-sensitive in Oracle, so the generated statements use the names
				// exactly as the select's schema reports them.
				cb.Quoted = true;
				// The generated commands are fetched once and stored on the adapter. They keep
				// working after the builder goes out of scope, and later calls only need to change
				// their Connection.
				da.DeleteCommand = cb.GetDeleteCommand();
				da.InsertCommand = cb.GetInsertCommand();
				da.UpdateCommand = cb.GetUpdateCommand();
			}
			else
			{
				// Each public method opens a new connection, so all four cached commands must be
				// moved onto it before the adapter runs any of them. A command still pointing at
				// an earlier connection that has since been closed would fail when Update executes
				// it.
				da.SelectCommand.Connection = con;
				da.DeleteCommand.Connection = con;
				da.InsertCommand.Connection = con;
				da.UpdateCommand.Connection = con;
			}
		}
		
		/// <summary>
		/// Returns the rows of a report's document tree. Each node gets one row per matching card,
		/// carrying a fixed ID used for ordering, the form's code, name and character code, and the
		/// card's code, modification date and status; when no card exists yet, the card columns are
		/// null. Which form codes make up the nodes depends on whether the parent card has form
		/// ff4_Code, on oldForms, and on how perdate compares with several threshold dates. idorg,
		/// pertype, perdate and idparent are bound as parameters, while the form codes are written
		/// into the SQL text.
		/// </summary>
		public DataTable FormatingDocTreeNodes(long idorg, int pertype, DateTime perdate, long idparent, bool oldForms)
		{
            // Form code the parent card is checked against to set isUkrForm. In the code set
            // chosen for that case, the root node's code is this same 11766.
            int ff4_Code = 11766;

            object v_res = null;
            // With no parent (idparent 0) the flag starts true and the lookup below is skipped. A
            // call with idparent 0 therefore always takes the first branch with the 11xxx code
            // set, whatever perdate and oldForms are.
            bool isUkrForm = idparent == 0;
			DataTable dt = new DataTable();

            using (OracleConnection OracleCon = DBConnect.NewConnect())
			{
                // For a real parent, the flag becomes true only when that card exists and has form
                // ff4_Code. ExecuteScalar returns null when the query yields no row, so a missing
                // card and a card of another form both leave the flag false.
                if (idparent != 0)
                {
                    using (OracleCommand OracleCom = new OracleCommand("select 1 from card where code = :pidparent and \"FORM\" = :pform", OracleCon))
                    {
                        OracleCom.Parameters.AddWithValue("pidparent", idparent);
                        OracleCom.Parameters.AddWithValue("pform", ff4_Code);
                        v_res = OracleCom.ExecuteScalar();
                        isUkrForm = v_res != null && v_res != DBNull.Value;
                    }
                }

                // One command serves every branch. Each branch sets only the sql text, and the
                // 12_2012 branch also adds its extra form code parameters. The four shared
                // parameters and the execution come after the branches.
                using (OracleCommand OracleCom = new OracleCommand())
				{
                    // Each query below is a chain of UNION pairs, one pair per node. The first
                    // part left-joins CARD but then filters on card columns, so it yields rows
                    // only for cards of that form with the given organisation, period and parent.
                    // The NOT EXISTS part yields one row with null card columns when no such card
                    // exists. Where a node has both parts, it always appears, once for each
                    // matching card. Example: with no card of node 10's form, the result has one
                    // node-10 row whose CARDCODE is null.
                    string sql = string.Empty;
                    // Checked in this order. A parent of form ff4_Code, or any period on or after
                    // Date01_2013, uses the newest query with eleven columns. Every other call has
                    // a parent of another form and a period before Date01_2013, and falls through
                    // to DTContributionFrom01_12, then DTContributionFrom09_11, then the final
                    // else.
                    if (isUkrForm || perdate >= ZMonthPersValidate.Date01_2013)
                    {
                        // Default code set for this branch. It is kept in two cases: oldForms with
                        // perdate before Date09_2013, or no oldForms with perdate below all of
                        // Date05_2015, Date09_2013 and Date07_2013. The variable names only label
                        // positions, and the same ten variables get a different code set in each
                        // case below.
                        string tab1_Code_09_2013_n = 8952.ToString();
                        string tab1_Code_09_2013_o = 8951.ToString();
                        string tab2_Code_09_2013_o = 8947.ToString();
                        string tab3_Code_09_2013_o = 8948.ToString();
                        string tab4_Code_09_2013_o = 8949.ToString();
                        string tab1_Code_09_2013_n1 = 8956.ToString();
                        string tab1_Code_09_2013_n2 = 8955.ToString();
                        string tab2_Code_09_2013_n = 8954.ToString();
                        string tab3_Code_09_2013_n = 8953.ToString();
                        string tab2_Code_09_2013_n1 = 8957.ToString();
                        
                        // Reached only for a parent card that does not have form ff4_Code. With
                        // oldForms the only switch is to the 97xx set at Date09_2013. The
                        // Date05_2015 case below is never taken while oldForms is set, even for
                        // later periods.
                        if (!isUkrForm && oldForms)//створення дерева в старих бланках
                        {
                            // Example: oldForms set and perdate on or after Date09_2013 gives root
                            // code 9715 and node-12 code 9722. An earlier perdate keeps the
                            // defaults 8957 and 8949.
                            if (perdate >= ZMonthPersValidate.Date09_2013)
                            {
                                tab1_Code_09_2013_n = 9744.ToString();
                                tab1_Code_09_2013_o = 9719.ToString();
                                tab2_Code_09_2013_o = 9720.ToString();
                                tab3_Code_09_2013_o = 9721.ToString();
                                tab4_Code_09_2013_o = 9722.ToString();
                                tab1_Code_09_2013_n1 = 9709.ToString();
                                tab1_Code_09_2013_n2 = 9716.ToString();
                                tab2_Code_09_2013_n = 9717.ToString();
                                tab3_Code_09_2013_n = 9718.ToString();
                                tab2_Code_09_2013_n1 = 9715.ToString();
                            }
                        }
                        else if (isUkrForm || perdate >= ZMonthPersValidate.Date05_2015)
                        {
                            // Taken for a parent of form ff4_Code, which includes idparent 0, or
                            // without oldForms for a perdate on or after Date05_2015.
                            tab1_Code_09_2013_n = 11786.ToString();
                            tab1_Code_09_2013_o = 11804.ToString();
                            tab2_Code_09_2013_o = 11767.ToString();
                            tab3_Code_09_2013_o = 11768.ToString();
                            tab4_Code_09_2013_o = 11769.ToString();
                            tab1_Code_09_2013_n1 = 11802.ToString();
                            tab1_Code_09_2013_n2 = 11779.ToString();
                            tab2_Code_09_2013_n = 11780.ToString();
                            tab3_Code_09_2013_n = 11785.ToString();
                            // tab2_Code_09_2013_n1 fills the root placeholder {9}, and in this set
                            // it equals ff4_Code. The root part matches crd.CODE = :idparent, so
                            // here it returns the parent card itself when that card has this form.
                            tab2_Code_09_2013_n1 = 11766.ToString();
                        }
                        else if (perdate >= ZMonthPersValidate.Date09_2013)
                        {
                            // Without oldForms, the remaining thresholds are tried as Date09_2013
                            // and then Date07_2013. The first one perdate reaches picks the set,
                            // and a perdate below both keeps the 89xx defaults.
                            tab1_Code_09_2013_n = 9888.ToString();
                            tab1_Code_09_2013_o = 9889.ToString();
                            tab2_Code_09_2013_o = 9884.ToString();
                            tab3_Code_09_2013_o = 9885.ToString();
                            tab4_Code_09_2013_o = 9886.ToString();
                            tab1_Code_09_2013_n1 = 9877.ToString();
                            tab1_Code_09_2013_n2 = 9879.ToString();
                            tab2_Code_09_2013_n = 9882.ToString();
                            tab3_Code_09_2013_n = 9883.ToString();
                            tab2_Code_09_2013_n1 = 9876.ToString();
                        }
                        else if (perdate >= ZMonthPersValidate.Date07_2013)
                        {
                            // These ten codes are the same as in the oldForms case for
                            // Date09_2013. An oldForms call and a call without it can therefore
                            // produce the same tree for different periods.
                            tab1_Code_09_2013_n = 9744.ToString();
                            tab1_Code_09_2013_o = 9719.ToString();
                            tab2_Code_09_2013_o = 9720.ToString();
                            tab3_Code_09_2013_o = 9721.ToString();
                            tab4_Code_09_2013_o = 9722.ToString();
                            tab1_Code_09_2013_n1 = 9709.ToString();
                            tab1_Code_09_2013_n2 = 9716.ToString();
                            tab2_Code_09_2013_n = 9717.ToString();
                            tab3_Code_09_2013_n = 9718.ToString();
                            tab2_Code_09_2013_n1 = 9715.ToString();
                        }

                        // Placeholder mapping: {0} is tab4_o, node 12 joined to FE0409C01_MAIN;
                        // {1} is tab2_o, node 10 with FE0407C01_MAIN; {2} is tab3_o, node 11 with
                        // FE0408C01_MAIN; {3} is tab1_o, node 9 with FE0406C01_MAIN; {4} is
                        // tab1_n, node 8 with FE0405C01_MAIN. Then {5} tab3_n is node 7, {6}
                        // tab2_n node 6, {7} tab1_n2 node 5, {8} tab1_n1 node 3 and {9} tab2_n1
                        // the root, node 1. Nodes 7 and below have no MAIN join, so their
                        // FORM_TYPE and IDPARENT are null. This query has no nodes 2 or 4.
                        sql = String.Format(
                            @" select 12 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, crd.SENDSTT, main.FORM_TYPE, crd.IDPARENT,crd.CONSOLED from ""FORM"" frm 
                                        left join CARD crd on crd.""FORM"" = frm.CODE 
                                        left join FE0409C01_MAIN main on main.CARDCODE = crd.CODE 
                                        where frm.CODE = {0} 
                                        and crd.IDORG = :idorg 
                                        and crd.PERTYPE = :pertype 
                                        and crd.PERDATE = :perdate 
                                        and crd.IDPARENT = :idparent 
                                        UNION 
                                        SELECT 12 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null, null, null FROM ""FORM"" frm 
                                        WHERE frm.CODE = {0} 
                                        AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = {0} 
                                                          AND CARD.IDORG = :idorg 
                                                          AND CARD.PERTYPE = :pertype 
                                                          AND CARD.PERDATE = :perdate 
                                                          and CARD.IDPARENT = :idparent) 
                                        UNION 
                                        select 10 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, crd.SENDSTT, main.FORM_TYPE, crd.IDPARENT,crd.CONSOLED from ""FORM"" frm 
                                        left join CARD crd on crd.""FORM"" = frm.CODE 
                                        left join FE0407C01_MAIN main on main.CARDCODE = crd.CODE 
                                        where frm.CODE = {1} 
                                        and crd.IDORG = :idorg 
                                        and crd.PERTYPE = :pertype 
                                        and crd.PERDATE = :perdate 
                                        and crd.IDPARENT = :idparent 
                                        UNION 
                                        SELECT 10 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null, null, null FROM ""FORM"" frm 
                                        WHERE frm.CODE =  {1} 
                                        AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = {1} 
                                                          AND CARD.IDORG = :idorg 
                                                          AND CARD.PERTYPE = :pertype 
                                                          AND CARD.PERDATE = :perdate 
                                                          and CARD.IDPARENT = :idparent) 
                                        UNION 
                                        select 11 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, crd.SENDSTT, main.FORM_TYPE, crd.IDPARENT,crd.CONSOLED from ""FORM"" frm 
                                        left join CARD crd on crd.""FORM"" = frm.CODE 
                                        left join FE0408C01_MAIN main on main.CARDCODE = crd.CODE 
                                        where frm.CODE =  {2} 
                                        and crd.IDORG = :idorg 
                                        and crd.PERTYPE = :pertype 
                                        and crd.PERDATE = :perdate 
                                        and crd.IDPARENT = :idparent 
                                        UNION 
                                        SELECT 11 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null, null, null FROM ""FORM"" frm 
                                        WHERE frm.CODE =  {2} 
                                        AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" =  {2} 
                                                          AND CARD.IDORG = :idorg 
                                                          AND CARD.PERTYPE = :pertype 
                                                          AND CARD.PERDATE = :perdate 
                                                          and CARD.IDPARENT = :idparent) 
                                        UNION 
                                        select 9 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, crd.SENDSTT, main.FORM_TYPE, crd.IDPARENT,crd.CONSOLED from ""FORM"" frm 
                                        left join CARD crd on crd.""FORM"" = frm.CODE 
                                        left join FE0406C01_MAIN main on main.CARDCODE = crd.CODE 
                                        where frm.CODE =  {3} 
                                        and crd.IDORG = :idorg 
                                        and crd.PERTYPE = :pertype 
                                        and crd.PERDATE = :perdate 
                                        and crd.IDPARENT = :idparent 
                                        UNION 
                                        SELECT 9 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null, null, null FROM ""FORM"" frm 
                                        WHERE frm.CODE =  {3} 
                                        AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" =  {3} 
                                                          AND CARD.IDORG = :idorg 
                                                          AND CARD.PERTYPE = :pertype 
                                                          AND CARD.PERDATE = :perdate 
                                                          and CARD.IDPARENT = :idparent) 
                                        UNION 
                                        select 8 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, crd.SENDSTT, main.FORM_TYPE, crd.IDPARENT,crd.CONSOLED from ""FORM"" frm 
                                        left join CARD crd on crd.""FORM"" = frm.CODE 
                                        left join FE0405C01_MAIN main on main.CARDCODE = crd.CODE 
                                        where frm.CODE =  {4} 
                                        and crd.IDORG = :idorg 
                                        and crd.PERTYPE = :pertype 
                                        and crd.PERDATE = :perdate 
                                        and crd.IDPARENT = :idparent 
                                        UNION 
                                        SELECT 8 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null, null, null FROM ""FORM"" frm 
                                        WHERE frm.CODE =  {4} 
                                        AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" =  {4} 
                                                          AND CARD.IDORG = :idorg 
                                                          AND CARD.PERTYPE = :pertype 
                                                          AND CARD.PERDATE = :perdate 
                                                          and CARD.IDPARENT = :idparent) 
                                        UNION 
                                        select 7 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, crd.SENDSTT, null, null,crd.CONSOLED from ""FORM"" frm 
                                        left join CARD crd on crd.""FORM"" = frm.CODE 
                                        where frm.CODE = {5} 
                                        and crd.IDORG = :idorg 
                                        and crd.PERTYPE = :pertype 
                                        and crd.PERDATE = :perdate 
                                        and crd.IDPARENT = :idparent 
                                        UNION 
                                        SELECT 7 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null, null, null FROM ""FORM"" frm 
                                        WHERE frm.CODE = {5} 
                                        AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" =  {5} 
                                                          AND CARD.IDORG = :idorg 
                                                          AND CARD.PERTYPE = :pertype 
                                                          AND CARD.PERDATE = :perdate 
                                                          and CARD.IDPARENT = :idparent)
                                        UNION 
                                        select 6 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, crd.SENDSTT, null, null,crd.CONSOLED from ""FORM"" frm 
                                        left join CARD crd on crd.""FORM"" = frm.CODE 
                                        where frm.CODE = {6} 
                                        and crd.IDORG = :idorg 
                                        and crd.PERTYPE = :pertype 
                                        and crd.PERDATE = :perdate 
                                        and crd.IDPARENT = :idparent 
                                        UNION 
                                        SELECT 6 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null, null, null FROM ""FORM"" frm 
                                        WHERE frm.CODE = {6} 
                                        AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" =  {6} 
                                                          AND CARD.IDORG = :idorg 
                                                          AND CARD.PERTYPE = :pertype 
                                                          AND CARD.PERDATE = :perdate 
                                                          and CARD.IDPARENT = :idparent) 
                                        UNION 
                                        select 5 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, crd.SENDSTT, null, null,crd.CONSOLED from ""FORM"" frm 
                                        left join CARD crd on crd.""FORM"" = frm.CODE 
                                        where frm.CODE = {7} 
                                        and crd.IDORG = :idorg 
                                        and crd.PERTYPE = :pertype 
                                        and crd.PERDATE = :perdate 
                                        and crd.IDPARENT = :idparent 
                                        UNION 
                                        SELECT 5 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null, null, null FROM ""FORM"" frm 
                                        WHERE frm.CODE = {7} 
                                        AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = {7} 
                                                          AND CARD.IDORG = :idorg 
                                                          AND CARD.PERTYPE = :pertype 
                                                          AND CARD.PERDATE = :perdate 
                                                          and CARD.IDPARENT = :idparent) 
                                        UNION 
                                        select 3 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, crd.SENDSTT, null, null,crd.CONSOLED from ""FORM"" frm 
                                        left join CARD crd on crd.""FORM"" = frm.CODE 
                                        where frm.CODE = {8} 
                                        and crd.IDORG = :idorg 
                                        and crd.PERTYPE = :pertype 
                                        and crd.PERDATE = :perdate 
                                        and crd.IDPARENT = :idparent 
                                        UNION 
                                        SELECT 3 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null, null, null FROM ""FORM"" frm 
                                        WHERE frm.CODE =  {8} 
                                        AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" =  {8} 
                                                          AND CARD.IDORG = :idorg 
                                                          AND CARD.PERTYPE = :pertype 
                                                          AND CARD.PERDATE = :perdate 
                                                          and CARD.IDPARENT = :idparent) 
                                        UNION 
                                        select 1 as ID, frm.CODE as FORMCODE, 'Перелік таблиць звіту' as NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, crd.SENDSTT, null, null,crd.CONSOLED from ""FORM"" frm 
                                        left join CARD crd on crd.""FORM"" = frm.CODE 
                                        where frm.CODE = {9} 
                                        and crd.IDORG = :idorg 
                                        and crd.PERTYPE = :pertype 
                                        and crd.PERDATE = :perdate 
                                        and crd.CODE = :idparent 
                                        UNION 
                                        SELECT 1 as ID, frm.CODE as FORMCODE, 'Перелік таблиць звіту' as NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null, null, null FROM ""FORM"" frm 
                                        WHERE frm.CODE = {9} 
                                        AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = {9} 
                                                          AND CARD.IDORG = :idorg 
                                                          AND CARD.PERTYPE = :pertype 
                                                          AND CARD.PERDATE = :perdate 
                                                          and CARD.CODE = :idparent) 
                                        ORDER BY 1",

                            tab4_Code_09_2013_o, tab2_Code_09_2013_o, tab3_Code_09_2013_o, tab1_Code_09_2013_o,
                            tab1_Code_09_2013_n, tab3_Code_09_2013_n, tab2_Code_09_2013_n, tab1_Code_09_2013_n2,
                            tab1_Code_09_2013_n1, tab2_Code_09_2013_n1);
                    }
                    else if (perdate >= ContibutionFunc.DTContributionFrom01_12)
                    {
                        // Reached only for a parent of another form with perdate before
                        // Date01_2013 and on or after DTContributionFrom01_12. These eight strings
                        // fill the placeholders for nodes 12, 10, 11, 9, 8, 7, 6 and the root.
                        // Nodes 5, 4, 3 and 2 take their codes from bind parameters added after
                        // the format step.
                        string tab1_Code_12_2012_n = 7339.ToString();
                        string tab1_Code_12_2012_o = 7340.ToString();
                        string tab2_Code_12_2012_o = 7341.ToString();
                        string tab3_Code_12_2012_o = 7342.ToString();
                        string tab4_Code_12_2012_o = 7343.ToString();
                        string tab2_Code_12_2012_nFrmCode = 7337.ToString();
                        string tab3_Code_12_2012_nFrmCode = 7338.ToString();
                        string tab2_Code_12_2012_n1FrmCode = 7334.ToString();

                        // The same test decides tab1FormCode_n and tab2FormCode_n further down.
                        // Both places must change together, so that nodes 5 and 3 come from the
                        // same code set as the rest of the tree.
                        if (!oldForms && perdate >= ZMonthPersValidate.Date01_2013)
                        {
                            tab1_Code_12_2012_n = 8952.ToString();
                            tab1_Code_12_2012_o = 8951.ToString();
                            tab2_Code_12_2012_o = 8947.ToString();
                            tab3_Code_12_2012_o = 8948.ToString();
                            tab4_Code_12_2012_o = 8949.ToString();
                            tab2_Code_12_2012_nFrmCode = 8954.ToString();
                            tab3_Code_12_2012_nFrmCode = 8953.ToString();
                            tab2_Code_12_2012_n1FrmCode = 8957.ToString();
                        }

                        // Nine columns, without SENDSTT and CONSOLED. Mapping: {0} node 12, {1}
                        // node 10, {2} node 11, {3} node 9, {4} node 8, {5} node 7, {6} node 6 and
                        // {7} the root, node 1. Nodes 5 and 3 use :tab2FormCode_n and
                        // :tab1FormCode_n, and nodes 4 and 2 use :tab2FormCode_o and
                        // :tab1FormCode_o. Nodes 4 and 2 have no NOT EXISTS part, so they appear
                        // only when a matching card exists.
                        sql = String.Format(
                            @" select 12 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT from ""FORM"" frm 
                                        left join CARD crd on crd.""FORM"" = frm.CODE 
                                        left join FE0409C01_MAIN main on main.CARDCODE = crd.CODE 
                                        where frm.CODE = {0} 
                                        and crd.IDORG = :idorg 
                                        and crd.PERTYPE = :pertype 
                                        and crd.PERDATE = :perdate 
                                        and crd.IDPARENT = :idparent 
                                        UNION 
                                        SELECT 12 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm 
                                        WHERE frm.CODE = {0} 
                                        AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = {0} 
                                                          AND CARD.IDORG = :idorg 
                                                          AND CARD.PERTYPE = :pertype 
                                                          AND CARD.PERDATE = :perdate 
                                                          and CARD.IDPARENT = :idparent) 
                                        UNION 
                                        select 10 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT from ""FORM"" frm 
                                        left join CARD crd on crd.""FORM"" = frm.CODE 
                                        left join FE0407C01_MAIN main on main.CARDCODE = crd.CODE 
                                        where frm.CODE = {1} 
                                        and crd.IDORG = :idorg 
                                        and crd.PERTYPE = :pertype 
                                        and crd.PERDATE = :perdate 
                                        and crd.IDPARENT = :idparent 
                                        UNION 
                                        SELECT 10 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm 
                                        WHERE frm.CODE =  {1} 
                                        AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = {1} 
                                                          AND CARD.IDORG = :idorg 
                                                          AND CARD.PERTYPE = :pertype 
                                                          AND CARD.PERDATE = :perdate 
                                                          and CARD.IDPARENT = :idparent) 
                                        UNION 
                                        select 11 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT from ""FORM"" frm 
                                        left join CARD crd on crd.""FORM"" = frm.CODE 
                                        left join FE0408C01_MAIN main on main.CARDCODE = crd.CODE 
                                        where frm.CODE = {2} 
                                        and crd.IDORG = :idorg 
                                        and crd.PERTYPE = :pertype 
                                        and crd.PERDATE = :perdate 
                                        and crd.IDPARENT = :idparent 
                                        UNION 
                                        SELECT 11 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm 
                                        WHERE frm.CODE = {2} 
                                        AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = {2} 
                                                          AND CARD.IDORG = :idorg 
                                                          AND CARD.PERTYPE = :pertype 
                                                          AND CARD.PERDATE = :perdate 
                                                          and CARD.IDPARENT = :idparent) 
                                        UNION 
                                        select 9 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT from ""FORM"" frm 
                                        left join CARD crd on crd.""FORM"" = frm.CODE 
                                        left join FE0406C01_MAIN main on main.CARDCODE = crd.CODE 
                                        where frm.CODE = {3} 
                                        and crd.IDORG = :idorg 
                                        and crd.PERTYPE = :pertype 
                                        and crd.PERDATE = :perdate 
                                        and crd.IDPARENT = :idparent 
                                        UNION 
                                        SELECT 9 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm 
                                        WHERE frm.CODE = {3} 
                                        AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = {3} 
                                                          AND CARD.IDORG = :idorg 
                                                          AND CARD.PERTYPE = :pertype 
                                                          AND CARD.PERDATE = :perdate 
                                                          and CARD.IDPARENT = :idparent) 
                                        UNION 
                                        select 8 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT from ""FORM"" frm 
                                        left join CARD crd on crd.""FORM"" = frm.CODE 
                                        left join FE0405C01_MAIN main on main.CARDCODE = crd.CODE 
                                        where frm.CODE = {4} 
                                        and crd.IDORG = :idorg 
                                        and crd.PERTYPE = :pertype 
                                        and crd.PERDATE = :perdate 
                                        and crd.IDPARENT = :idparent 
                                        UNION 
                                        SELECT 8 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm 
                                        WHERE frm.CODE = {4} 
                                        AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = {4} 
                                                          AND CARD.IDORG = :idorg 
                                                          AND CARD.PERTYPE = :pertype 
                                                          AND CARD.PERDATE = :perdate 
                                                          and CARD.IDPARENT = :idparent) 
                                        UNION 
                                        select 7 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null from ""FORM"" frm 
                                        left join CARD crd on crd.""FORM"" = frm.CODE 
                                        where frm.CODE = {5} 
                                        and crd.IDORG = :idorg 
                                        and crd.PERTYPE = :pertype 
                                        and crd.PERDATE = :perdate 
                                        and crd.IDPARENT = :idparent 
                                        UNION 
                                        SELECT 7 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm
                                        WHERE frm.CODE = {5} 
                                        AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = {5} 
                                                          AND CARD.IDORG = :idorg 
                                                          AND CARD.PERTYPE = :pertype 
                                                          AND CARD.PERDATE = :perdate 
                                                          and CARD.IDPARENT = :idparent) 
                                        UNION 
                                        select 6 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null from ""FORM"" frm 
                                        left join CARD crd on crd.""FORM"" = frm.CODE 
                                        where frm.CODE = {6} 
                                        and crd.IDORG = :idorg 
                                        and crd.PERTYPE = :pertype 
                                        and crd.PERDATE = :perdate 
                                        and crd.IDPARENT = :idparent 
                                        UNION 
                                        SELECT 6 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm 
                                        WHERE frm.CODE = {6} 
                                        AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = {6} 
                                                          AND CARD.IDORG = :idorg 
                                                          AND CARD.PERTYPE = :pertype 
                                                          AND CARD.PERDATE = :perdate 
                                                          and CARD.IDPARENT = :idparent) 
                                        UNION 
                                        select 5 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null from ""FORM"" frm 
                                        left join CARD crd on crd.""FORM"" = frm.CODE 
                                        where frm.CODE = :tab2FormCode_n 
                                        and crd.IDORG = :idorg 
                                        and crd.PERTYPE = :pertype 
                                        and crd.PERDATE = :perdate 
                                        and crd.IDPARENT = :idparent 
                                        UNION 
                                        SELECT 5 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm 
                                        WHERE frm.CODE = :tab2FormCode_n 
                                        AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = :tab2FormCode_n 
                                                          AND CARD.IDORG = :idorg 
                                                          AND CARD.PERTYPE = :pertype 
                                                          AND CARD.PERDATE = :perdate 
                                                          and CARD.IDPARENT = :idparent) 
                                        UNION 
                                        select 4 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null from ""FORM"" frm 
                                        left join CARD crd on crd.""FORM"" = frm.CODE 
                                        where frm.CODE = :tab2FormCode_o 
                                        and crd.IDORG = :idorg 
                                        and crd.PERTYPE = :pertype 
                                        and crd.PERDATE = :perdate 
                                        and crd.IDPARENT = :idparent 
                                        UNION 
                                        select 3 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null from ""FORM"" frm 
                                        left join CARD crd on crd.""FORM"" = frm.CODE 
                                        where frm.CODE = :tab1FormCode_n 
                                        and crd.IDORG = :idorg 
                                        and crd.PERTYPE = :pertype 
                                        and crd.PERDATE = :perdate 
                                        and crd.IDPARENT = :idparent 
                                        UNION 
                                        SELECT 3 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm 
                                        WHERE frm.CODE = :tab1FormCode_n 
                                        AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = :tab1FormCode_n 
                                                          AND CARD.IDORG = :idorg 
                                                          AND CARD.PERTYPE = :pertype 
                                                          AND CARD.PERDATE = :perdate 
                                                          and CARD.IDPARENT = :idparent) 
                                        UNION 
                                        select 2 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null from ""FORM"" frm 
                                        left join CARD crd on crd.""FORM"" = frm.CODE 
                                        where frm.CODE = :tab1FormCode_o 
                                        and crd.IDORG = :idorg 
                                        and crd.PERTYPE = :pertype 
                                        and crd.PERDATE = :perdate 
                                        and crd.IDPARENT = :idparent 
                                        UNION 
                                        select 1 as ID, frm.CODE as FORMCODE, 'Перелік таблиць звіту' as NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null from ""FORM"" frm 
                                        left join CARD crd on crd.""FORM"" = frm.CODE 
                                        where frm.CODE = {7} 
                                        and crd.IDORG = :idorg 
                                        and crd.PERTYPE = :pertype 
                                        and crd.PERDATE = :perdate 
                                        and crd.CODE = :idparent 
                                        UNION 
                                        SELECT 1 as ID, frm.CODE as FORMCODE, 'Перелік таблиць звіту' as NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm 
                                        WHERE frm.CODE = {7} 
                                        AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = {7}
                                                          AND CARD.IDORG = :idorg 
                                                          AND CARD.PERTYPE = :pertype 
                                                          AND CARD.PERDATE = :perdate 
                                                          and CARD.CODE = :idparent) 
                                        ORDER BY 1",

                            tab4_Code_12_2012_o, tab2_Code_12_2012_o, tab3_Code_12_2012_o, tab1_Code_12_2012_o,
                            tab1_Code_12_2012_n, tab3_Code_12_2012_nFrmCode, tab2_Code_12_2012_nFrmCode,
                            tab2_Code_12_2012_n1FrmCode);

                        // In this branch nodes 2 and 4 always use 7335 and 7336. These are added
                        // to the command before the four shared parameters that follow the
                        // branches.
                        OracleCom.Parameters.AddWithValue("tab1FormCode_o", 7335);
                        OracleCom.Parameters.AddWithValue("tab2FormCode_o", 7336);
                        // Chooses the form codes for nodes 3 and 5. Example: with oldForms set,
                        // node 3 gets 7662 and node 5 gets 7659; with oldForms off and perdate at
                        // least Date01_2013, they get 8956 and 8955.
                        if (!oldForms && perdate >= ZMonthPersValidate.Date01_2013)
                        {
                            OracleCom.Parameters.AddWithValue("tab1FormCode_n", 8956);
                            OracleCom.Parameters.AddWithValue("tab2FormCode_n", 8955);
                        }
                        else
                        {
                            OracleCom.Parameters.AddWithValue("tab1FormCode_n", 7662);
                            OracleCom.Parameters.AddWithValue("tab2FormCode_n", 7659);
                        }
                    }
                    else if (perdate >= ContibutionFunc.DTContributionFrom09_11)
                    {
                        // For periods before DTContributionFrom01_12 and on or after
                        // DTContributionFrom09_11, with fixed codes written into the text. 7343 is
                        // node 10 with FE0409C01_MAIN, 7341 node 8 with FE0407C01_MAIN, 7342 node
                        // 9 with FE0408C01_MAIN, 7340 node 7 with FE0406C01_MAIN and 7339 node 6
                        // with FE0405C01_MAIN. 7338 to 7335 are nodes 5 to 2, and 7334 is the
                        // root. Node IDs here map to different tables than in the newer branches,
                        // so a caller cannot treat an ID as naming the same table in every period.
                        sql =
                            @" select 10 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT from ""FORM"" frm " +
                            @" left join CARD crd on crd.""FORM"" = frm.CODE " +
                            @" left join FE0409C01_MAIN main on main.CARDCODE = crd.CODE " +
                            @" where frm.CODE = 7343 " +
                            @" and crd.IDORG = :idorg " +
                            @" and crd.PERTYPE = :pertype " +
                            @" and crd.PERDATE = :perdate " +
                            @" and crd.IDPARENT = :idparent " +
                            @" UNION " +
                            @" SELECT 10 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm " +
                            @" WHERE frm.CODE = 7343 " +
                            @" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = 7343 " +
                            @"                   AND CARD.IDORG = :idorg " +
                            @"                   AND CARD.PERTYPE = :pertype " +
                            @"                   AND CARD.PERDATE = :perdate " +
                            @"                   and CARD.IDPARENT = :idparent) " +
                            @" UNION " +
                            @" select 8 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT from ""FORM"" frm " +
                            @" left join CARD crd on crd.""FORM"" = frm.CODE " +
                            @" left join FE0407C01_MAIN main on main.CARDCODE = crd.CODE " +
                            @" where frm.CODE = 7341 " +
                            @" and crd.IDORG = :idorg " +
                            @" and crd.PERTYPE = :pertype " +
                            @" and crd.PERDATE = :perdate " +
                            @" and crd.IDPARENT = :idparent " +
                            @" UNION " +
                            @" SELECT 8 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm " +
                            @" WHERE frm.CODE = 7341 " +
                            @" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = 7341 " +
                            @"                   AND CARD.IDORG = :idorg " +
                            @"                   AND CARD.PERTYPE = :pertype " +
                            @"                   AND CARD.PERDATE = :perdate " +
                            @"                   and CARD.IDPARENT = :idparent) " +
                            @" UNION " +
                            @" select 9 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT from ""FORM"" frm " +
                            @" left join CARD crd on crd.""FORM"" = frm.CODE " +
                            @" left join FE0408C01_MAIN main on main.CARDCODE = crd.CODE " +
                            @" where frm.CODE = 7342 " +
                            @" and crd.IDORG = :idorg " +
                            @" and crd.PERTYPE = :pertype " +
                            @" and crd.PERDATE = :perdate " +
                            @" and crd.IDPARENT = :idparent " +
                            @" UNION " +
                            @" SELECT 9 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm " +
                            @" WHERE frm.CODE = 7342 " +
                            @" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = 7342 " +
                            @"                   AND CARD.IDORG = :idorg " +
                            @"                   AND CARD.PERTYPE = :pertype " +
                            @"                   AND CARD.PERDATE = :perdate " +
                            @"                   and CARD.IDPARENT = :idparent) " +
                            @" UNION " +
                            @" select 7 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT from ""FORM"" frm " +
                            @" left join CARD crd on crd.""FORM"" = frm.CODE " +
                            @" left join FE0406C01_MAIN main on main.CARDCODE = crd.CODE " +
                            @" where frm.CODE = 7340 " +
                            @" and crd.IDORG = :idorg " +
                            @" and crd.PERTYPE = :pertype " +
                            @" and crd.PERDATE = :perdate " +
                            @" and crd.IDPARENT = :idparent " +
                            @" UNION " +
                            @" SELECT 7 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm " +
                            @" WHERE frm.CODE = 7340 " +
                            @" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = 7340 " +
                            @"                   AND CARD.IDORG = :idorg " +
                            @"                   AND CARD.PERTYPE = :pertype " +
                            @"                   AND CARD.PERDATE = :perdate " +
                            @"                   and CARD.IDPARENT = :idparent) " +
                            @" UNION " +
                            @" select 6 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT from ""FORM"" frm " +
                            @" left join CARD crd on crd.""FORM"" = frm.CODE " +
                            @" left join FE0405C01_MAIN main on main.CARDCODE = crd.CODE " +
                            @" where frm.CODE = 7339 " +
                            @" and crd.IDORG = :idorg " +
                            @" and crd.PERTYPE = :pertype " +
                            @" and crd.PERDATE = :perdate " +
                            @" and crd.IDPARENT = :idparent " +
                            @" UNION " +
                            @" SELECT 6 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm " +
                            @" WHERE frm.CODE = 7339 " +
                            @" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = 7339 " +
                            @"                   AND CARD.IDORG = :idorg " +
                            @"                   AND CARD.PERTYPE = :pertype " +
                            @"                   AND CARD.PERDATE = :perdate " +
                            @"                   and CARD.IDPARENT = :idparent) " +
                            @" UNION " +
                            @" select 5 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null from ""FORM"" frm " +
                            @" left join CARD crd on crd.""FORM"" = frm.CODE " +
                            @" where frm.CODE = 7338 " +
                            @" and crd.IDORG = :idorg " +
                            @" and crd.PERTYPE = :pertype " +
                            @" and crd.PERDATE = :perdate " +
                            @" and crd.IDPARENT = :idparent " +
                            @" UNION " +
                            @" SELECT 5 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm " +
                            @" WHERE frm.CODE = 7338 " +
                            @" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = 7338 " +
                            @"                   AND CARD.IDORG = :idorg " +
                            @"                   AND CARD.PERTYPE = :pertype " +
                            @"                   AND CARD.PERDATE = :perdate " +
                            @"                   and CARD.IDPARENT = :idparent) " +
                            @" UNION " +
                            @" select 4 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null from ""FORM"" frm " +
                            @" left join CARD crd on crd.""FORM"" = frm.CODE " +
                            @" where frm.CODE = 7337 " +
                            @" and crd.IDORG = :idorg " +
                            @" and crd.PERTYPE = :pertype " +
                            @" and crd.PERDATE = :perdate " +
                            @" and crd.IDPARENT = :idparent " +
                            @" UNION " +
                            @" SELECT 4 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm " +
                            @" WHERE frm.CODE = 7337 " +
                            @" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = 7337 " +
                            @"                   AND CARD.IDORG = :idorg " +
                            @"                   AND CARD.PERTYPE = :pertype " +
                            @"                   AND CARD.PERDATE = :perdate " +
                            @"                   and CARD.IDPARENT = :idparent) " +
                            @" UNION " +
                            @" select 3 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null from ""FORM"" frm " +
                            @" left join CARD crd on crd.""FORM"" = frm.CODE " +
                            @" where frm.CODE = 7336 " +
                            @" and crd.IDORG = :idorg " +
                            @" and crd.PERTYPE = :pertype " +
                            @" and crd.PERDATE = :perdate " +
                            @" and crd.IDPARENT = :idparent " +
                            @" UNION " +
                            @" SELECT 3 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm " +
                            @" WHERE frm.CODE = 7336 " +
                            @" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = 7336 " +
                            @"                   AND CARD.IDORG = :idorg " +
                            @"                   AND CARD.PERTYPE = :pertype " +
                            @"                   AND CARD.PERDATE = :perdate " +
                            @"                   and CARD.IDPARENT = :idparent) " +
                            @" UNION " +
                            @" select 2 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null from ""FORM"" frm " +
                            @" left join CARD crd on crd.""FORM"" = frm.CODE " +
                            @" where frm.CODE = 7335 " +
                            @" and crd.IDORG = :idorg " +
                            @" and crd.PERTYPE = :pertype " +
                            @" and crd.PERDATE = :perdate " +
                            @" and crd.IDPARENT = :idparent " +
                            @" UNION " +
                            @" SELECT 2 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm " +
                            @" WHERE frm.CODE = 7335 " +
                            @" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = 7335 " +
                            @"                   AND CARD.IDORG = :idorg " +
                            @"                   AND CARD.PERTYPE = :pertype " +
                            @"                   AND CARD.PERDATE = :perdate " +
                            @"                   and CARD.IDPARENT = :idparent) " +
                            @" UNION " +
                            @" select 1 as ID, frm.CODE as FORMCODE, 'Перелік таблиць звіту' as NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null from ""FORM"" frm " +
                            @" left join CARD crd on crd.""FORM"" = frm.CODE " +
                            @" where frm.CODE = 7334 " +
                            @" and crd.IDORG = :idorg " +
                            @" and crd.PERTYPE = :pertype " +
                            @" and crd.PERDATE = :perdate " +
                            @" and crd.CODE = :idparent " +
                            @" UNION " +
                            @" SELECT 1 as ID, frm.CODE as FORMCODE, 'Перелік таблиць звіту' as NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm " +
                            @" WHERE frm.CODE = 7334 " +
                            @" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = 7334 " +
                            @"                   AND CARD.IDORG = :idorg " +
                            @"                   AND CARD.PERTYPE = :pertype " +
                            @"                   AND CARD.PERDATE = :perdate " +
                            @"                   and CARD.CODE = :idparent) " +
                            @" ORDER BY 1" ;
                    }
                    else //звіти до 09.2011
                    {
                        // Every remaining period, before DTContributionFrom09_11. The shape
                        // matches the previous branch: 6554 is node 10, 6552 node 8, 6553 node 9,
                        // 6551 node 7 and 6550 node 6, with the same MAIN joins. 6560, 6559, 6558
                        // and 6557 are nodes 5 to 2, and 6556 is the root.
                        sql =
                            @" select 10 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT from ""FORM"" frm " +
                            @" left join CARD crd on crd.""FORM"" = frm.CODE " +
                            @" left join FE0409C01_MAIN main on main.CARDCODE = crd.CODE " +
                            @" where frm.CODE = 6554 " +
                            @" and crd.IDORG = :idorg " +
                            @" and crd.PERTYPE = :pertype " +
                            @" and crd.PERDATE = :perdate " +
                            @" and crd.IDPARENT = :idparent " +
                            @" UNION " +
                            @" SELECT 10 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm " +
                            @" WHERE frm.CODE = 6554 " +
                            @" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = 6554 " +
                            @"                   AND CARD.IDORG = :idorg " +
                            @"                   AND CARD.PERTYPE = :pertype " +
                            @"                   AND CARD.PERDATE = :perdate " +
                            @"                   and CARD.IDPARENT = :idparent) " +
                            @" UNION " +
                            @" select 8 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT from ""FORM"" frm " +
                            @" left join CARD crd on crd.""FORM"" = frm.CODE " +
                            @" left join FE0407C01_MAIN main on main.CARDCODE = crd.CODE " +
                            @" where frm.CODE = 6552 " +
                            @" and crd.IDORG = :idorg " +
                            @" and crd.PERTYPE = :pertype " +
                            @" and crd.PERDATE = :perdate " +
                            @" and crd.IDPARENT = :idparent " +
                            @" UNION " +
                            @" SELECT 8 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm " +
                            @" WHERE frm.CODE = 6552 " +
                            @" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = 6552 " +
                            @"                   AND CARD.IDORG = :idorg " +
                            @"                   AND CARD.PERTYPE = :pertype " +
                            @"                   AND CARD.PERDATE = :perdate " +
                            @"                   and CARD.IDPARENT = :idparent) " +
                            @" UNION " +
                            @" select 9 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT from ""FORM"" frm " +
                            @" left join CARD crd on crd.""FORM"" = frm.CODE " +
                            @" left join FE0408C01_MAIN main on main.CARDCODE = crd.CODE " +
                            @" where frm.CODE = 6553 " +
                            @" and crd.IDORG = :idorg " +
                            @" and crd.PERTYPE = :pertype " +
                            @" and crd.PERDATE = :perdate " +
                            @" and crd.IDPARENT = :idparent " +
                            @" UNION " +
                            @" SELECT 9 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm " +
                            @" WHERE frm.CODE = 6553 " +
                            @" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = 6553 " +
                            @"                   AND CARD.IDORG = :idorg " +
                            @"                   AND CARD.PERTYPE = :pertype " +
                            @"                   AND CARD.PERDATE = :perdate " +
                            @"                   and CARD.IDPARENT = :idparent) " +
                            @" UNION " +
                            @" select 7 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT from ""FORM"" frm " +
                            @" left join CARD crd on crd.""FORM"" = frm.CODE " +
                            @" left join FE0406C01_MAIN main on main.CARDCODE = crd.CODE " +
                            @" where frm.CODE = 6551 " +
                            @" and crd.IDORG = :idorg " +
                            @" and crd.PERTYPE = :pertype " +
                            @" and crd.PERDATE = :perdate " +
                            @" and crd.IDPARENT = :idparent " +
                            @" UNION " +
                            @" SELECT 7 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm " +
                            @" WHERE frm.CODE = 6551 " +
                            @" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = 6551 " +
                            @"                   AND CARD.IDORG = :idorg " +
                            @"                   AND CARD.PERTYPE = :pertype " +
                            @"                   AND CARD.PERDATE = :perdate " +
                            @"                   and CARD.IDPARENT = :idparent) " +
                            @" UNION " +
                            @" select 6 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, main.FORM_TYPE, crd.IDPARENT from ""FORM"" frm " +
                            @" left join CARD crd on crd.""FORM"" = frm.CODE " +
                            @" left join FE0405C01_MAIN main on main.CARDCODE = crd.CODE " +
                            @" where frm.CODE = 6550 " +
                            @" and crd.IDORG = :idorg " +
                            @" and crd.PERTYPE = :pertype " +
                            @" and crd.PERDATE = :perdate " +
                            @" and crd.IDPARENT = :idparent " +
                            @" UNION " +
                            @" SELECT 6 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm " +
                            @" WHERE frm.CODE = 6550 " +
                            @" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = 6550 " +
                            @"                   AND CARD.IDORG = :idorg " +
                            @"                   AND CARD.PERTYPE = :pertype " +
                            @"                   AND CARD.PERDATE = :perdate " +
                            @"                   and CARD.IDPARENT = :idparent) " +
                            @" UNION " +
                            @" select 5 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null from ""FORM"" frm " +
                            @" left join CARD crd on crd.""FORM"" = frm.CODE " +
                            @" where frm.CODE = 6560 " +
                            @" and crd.IDORG = :idorg " +
                            @" and crd.PERTYPE = :pertype " +
                            @" and crd.PERDATE = :perdate " +
                            @" and crd.IDPARENT = :idparent " +
                            @" UNION " +
                            @" SELECT 5 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm " +
                            @" WHERE frm.CODE = 6560 " +
                            @" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = 6560 " +
                            @"                   AND CARD.IDORG = :idorg " +
                            @"                   AND CARD.PERTYPE = :pertype " +
                            @"                   AND CARD.PERDATE = :perdate " +
                            @"                   and CARD.IDPARENT = :idparent) " +
                            @" UNION " +
                            @" select 4 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null from ""FORM"" frm " +
                            @" left join CARD crd on crd.""FORM"" = frm.CODE " +
                            @" where frm.CODE = 6559 " +
                            @" and crd.IDORG = :idorg " +
                            @" and crd.PERTYPE = :pertype " +
                            @" and crd.PERDATE = :perdate " +
                            @" and crd.IDPARENT = :idparent " +
                            @" UNION " +
                            @" SELECT 4 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm " +
                            @" WHERE frm.CODE = 6559 " +
                            @" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = 6559 " +
                            @"                   AND CARD.IDORG = :idorg " +
                            @"                   AND CARD.PERTYPE = :pertype " +
                            @"                   AND CARD.PERDATE = :perdate " +
                            @"                   and CARD.IDPARENT = :idparent) " +
                            @" UNION " +
                            @" select 3 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null from ""FORM"" frm " +
                            @" left join CARD crd on crd.""FORM"" = frm.CODE " +
                            @" where frm.CODE = 6558 " +
                            @" and crd.IDORG = :idorg " +
                            @" and crd.PERTYPE = :pertype " +
                            @" and crd.PERDATE = :perdate " +
                            @" and crd.IDPARENT = :idparent " +
                            @" UNION " +
                            @" SELECT 3 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm " +
                            @" WHERE frm.CODE = 6558 " +
                            @" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = 6558 " +
                            @"                   AND CARD.IDORG = :idorg " +
                            @"                   AND CARD.PERTYPE = :pertype " +
                            @"                   AND CARD.PERDATE = :perdate " +
                            @"                   and CARD.IDPARENT = :idparent) " +
                            @" UNION " +
                            @" select 2 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null from ""FORM"" frm " +
                            @" left join CARD crd on crd.""FORM"" = frm.CODE " +
                            @" where frm.CODE = 6557 " +
                            @" and crd.IDORG = :idorg " +
                            @" and crd.PERTYPE = :pertype " +
                            @" and crd.PERDATE = :perdate " +
                            @" and crd.IDPARENT = :idparent " +
                            @" UNION " +
                            @" SELECT 2 as ID, frm.CODE as FORMCODE, frm.NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm " +
                            @" WHERE frm.CODE = 6557 " +
                            @" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = 6557 " +
                            @"                   AND CARD.IDORG = :idorg " +
                            @"                   AND CARD.PERTYPE = :pertype " +
                            @"                   AND CARD.PERDATE = :perdate " +
                            @"                   and CARD.IDPARENT = :idparent) " +
                            @" UNION " +
                            @" select 1 as ID, frm.CODE as FORMCODE, 'Перелік таблиць звіту' as NAME, frm.CHARCODE, crd.CODE as CARDCODE, crd.MODDATE, crd.STATUS, null, null from ""FORM"" frm " +
                            @" left join CARD crd on crd.""FORM"" = frm.CODE " +
                            @" where frm.CODE = 6556 " +
                            @" and crd.IDORG = :idorg " +
                            @" and crd.PERTYPE = :pertype " +
                            @" and crd.PERDATE = :perdate " +
                            @" and crd.CODE = :idparent " +
                            @" UNION " +
                            @" SELECT 1 as ID, frm.CODE as FORMCODE, 'Перелік таблиць звіту' as NAME, frm.CHARCODE, null as CARDCODE, null, null, null, null FROM ""FORM"" frm " +
                            @" WHERE frm.CODE = 6556 " +
                            @" AND NOT EXISTS (SELECT 1 FROM CARD WHERE CARD.""FORM"" = 6556 " +
                            @"                   AND CARD.IDORG = :idorg " +
                            @"                   AND CARD.PERTYPE = :pertype " +
                            @"                   AND CARD.PERDATE = :perdate " +
                            @"                   and CARD.CODE = :idparent) " +
                            @" ORDER BY 1" ;
                    }

                    // The command was created without text or connection, so both are set only
                    // after a branch has chosen its SQL.
                    OracleCom.CommandText = sql;
					OracleCom.Connection = OracleCon;

					// Each of these four names appears many times in every query; it is added once
					// here, and all its occurrences get that value. perdate is compared for
					// equality with CARD.PERDATE, so a DateTime with a time part matches only
					// cards stored with that exact time.
					OracleCom.Parameters.AddWithValue("idorg", idorg);
					OracleCom.Parameters.AddWithValue("pertype", pertype);
					OracleCom.Parameters.AddWithValue("perdate", perdate);
					OracleCom.Parameters.AddWithValue("idparent", idparent);

					try
					{
						// dt is new and has no columns, so DataTable.Load creates them from the
						// reader's schema. The column set therefore follows the chosen branch:
						// eleven columns for the first branch, nine for the others.
						OracleDataReader rdr = OracleCom.ExecuteReader();
						dt.Load(rdr);
						rdr.Close();
					}
					catch (OracleException ex)
					{
						// Callers see a plain Exception carrying the provider's message text. Only
						// the tree query is wrapped this way; an error in the parent lookup above
						// reaches the caller as an OracleException.
						throw new Exception(ex.Message);
					}
				}
			}

			return dt;
		}
		
		/// <summary>
		/// Writes the added, changed and deleted rows of dt to FE0405C01_MAIN with the cached
		/// adapter's generated commands. dt must hold the table's columns as read by SELECT *,
		/// including its key columns, because the generated statements find rows by key. When the
		/// table has no pending changes, nothing is written and no connection is opened.
		/// </summary>
		public void UpdateTab05_MAIN(DataTable dt)
		{
			// GetChanges returns null when no row has been added, modified or deleted, so an
			// unchanged table costs no round trip. A null dt throws NullReferenceException here.
			if (dt.GetChanges() != null)
			{
				try
				{
					using (OracleConnection con = DBConnect.NewConnect())
					{
						// The getter binds the cached commands to this connection.
						// DbDataAdapter.Update opens a closed connection itself and closes it
						// again when it finishes.
						using (OracleDataAdapter da = daTab05_MAIN(con))
						{
							// Update sends each pending row as its own statement and accepts the
							// row's changes once it succeeds, turning it back to Unchanged. An
							// error stops the update at the failing row, and rows already sent
							// stay written, since no transaction surrounds this call.
							da.Update(dt);
						}
					}
				}
				catch (OracleException ex)
				{
					// As in the tree query, the provider exception is replaced by a plain
					// Exception with the same message.
					throw new Exception(ex.Message);
				}
			}
		}
		
		/// <summary>
		/// Same as UpdateTab05_MAIN, for FE0406C01_MAIN through its own cached adapter.
		/// </summary>
		public void UpdateTab06_MAIN(DataTable dt)
		{
			if (dt.GetChanges() != null)
			{
				try
				{
					using (OracleConnection con = DBConnect.NewConnect())
					{
						using (OracleDataAdapter da = daTab06_MAIN(con))
						{
							da.Update(dt);
						}
					}
				}
				catch (OracleException ex)
				{
					throw new Exception(ex.Message);
				}
			}
		}
		
		/// <summary>
		/// Same as UpdateTab05_MAIN, for FE0407C01_MAIN.
		/// </summary>
		public void UpdateTab07_MAIN(DataTable dt)
		{
			if (dt.GetChanges() != null)
			{
				try
				{
					using (OracleConnection con = DBConnect.NewConnect())
					{
						using (OracleDataAdapter da = daTab07_MAIN(con))
						{
							da.Update(dt);
						}
					}
				}
				catch (OracleException ex)
				{
					throw new Exception(ex.Message);
				}
			}
		}
		
		/// <summary>
		/// Same as UpdateTab05_MAIN, for FE0408C01_MAIN.
		/// </summary>
		public void UpdateTab08_MAIN(DataTable dt)
		{
			if (dt.GetChanges() != null)
			{
				try
				{
					using (OracleConnection con = DBConnect.NewConnect())
					{
						using (OracleDataAdapter da = daTab08_MAIN(con))
						{
							da.Update(dt);
						}
					}
				}
				catch (OracleException ex)
				{
					throw new Exception(ex.Message);
				}
			}
		}
		
		/// <summary>
		/// Same as UpdateTab05_MAIN, for FE0409C01_MAIN.
		/// </summary>
		public void UpdateTab09_MAIN(DataTable dt)
		{
			if (dt.GetChanges() != null)
			{
				try
				{
					using (OracleConnection con = DBConnect.NewConnect())
					{
						using (OracleDataAdapter da = daTab09_MAIN(con))
						{
							da.Update(dt);
						}
					}
				}
				catch (OracleException ex)
				{
					throw new Exception(ex.Message);
				}
			}
		}

		/// <summary>
		/// Writes the pending changes of dt to FE0405C01_TAB1 and returns the same DataTable
		/// instance. The caller therefore sees whatever the preparation step and Update left in it,
		/// such as rows turned Unchanged. With no pending changes it returns dt untouched and does
		/// not connect.
		/// </summary>
		public DataTable UpdateTab05_TAB1(DataTable dt)
		{
			if (dt.GetChanges() != null)
			{
				try
				{
					using (OracleConnection con = DBConnect.NewConnect())
					{
						using (OracleDataAdapter da = daTab05_TAB1(con))
						{
							// Runs first, on the same connection, before the schema step and the
							// write. It receives dt, the column name code and the name
							// GEN_FE0405C01_TAB1_ID. Each TAB1 method passes the name for its own
							// table, so a copy of this method for another table needs its matching
							// name.
							DBConnect.UpdatePrepare(con, dt, "code", "GEN_FE0405C01_TAB1_ID");
							// FillSchema with SchemaType.Mapped applies the schema of the
							// adapter's select to dt before Update runs, such as column types and
							// the primary key. It adds no rows.
							da.FillSchema(dt, SchemaType.Mapped);
							// Writes through the generated commands. As with the MAIN tables, rows
							// written before a failing one stay written.
							da.Update(dt);
						}
					}
				}
				catch (OracleException ex)
				{
					throw new Exception(ex.Message);
				}
			}

			// Returns the argument itself, not a copy, on both the changed and the unchanged path.
			return dt;
		}

		/// <summary>
		/// Same sequence as UpdateTab05_TAB1 for FE0406C01_TAB1, passing GEN_FE0406C01_TAB1_ID to
		/// UpdatePrepare.
		/// </summary>
		public DataTable UpdateTab06_TAB1(DataTable dt)
		{
			if (dt.GetChanges() != null)
			{
				try
				{
					using (OracleConnection con = DBConnect.NewConnect())
					{
						using (OracleDataAdapter da = daTab06_TAB1(con))
						{
							DBConnect.UpdatePrepare(con, dt, "code", "GEN_FE0406C01_TAB1_ID");
							da.FillSchema(dt, SchemaType.Mapped);
							da.Update(dt);
						}
					}
				}
				catch (OracleException ex)
				{
					throw new Exception(ex.Message);
				}
			}

			return dt;
		}

		/// <summary>
		/// Same sequence for FE0407C01_TAB1, passing GEN_FE0407C01_TAB1_ID.
		/// </summary>
		public DataTable UpdateTab07_TAB1(DataTable dt)
		{
			if (dt.GetChanges() != null)
			{
				try
				{
					using (OracleConnection con = DBConnect.NewConnect())
					{
						using (OracleDataAdapter da = daTab07_TAB1(con))
						{
							DBConnect.UpdatePrepare(con, dt, "code", "GEN_FE0407C01_TAB1_ID");
							da.FillSchema(dt, SchemaType.Mapped);
							da.Update(dt);
						}
					}
				}
				catch (OracleException ex)
				{
					throw new Exception(ex.Message);
				}
			}

			return dt;
		}

		/// <summary>
		/// Same sequence for FE0408C01_TAB1, passing GEN_FE0408C01_TAB1_ID.
		/// </summary>
		public DataTable UpdateTab08_TAB1(DataTable dt)
		{
			if (dt.GetChanges() != null)
			{
				try
				{
					using (OracleConnection con = DBConnect.NewConnect())
					{
						using (OracleDataAdapter da = daTab08_TAB1(con))
						{
							DBConnect.UpdatePrepare(con, dt, "code", "GEN_FE0408C01_TAB1_ID");
							da.FillSchema(dt, SchemaType.Mapped);
							da.Update(dt);
						}
					}
				}
				catch (OracleException ex)
				{
					throw new Exception(ex.Message);
				}
			}

			return dt;
		}

		/// <summary>
		/// Same sequence for FE0409C01_TAB1, passing GEN_FE0409C01_TAB1_ID.
		/// </summary>
		public DataTable UpdateTab09_TAB1(DataTable dt)
		{
			if (dt.GetChanges() != null)
			{
				try
				{
					using (OracleConnection con = DBConnect.NewConnect())
					{
						using (OracleDataAdapter da = daTab09_TAB1(con))
						{
							DBConnect.UpdatePrepare(con, dt, "code", "GEN_FE0409C01_TAB1_ID");
							da.FillSchema(dt, SchemaType.Mapped);
							da.Update(dt);
						}
					}
				}
				catch (OracleException ex)
				{
					throw new Exception(ex.Message);
				}
			}

			return dt;
		}

		/// <summary>
		/// Disposes each cached adapter that was created and clears its field. A getter called
		/// after Dispose therefore starts over with a new adapter and new commands. A second
		/// Dispose call does nothing, because every field is already null.
		/// </summary>
		public void Dispose()
		{
			if (_daTab05_MAIN != null)
				_daTab05_MAIN.Dispose();
			_daTab05_MAIN = null;

			if (_daTab06_MAIN != null)
				_daTab06_MAIN.Dispose();
			_daTab06_MAIN = null;

			if (_daTab07_MAIN != null)
				_daTab07_MAIN.Dispose();
			_daTab07_MAIN = null;

			if (_daTab08_MAIN != null)
				_daTab08_MAIN.Dispose();
			_daTab08_MAIN = null;

			if (_daTab09_MAIN != null)
				_daTab09_MAIN.Dispose();
			_daTab09_MAIN = null;

			if (_daTab05_TAB1 != null)
				_daTab05_TAB1.Dispose();
			_daTab05_TAB1 = null;

			if (_daTab06_TAB1 != null)
				_daTab06_TAB1.Dispose();
			_daTab06_TAB1 = null;

			if (_daTab07_TAB1 != null)
				_daTab07_TAB1.Dispose();
			_daTab07_TAB1 = null;

			if (_daTab08_TAB1 != null)
				_daTab08_TAB1.Dispose();
			_daTab08_TAB1 = null;

			if (_daTab09_TAB1 != null)
				_daTab09_TAB1.Dispose();
			_daTab09_TAB1 = null;
		}
		
		/// <summary>
		/// Replaces the rows of card cardcode in FE0407C01_TAB1 with one row per employment record
		/// the query finds for organisation idorg between dBeg and dEnd. It returns true when at
		/// least one row was written. Old rows are deleted only when the query finds something, so
		/// an empty result leaves the card's existing rows in place and returns false. The delete
		/// and the inserts run on one connection, between BeginTransaction and Commit.
		/// </summary>
		public bool FillNewBSVDoc(long cardcode, long idorg, DateTime dBeg, DateTime dEnd, bool teldanex)
		{
			// Set to true on the first row read. It triggers the one-time delete and is also the
			// method's result.
			bool empty = false;

			// The query returns ten columns in a fixed order that the insert reads by position,
			// rdr[0]..rdr[9]. Change both together. DBEG is the day of month of the later of the
			// employment start and the hire date, raised to dBeg when it falls before it. Missing
			// dates count as 01.01.1900. Example: range 01.03 to 31.03, employment starting 10.03
			// and no hire date gives 10; employment starting 15.02 gives 1. DEND takes a day of
			// month from the end dates and dEnd in the same way, except that a missing end date
			// counts as dEnd when the two end dates are compared. Both are day numbers only, so the
			// range is expected to lie within one month. The joins use strict comparisons:
			// employment starting exactly on dEnd, or ending exactly on dBeg, is left out. A
			// person with several overlapping employment records gives one row for each.
			string qry =
				@" SELECT UPPER(p.NUM), " +
				@" UPPER(p.LASTNAME), " +
				@" UPPER(p.FIRSTNAME), UPPER(p.MIDDLENAME), " +
				@" p.UKR_GROMAD, " +
				@" p4.NUM NUMEX, " +
				@" CASE WHEN " +
				@"     NVL(pe.DATEBEG, to_date('01.01.1900', 'dd.MM.yyyy')) > NVL(p.DATEADD, to_date('01.01.1900', 'dd.MM.yyyy')) THEN " +
				@"         CASE WHEN NVL(pe.DATEBEG, to_date('01.01.1900', 'dd.MM.yyyy')) > CAST (:pDBeg as DATE) THEN EXTRACT(DAY FROM NVL(pe.DATEBEG, :pDBeg)) " +
				@"         ELSE EXTRACT(DAY FROM CAST (:pDBeg as DATE)) " +
				@"         END " +
				@" ELSE CASE WHEN NVL(p.DATEADD, to_date('01.01.1900', 'dd.MM.yyyy')) > CAST (:pDBeg as DATE) THEN EXTRACT(DAY FROM NVL(p.DATEADD, :pDBeg)) " +
				@"         ELSE EXTRACT(DAY FROM CAST (:pDBeg as DATE)) " +
				@"         END " +
				@" END DBEG, " +
				@" CASE WHEN " +
				@"     NVL(pe.DATEEND, CAST (:pDEnd as DATE)) < NVL(p.DATEEND, CAST (:pDEnd as DATE)) THEN " +
				@"         CASE WHEN NVL(pe.DATEEND, to_date('01.01.1900', 'dd.MM.yyyy')) < CAST (:pDEnd as DATE) THEN EXTRACT(DAY FROM NVL(pe.DATEEND, :pDEnd)) " +
				@"         ELSE EXTRACT(DAY FROM CAST (:pDEnd as DATE)) " +
				@"         END " +
				@" ELSE CASE WHEN NVL(p.DATEEND, to_date('01.01.1900', 'dd.MM.yyyy')) < CAST (:pDEnd as DATE) THEN EXTRACT(DAY FROM NVL(p.DATEEND, :pDEnd)) " +
				@"         ELSE EXTRACT(DAY FROM CAST (:pDEnd as DATE)) " +
				@"         END " +
				@" END DEND, " +
				@" pe.DT_NAK, " +
				@" pe.NUM_NAK " +
                " FROM PHYSPERSONS p " +
				" INNER JOIN PHYSPERSONSEXP pe ON ( "+
				" p.CODE = pe.PERSCODE "+
				" AND "+
				"     pe.DATEBEG < :pDEnd "+
				" AND "+
				"     (pe.DATEEND > :pDBeg OR pe.DATEEND IS NULL) ) "+
				" INNER JOIN HBPFU04 p4 ON (pe.PFUEXPCODE = p4.CODE) "+
				" WHERE " +
				" p.IDORG = :pidorg " +
				" AND " +
				" NVL(p.DATEADD, :pDBeg) < :pDEnd " +
				" AND " +
				" NVL(p.DATEEND, :pDEnd) > :pDBeg " +
				" AND " +
				" NVL(p.NOTUSED,0) = 0 " +
				" AND " +
				" NVL(p.SPD,0) = 0 " +
				" ORDER BY p.LASTNAME, p.FIRSTNAME, p.MIDDLENAME";

			// One connection serves the select, the delete and every insert.
			using (OracleConnection con = DBConnect.NewConnect())
			{
				using (OracleCommand cmd = new OracleCommand(qry, con))
				{
					// Only three values are bound. pDBeg and pDEnd each serve every place they
					// occur, both in the joins and in the DBEG and DEND day calculations.
					cmd.Parameters.AddWithValue("pidorg", idorg);
					cmd.Parameters.AddWithValue("pDEnd", dEnd);
					cmd.Parameters.AddWithValue("pDBeg", dBeg);
					// The reader stays open while the delete and the inserts run on the same
					// connection. They execute between reads, not after the reader has finished.
					using (OracleDataReader rdr = cmd.ExecuteReader())
					{
						// RECNO starts at 0 and follows the query's order by last, first and
						// middle name. Example: three rows read are stored with RECNO 0, 1 and 2.
						int rec_no = 0;
						// The insert is built once with typed parameters and executed again for
						// each row with new values.
						OracleCommand cmdIns = new OracleCommand();
						cmdIns.CommandText =
							" INSERT INTO FE0407C01_TAB1 (CARDCODE, RECNO, NUMIDENT, LN, NM, FTN, UKR_GROMAD, " +
							"C_PID, START_DT , STOP_DT, DT_NAK, NUM_NAK) " +
							" VALUES(:CARDCODE, :RECNO, :NUMIDENT, :LN, :NM, :FTN, :UKR_GROMAD, " +
							":C_PID, :START_DT, :STOP_DT, :DT_NAK, :NUM_NAK)";
						cmdIns.Connection = con;
						// Parameter names match the placeholders in the insert text. The
						// OracleDbType given here sets the type each value is sent as.
						cmdIns.Parameters.Add("CARDCODE", OracleDbType.Number);
						cmdIns.Parameters.Add("RECNO", OracleDbType.Number);
						cmdIns.Parameters.Add("NUMIDENT", OracleDbType.VarChar);
						cmdIns.Parameters.Add("LN", OracleDbType.VarChar);
						cmdIns.Parameters.Add("NM", OracleDbType.VarChar);
						cmdIns.Parameters.Add("FTN", OracleDbType.VarChar);
						cmdIns.Parameters.Add("UKR_GROMAD", OracleDbType.Number);
						cmdIns.Parameters.Add("C_PID", OracleDbType.VarChar);
						// START_DT and STOP_DT are Number, not Date, because DBEG and DEND are
						// day-of-month numbers. For an employment starting 10.03 in a March range,
						// START_DT is 10.
						cmdIns.Parameters.Add("START_DT", OracleDbType.Number);
						cmdIns.Parameters.Add("STOP_DT", OracleDbType.Number);
						// DT_NAK is the only date column in the insert. It and NUM_NAK are copied
						// from the employment record as read.
						cmdIns.Parameters.Add("DT_NAK", OracleDbType.Date);
						cmdIns.Parameters.Add("NUM_NAK", OracleDbType.VarChar);

						// The transaction begins after the reader has been opened. Commit runs
						// only after the last row has been inserted, and any exception in the loop
						// leads to Rollback.
						OracleTransaction tx = con.BeginTransaction();
						try
						{
							while (rdr.Read())
							{
								// The delete sits inside the loop, so it runs only when the query
								// returns at least one row, and always before the first insert.
								if (!empty)
								{
									empty = true;
									using (OracleCommand cmd1 = new OracleCommand("DELETE FROM FE0407C01_TAB1 WHERE CARDCODE = :cardcode", con))
									{
										cmd1.Parameters.AddWithValue("cardcode", cardcode);
										cmd1.ExecuteNonQuery();
									}
								}
								// cardcode is the same for every row; RECNO and the ten values
								// read change from row to row.
								cmdIns.Parameters["CARDCODE"].Value = cardcode;
								cmdIns.Parameters["RECNO"].Value = rec_no;
								// With teldanex set, the identification number is reformatted by
								// ZMonthPersValidate.FormatINN. Otherwise the upper-cased value is
								// stored as read.
								cmdIns.Parameters["NUMIDENT"].Value = (teldanex == true ? ZvitInterface.ZMonthPersValidate.FormatINN(rdr[0]) : rdr[0]);
								cmdIns.Parameters["LN"].Value = rdr[1];
								cmdIns.Parameters["NM"].Value = rdr[2];
								cmdIns.Parameters["FTN"].Value = rdr[3];
								cmdIns.Parameters["UKR_GROMAD"].Value = rdr[4];
								// C_PID gets p4.NUM, the NUM of the HBPFU04 row linked through the
								// employment record's PFUEXPCODE. It is not a value stored on the
								// person.
								cmdIns.Parameters["C_PID"].Value = rdr[5];
								cmdIns.Parameters["START_DT"].Value = rdr[6];
								cmdIns.Parameters["STOP_DT"].Value = rdr[7];
								cmdIns.Parameters["DT_NAK"].Value = rdr[8];
								cmdIns.Parameters["NUM_NAK"].Value = rdr[9];

								cmdIns.ExecuteNonQuery();
								// Incremented only after a successful insert, so the numbers stay
								// consecutive within one call.
								rec_no++;
							}
							// Also reached when the loop read nothing, in which case the
							// transaction commits with no changes.
							tx.Commit();
						}
						catch
						{
							// Any failure in a read, the delete or an insert rolls back and is
							// rethrown unchanged, unlike the wrapping in the Update methods.
							tx.Rollback();
							throw;
						}
						cmdIns.Dispose();
						cmdIns = null;
					}

				}

			}
			// true means rows were found and written. false means the query found nothing, and the
			// card's existing rows were left alone.
			return empty;
		}
		
		/// <summary>
		/// Finds the newest unsent card of form form for an organisation and period that was
		/// created after crtdate. It returns that card's code only when the card matches
		/// isAdditional, and 0 otherwise. The match depends on whether any child card of it has
		/// FORM_TYPE 5 in one of the five MAIN tables.
		/// </summary>
		public long GetLastYrl(long idorg, int pertype, DateTime perdate, long form, DateTime crtdate, bool isAdditional)
		{
			long code = 0;
			// SENDSTT null or 0 counts as unsent. CRTDATE must be strictly later than crtdate, so
			// a card created exactly at crtdate is not found. Rows come back oldest first.
			string qry =
				" select CODE from CARD " +
				" where IDORG = :idorg and " +
				" PERTYPE = :pertype and " +
				" PERDATE = :perdate and " +
				" \"FORM\" = :form and " +
				" coalesce(SENDSTT, 0) = 0 and " +
				" CRTDATE > :crtdate " +
				" order by CRTDATE ";

			using (OracleConnection con = DBConnect.NewConnect())
			{
				OracleCommand cmd = new OracleCommand(qry, con);
				cmd.Parameters.AddWithValue("idorg", idorg);
				cmd.Parameters.AddWithValue("pertype", pertype);
				cmd.Parameters.AddWithValue("perdate", perdate);
				cmd.Parameters.AddWithValue("form", form);
				cmd.Parameters.AddWithValue("crtdate", crtdate);

				try
				{
					OracleDataReader rdr = cmd.ExecuteReader();

					System.Data.DataTable res = new System.Data.DataTable();
					res.Load(rdr);
					// With no matching card, code stays 0 and the child check is skipped.
					if (res.Rows.Count > 0)
					{
						// The last row has the newest CRTDATE. When two cards share that CRTDATE,
						// the query's ordering does not decide which of them comes last.
						code = Convert.ToInt64(res.Rows[res.Rows.Count - 1]["CODE"]);

                        using (OracleCommand OracleCom = new OracleCommand())
                        {
                            OracleCom.Connection = con;
                            // Looks for children of the chosen card, by IDPARENT, whose row in any
                            // of the five MAIN tables has FORM_TYPE 5. Through ExecuteScalar,
                            // select 1 only tells whether at least one such child exists.
                            OracleCom.CommandText = @"select 1 from CARD c
                                            left join fe0405c01_main e05 on e05.cardcode = c.CODE
                                            left join fe0406c01_main e06 on e06.cardcode = c.CODE
                                            left join fe0407c01_main e07 on e07.cardcode = c.CODE
                                            left join fe0408c01_main e08 on e08.cardcode = c.CODE
                                            left join fe0409c01_main e09 on e09.cardcode = c.CODE
                                            WHERE c.IDPARENT = :IdParent AND
                                            ((e05.FORM_TYPE = 5) or (e06.FORM_TYPE = 5) or (e07.FORM_TYPE = 5) or (e08.FORM_TYPE = 5) or (e09.FORM_TYPE = 5) )";
                            OracleCom.Parameters.AddWithValue("IdParent", code);

                            var result = OracleCom.ExecuteScalar();
                            // A FORM_TYPE 5 child with isAdditional keeps code, and a child
                            // without isAdditional gives 0. No child with isAdditional gives 0,
                            // and no child without isAdditional keeps code. Example: the newest
                            // card is 500, it has such a child, and isAdditional is false, so the
                            // method returns 0.
                            if(result != null && result != DBNull.Value)
                            {
                                if (!isAdditional)
                                    code = 0;
                            }
                            else
                            {
                                if (isAdditional)
                                    code = 0;
                            }
                        }
					}
				}
				catch (Devart.Data.Oracle.OracleException)
				{
					// Provider errors pass through as they are; this method does not wrap them in
					// a plain Exception.
					throw;
				}
				finally
				{
					// The select command is disposed whether or not the lookup succeeded, and the
					// using block around it closes the connection.
					cmd.Dispose();
					cmd = null;
				}
			}
			// 0 means no usable card: none was found after crtdate, or the newest one did not
			// match isAdditional.
			return code;
		}
	}
}
