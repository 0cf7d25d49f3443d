/*
 * Reads and maintains fund definitions in ZRPFUND for a firm, and reads one person's calculated
 * fund rows from ZRPCALCFUND joined to their fund. Each method opens its own connection and
 * command inside using blocks, binds named colon-prefixed parameters, and either loads a reader
 * into a typed DataTable or executes a single statement, so nothing is kept between calls. Inserts
 * get the new CODE back one way on Oracle and another way on other databases. Updates and deletes
 * run inside a transaction that is committed on success, or rolled back and rethrown on failure. A
 * fund's CODE links the two tables through ZRPCALCFUND.CDFD, and that link is what the reference
 * check counts.
 */
using PayInterface;
using System;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Collections.Concurrent;
using ZvitServerData;
using ZvData;
using PayData;
using static PayData.Funds;
using System.Linq;

namespace PayPublishedObjects.Server
{
    /// <summary>
    /// Derives from MarshalByRefObject, so callers in another application domain reach it through a
    /// proxy and each call runs here; it has no fields, so every call stands alone.
    /// </summary>
    class PayFunds : MarshalByRefObject, IPayFunds
    {
        /// <summary>
        /// Returns all funds of the firm ordered by SORTCODE; a firm with no funds yields an empty
        /// table rather than null.
        /// </summary>
        public FUNDSDataTable GetFunds(long firm)
        {
            FUNDSDataTable tb = new FUNDSDataTable();
            string sql = string.Empty;
            StringBuilder sql_text = new StringBuilder();

            #region Заполняем таблицу фондов
            using (DbConnection con = DB.NewConnect())
            using (DbCommand cmd = DB.Instance.GetCommand(con))
            {
                #region SQL
                // ISCHANGE is selected as the constant 0, so every row read here starts with that
                // column at zero.
                sql = @"SELECT CODE, NUM, CHARCODE, NAME, METHOD, CM_SYS, PARAM1, PARAM2,
                               TYPEPOSTING, USECLASS8, DT_BEG, DT_END, 0 ISCHANGE
                        FROM ZRPFUND
                        WHERE FIRM = :FIRM
                        ORDER BY SORTCODE";
                sql_text.Append(sql);
                #endregion

                #region Параметры
                DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                #endregion

                // выполняем запрос
                cmd.CommandText = sql_text.ToString();
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    // Load fills the typed table from the reader's columns, and the reader is
                    // closed before the connection is disposed.
                    tb.Load(reader);
                }
            }
            #endregion

            return tb;
        }

        /// <summary>
        /// Inserts one fund for the firm and returns the CODE the database assigned to it; neither
        /// CODE nor SORTCODE is supplied here.
        /// </summary>
        public int AddFund(long firm, string charcode, string name, int method, int cm_sys, int param1, int param2,
                           int typeposting, int useclass8, DateTime dt_beg, DateTime dt_end)
        {
            long fund_code = 0;
            object obj;

            using (DbConnection con = DB.NewConnect())
            using (DbCommand cmd = DB.Instance.GetCommand(con))
            {
                // RETURNING CODE hands back the generated key, but Oracle needs it bound INTO an
                // output parameter, so " into :CODE" is appended only for that database kind.
                cmd.CommandText = @"INSERT INTO ZRPFUND (FIRM, CHARCODE, NAME, METHOD, CM_SYS, PARAM1, PARAM2, TYPEPOSTING, USECLASS8, DT_BEG, DT_END)
                      VALUES (:FIRM, :CHARCODE, :NAME, :METHOD, :CM_SYS, :PARAM1, :PARAM2, :TYPEPOSTING, :USECLASS8, :DT_BEG, :DT_END) returning CODE";
                if (DB.Instance.DbKind == RDBMS.Oracle)
                    cmd.CommandText += " into :CODE";

                DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                DB.AddParam(cmd, "CHARCODE", DbType.String).Value = charcode;
                DB.AddParam(cmd, "NAME", DbType.String).Value = name;
                DB.AddParam(cmd, "METHOD", DbType.Int32).Value = method;
                DB.AddParam(cmd, "CM_SYS", DbType.Int32).Value = cm_sys;
                DB.AddParam(cmd, "PARAM1", DbType.Int32).Value = param1;
                DB.AddParam(cmd, "PARAM2", DbType.Int32).Value = param2;
                DB.AddParam(cmd, "TYPEPOSTING", DbType.Int32).Value = typeposting;
                DB.AddParam(cmd, "USECLASS8", DbType.Int32).Value = useclass8;
                Service.AddDateParam(cmd, "DT_BEG", dt_beg);
                Service.AddDateParam(cmd, "DT_END", dt_end);

                if (DB.Instance.DbKind != RDBMS.Oracle)
                {
                    // On other databases the generated CODE arrives as the scalar result of the
                    // insert itself.
                    obj = cmd.ExecuteScalar();
                    if (obj != null && obj != DBNull.Value)
                        fund_code = Convert.ToInt64(obj);
                }
                else
                {
                    // The output parameter is added after the text is built and before execution,
                    // so :CODE in the INTO clause has a binding; its value is then read back from
                    // the parameter collection.
                    DB.AddParam(cmd, "CODE", DbType.Int64, ParameterDirection.Output);
                    cmd.ExecuteNonQuery();
                    obj = cmd.Parameters["CODE"].Value;
                    if (obj != null && obj != DBNull.Value)
                        fund_code = Convert.ToInt64(obj);
                }
            }
            // If no value came back, fund_code stays 0 and the caller receives 0; the long is
            // narrowed to int to match the return type.
            return (int)fund_code;
        }

        /// <summary>
        /// Overwrites every editable column of the fund identified by code; a code that matches no
        /// row changes nothing and raises no error here.
        /// </summary>
        public void UpdFund(int code, string charcode, string name, int method, int cm_sys, int param1,
                            int param2, int typeposting, int useclass8, DateTime dt_beg, DateTime dt_end)
        {
            DbTransaction tr = null;
            using (DbConnection con = DB.NewConnect())
            {
                try
                {
                    tr = DB.BeginTrans(con);
                    using (DbCommand cmd = DB.Instance.GetCommand(tr))
                    {
                        cmd.CommandText = @"UPDATE ZRPFUND SET CHARCODE = :CHARCODE, NAME = :NAME, METHOD = :METHOD,
                                           CM_SYS = :CM_SYS, PARAM1 = :PARAM1, PARAM2 = :PARAM2,
                                           TYPEPOSTING = :TYPEPOSTING, USECLASS8 = :USECLASS8,
                                           DT_BEG = :DT_BEG, DT_END = :DT_END
                            WHERE CODE = :CODE";

                        DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
                        DB.AddParam(cmd, "CHARCODE", DbType.String).Value = charcode;
                        DB.AddParam(cmd, "NAME", DbType.String).Value = name;
                        DB.AddParam(cmd, "METHOD", DbType.Int32).Value = method;
                        DB.AddParam(cmd, "CM_SYS", DbType.Int32).Value = cm_sys;
                        DB.AddParam(cmd, "PARAM1", DbType.Int32).Value = param1;
                        DB.AddParam(cmd, "PARAM2", DbType.Int32).Value = param2;
                        DB.AddParam(cmd, "TYPEPOSTING", DbType.Int32).Value = typeposting;
                        DB.AddParam(cmd, "USECLASS8", DbType.Int32).Value = useclass8;
                        Service.AddDateParam(cmd, "DT_BEG", dt_beg);
                        // The fund dates go through Service.AddDateParam, while GetCalcFunds binds
                        // its date directly as DbType.DateTime.
                        Service.AddDateParam(cmd, "DT_END", dt_end);
                        cmd.ExecuteNonQuery();
                    }
                    // The commit is reached only if the update ran without an exception; otherwise
                    // the catch rolls back and rethrows the original exception unchanged.
                    DB.CommitTrans(tr);
                }
                catch (Exception)
                {
                    DB.RollbackTrans(tr);
                    throw;
                }
            }
        }

        /// <summary>
        /// Deletes the fund row by code in its own transaction; ZRPCALCFUND rows that point to it
        /// through CDFD are not touched by this code, and ChkFundCalc reports whether any such rows
        /// exist.
        /// </summary>
        public void DelFund(int code)
        {
            DbTransaction tr = null;
            using (DbConnection con = DB.NewConnect())
            {
                try
                {
                    tr = DB.BeginTrans(con);
                    using (DbCommand cmd = DB.Instance.GetCommand(tr))
                    {
                        cmd.CommandText = @"DELETE FROM ZRPFUND WHERE CODE = :CODE";
                        DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
                        cmd.ExecuteNonQuery();
                    }
                    DB.CommitTrans(tr);
                }
                catch (Exception)
                {
                    DB.RollbackTrans(tr);
                    throw;
                }
            }
        }

        /// <summary>
        /// Counts the ZRPCALCFUND rows whose CDFD equals code; for example, a count of 3 gives true
        /// and a count of 0 gives false.
        /// </summary>
        public bool ChkFundCalc(long firm, int code)
        {
            bool res = false;

            using (DbConnection con = DB.NewConnect())
            using (DbCommand cmd = DB.Instance.GetCommand(con))
            {
                cmd.CommandText = @"SELECT count(*) FROM ZRPCALCFUND WHERE CDFD = :CODE";
                DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
                object obj = cmd.ExecuteScalar();
                // A null or DBNull scalar leaves the result at false.
                if (obj != null && obj != DBNull.Value)
                    res = Convert.ToInt64(obj) > 0;
            }

            return res;
        }

        /// <summary>
        /// Returns one person's calculated fund rows for one reporting date, each carrying the
        /// fund's CHARCODE and NAME.
        /// </summary>
        public CALCFUNDDataTable GetCalcFunds(int person, DateTime dt_rp)
        {
            CALCFUNDDataTable tb = new CALCFUNDDataTable();
            string sql = string.Empty;
            StringBuilder sql_text = new StringBuilder();

            #region Заполняем таблицу рассчетных фондов
            using (DbConnection con = DB.NewConnect())
            using (DbCommand cmd = DB.Instance.GetCommand(con))
            {
                #region SQL
                // The comma join keeps only rows whose CDFD matches an existing fund, so a
                // calculation row whose fund was deleted is left out. DT_RP must equal dt_rp
                // exactly, and rows come back in the same SORTCODE order that GetFunds uses.
                sql = @"SELECT ZRPCALCFUND.CODE, ZRPCALCFUND.IDPERS, ZRPCALCFUND.DT_RP,
                               ZRPCALCFUND.DT_UP, ZRPCALCFUND.CDFD, ZRPCALCFUND.RSUM,
                               ZRPCALCFUND.RSUMCALC, ZRPCALCFUND.RSUM1, ZRPCALCFUND.RPERCENT,
                               ZRPCALCFUND.EXTSUM, ZRPCALCFUND.RPERCENT1, ZRPCALCFUND.HAND,
                               ZRPFUND.CHARCODE, ZRPFUND.NAME
                        FROM ZRPCALCFUND, ZRPFUND
                        WHERE ZRPCALCFUND.CDFD = ZRPFUND.CODE
                          AND ZRPCALCFUND.IDPERS = :IDPERS
                          AND ZRPCALCFUND.DT_RP = :DT_RP
                        ORDER BY ZRPFUND.SORTCODE";
                sql_text.Append(sql);
                #endregion

                #region Параметры
                DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = person;
                DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dt_rp;
                #endregion

                // выполняем запрос
                cmd.CommandText = sql_text.ToString();
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    tb.Load(reader);
                }
            }
            #endregion

            return tb;
        }
    }
}
