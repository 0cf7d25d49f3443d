/*
 * Serves report configuration to a remoting client: report rows in ZRPZVIT, the per-form tree in
 * ZRPHBREPCFG, the per-firm links in ZRPREPCFG, and the item tables ZRPVO, ZRPHBFOPRIV and
 * ZRPHBSPSOST. Apart from ExistReport, which goes through DB.ExecuteScalarNC, each public method
 * opens its own connection with DB.NewConnect and builds a command on it, and both are disposed
 * before it returns, so calls share no state beyond the DB helper. Every write begins a
 * transaction on that connection, commits after the statement and rolls back in its catch. The
 * tree methods load one form's ZRPHBREPCFG rows into memory and walk them by matching a row's NUM
 * against other rows' NUM_PARENT. Comma-separated code lists from callers pass through
 * SafeCodeList before they are put into SQL text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Globalization;
using System.Text;

using PayData;
using static PayData.Reports;
using PayInterface;
using ZvData;
using ZvitServerData;

namespace PayPublishedObjects.Server
{
    /// <summary>
    /// Derives from MarshalByRefObject so that .NET Remoting hands clients a proxy, and every
    /// method below runs on the server side.
    /// </summary>
    internal class PayReports: MarshalByRefObject, IPayReports
    {
        /// <summary>
        /// Returns all ZRPZVIT rows of one firm, ordered by CHARCODE, in the typed report table.
        /// </summary>
        public ZRPZVITDataTable GetReports(long firm)
        {
            ZRPZVITDataTable tbl = new ZRPZVITDataTable();
            string sqlText = String.Empty;
            StringBuilder text = new StringBuilder();

            using (DbConnection conn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(conn))
                {
                    sqlText = @"SELECT CODE, CHARCODE, NAME, PARAM1, PARAM2, REPTYPE, ZVITZRP,
                               ZRPNOTDELETED, NEEDCALCULATIONS, NEEDFONDS, NEEDPOSTINGS, PART, EXPANDED
                        FROM ZRPZVIT WHERE FIRM = :FIRM ORDER BY CHARCODE";
                    
                    text.Append(sqlText);
                    // The firm is bound as the Int64 parameter :FIRM rather than written into the
                    // SQL text.
                    DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                    cmd.CommandText = text.ToString();

                    using (DbDataReader rdr = cmd.ExecuteReader())
                    {
                        // Load reads the reader to the end and fills the typed table, whose
                        // columns take the selected fields by name.
                        tbl.Load(rdr);
                    }
                }
            }

            return tbl;
        }

        /// <summary>
        /// Finds the template rows, those with FIRM = -1, whose CHARCODE the given firm does not
        /// yet have. For example, if firm -1 has codes A, B and C and firm 7 has A and C, the
        /// result for 7 holds only B. Passing -1 returns nothing, because every template row
        /// matches itself in ZV2. The query selects neither CODE nor REPTYPE, so the returned rows
        /// carry no database values for them.
        /// </summary>
        public ZRPZVITDataTable FindLostReports(long firm)
        {
            ZRPZVITDataTable tbl = new ZRPZVITDataTable();
            string sqlText = String.Empty;
            StringBuilder text = new StringBuilder();

            using (DbConnection conn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(conn))
                {
                    sqlText = @"WITH ZV1 AS (SELECT * 
                                         FROM zrpzvit 
                                         WHERE zrpzvit.firm = -1)
                               , ZV2 AS (SELECT * 
                                         FROM zrpzvit 
                                         WHERE zrpzvit.firm = :FIRM)
                            SELECT CHARCODE, 
                                    NAME, 
                                    PARAM1, 
                                    PARAM2, 
                                    ZVITZRP, 
                                    ZRPNOTDELETED, 
                                    NEEDCALCULATIONS, 
                                    NEEDFONDS, 
                                    NEEDPOSTINGS, 
                                    PART, 
                                    EXPANDED 
                            FROM ZV1 
                            WHERE not exists( SELECT 1 
                                              FROM 
                                              ZV2 
                                              WHERE ZV1.charcode = ZV2.charcode)";

                    text.Append(sqlText);
                    // The same :FIRM value drives only ZV2; ZV1 is fixed to -1 in the SQL text.
                    DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                    cmd.CommandText = text.ToString();

                    using (DbDataReader rdr = cmd.ExecuteReader())
                    {
                        tbl.Load(rdr);
                    }
                }
            }

            return tbl;
        }

        /// <summary>
        /// Returns the TMPL text of one report, or an empty string when no row has that CODE or its
        /// TMPL is NULL. UpdReport(int, string) writes the same column.
        /// </summary>
        public string GetTmpl(long code)
        {
            string tmpl = String.Empty;
            string sqlText = String.Empty;
            StringBuilder text = new StringBuilder();

            using (DbConnection conn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(conn))
                {
                    sqlText = @"SELECT TMPL FROM ZRPZVIT WHERE CODE = :CODE";

                    text.Append(sqlText);
                    DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
                    cmd.CommandText = text.ToString();

                    object obj = cmd.ExecuteScalar();

                    // ExecuteScalar gives null when there is no row and DBNull when the column is
                    // NULL; both leave the empty default.
                    if (obj != null && obj != DBNull.Value)
                    {
                        tmpl = Convert.ToString(obj);
                    }
                }
            }

            return tmpl;
        }

        /// <summary>
        /// Inserts one ZRPZVIT row and returns the CODE the database generated for it. The other
        /// columns, TMPL among them, are not set here.
        /// </summary>
        public int AddReport(long firm, string charcode, string name, short param1, short param2, short zvitzrp, short notdeleted,
                             short needcalcs, short needfunds, short needpostings, string part, short expanded)
        {
            long result = 0;
            object obj;

            DbTransaction trans = null;
            // The connection is not in a using block; the finally clause disposes it on every
            // path, including the early return from the catch.
            DbConnection conn = DB.NewConnect();

            try
            {
                trans = DB.BeginTrans(conn);

                using (DbCommand cmd = DB.Instance.GetCommand(trans))
                {
                    cmd.CommandText = @"INSERT INTO ZRPZVIT (FIRM, CHARCODE, NAME, PARAM1, PARAM2, ZVITZRP, 
                         ZRPNOTDELETED, NEEDCALCULATIONS, NEEDFONDS, NEEDPOSTINGS, PART, EXPANDED) 
                      VALUES (:FIRM, :CHARCODE, :NAME, :PARAM1, :PARAM2, :ZVITZRP, :ZRPNOTDELETED, 
                         :NEEDCALCULATIONS, :NEEDFONDS, :NEEDPOSTINGS, :PART, :EXPANDED) returning CODE";

                    // Oracle needs RETURNING ... INTO with a bind variable, so the text gets "
                    // into :CODE" and the value comes back through an output parameter. Other
                    // engines return CODE as a one-row result, which ExecuteScalar reads.
                    if (DB.Instance.DbKind == RDBMS.Oracle)
                    {
                        cmd.CommandText += " into :CODE";
                    }

                    DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                    DB.AddParam(cmd, "CHARCODE", DbType.String).Value = charcode;
                    DB.AddParam(cmd, "NAME", DbType.String).Value = name;
                    DB.AddParam(cmd, "PARAM1", DbType.Int16).Value = param1;
                    DB.AddParam(cmd, "PARAM2", DbType.Int16).Value = param2;
                    DB.AddParam(cmd, "ZVITZRP", DbType.Int16).Value = zvitzrp;
                    DB.AddParam(cmd, "ZRPNOTDELETED", DbType.Int16).Value = notdeleted;
                    DB.AddParam(cmd, "NEEDCALCULATIONS", DbType.Int16).Value = needcalcs;
                    DB.AddParam(cmd, "NEEDFONDS", DbType.Int16).Value = needfunds;
                    DB.AddParam(cmd, "NEEDPOSTINGS", DbType.Int16).Value = needpostings;
                    DB.AddParam(cmd, "PART", DbType.String).Value = part;
                    DB.AddParam(cmd, "EXPANDED", DbType.Int16).Value = expanded;

                    // Branches on the same DbKind test as above, so the command text and the way
                    // CODE is read always match.
                    if (DB.Instance.DbKind != RDBMS.Oracle)
                    {
                        obj = cmd.ExecuteScalar();

                        if (obj != null && obj != DBNull.Value)
                        {
                            result = Convert.ToInt64(obj);
                        }
                    }
                    else
                    {
                        // The output parameter is added after the inputs, and only on the Oracle
                        // path, so the other engines never see a :CODE placeholder.
                        DB.AddParam(cmd, "CODE", DbType.Int64, ParameterDirection.Output);

                        cmd.ExecuteNonQuery();

                        // The output value is available only after ExecuteNonQuery has run.
                        obj = cmd.Parameters["CODE"].Value;
                        
                        if (obj != null && obj != DBNull.Value)
                        {
                            result = Convert.ToInt64(obj);
                        }
                    }
                }

                DB.CommitTrans(trans);
            }
            catch
            {
                // On any failure the transaction is rolled back and no exception reaches the
                // caller; it gets whatever result held at that point, which is 0 if no CODE had
                // been read.
                DB.RollbackTrans(trans);
                return (int)result;
            }
            finally
            {
                conn.Dispose();
            }

            // CODE is held as long and returned cast to int.
            return (int)result;
        }

        /// <summary>
        /// Overwrites every editable column of the row with this CODE except FIRM and TMPL. If no
        /// row matches, the update changes nothing and raises no error. A failure is rolled back
        /// and rethrown.
        /// </summary>
        public void UpdReport(int code, string charcode, string name, short param1, short param2, short zvitzrp, short notdeleted,
                             short needcalcs, short needfunds, short needpostings, string part, short expanded)
        {
            DbTransaction trans = null;

            using (DbConnection conn = DB.NewConnect())
            {
                try
                {
                    trans = DB.BeginTrans(conn);

                    using (DbCommand cmd = DB.Instance.GetCommand(trans))
                    {
                        cmd.CommandText = @"UPDATE ZRPZVIT SET CHARCODE = :CHARCODE, NAME = :NAME, PARAM1 = :PARAM1, PARAM2 = :PARAM2,
                            ZVITZRP = :ZVITZRP, ZRPNOTDELETED = :ZRPNOTDELETED, NEEDCALCULATIONS = :NEEDCALCULATIONS,
                            NEEDFONDS = :NEEDFONDS, NEEDPOSTINGS = :NEEDPOSTINGS, PART = :PART, EXPANDED = :EXPANDED
                            WHERE CODE = :CODE";

                        // CODE arrives as int but is bound as Int64 to match the column type used
                        // in the other queries.
                        DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
                        DB.AddParam(cmd, "CHARCODE", DbType.String).Value = charcode;
                        DB.AddParam(cmd, "NAME", DbType.String).Value = name;
                        DB.AddParam(cmd, "PARAM1", DbType.Int16).Value = param1;
                        DB.AddParam(cmd, "PARAM2", DbType.Int16).Value = param2;
                        DB.AddParam(cmd, "ZVITZRP", DbType.Int16).Value = zvitzrp;
                        DB.AddParam(cmd, "ZRPNOTDELETED", DbType.Int16).Value = notdeleted;
                        DB.AddParam(cmd, "NEEDCALCULATIONS", DbType.Int16).Value = needcalcs;
                        DB.AddParam(cmd, "NEEDFONDS", DbType.Int16).Value = needfunds;
                        DB.AddParam(cmd, "NEEDPOSTINGS", DbType.Int16).Value = needpostings;
                        DB.AddParam(cmd, "PART", DbType.String).Value = part;
                        DB.AddParam(cmd, "EXPANDED", DbType.Int16).Value = expanded;

                        cmd.ExecuteNonQuery();
                    }

                    DB.CommitTrans(trans);
                }
                catch
                {
                    DB.RollbackTrans(trans);
                    throw;
                }
            }
        }

        /// <summary>
        /// Writes only the TMPL column, leaving the rest of the row as it was; this is the write
        /// side of GetTmpl.
        /// </summary>
        public void UpdReport(int code, string tmpl)
        {
            DbTransaction trans = null;

            using (DbConnection conn = DB.NewConnect())
            {
                try
                {
                    trans = DB.BeginTrans(conn);

                    using (DbCommand cmd = DB.Instance.GetCommand(trans))
                    {
                        cmd.CommandText = @"UPDATE ZRPZVIT SET TMPL = :TMPL WHERE CODE = :CODE";

                        DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
                        DB.AddParam(cmd, "TMPL", DbType.String).Value = tmpl;

                        cmd.ExecuteNonQuery();
                    }

                    DB.CommitTrans(trans);
                }
                catch
                {
                    DB.RollbackTrans(trans);
                    throw;
                }
            }
        }

        /// <summary>
        /// Writes only the EXPANDED column. Unlike the other two overloads, a failure here is
        /// rolled back and not rethrown, so the caller gets no sign of it.
        /// </summary>
        public void UpdReport(int code, short expanded)
        {
            DbTransaction trans = null;

            using (DbConnection conn = DB.NewConnect())
            {
                try
                {
                    trans = DB.BeginTrans(conn);

                    using (DbCommand cmd = DB.Instance.GetCommand(trans))
                    {
                        cmd.CommandText = @"UPDATE ZRPZVIT SET EXPANDED = :EXPANDED WHERE CODE = :CODE";

                        DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
                        DB.AddParam(cmd, "EXPANDED", DbType.Int16).Value = expanded;

                        cmd.ExecuteNonQuery();
                    }

                    DB.CommitTrans(trans);
                }
                catch
                {
                    DB.RollbackTrans(trans);
                }
            }
        }

        /// <summary>
        /// Sets PARAM1 to 0 on the two listed report codes for every firm whose ORG row has JUR =
        /// 0, across all firms at once rather than for a single one.
        /// </summary>
        public void HideReports()
        {
            // Each entry already carries its SQL quotes, so joining gives the IN list text
            // 'Z04_S030','Z03_S030'.
            List<string> listCodes = new List<string>() { "'Z04_S030'", "'Z03_S030'" };
            string charCodes = String.Join(",", listCodes.ToArray());

            DbTransaction trans = null;

            using (DbConnection conn = DB.NewConnect())
            {
                try
                {
                    trans = DB.BeginTrans(conn);

                    using (DbCommand cmd = DB.Instance.GetCommand(trans))
                    {
                        // The codes come from the fixed list above, not from a caller, and are
                        // placed in the text directly; the subquery limits the change by ORG.JUR.
                        cmd.CommandText = @"UPDATE ZRPZVIT SET PARAM1 = 0
							WHERE CHARCODE in (" + charCodes + ") and FIRM in (select Code as firm from org WHERE JUR = 0)";

                        cmd.ExecuteNonQuery();
                    }

                    DB.CommitTrans(trans);
                }
                catch (Exception)
                {
                    // Any failure is rolled back and swallowed, so the method never throws from
                    // the update itself.
                    DB.RollbackTrans(trans);
                }
            }
        }

        /// <summary>
        /// Deletes the ZRPZVIT row with this CODE; no other table is touched here. A failure is
        /// rolled back and rethrown.
        /// </summary>
        public void DelReport(int code)
        {
            DbTransaction trans = null;

            using (DbConnection conn = DB.NewConnect())
            {
                try
                {
                    trans = DB.BeginTrans(conn);

                    using (DbCommand cmd = DB.Instance.GetCommand(trans))
                    {
                        cmd.CommandText = @"DELETE FROM ZRPZVIT WHERE CODE = :CODE";

                        DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;

                        cmd.ExecuteNonQuery();
                    }

                    DB.CommitTrans(trans);
                }
                catch
                {
                    DB.RollbackTrans(trans);
                    throw;
                }
            }
        }

        /// <summary>
        /// Returns true when at least one ZRPZVIT row has this CODE. The helper receives the SQL,
        /// the parameter name and the value, and runs the query itself.
        /// </summary>
        public bool ExistReport(int code)
        {
            bool status = false;

            try
            {
                object obj = DB.ExecuteScalarNC("SELECT COUNT(*) FROM ZRPZVIT WHERE CODE = :CODE", "CODE", code);

                if (obj != null && obj != DBNull.Value)
                {
                    // COUNT(*) can come back as different numeric types on different engines, so
                    // it is converted to Int64 before the comparison.
                    status = Convert.ToInt64(obj) > 0;
                }
            }
            catch
            {
                throw;
            }

            return status;
        }

        /// <summary>
        /// Returns the CODE of the firm's report with this CHARCODE, or 0 when none exists. If
        /// several rows match, ExecuteScalar takes the first column of the first row returned.
        /// </summary>
        public long GetReportCD(long firm, string charcode)
        {
            long res = 0;

            using (DbConnection conn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(conn))
                {
                    cmd.CommandText = @"SELECT CODE FROM ZRPZVIT WHERE FIRM = :FIRM AND CHARCODE = :CHARCODE";

                    DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                    DB.AddParam(cmd, "CHARCODE", DbType.String).Value = charcode;

                    object obj = cmd.ExecuteScalar();

                    if (obj != null && obj != DBNull.Value)
                    {
                        res = Convert.ToInt64(obj);
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Runs SQL text supplied by the caller and returns its result as an untyped table. Each
        /// dictionary entry becomes a parameter through DB.AddParamValue; a null dictionary means
        /// no parameters. The body is the same as GetData.
        /// </summary>
        public DataTable GetSchema(string sql, Dictionary<string, object> param)
        {
            DataTable tbl = new DataTable();
            StringBuilder text = new StringBuilder();

            using (DbConnection conn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(conn))
                {
                    text.Append(sql);

                    if (param != null)
                    {
                        foreach (var p in param)
                        {
                            DB.AddParamValue(cmd, p.Key, p.Value);
                        }
                    }

                    cmd.CommandText = text.ToString();

                    using (DbDataReader rdr = cmd.ExecuteReader())
                    {
                        try
                        {
                            tbl.Load(rdr);
                        }
                        catch (Exception ex)
                        {
                            // Only errors raised while Load reads rows are wrapped; errors from
                            // ExecuteReader propagate unchanged. The new exception keeps the
                            // original message behind a fixed prefix but not its type or stack
                            // trace.
                            throw new Exception("Помилка виконання SQL-запиту :\n" + ex.Message);
                        }
                    }
                }
            }

            return tbl;
        }

        /// <summary>
        /// Runs SQL text supplied by the caller with the dictionary's entries as parameters and
        /// returns the rows; a null dictionary means no parameters. It behaves the same as
        /// GetSchema.
        /// </summary>
        public DataTable GetData(string sql, Dictionary<string, object> param)
        {
            DataTable tbl = new DataTable();
            StringBuilder text = new StringBuilder();

            using (DbConnection conn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(conn))
                {
                    text.Append(sql);

                    if (param != null)
                    {
                        foreach (var p in param)
                        {
                            DB.AddParamValue(cmd, p.Key, p.Value);
                        }
                    }

                    cmd.CommandText = text.ToString();

                    using (DbDataReader rdr = cmd.ExecuteReader())
                    {
                        try
                        {
                            tbl.Load(rdr);
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("Помилка виконання SQL-запиту :\n" + ex.Message);
                        }
                    }
                }
            }

            return tbl;
        }

        /// <summary>
        /// Checks that the database answers a trivial query on a fresh connection. The
        /// engine-specific text is needed because Oracle requires FROM dual, Firebird requires a
        /// FROM clause, and PostgreSQL accepts a bare SELECT.
        /// </summary>
        public bool TestConnection()
        {
            bool res = false;
            string sqlText = String.Empty;

            using (DbConnection conn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(conn))
                {
                    switch (DB.Instance.DbKind)
                    {
                        case RDBMS.Firebird:
                            // Firebird's MON$ATTACHMENTS includes the caller's own attachment, so
                            // the count is at least 1 on a working connection.
                            sqlText = "SELECT COUNT(*) FROM MON$ATTACHMENTS";
                            break;
                        case RDBMS.Oracle:
                            sqlText = "SELECT 1 FROM dual";
                            break;
                        case RDBMS.Postgre:
                            sqlText = "SELECT 1";
                            break;
                        // For any other DbKind the text stays empty, no command is executed and
                        // the method returns false.
                        default:
                            break;
                    }

                    if (!string.IsNullOrEmpty(sqlText))
                    {
                        cmd.CommandText = sqlText;

                        object obj = cmd.ExecuteScalar();

                        if (obj != null && obj != DBNull.Value)
                        {
                            // The scalar is converted to Int64 because the engines return the
                            // value as different numeric types.
                            res = Convert.ToInt64(obj) > 0;
                        }
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Lists each form that appears in ZRPHBREPCFG, with its NAME from FORM. The inner join
        /// drops config forms that have no FORM row, and ORDER BY 1 sorts by the CHARCODE column.
        /// </summary>
        public DataTable FillFormsList()
        {
            DataTable tbl = new DataTable();
            string sqlText = String.Empty;
            StringBuilder text = new StringBuilder();

            using (DbConnection conn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(conn))
                {
                    sqlText = @"SELECT DISTINCT(ZHRC.FORM) AS CHARCODE, F.NAME
                         FROM  ZRPHBREPCFG ZHRC JOIN FORM F ON ZHRC.FORM=F.CHARCODE
                         ORDER BY 1";

                    text.Append(sqlText);
                    cmd.CommandText = text.ToString();

                    using (DbDataReader rdr = cmd.ExecuteReader())
                    {
                        tbl.Load(rdr);
                    }
                }
            }

            return tbl;
        }

        /// <summary>
        /// Returns the root rows of one form's tree, those whose NUM_PARENT is NULL. Since every
        /// returned NUM_PARENT is NULL, only NUM sets the order.
        /// </summary>
        public DataTable FillFormParentTabsCfg(string charcode)
        {
            DataTable tbl = new DataTable();
            string sqlText = String.Empty;
            StringBuilder text = new StringBuilder();

            using (DbConnection conn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(conn))
                {
                    sqlText = @"SELECT * 
                        FROM ZRPHBREPCFG
                        WHERE FORM = :FORM AND NUM_PARENT IS NULL
                        ORDER BY NUM_PARENT,NUM";

                    text.Append(sqlText);
                    DB.AddParam(cmd, "FORM", DbType.String).Value = charcode;
                    cmd.CommandText = text.ToString();

                    using (DbDataReader rdr = cmd.ExecuteReader())
                    {
                        tbl.Load(rdr);
                    }
                }
            }

            return tbl;
        }

        /// <summary>
        /// Returns the CODE of every descendant of the node numbered Num in one form, depth first,
        /// so each child's subtree follows that child directly. The node itself is left out when it
        /// has children. When it has none, its own CODE is returned alone. For rows (CODE 10, NUM
        /// 1, root), (11, NUM 2, parent 1), (12, NUM 3, parent 2), (13, NUM 4, parent 1), Num = 1
        /// yields 11, 12 and 13 with 12 right after 11, and Num = 3 yields just 12. orgId plays no
        /// part in the result.
        /// </summary>
        public List<int> FillCodesListFromCfgTree(long orgId, string formCode, int Num)
        {
            DataTable dt = new DataTable();
            string sqlText = String.Empty;
            StringBuilder text = new StringBuilder();

            using (DbConnection conn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(conn))
                {
                    // All of the form's rows are loaded, roots included, so the fallback below can
                    // also find a root by its NUM.
                    sqlText = @"SELECT ch.CODE,ch.num_parent, ch.num,ch.name, ch.DESCRIPTION
                         FROM ZRPHBREPCFG ch
                         WHERE ch.FORM = :FORM 
                         ORDER BY ch.CODE";

                    text.Append(sqlText);
                    DB.AddParam(cmd, "FORM", DbType.String).Value = formCode;
                    cmd.CommandText = text.ToString();

                    using (DbDataReader rdr = cmd.ExecuteReader())
                    {
                        dt.Load(rdr);
                    }
                }
            }

            List<int> lstReps = new List<int>(); //результат

            DataRow[] rows;
            // Filtering runs in memory with DataTable.Select; Num is an int, so the filter text is
            // always a valid number.
            rows = dt.Select("NUM_PARENT = " + Num.ToString());

            if (rows.Length != 0)
            {
                foreach (DataRow row in rows)
                {
                    lstReps.Add(Convert.ToInt32(row["CODE"]));
                    BindNodeRecursive(row, dt, lstReps);
                }
            }
            else if (rows.Length == 0)
            {
                DataRow[] rws;
                rws = dt.Select("NUM = " + Num.ToString());
                // The fallback takes the first row whose NUM equals Num and fails with an index
                // error if no row of the form has that NUM.
                lstReps.Add(Convert.ToInt32(rws[0]["CODE"]));
            }

            return lstReps;
        }

        /// <summary>
        /// Collects the descendants of node Num as FillCodesListFromCfgTree does, but has no
        /// fallback for a childless node. It then returns each collected CODE paired with the CDVO
        /// of this firm's ZRPREPCFG rows. Because of the left join, a code with no config row
        /// appears once with a NULL CDVO, and a code with three rows appears three times.
        /// </summary>
        public DataTable FillDsFromCfgTree(long orgId, string formCode, int Num)
        {
            DataTable dt = new DataTable();
            string sqlText = String.Empty;
            StringBuilder text = new StringBuilder();

            using (DbConnection conn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(conn))
                {
                    // Only non-root rows are loaded. A root's children still match, since their
                    // NUM_PARENT equals the root's NUM.
                    sqlText = @"SELECT ch.CODE,ch.num_parent, ch.num FROM ZRPHBREPCFG ch
                         WHERE ch.FORM = :FORM AND ch.NUM_PARENT IS NOT NULL";

                    text.Append(sqlText);
                    DB.AddParam(cmd, "FORM", DbType.String).Value = formCode;
                    cmd.CommandText = text.ToString();

                    using (DbDataReader rdr = cmd.ExecuteReader())
                    {
                        dt.Load(rdr);
                    }
                }
            }

            List<int> lstReps = new List<int>(); //результат

            DataRow[] rows;
            rows = dt.Select("NUM_PARENT = " + Num.ToString());

            foreach (DataRow row in rows)
            {
                lstReps.Add(Convert.ToInt32(row["CODE"]));
                BindNodeRecursive(row, dt, lstReps);
            }

            // The codes are ints produced here, so joining them gives text such as 11,12 that is
            // fit to place in the IN clause.
            string CodList = String.Empty; //передаем в параметр

            foreach (var cod in lstReps)
            {
                if (string.IsNullOrEmpty(CodList))
                {
                    CodList = cod.ToString();
                }
                else
                {
                    CodList = CodList + "," + cod.ToString();
                }
            }

            if (string.IsNullOrEmpty(CodList))
            {
                // With no descendants, IN (NULL) keeps the SQL valid and matches no row, so the
                // result is empty.
                CodList = "NULL";
            }

            DataTable tbl = new DataTable();
            sqlText = String.Empty;
            text = new StringBuilder();

            using (DbConnection conn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(conn))
                {
                    sqlText = @"SELECT tr.code, cf.cdvo
                         FROM
                            (SELECT ch.CODE FROM ZRPHBREPCFG ch
                             WHERE ch.form = :FORM AND ch.code in (" + CodList + @")) tr
                           LEFT JOIN ZRPREPCFG cf  ON   tr.CODE = cf.HBREP  AND cf.firm=:FIRM";

                    text.Append(sqlText);
                    DB.AddParam(cmd, "FORM", DbType.String).Value = formCode;
                    // FIRM is applied in the ON clause rather than in WHERE, so the left join
                    // keeps codes that have no row for this firm.
                    DB.AddParam(cmd, "FIRM", DbType.Int64).Value = orgId;
                    cmd.CommandText = text.ToString();

                    using (DbDataReader rdr = cmd.ExecuteReader())
                    {
                        tbl.Load(rdr);
                    }
                }
            }

            return tbl;
        }

        /// <summary>
        /// Appends the CODE of every descendant of node to lst, depth first, by selecting rows
        /// whose NUM_PARENT equals the node's NUM. The tree must have no cycles or the recursion
        /// never ends, and NUM must not be null on any visited row, or the filter text is left
        /// incomplete.
        /// </summary>
        private void BindNodeRecursive(System.Data.DataRow node, System.Data.DataTable dtSource, List<int> lst)
        {
            foreach (DataRow nextNode in dtSource.Select("NUM_PARENT=" + node["NUM"]))
            {
                lst.Add(Convert.ToInt32(nextNode["CODE"]));
                BindNodeRecursive(nextNode, dtSource, lst);
            }
        }

        /// <summary>
        /// Keeps only those comma-separated entries that parse as 64-bit integers and writes them
        /// back in invariant form, silently dropping the rest. For example, " 5, x,007" becomes
        /// "5,7". A null or empty input, or one without a valid number, gives an empty string.
        /// </summary>
        private static string SafeCodeList(string list)
        {
            List<string> codes = new List<string>();

            if (!string.IsNullOrEmpty(list))
            {
                foreach (string item in list.Split(','))
                {
                    long value;

                    if (long.TryParse(item.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
                    {
                        codes.Add(value.ToString(CultureInfo.InvariantCulture));
                    }
                }
            }

            return String.Join(",", codes.ToArray());
        }

        /// <summary>
        /// Resolves which item table the ZRPHBREPCFG codes in tabKey refer to, then returns NUM,
        /// NAME and CODE of the rows in that table whose CODE is in cdvoList. ITEM_TYPE 0 selects
        /// ZRPVO, with CHARCODE returned as NUM, 1 selects ZRPHBFOPRIV and 2 selects ZRPHBSPSOST.
        /// Only the first returned row decides the table, even if tabKey lists codes of different
        /// types.
        /// </summary>
        public DataTable FillTbByVoList(string cdvoList, string tabKey)
        {
            DataTable tbl = new DataTable();
            string sqlText = String.Empty;
            string tabname = String.Empty;
            StringBuilder text = new StringBuilder();

            using (DbConnection conn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(conn))
                {
                    sqlText = @" SELECT ITEM_TYPE
                         FROM ZRPHBREPCFG
                         WHERE CODE IN(" + SafeCodeList(tabKey) + ")";

                    text.Append(sqlText);
                    cmd.CommandText = text.ToString();

                    using (DbDataReader rdr = cmd.ExecuteReader())
                    {
                        tbl.Load(rdr);
                    }

                    // Rows[0] requires tabKey to name at least one existing ZRPHBREPCFG row;
                    // otherwise it throws.
                    if (Convert.ToInt32(tbl.Rows[0]["ITEM_TYPE"]) == 0)
                    {
                        tabname = " CHARCODE as NUM,NAME,CODE FROM ZRPVO ";
                    }
                    else if (Convert.ToInt32(tbl.Rows[0]["ITEM_TYPE"]) == 1)
                    {
                        tabname = " NUM,NAME,CODE FROM ZRPHBFOPRIV ";
                    }
                    else if (Convert.ToInt32(tbl.Rows[0]["ITEM_TYPE"]) == 2)
                    {
                        tabname = " NUM,NAME,CODE FROM ZRPHBSPSOST ";
                    }

                    // A fresh table is needed because Load into the old one would merge the new
                    // columns with ITEM_TYPE.
                    tbl = new DataTable();

                    text = new StringBuilder();

                    // The same command object is reused with new text; it has no parameters, since
                    // both code lists are written into the text after SafeCodeList.
                    sqlText = @"SELECT " + tabname + @" 
                         WHERE  CODE IN(" + SafeCodeList(cdvoList) + ")";

                    text.Append(sqlText);
                    cmd.CommandText = text.ToString();

                    using (DbDataReader rdr = cmd.ExecuteReader())
                    {
                        tbl.Load(rdr);
                    }
                }
            }

            return tbl;
        }

        /// <summary>
        /// Returns the item rows that this firm has linked, through ZRPREPCFG, to the ZRPHBREPCFG
        /// codes in hbRepCode. The item table is chosen from the first row's ITEM_TYPE, as in
        /// FillTbByVoList. For ZRPVO and ZRPHBSPSOST the items are also limited to the same firm;
        /// for ZRPHBFOPRIV they are not.
        /// </summary>
        public DataTable FillTbByCodeList(long firm, string hbRepCode)
        {
            DataTable tbl = new DataTable();
            string sqlText = String.Empty;
            string tabname = String.Empty;
            string strCondition = string.Empty;
            StringBuilder text = new StringBuilder();

            using (DbConnection conn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(conn))
                {
                    sqlText = @" SELECT ITEM_TYPE
                         FROM ZRPHBREPCFG
                         WHERE CODE IN(" + SafeCodeList(hbRepCode) + ")";

                    text.Append(sqlText);
                    cmd.CommandText = text.ToString();

                    using (DbDataReader rdr = cmd.ExecuteReader())
                    {
                        tbl.Load(rdr);
                    }

                    if (Convert.ToInt32(tbl.Rows[0]["ITEM_TYPE"]) == 0)
                    {
                        tabname = " CHARCODE as NUM,NAME,CODE FROM ZRPVO Z";
                        // The extra condition is kept apart and appended after the join's ON
                        // clause, so the final text reads ... ON Z.CODE = T.CDVO WHERE Z.FIRM =
                        // :FIRM.
                        strCondition = " WHERE Z.FIRM = :FIRM";
                    }
                    else if (Convert.ToInt32(tbl.Rows[0]["ITEM_TYPE"]) == 1)
                    {
                        tabname = " NUM,NAME,CODE FROM ZRPHBFOPRIV Z";
                    }
                    else if (Convert.ToInt32(tbl.Rows[0]["ITEM_TYPE"]) == 2)
                    {
                        tabname = " NUM,NAME,CODE FROM ZRPHBSPSOST Z";
                        strCondition = " WHERE Z.FIRM = :FIRM";
                    }

                    // Every item table gets the alias Z, which the join and the optional condition
                    // rely on.
                    sqlText = @" SELECT " + tabname + @"
                         INNER JOIN (SELECT zc.CDVO 
                                        FROM ZRPREPCFG zc 
                                             JOIN ZRPHBREPCFG zh ON zc.HBREP = zh.CODE 
                                                                    AND zh.CODE IN(" + SafeCodeList(hbRepCode) + @")
                                        WHERE zc.FIRM = :FIRM) T ON Z.CODE = T.CDVO ";

                    text = new StringBuilder();
                    // Reset for the same reason as in FillTbByVoList: the item rows must not be
                    // loaded into the ITEM_TYPE table.
                    tbl = new DataTable();
                    text.Append(sqlText);

                    if (strCondition != string.Empty)
                    {
                        text.Append(strCondition);
                    }

                    // One :FIRM parameter serves both the subquery and, for types 0 and 2, the
                    // appended condition; it is added only now because the first query had no
                    // parameters.
                    DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                    cmd.CommandText = text.ToString();

                    using (DbDataReader rdr = cmd.ExecuteReader())
                    {
                        tbl.Load(rdr);
                    }
                }
            }

            return tbl;
        }

        /// <summary>
        /// Returns the firm's ZRPREPCFG rows (CDVO, HBREP) that hang on the root node numbered Num
        /// of one form, that is, the one whose NUM_PARENT is NULL.
        /// </summary>
        public DataTable FillParentCdvosFromCfg(long orgId, string formCode, int Num)
        {
            DataTable tbl = new DataTable();
            string sqlText = String.Empty;
            StringBuilder text = new StringBuilder();

            using (DbConnection conn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(conn))
                {
                    sqlText = @"SELECT rcf.CDVO, rcf.HBREP 
                        FROM ZRPREPCFG rcf join ZRPHBREPCFG hcf ON rcf.HBREP=hcf.CODE
                        WHERE rcf.FIRM =:IDORG AND
                              hcf.FORM =:FORM AND
                              hcf.NUM_PARENT IS NULL AND
                              hcf.NUM  =:NUM ";

                    text.Append(sqlText);
                    DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;
                    DB.AddParam(cmd, "FORM", DbType.String).Value = formCode;
                    DB.AddParam(cmd, "NUM", DbType.Int32).Value = Num;
                    cmd.CommandText = text.ToString();

                    using (DbDataReader rdr = cmd.ExecuteReader())
                    {
                        tbl.Load(rdr);
                    }
                }
            }

            return tbl;
        }

        /// <summary>
        /// Returns the descendants of node Num as full rows (code, parent, number, name, item type,
        /// VO type and description) in depth-first order, without the node itself. The copy goes
        /// into a new table with fixed column types instead of the loaded one.
        /// </summary>
        public DataTable BuildTbTree(long orgId, string formCode, int Num)
        {
            DataTable dt = new DataTable();
            string sqlText = String.Empty;
            StringBuilder text = new StringBuilder();

            using (DbConnection conn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(conn))
                {
                    // Roots are left out of the load, but a root's children still match NUM_PARENT
                    // = Num.
                    sqlText = @"SELECT ch.CODE,
                               ch.num_parent, 
                               ch.num, 
                               ch.name, 
                               ch.item_type,
                               ch.vo_type, 
                               ch.description  
                        FROM ZRPHBREPCFG ch
                        WHERE ch.FORM = :FORM AND NUM_PARENT IS NOT NULL";

                    text.Append(sqlText);
                    DB.AddParam(cmd, "FORM", DbType.String).Value = formCode;
                    cmd.CommandText = text.ToString();

                    using (DbDataReader rdr = cmd.ExecuteReader())
                    {
                        dt.Load(rdr);
                    }
                }
            }

            // Fixed int and string columns make the result's schema independent of the provider's
            // column types; assigning a loaded value converts it to the column type.
            DataTable tbl = new DataTable();
            tbl.Columns.Add("CODE", typeof(int));
            tbl.Columns.Add("NUM_PARENT", typeof(int));
            tbl.Columns.Add("NUM", typeof(int));
            tbl.Columns.Add("NAME", typeof(string));
            tbl.Columns.Add("ITEM_TYPE", typeof(int));
            tbl.Columns.Add("VO_TYPE", typeof(int));
            tbl.Columns.Add("DESCRIPTION", typeof(string));

            DataRow[] rows;
            rows = dt.Select("NUM_PARENT = " + Num.ToString());

            foreach (DataRow row in rows)
            {
                DataRow newrow = tbl.NewRow();
                newrow["CODE"] = row["CODE"];
                newrow["NUM_PARENT"] = row["NUM_PARENT"];
                newrow["NUM"] = row["NUM"];
                newrow["NAME"] = row["NAME"];
                newrow["ITEM_TYPE"] = row["ITEM_TYPE"];
                newrow["VO_TYPE"] = row["VO_TYPE"];
                newrow["DESCRIPTION"] = row["DESCRIPTION"];
                tbl.Rows.Add(newrow);

                // Recursing right after adding each child keeps every subtree directly under its
                // parent row in the output.
                BindTreeRecursive(row, dt, tbl);
            }

            return tbl;
        }

        /// <summary>
        /// Copies every descendant of node into tb, depth first, with the same column mapping as
        /// BuildTbTree. It carries the same rules as BindNodeRecursive: no cycles and no null NUM
        /// on visited rows.
        /// </summary>
        private void BindTreeRecursive(DataRow node, DataTable dtSource, DataTable tb)
        {
            foreach (DataRow nextNode in dtSource.Select("NUM_PARENT=" + node["NUM"]))
            {
                DataRow newrow = tb.NewRow();
                newrow["CODE"] = nextNode["CODE"];
                newrow["NUM_PARENT"] = nextNode["NUM_PARENT"];
                newrow["NUM"] = nextNode["NUM"];
                newrow["NAME"] = nextNode["NAME"];
                newrow["ITEM_TYPE"] = nextNode["ITEM_TYPE"];
                newrow["VO_TYPE"] = nextNode["VO_TYPE"];
                newrow["DESCRIPTION"] = nextNode["DESCRIPTION"];
                tb.Rows.Add(newrow);

                BindTreeRecursive(nextNode, dtSource, tb);
            }
        }

        /// <summary>
        /// Returns true when this firm already has a ZRPREPCFG row linking hbRepCode to itemCode.
        /// AddRepTool inserts without this check, so callers can use this first to avoid a
        /// duplicate link.
        /// </summary>
        public bool DoubleRepTool(int hbRepCode, int itemCode, long firm)
        {
            DataTable tbl = new DataTable();
            string sqlText = String.Empty;
            StringBuilder text = new StringBuilder();

            using (DbConnection conn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(conn))
                {
                    sqlText = @"SELECT * 
                        FROM ZRPREPCFG
                        WHERE HBREP =:HBREP
                              AND CDVO =:CDVO
                              AND FIRM =:FIRM";

                    text.Append(sqlText);
                    DB.AddParam(cmd, "HBREP", DbType.Int32).Value = hbRepCode;
                    DB.AddParam(cmd, "CDVO", DbType.Int32).Value = itemCode;
                    DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                    cmd.CommandText = text.ToString();

                    using (DbDataReader rdr = cmd.ExecuteReader())
                    {
                        tbl.Load(rdr);
                    }

                    // Whole rows are loaded only to test whether any exists; any number above zero
                    // counts as true.
                    if (tbl.Rows.Count > 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }            
        }

        /// <summary>
        /// Inserts one ZRPREPCFG link (HBREP, CDVO, FIRM); a failure is rolled back and rethrown.
        /// </summary>
        public void AddRepTool(int hbRepCode, int itemCode, long firm)
        {
            string sqlText = String.Empty;
            StringBuilder text = new StringBuilder();
            DbTransaction trans = null;

            using (DbConnection conn = DB.NewConnect())
            {
                try
                {
                    trans = DB.BeginTrans(conn);

                    using (DbCommand cmd = DB.Instance.GetCommand(trans))
                    {
                        sqlText = @"INSERT INTO ZRPREPCFG(HBREP,CDVO,FIRM)
                        VALUES(:HBREP,:CDVO,:FIRM)";

                        text.Append(sqlText);
                        DB.AddParam(cmd, "HBREP", DbType.Int32).Value = hbRepCode;
                        DB.AddParam(cmd, "CDVO", DbType.Int32).Value = itemCode;
                        DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                        cmd.CommandText = text.ToString();

                        cmd.ExecuteNonQuery();
                    }

                    DB.CommitTrans(trans);
                }
                catch
                {
                    DB.RollbackTrans(trans);
                    throw;
                }
            }
        }

        /// <summary>
        /// Deletes every ZRPREPCFG row with this HBREP, CDVO and FIRM, whether there are none, one
        /// or several; a failure is rolled back and rethrown.
        /// </summary>
        public void DeleteRepTool(int hbRepCode, int itemCode, long firm)
        {
            string sqlText = String.Empty;
            StringBuilder text = new StringBuilder();
            DbTransaction trans = null;

            using (DbConnection conn = DB.NewConnect())
            {
                try
                {
                    trans = DB.BeginTrans(conn);

                    using (DbCommand cmd = DB.Instance.GetCommand(trans))
                    {
                        sqlText = @"DELETE FROM ZRPREPCFG
                        WHERE HBREP =:HBREP
                              AND CDVO =:CDVO
                              AND FIRM =:FIRM";

                        text.Append(sqlText);
                        DB.AddParam(cmd, "HBREP", DbType.Int32).Value = hbRepCode;
                        DB.AddParam(cmd, "CDVO", DbType.Int32).Value = itemCode;
                        DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                        cmd.CommandText = text.ToString();

                        cmd.ExecuteNonQuery();

                    }

                    DB.CommitTrans(trans);
                }
                catch
                {
                    DB.RollbackTrans(trans);
                    throw;
                }
            } 
        }

        /// <summary>
        /// Returns VO_TYPE of the matching ZRPREPCFG row, or -1 when no row matches or the value is
        /// NULL. If there are duplicates, the first row returned is used.
        /// </summary>
        public int GetRepToolEVN(int hbRepCode, int itemCode, long firm)
        {
            int res = -1;
            string sqlText = String.Empty;
            StringBuilder text = new StringBuilder();

            using (DbConnection conn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(conn))
                {
                    sqlText = @"SELECT VO_TYPE
                        FROM ZRPREPCFG
                        WHERE HBREP =:HBREP
                              AND CDVO =:CDVO
                              AND FIRM =:FIRM";

                    text.Append(sqlText);
                    DB.AddParam(cmd, "HBREP", DbType.Int32).Value = hbRepCode;
                    DB.AddParam(cmd, "CDVO", DbType.Int32).Value = itemCode;
                    DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                    cmd.CommandText = text.ToString();

                    object obj = null;
                    obj = cmd.ExecuteScalar();

                    if (obj != null && obj != DBNull.Value)
                    {
                        res = Convert.ToInt32(obj);
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Sets VO_TYPE on every ZRPREPCFG row with this HBREP, CDVO and FIRM; GetRepToolEVN reads
        /// it back. A failure is rolled back and rethrown.
        /// </summary>
        public void SetRepToolEVN(int hbRepCode, int itemCode, long firm, int type)
        {
            string sqlText = String.Empty;
            StringBuilder text = new StringBuilder();
            DbTransaction trans = null;

            using (DbConnection conn = DB.NewConnect())
            {
                try
                {
                    trans = DB.BeginTrans(conn);

                    using (DbCommand cmd = DB.Instance.GetCommand(trans))
                    {
                        sqlText = @"UPDATE ZRPREPCFG
                        SET VO_TYPE = :TYPE
                        WHERE HBREP =:HBREP
                              AND CDVO =:CDVO
                              AND FIRM =:FIRM";

                        text.Append(sqlText);
                        DB.AddParam(cmd, "HBREP", DbType.Int32).Value = hbRepCode;
                        DB.AddParam(cmd, "CDVO", DbType.Int32).Value = itemCode;
                        DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                        // The int type is bound with DbType.Int64.
                        DB.AddParam(cmd, "TYPE", DbType.Int64).Value = type;
                        cmd.CommandText = text.ToString();

                        cmd.ExecuteNonQuery();
                    }

                    DB.CommitTrans(trans);
                }
                catch
                {
                    DB.RollbackTrans(trans);
                    throw;
                }
            }
        }

        /// <summary>
        /// Maps each ZRPVO CODE of the firm to a one-entry dictionary holding its VO_TYPE as the
        /// key and its SORTCODE as the value.
        /// </summary>
        public Dictionary<long, Dictionary<int, int>> GetVoFR(long firm)
        {
            Dictionary<long, Dictionary<int, int>> ordering_fin_res_type = new Dictionary<long, Dictionary<int, int>>();

            long cd;
            int voType, sortCode;

            DataTable tbl = new DataTable();

            using (DbConnection conn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(conn))
                {
                    cmd.CommandText = @"SELECT CODE, VO_TYPE, SORTCODE FROM ZRPVO WHERE FIRM = :FIRM";

                    DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;

                    using (DbDataReader rdr = cmd.ExecuteReader())
                    {
                        tbl.Load(rdr);

                        foreach (DataRow r in tbl.Rows)
                        {
                            // NULL columns become 0. Values go through ToString and Parse, so any
                            // numeric column type the provider returns ends up as long or int.
                            cd = r["CODE"] == DBNull.Value ? 0 : long.Parse(r["CODE"].ToString());
                            voType = r["VO_TYPE"] == DBNull.Value ? 0 : int.Parse(r["VO_TYPE"].ToString());
                            sortCode = r["SORTCODE"] == DBNull.Value ? 0 : int.Parse(r["SORTCODE"].ToString());

                            // Only the first row seen for a CODE is kept; for rows (5, 1, 30) and
                            // (5, 2, 40) the result is 5 mapped to {1: 30}, and the second row is
                            // ignored.
                            if (!ordering_fin_res_type.ContainsKey(cd))
                            {
                                Dictionary<int, int> d = new Dictionary<int, int>();
                                d.Add(voType, sortCode);
                                ordering_fin_res_type.Add(cd, d);
                            }
                        }
                    }
                }
            }

            return ordering_fin_res_type;
        }
    }
}
