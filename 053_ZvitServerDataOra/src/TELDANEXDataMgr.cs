/*
 * Loads and saves rows of several report tables in Oracle: FINDANI, FFPEN5, FFPEN6 and FSPP, plus
 * their TAB1 detail tables. Results come back as typed tables of a fresh PFUDS dataset or as
 * untyped DataTables. Each method opens its own connection through DBConnect.NewConnect in a using
 * block, points a shared adapter's commands or a new OracleCommand at it, runs the query or
 * adapter Update, and disposes the connection before returning. Some getters rewrite a shared
 * select command and restore it in a finally block, while others leave their changes in place.
 * UpdateFSPP and UpdateFFPEN6 save a main table and its TAB1 table in one transaction, and many
 * methods rethrow an OracleException as a plain Exception carrying only its message.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Devart.Common;
using Devart.Data.Oracle;
using ZvitData;
using ZvitServerData;

namespace ZvitServerDataOra
{
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public partial class TELDANEXDataMgr : UserControl, IPFUData
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The adapters and commands are instance fields shared by every call, and methods reassign
        /// their Connection each time and sometimes rewrite their text or parameters, so
        /// overlapping calls on one instance would interfere with each other.
        /// </summary>
        private OracleDataAdapter daFINDANI;
        private OracleCommand oracleDeleteCommand1;
        private OracleCommand oracleInsertCommand1;
        private OracleCommand oracleSelectCommand1;
        private OracleCommand oracleUpdateCommand1;
        private OracleDataAdapter daFFPEN5_MAIN;
        private OracleCommand oracleSelectCommand2;
        private OracleCommand oracleDeleteCommand2;
        private OracleCommand oracleInsertCommand2;
        private OracleCommand oracleUpdateCommand2;
        private OracleDataAdapter daFFPEN5_TAB1;
        private OracleCommand oracleSelectCommand3;
        private OracleCommand oracleDeleteCommand3;
        private OracleCommand oracleInsertCommand3;
        private OracleCommand oracleUpdateCommand3;
        private OracleDataAdapter daFFPEN6_MAIN;
        private OracleCommand oracleSelectCommand4;
        private OracleCommand oracleDeleteCommand4;
        private OracleCommand oracleInsertCommand4;
        private OracleCommand oracleUpdateCommand4;
        private OracleDataAdapter daFFPEN6_TAB1;
        private OracleCommand oracleDeleteCommand5;
        private OracleCommand oracleInsertCommand5;
        private OracleCommand oracleUpdateCommand5;
        private OracleCommand oracleSelectCommand5;
        private OracleDataAdapter daFSPP_MAIN;
        private OracleCommand oracleDeleteCommand6;
        private OracleCommand oracleInsertCommand6;
        private OracleCommand oracleUpdateCommand6;
        private OracleCommand oracleSelectCommand6;
        private OracleDataAdapter daFSPP_TAB1;
        private OracleCommand oracleDeleteCommand7;
        private OracleCommand oracleInsertCommand7;
        private OracleCommand oracleUpdateCommand7;
        private OracleCommand oracleSelectCommand7;
        private OracleDataAdapter daFYR_ROZ_MAIN;
        private OracleCommand oracleDeleteCommand8;
        private OracleCommand oracleInsertCommand8;
        private OracleCommand oracleUpdateCommand8;
        private OracleCommand oracleSelectCommand8;
        private OracleDataAdapter daFSPP_SRC;
        private OracleCommand oracleDeleteCommand9;
        private OracleCommand oracleInsertCommand9;
        private OracleCommand oracleUpdateCommand9;
        private OracleCommand oracleSelectCommand9;

        /// <summary>
        /// Every method dereferences the adapter fields, so InitializeComponent has to have built
        /// them before any data method runs.
        /// </summary>
        public TELDANEXDataMgr()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns FINDANI rows joined to their CARD rows for one organisation and period type,
        /// with the card's status and modification date and a computed FORMTYPENAME column, loaded
        /// into the FINDANI2 table of a new PFUDS.
        /// </summary>
        public ZvitData.PFUDS.FINDANI2DataTable GetFINDANI(long idOrg, int pertype, DateTime perdate)
        {
            PFUDS ds = new PFUDS();
            daFINDANI.SelectCommand.CommandText =
                "SELECT FINDANI.CODE, FINDANI.CARDCODE, FINDANI.RECNO, FINDANI.REP_NYEAR, FINDANI.KPU_INN, FINDANI.KPU_FAM, FINDANI.KPU_IMJ, FINDANI.KPU_OTC, FINDANI.N12,  FINDANI.N13, FINDANI.PN, FINDANI.A13, FINDANI.B13, FINDANI.C13, FINDANI.D13, FINDANI.E13,  CARD.STATUS,   CARD.MODDATE,   case   when coalesce(N5, 'n5') <> 'n5' then 'Початкова'   when coalesce(N6, 'n6') <> 'n6' then 'Коригуюча'   when coalesce(N7, 'n7') <> 'n7' then 'Скасовуюча'   when coalesce(N8, 'n8') <> 'n8' then 'Призначення пенсії'   else ''   end as FORMTYPENAME   FROM FINDANI   INNER JOIN CARD ON CARD.CODE = FINDANI.CARDCODE   WHERE (CARD.IDORG = :IDORG)   AND ( CARD.\"FORM\" = 946 or CARD.\"FORM\" = 3312 )   AND (CARD.PERTYPE = :PerType)   /*AND_FILTER*/";
            using (OracleConnection connection = DBConnect.NewConnect())
            {
                daFINDANI.SelectCommand.Connection = connection;
                daFINDANI.SelectCommand.Parameters["IDORG"].Value = idOrg;
                daFINDANI.SelectCommand.Parameters["PerType"].Value = pertype;
                // A PerDate parameter left by an earlier call is removed first, so a call without
                // a date never binds a stale one.
                if (daFINDANI.SelectCommand.Parameters.Contains("PerDate"))
                    daFINDANI.SelectCommand.Parameters.RemoveAt("PerDate");
                // Dates on or before 1 January 1900, such as DateTime.MinValue or
                // default(DateTime), mean "any period date", and no PerDate filter or parameter is
                // added.
                if (perdate > new DateTime(1900, 01, 01))
                {
                    daFINDANI.SelectCommand.Parameters.AddWithValue("PerDate", perdate);
                    // The filter is passed to SQLTools.InsertFilters along with the command, so
                    // the extra condition is only applied when a date was given.
                    SQLTools.InsertFilters(daFINDANI.SelectCommand, "CARD.PERDATE = :PerDate");
                }

                // The rows are read through ExecuteReader and DataTable.Load, not through the
                // adapter's Fill, so the adapter's table mappings play no part here.
                var reader = daFINDANI.SelectCommand.ExecuteReader();
                ds.FINDANI2.Load(reader);
                reader.Close();
            }

            return ds.FINDANI2;
        }

        /// <summary>
        /// Saves pending changes in a FINDANI table through the shared adapter's insert, update and
        /// delete commands.
        /// </summary>
        public void UpdateFINDANI(ZvitData.PFUDS.FINDANIDataTable dt)
        {
            using (OracleConnection connection = DBConnect.NewConnect())
            {
                daFINDANI.DeleteCommand.Connection = connection;
                daFINDANI.InsertCommand.Connection = connection;
                daFINDANI.UpdateCommand.Connection = connection;

                // GetChanges returns null when no row is added, modified or deleted, so an
                // unchanged table causes no database call at all.
                if (dt.GetChanges() != null)
                    try
                    {
                        daFINDANI.Update(dt);
                    }
                    catch (OracleException ex)
                    {
                        // Only the message is kept, so callers see a plain Exception and cannot
                        // catch OracleException or read its error code.
                        throw new Exception(ex.Message);
                    }
            }
        }

        /// <summary>
        /// Fills a new FFPEN5_MAIN table using the adapter's select command exactly as it stands,
        /// with no filter or parameters set here.
        /// </summary>
        public PFUDS.FFPEN5_MAINDataTable GetFFPEN5_MAIN()
        {
            PFUDS ds = new PFUDS();
            using (OracleConnection connection = DBConnect.NewConnect())
            {
                daFFPEN5_MAIN.SelectCommand.Connection = connection;
                daFFPEN5_MAIN.Fill(ds.FFPEN5_MAIN);
            }

            return ds.FFPEN5_MAIN;
        }

        /// <summary>
        /// Fills FFPEN6_MAIN with the shared select text as it stands; GetFFPEN6_MAINByCode appends
        /// to this same text and restores it afterwards, so this method sees the unfiltered query.
        /// </summary>
        public PFUDS.FFPEN6_MAINDataTable GetFFPEN6_MAIN()
        {
            PFUDS ds = new PFUDS();
            using (OracleConnection connection = DBConnect.NewConnect())
            {
                daFFPEN6_MAIN.SelectCommand.Connection = connection;
                daFFPEN6_MAIN.Fill(ds.FFPEN6_MAIN);
            }

            return ds.FFPEN6_MAIN;
        }

        /// <summary>
        /// Fills FSPP_MAIN with the shared select command; GetFSPP_MAINByCardCode swaps this
        /// command's text and parameters only inside its try block, so this call gets the original
        /// query.
        /// </summary>
        public PFUDS.FSPP_MAINDataTable GetFSPP_MAIN()
        {
            PFUDS ds = new PFUDS();
            using (OracleConnection connection = DBConnect.NewConnect())
            {
                daFSPP_MAIN.SelectCommand.Connection = connection;
                daFSPP_MAIN.Fill(ds.FSPP_MAIN);
            }

            return ds.FSPP_MAIN;
        }

        /// <summary>
        /// Fills FFPEN5_TAB1 using the adapter's select command with no filter or parameter values
        /// set here.
        /// </summary>
        public PFUDS.FFPEN5_TAB1DataTable GetFFPEN5_TAB1()
        {
            PFUDS ds = new PFUDS();
            using (OracleConnection connection = DBConnect.NewConnect())
            {
                daFFPEN5_TAB1.SelectCommand.Connection = connection;
                daFFPEN5_TAB1.Fill(ds.FFPEN5_TAB1);
            }

            return ds.FFPEN5_TAB1;
        }

        /// <summary>
        /// Loads FFPEN6_TAB1 rows for one organisation, period type and the bsvtype value bound to
        /// FPEN6_TYPE, optionally narrowed to one period date.
        /// </summary>
        public PFUDS.FFPEN6_TAB1DataTable GetFFPEN6_TAB1(long idORG, int pertype, int bsvtype, DateTime perdate)
        {
            PFUDS ds = new PFUDS();
            using (OracleConnection connection = DBConnect.NewConnect())
            {
                daFFPEN6_TAB1.SelectCommand.Connection = connection;
                // The text is saved before InsertFilters can change it, so the finally block can
                // put the unfiltered query back for the next call.
                string selectText = daFFPEN6_TAB1.SelectCommand.CommandText;
                try
                {
                    // IDOrg, PerType and FPEN6_TYPE are looked up by name, so the shared select
                    // command must already define them, or the indexer lookup fails before Fill
                    // runs.
                    daFFPEN6_TAB1.SelectCommand.Parameters["IDOrg"].Value = idORG;
                    daFFPEN6_TAB1.SelectCommand.Parameters["PerType"].Value = pertype;
                    // As in GetFINDANI, a date on or before 1 January 1900 means no period-date
                    // filter.
                    if (perdate > new DateTime(1900, 01, 01))
                    {
                        daFFPEN6_TAB1.SelectCommand.Parameters.AddWithValue("PerDate", perdate);
                        SQLTools.InsertFilters(daFFPEN6_TAB1.SelectCommand, "CARD.PERDATE = :PerDate");
                    }

                    daFFPEN6_TAB1.SelectCommand.Parameters["FPEN6_TYPE"].Value = bsvtype;
                    daFFPEN6_TAB1.Fill(ds.FFPEN6_TAB1);
                }
                finally
                {
                    // Restoring the text and removing PerDate even when Fill throws keeps a date
                    // filter from one call from leaking into the next call on this instance.
                    daFFPEN6_TAB1.SelectCommand.CommandText = selectText;
                    if (daFFPEN6_TAB1.SelectCommand.Parameters.Contains("PerDate"))
                        daFFPEN6_TAB1.SelectCommand.Parameters.RemoveAt("PerDate");
                }
            }

            return ds.FFPEN6_TAB1;
        }

        /// <summary>
        /// Saves pending FFPEN5_MAIN changes, calling DBConnect.UpdatePrepare with the CODE column
        /// and the GEN_FFPEN5_MAIN_ID name on the same connection before the adapter writes any
        /// row.
        /// </summary>
        public void UpdateFFPEN5_MAIN(ZvitData.PFUDS.FFPEN5_MAINDataTable dt)
        {
            using (OracleConnection connection = DBConnect.NewConnect())
            {
                daFFPEN5_MAIN.DeleteCommand.Connection = connection;
                daFFPEN5_MAIN.InsertCommand.Connection = connection;
                daFFPEN5_MAIN.UpdateCommand.Connection = connection;

                // With no changes the method returns without calling UpdatePrepare or the adapter.
                if (dt.GetChanges() != null)
                    try
                    {
                        DBConnect.UpdatePrepare(connection, dt, "CODE", "GEN_FFPEN5_MAIN_ID");
                        daFFPEN5_MAIN.Update(dt);
                    }
                    catch (OracleException ex)
                    {
                        throw new Exception(ex.Message);
                    }
            }
        }

        /// <summary>
        /// Same steps as UpdateFFPEN5_MAIN for FFPEN6_MAIN, with GEN_FFPEN6_MAIN_ID as the name
        /// passed to UpdatePrepare; no transaction is used here, unlike UpdateFFPEN6.
        /// </summary>
        public void UpdateFFPEN6_MAIN(ZvitData.PFUDS.FFPEN6_MAINDataTable dt)
        {
            using (OracleConnection connection = DBConnect.NewConnect())
            {
                daFFPEN6_MAIN.DeleteCommand.Connection = connection;
                daFFPEN6_MAIN.InsertCommand.Connection = connection;
                daFFPEN6_MAIN.UpdateCommand.Connection = connection;

                if (dt.GetChanges() != null)
                    try
                    {
                        DBConnect.UpdatePrepare(connection, dt, "CODE", "GEN_FFPEN6_MAIN_ID");
                        daFFPEN6_MAIN.Update(dt);
                    }
                    catch (OracleException ex)
                    {
                        throw new Exception(ex.Message);
                    }
            }
        }

        /// <summary>
        /// Saves pending FSPP_MAIN changes straight through the adapter, with no UpdatePrepare call
        /// before it.
        /// </summary>
        public void UpdateFSPP_MAIN(ZvitData.PFUDS.FSPP_MAINDataTable dt)
        {
            using (OracleConnection connection = DBConnect.NewConnect())
            {
                daFSPP_MAIN.DeleteCommand.Connection = connection;
                daFSPP_MAIN.InsertCommand.Connection = connection;
                daFSPP_MAIN.UpdateCommand.Connection = connection;

                if (dt.GetChanges() != null)
                    try
                    {
                        daFSPP_MAIN.Update(dt);
                    }
                    catch (OracleException ex)
                    {
                        throw new Exception(ex.Message);
                    }
            }
        }

        /// <summary>
        /// Saves pending FFPEN5_TAB1 changes straight through the adapter, with no UpdatePrepare
        /// call.
        /// </summary>
        public void UpdateFFPEN5_TAB1(ZvitData.PFUDS.FFPEN5_TAB1DataTable dt)
        {
            using (OracleConnection connection = DBConnect.NewConnect())
            {
                daFFPEN5_TAB1.DeleteCommand.Connection = connection;
                daFFPEN5_TAB1.InsertCommand.Connection = connection;
                daFFPEN5_TAB1.UpdateCommand.Connection = connection;

                if (dt.GetChanges() != null)
                    try
                    {
                        daFFPEN5_TAB1.Update(dt);
                    }
                    catch (OracleException ex)
                    {
                        throw new Exception(ex.Message);
                    }
            }
        }

        /// <summary>
        /// Saves pending FFPEN6_TAB1 changes on their own, with no UpdatePrepare call and no
        /// transaction; UpdateFFPEN6 writes this table together with its main table instead.
        /// </summary>
        public void UpdateFFPEN6_TAB1(ZvitData.PFUDS.FFPEN6_TAB1DataTable dt)
        {
            using (OracleConnection connection = DBConnect.NewConnect())
            {
                daFFPEN6_TAB1.DeleteCommand.Connection = connection;
                daFFPEN6_TAB1.InsertCommand.Connection = connection;
                daFFPEN6_TAB1.UpdateCommand.Connection = connection;

                if (dt.GetChanges() != null)
                    try
                    {
                        daFFPEN6_TAB1.Update(dt);
                    }
                    catch (OracleException ex)
                    {
                        throw new Exception(ex.Message);
                    }
            }
        }

        /// <summary>
        /// Saves pending FSPP_TAB1 changes, calling UpdatePrepare with CODE and GEN_FSPP_TAB1_ID
        /// first, the same preparation UpdateFSPP applies to its detail table.
        /// </summary>
        public void UpdateFSPP_TAB1(ZvitData.PFUDS.FSPP_TAB1DataTable dt)
        {
            using (OracleConnection connection = DBConnect.NewConnect())
            {
                daFSPP_TAB1.DeleteCommand.Connection = connection;
                daFSPP_TAB1.InsertCommand.Connection = connection;
                daFSPP_TAB1.UpdateCommand.Connection = connection;

                if (dt.GetChanges() != null)
                    try
                    {
                        DBConnect.UpdatePrepare(connection, dt, "CODE", "GEN_FSPP_TAB1_ID");
                        daFSPP_TAB1.Update(dt);
                    }
                    catch (OracleException ex)
                    {
                        throw new Exception(ex.Message);
                    }
            }
        }

        /// <summary>
        /// Returns the CARD.CODE values of cards that match the form, period date and organisation
        /// and whose FINDANI row has the given INN, N12 and A14 values; an empty table means no
        /// match.
        /// </summary>
        public DataTable FindIndQuery(int form, DateTime perdate, long idorg, string kpuinn, string ktsz, string kplg1)
        {
            DataTable res = new DataTable();
            // Oracle stores and binds an empty string as NULL, so NVL maps a null column and a null
            // argument to the same literal, and an empty N12 or A14 matches an empty argument.
            string query =
                "SELECT CARD.CODE FROM FINDANI,CARD " +
                " WHERE FORM = :Form AND PERDATE = :PerDate " +
                " AND IDORG = :IDOrg AND FINDANI.CARDCODE = CARD.CODE " +
                " AND FINDANI.KPU_INN = :INN " +
                " AND NVL(FINDANI.N12,'#39#39') = NVL(:KTSZ,'#39#39') " +
                " AND NVL(FINDANI.A14,'#39#39') = NVL(:KPLG1,'#39#39')";
            using (OracleConnection connection = DBConnect.NewConnect())
            {
                // Parameters are bound by name, so their order need not follow the placeholders in
                // the text.
                OracleCommand cmd = new OracleCommand(query, connection);
                cmd.Parameters.AddWithValue("Form", form);
                cmd.Parameters.AddWithValue("PerDate", perdate);
                cmd.Parameters.AddWithValue("IDOrg", idorg);
                // KPU_INN is compared with a plain equals and no NVL, so a null or empty kpuinn
                // never matches any row, even one whose KPU_INN is empty.
                cmd.Parameters.AddWithValue("INN", kpuinn);
                cmd.Parameters.AddWithValue("KTSZ", ktsz);
                cmd.Parameters.AddWithValue("KPLG1", kplg1);
                try
                {
                    OracleDataReader reader = cmd.ExecuteReader();
                    res.Load(reader);
                    reader.Close();
                }
                catch (OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }

            // The result is an untyped table with the single CODE column, so callers read it by
            // column name or index.
            return res;
        }

        /// <summary>
        /// Returns every FSPP_SRC column for one organisation and report year as an untyped
        /// DataTable, with the columns taken from the database since the query uses SELECT *.
        /// </summary>
        public System.Data.DataTable GetFSPP_SRCByIDOrgAndRepYear(long idorg, int repyear)
        {
            DataTable res = new DataTable();
            string query = 
                " SELECT * FROM FSPP_SRC " +
                " WHERE FSPP_SRC.IDORG = :pIdOrg AND FSPP_SRC.REPYEAR = :prepyear ";
            using (OracleConnection connection = DBConnect.NewConnect())
            {
                OracleCommand cmd = new OracleCommand(query, connection);
                cmd.Parameters.AddWithValue("pIdOrg", idorg);
                cmd.Parameters.AddWithValue("prepyear", repyear);
                try
                {
                    OracleDataReader reader = cmd.ExecuteReader();
                    res.Load(reader);
                    reader.Close();
                }
                catch (OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }

            return res;
        }



        /// <summary>
        /// Saves an FSPP main table and its TAB1 table in one transaction. The main rows are
        /// written first and the TAB1 rows second, so both commit together or, on an Oracle error,
        /// neither is kept.
        /// </summary>
        public void UpdateFSPP(ZvitData.PFUDS.FSPP_MAINDataTable mainTable, ZvitData.PFUDS.FSPP_TAB1DataTable tab1Table)
        {
            using (OracleConnection connection = DBConnect.NewConnect())
            {                
                // The transaction is started before any command is touched, and each command must
                // be given it explicitly because setting the Connection alone does not enlist it.
                OracleTransaction transaction = connection.BeginTransaction();
                try
                {

                    daFSPP_MAIN.DeleteCommand.Connection = connection;
                    daFSPP_MAIN.DeleteCommand.Transaction = transaction;
                    daFSPP_MAIN.InsertCommand.Connection = connection;
                    daFSPP_MAIN.InsertCommand.Transaction = transaction;
                    daFSPP_MAIN.UpdateCommand.Connection = connection;
                    daFSPP_MAIN.UpdateCommand.Transaction = transaction;
                    // There is no GetChanges check here; the adapter's Update simply sends nothing
                    // for a table without pending changes.
                    daFSPP_MAIN.Update(mainTable);

                    daFSPP_TAB1.DeleteCommand.Connection = connection;
                    daFSPP_TAB1.DeleteCommand.Transaction = transaction;
                    daFSPP_TAB1.InsertCommand.Connection = connection;
                    daFSPP_TAB1.InsertCommand.Transaction = transaction;
                    daFSPP_TAB1.UpdateCommand.Connection = connection;
                    daFSPP_TAB1.UpdateCommand.Transaction = transaction;
                    // UpdatePrepare runs inside the transaction's connection and only for the TAB1
                    // table, after the main rows are sent.
                    DBConnect.UpdatePrepare(connection, tab1Table, "CODE", "GEN_FSPP_TAB1_ID");
                    daFSPP_TAB1.Update(tab1Table);

                    transaction.Commit();
                }
                catch (OracleException ex)
                {
                    // Only an OracleException leads to a rollback here; the caught error is then
                    // rethrown as a plain Exception with its message.
                    transaction.Rollback();
                    throw new Exception(ex.Message);
                }
                
            }
        }

        /// <summary>
        /// Saves FFPEN6 main and TAB1 rows in one transaction, in the same way as UpdateFSPP.
        /// </summary>
        public void UpdateFFPEN6(ZvitData.PFUDS.FFPEN6_MAINDataTable mainTable, ZvitData.PFUDS.FFPEN6_TAB1DataTable tab1Table)
        {

            using (OracleConnection connection = DBConnect.NewConnect())
            {
                OracleTransaction transaction = connection.BeginTransaction();
                try
                {
                    daFFPEN6_MAIN.DeleteCommand.Connection = connection;
                    daFFPEN6_MAIN.DeleteCommand.Transaction = transaction;
                    daFFPEN6_MAIN.InsertCommand.Connection = connection;
                    daFFPEN6_MAIN.InsertCommand.Transaction = transaction;
                    daFFPEN6_MAIN.UpdateCommand.Connection = connection;
                    daFFPEN6_MAIN.UpdateCommand.Transaction = transaction;
                    // Here UpdatePrepare is applied to the main table, not the TAB1 table,
                    // matching what UpdateFFPEN6_MAIN does on its own.
                    DBConnect.UpdatePrepare(connection, mainTable, "CODE", "GEN_FFPEN6_MAIN_ID");
                    daFFPEN6_MAIN.Update(mainTable);

                    daFFPEN6_TAB1.DeleteCommand.Connection = connection;
                    daFFPEN6_TAB1.DeleteCommand.Transaction = transaction;
                    daFFPEN6_TAB1.InsertCommand.Connection = connection;
                    daFFPEN6_TAB1.InsertCommand.Transaction = transaction;
                    daFFPEN6_TAB1.UpdateCommand.Connection = connection;
                    daFFPEN6_TAB1.UpdateCommand.Transaction = transaction;
                    // The TAB1 rows go second, after the main rows, and within the same
                    // transaction.
                    daFFPEN6_TAB1.Update(tab1Table);

                    transaction.Commit();
                }
                catch (OracleException ex)
                {
                    // A rollback undoes the main rows already sent, so a failing TAB1 write leaves
                    // neither table changed.
                    transaction.Rollback();
                    throw new Exception(ex.Message);
                }
            }
        }

        /// <summary>
        /// Returns the codes of every card with the given form, period date and organisation,
        /// without looking at any report table.
        /// </summary>
        public System.Data.DataTable FindBSVQuery(int form, DateTime perdate, long idorg)
        {
            DataTable res = new DataTable();
            string query =
                " SELECT CARD.CODE " +
                " FROM CARD " +
                " WHERE CARD.FORM = :Form AND " +
                "  CARD.PERDATE = :PerDate AND " +
                "  CARD.IDORG = :IDOrg ";
            using (OracleConnection connection = DBConnect.NewConnect())
            {
                OracleCommand cmd = new OracleCommand(query, connection);
                cmd.Parameters.AddWithValue("Form", form);
                cmd.Parameters.AddWithValue("PerDate", perdate);
                cmd.Parameters.AddWithValue("IDOrg", idorg);
                try
                {
                    OracleDataReader reader = cmd.ExecuteReader();
                    res.Load(reader);
                    reader.Close();
                }
                catch (OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }

            return res;
        }

        /// <summary>
        /// Fills FFPEN6_MAIN with only the rows of one card by adding a WHERE clause to the shared
        /// select text for the duration of the call.
        /// </summary>
        public ZvitData.PFUDS.FFPEN6_MAINDataTable GetFFPEN6_MAINByCode(long cardcode)
        {
            PFUDS ds = new PFUDS();
            using (OracleConnection connection = DBConnect.NewConnect())
            {
                daFFPEN6_MAIN.SelectCommand.Connection = connection;
                string selectText = daFFPEN6_MAIN.SelectCommand.CommandText;
                try
                {
                    // Appending a WHERE clause only works while the stored text has no WHERE or
                    // trailing clause of its own; for example "... FROM X" becomes "... FROM X
                    // WHERE CARDCODE = :CardCode".
                    daFFPEN6_MAIN.SelectCommand.CommandText += " WHERE CARDCODE = :CardCode";
                    daFFPEN6_MAIN.SelectCommand.Parameters.AddWithValue("CardCode", cardcode);
                    daFFPEN6_MAIN.Fill(ds.FFPEN6_MAIN);
                }
                finally
                {
                    // Restoring the text and dropping CardCode in finally leaves GetFFPEN6_MAIN
                    // with its unfiltered query, even when Fill throws.
                    daFFPEN6_MAIN.SelectCommand.CommandText = selectText;
                    if (daFFPEN6_MAIN.SelectCommand.Parameters.Contains("CardCode"))
                        daFFPEN6_MAIN.SelectCommand.Parameters.RemoveAt("CardCode");
                }
            }

            return ds.FFPEN6_MAIN;
        }

        /// <summary>
        /// Reads one card's FFPEN6_TAB1 rows through a separate command, so the shared adapter's
        /// select command is left unchanged.
        /// </summary>
        public ZvitData.PFUDS.FFPEN6_TAB1DataTable GetFFPEN6_TAB1ByCode(long cardcode)
        {
            PFUDS ds = new PFUDS();
            using (OracleConnection connection = DBConnect.NewConnect())
            {
                OracleCommand cmd =
                    new OracleCommand("SELECT * FROM FFPEN6_TAB1 WHERE CARDCODE = :Cardcode", connection);
                cmd.Parameters.AddWithValue("CardCode", cardcode);
                try
                {
                    OracleDataReader reader = cmd.ExecuteReader();
                    ds.FFPEN6_TAB1.Load(reader);
                    reader.Close();
                }
                catch (OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }

            return ds.FFPEN6_TAB1;
        }

        /// <summary>
        /// Fills the FINDANI table, not FINDANI2, so the result has FINDANI's own columns without
        /// the CARD fields that GetFINDANI adds.
        /// </summary>
        public ZvitData.PFUDS.FINDANIDataTable GetFINDANIByCardCode(long cardCode)
        {
            PFUDS ds = new PFUDS();
            using (OracleConnection connection = DBConnect.NewConnect())
            {
                daFINDANI.SelectCommand.Connection = connection;
                daFINDANI.SelectCommand.CommandText =
                    "SELECT * FROM FINDANI WHERE CARDCODE = :CARDCODE";
                // Clearing removes every parameter left on the shared command by the designer or
                // an earlier call, so only CARDCODE is bound. The shared command keeps this text
                // after the call returns, and its earlier parameters are put back.
                OracleParameter[] savedParams = new OracleParameter[daFINDANI.SelectCommand.Parameters.Count];
                daFINDANI.SelectCommand.Parameters.CopyTo(savedParams, 0);
                try
                {
                    daFINDANI.SelectCommand.Parameters.Clear();
                    daFINDANI.SelectCommand.Parameters.AddWithValue("CARDCODE", cardCode);
                    daFINDANI.Fill(ds.FINDANI);
                }
                finally
                {
                    daFINDANI.SelectCommand.Parameters.Clear();
                    // AddRange puts back the same parameter objects captured before clearing,
                    // including IDORG and PerType, which GetFINDANI looks up by name.
                    daFINDANI.SelectCommand.Parameters.AddRange(savedParams);
                }
            }

            return ds.FINDANI;
        }

        /// <summary>
        /// Loads one card's FSPP_TAB1 rows. The shared select command keeps this text and its
        /// single CARDCODE parameter after return, because nothing is restored here.
        /// </summary>
        public PFUDS.FSPP_TAB1DataTable GetFSPP_TAB1ByCardCode(int sppCode)
        {
            PFUDS ds = new PFUDS();
            using (OracleConnection connection = DBConnect.NewConnect())
            {
                daFSPP_TAB1.SelectCommand.Connection = connection;
                daFSPP_TAB1.SelectCommand.CommandText =
                    "SELECT * FROM FSPP_TAB1 WHERE CARDCODE = :CARDCODE";
                // Clearing before adding keeps repeated calls from piling up CARDCODE parameters
                // on the shared command.
                daFSPP_TAB1.SelectCommand.Parameters.Clear();
                daFSPP_TAB1.SelectCommand.Parameters.AddWithValue("CARDCODE", sppCode);
                daFSPP_TAB1.Fill(ds.FSPP_TAB1);
            }

            return ds.FSPP_TAB1;
        }

        /// <summary>
        /// Loads one card's FSPP_MAIN rows and returns them as a DataTable, while the object is
        /// still the typed FSPP_MAIN table of a new PFUDS.
        /// </summary>
        public DataTable GetFSPP_MAINByCardCode(long cardCode)
        {
            PFUDS ds = new PFUDS();
            using (OracleConnection connection = DBConnect.NewConnect())
            {
                daFSPP_MAIN.SelectCommand.Connection = connection;
                // Both the text and a copy of the parameter collection are saved, so the finally
                // block can bring back the exact command that GetFSPP_MAIN uses.
                string selectText = daFSPP_MAIN.SelectCommand.CommandText;
                OracleParameter[] savedParams = new OracleParameter[daFSPP_MAIN.SelectCommand.Parameters.Count];
                daFSPP_MAIN.SelectCommand.Parameters.CopyTo(savedParams, 0);
                try
                {
                    daFSPP_MAIN.SelectCommand.CommandText =
                        "SELECT * FROM FSPP_MAIN WHERE CARDCODE = :CARDCODE";
                    daFSPP_MAIN.SelectCommand.Parameters.Clear();
                    daFSPP_MAIN.SelectCommand.Parameters.AddWithValue("CARDCODE", cardCode);
                    daFSPP_MAIN.Fill(ds.FSPP_MAIN);
                }
                finally
                {
                    daFSPP_MAIN.SelectCommand.CommandText = selectText;
                    daFSPP_MAIN.SelectCommand.Parameters.Clear();
                    daFSPP_MAIN.SelectCommand.Parameters.AddRange(savedParams);
                }
            }

            return ds.FSPP_MAIN;
        }

        /// <summary>
        /// Returns the codes of cards of the given form, date and organisation whose FSPP_TAB1 row
        /// matches all six TAB1 values exactly.
        /// </summary>
        public DataTable FindFSPPQuery(int formCode, DateTime perDate, long idORG, string a2, string a3, string a4, string a5,  DateTime a6,  DateTime a7)
        {
            DataTable res = new DataTable();
            string query =
                "SELECT CARD.CODE FROM FSPP_TAB1, CARD " +
                " WHERE FORM = :Form AND PERDATE = :PerDate " +
                " AND IDORG = :IDOrg AND FSPP_TAB1.CARDCODE = CARD.CODE " +
                " AND FSPP_TAB1.TAB1_A2 = :A2 " +
                " AND FSPP_TAB1.TAB1_A3 = :A3 " +
                " AND FSPP_TAB1.TAB1_A4 = :A4 " +
                " AND FSPP_TAB1.TAB1_A5 = :A5 " +
                " AND FSPP_TAB1.TAB1_A6 = :A6 " +
                "  AND FSPP_TAB1.TAB1_A7 = :A7 ";
            using (OracleConnection connection = DBConnect.NewConnect())
            {
                OracleCommand cmd = new OracleCommand(query, connection);
                cmd.Parameters.AddWithValue("Form", formCode);
                cmd.Parameters.AddWithValue("PerDate", perDate);
                cmd.Parameters.AddWithValue("IDOrg", idORG);
                // The four string arguments are trimmed before binding, so a null in any of them
                // throws a NullReferenceException before the query runs, and stored values with
                // surrounding spaces would not match.
                cmd.Parameters.AddWithValue("A2", a2.Trim());
                cmd.Parameters.AddWithValue("A3", a3.Trim());
                cmd.Parameters.AddWithValue("A4", a4.Trim());
                cmd.Parameters.AddWithValue("A5", a5.Trim());
                // A6 and A7 are bound as full DateTime values and compared with equals, so a
                // stored date with a different time part does not match.
                cmd.Parameters.AddWithValue("A6", a6);
                cmd.Parameters.AddWithValue("A7", a7);
                try
                {
                    OracleDataReader reader = cmd.ExecuteReader();
                    res.Load(reader);
                    reader.Close();
                }
                catch (OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }

            return res;
        }

        /// <summary>
        /// Returns the largest non-zero NUM_REG among FYR_ROZ_MAIN rows for one period type and
        /// organisation, limited to cards of form 968 and rows with IDFORM 899 or N2 equal to
        /// LAB_PLG or PLG_LST.
        /// </summary>
        public int GetMaxPNFSPP(int pertype, long idorg)
        {
            // The initial -1 is always overwritten once the query succeeds, because NVL turns "no
            // matching rows" into 0.
            int res = -1;
            string query =                
                " SELECT NVL(max(FYR_ROZ_MAIN.NUM_REG), 0) max_pn " +
                " FROM FYR_ROZ_MAIN , CARD " +
                " WHERE FYR_ROZ_MAIN.CARDCODE = CARD.CODE " +
                " AND ((FYR_ROZ_MAIN.NUM_REG is not null) and (FYR_ROZ_MAIN.NUM_REG <> 0)) " +
                " AND ((FYR_ROZ_MAIN.IDFORM = 899) OR (FYR_ROZ_MAIN.N2 = 'LAB_PLG') OR (FYR_ROZ_MAIN.N2 = 'PLG_LST')) " +
                " AND CARD.FORM = 968 " +
                " AND CARD.PERTYPE = :PerType " +
                " AND CARD.IDORG = :IDOrg";

            using (OracleConnection connection = DBConnect.NewConnect())
            {
                OracleCommand cmd = new OracleCommand(query, connection);
                cmd.Parameters.AddWithValue("PerType", pertype);
                cmd.Parameters.AddWithValue("IDOrg", idorg);
                try
                {
                    // For example, matching NUM_REG values 3, 7, null and 0 give 7, since null and
                    // 0 are excluded; Convert.ToInt32 throws OverflowException if the maximum
                    // exceeds the int range, and that error is not turned into a plain Exception
                    // here.
                    res = Convert.ToInt32(cmd.ExecuteScalar());
                }
                catch (OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            return res;
        }
    }
}
