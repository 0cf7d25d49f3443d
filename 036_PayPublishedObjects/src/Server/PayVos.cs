/*
 * Reads and writes VO rows in ZRPVO, their groups, their single-value parameters in ZRPVOPARAMS,
 * their multi-value parameters in ZRPVOMULTYPARAMS, and the calculation rows in ZRPCALCVO, using
 * SQL with named :NAME placeholders. The class has no fields, so each call works only from its
 * arguments and the database, and calls can come in any order. Reads load a typed DataTable
 * straight from a reader. Inserts, updates and deletes of ZRPVO rows, and deletes of single
 * parameters, run between DB.BeginTrans and either DB.CommitTrans or DB.RollbackTrans. Rows with
 * FIRM = -1 serve as a reference set: GetVosGroup merges them with a firm's own groups, and
 * FindLostVOs and FindLostVOParams list the ones a firm lacks, matched by CHARCODE.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Text;
using static PayData.Vos;
using PayInterface;
using ZvData;

namespace PayPublishedObjects.Server
{
    /// <summary>
    /// Deriving from MarshalByRefObject lets a client in another application domain or process call
    /// these IPayVos methods on the server's instance by reference instead of getting a copy of the
    /// object. Every method that builds its own command wraps the connection and the command in
    /// using blocks, so both are disposed even when a call throws.
    /// </summary>
    class PayVos : MarshalByRefObject, IPayVos
    {
        /// <summary>
        /// Получить список ВО
        /// </summary>
        public VOSDataTable GetVos(long firm)
        {
            // A code of 0 makes the overload below leave out the CODE filter, so every VO of the
            // firm is returned, sorted by SORTCODE.
            return GetVos(firm, 0);
        }

        /// <summary>
        /// Получить список ВО
        /// </summary>
        public VOSDataTable GetVos(long firm, long code)
        {
            VOSDataTable dt = new VOSDataTable();

            string sql = string.Empty;
            StringBuilder sb = new StringBuilder();

            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    // The constant column 0 ISCHANGE gives every loaded row 0 in that column. Only
                    // the firm's own rows are read; FIRM = -1 rows are not merged in here, unlike
                    // GetVosGroup.
                    sql = @"SELECT CODE, NUM, CHARCODE, NAME, METHOD, CM_SYS, VO_TYPE, SORTCODE, CD_GROUP, PARAM1, PARAM2,
                             PARAM3, PARAM4, TYPEPOSTING, MAKEFUTURE, USECLASS8, DT_BEG, DT_END, 0 ISCHANGE, EXPLAIN
                        FROM ZRPVO
                        WHERE FIRM = :FIRM ";
                    // Example: GetVos(5, 12) yields WHERE FIRM = :FIRM AND CODE = :CODE with 5 and
                    // 12 bound, while GetVos(5, 0) leaves the filter off. CODE is bound only when
                    // its placeholder is in the text, and the ORDER BY clause has to be appended
                    // after the optional filter.
                    if (code != 0)
                    {
                        sql += " AND  CODE = :CODE";
                        DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
                    }
                    sql += " ORDER BY SORTCODE";

                    sb.Append(sql);

                    DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;

                    cmd.CommandText = sb.ToString();
                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        // Load fills the typed table from the reader's columns, matched by name;
                        // an empty result leaves a table with no rows, never null.
                        dt.Load(reader);
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Получить список групп ВО
        /// </summary>
        public VOGROUPDataTable GetVosGroup(long firm)
        {
            VOGROUPDataTable dt = new VOGROUPDataTable();

            string sql = string.Empty;
            StringBuilder sb = new StringBuilder();

            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    // Returns the shared FIRM = -1 groups together with the firm's own in one
                    // list, sorted by NUM and then by CODE, so groups with the same NUM come in a
                    // fixed order.
                    sql = @"SELECT CODE, NUM, NAME, VO_TYPE FROM ZRPVOGROUP WHERE ZRPVOGROUP.FIRM = -1 OR ZRPVOGROUP.FIRM = :FIRM ORDER BY NUM, CODE";

                    sb.Append(sql);

                    DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;

                    cmd.CommandText = sb.ToString();
                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        dt.Load(reader);
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Получить параметры ВО
        /// </summary>
        public VOPARAMDataTable GetVosParam(long firm)
        {
            VOPARAMDataTable dt = new VOPARAMDataTable();

            string sql = string.Empty;
            StringBuilder sb = new StringBuilder();

            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    // Returns the single-value parameters of all VOs of the firm at once; callers
                    // pick one VO's rows by CDVO. There is no ORDER BY, so the row order is
                    // whatever the database yields.
                    sql = @"SELECT CDVO, CD_PARAM, VAL_PARAM FROM ZRPVOPARAMS WHERE FIRM = :FIRM";
                    sb.Append(sql);

                    DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                    cmd.CommandText = sb.ToString();

                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        dt.Load(reader);
                    }
                }
            }
            return dt;
        }


        /// <summary>
        /// Получить множественные параметры ВО
        /// </summary>
        public VOPARAMDataTable GetVosMultyParam(long firm, int cdvo, short cd_param)
        {
            VOPARAMDataTable dt = new VOPARAMDataTable();

            string sql = string.Empty;
            StringBuilder sb = new StringBuilder();

            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    // All three keys are required, so only the values of one parameter of one VO
                    // are read, one row for each stored value. SaveVosMultyParam writes these rows
                    // and DeleteVosMultyParam clears them.
                    sql = @"SELECT CDVO, CD_PARAM, VAL_PARAM FROM ZRPVOMULTYPARAMS WHERE FIRM = :FIRM AND CD_PARAM = :CD_PARAM AND CDVO = :CDVO";
                    sb.Append(sql);

                    DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                    DB.AddParam(cmd, "CD_PARAM", DbType.Int16).Value = cd_param;
                    DB.AddParam(cmd, "CDVO", DbType.Int32).Value = cdvo;
                    cmd.CommandText = sb.ToString();

                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        dt.Load(reader);
                    }
                }
            }
            return dt;
        }


        /// <summary>
        /// Удалить множественные параметры ВО
        /// </summary>
        public void DeleteVosMultyParam(long firm, int cdvo, short cd_param)
        {
            string sql = string.Empty;
            StringBuilder sb = new StringBuilder();

            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    try
                    {
                        // Removes every stored value for this FIRM, CD_PARAM and CDVO triple at
                        // once; when no row matches, the DELETE changes nothing.
                        sql = @"DELETE FROM ZRPVOMULTYPARAMS WHERE FIRM = :FIRM AND CD_PARAM = :CD_PARAM AND CDVO = :CDVO";
                        sb.Append(sql);

                        DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                        DB.AddParam(cmd, "CD_PARAM", DbType.Int16).Value = cd_param;
                        DB.AddParam(cmd, "CDVO", DbType.Int32).Value = cdvo;
                        cmd.CommandText = sb.ToString();

                        cmd.ExecuteNonQuery();

                    }
                    catch (Exception ex)
                    {
                        // Errors are logged and then passed on to the caller.
                        MELVILIA.Config.Logger.LogException("DeleteVosMultyParam", ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Поиск ВО, которых нет в системном каталоге
        /// </summary>
        public VOSDataTable FindLostVOs(long firm)
        {
            VOSDataTable dt = new VOSDataTable();

            string sql = string.Empty;
            StringBuilder sb = new StringBuilder();

            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    // ZV1 holds the FIRM = -1 VOs and ZV2 the firm's own; a ZV1 row is returned
                    // when no ZV2 row has the same CHARCODE, and CODE is not compared. Example: if
                    // the FIRM = -1 set has CHARCODE A and B and the firm has only A, just the row
                    // for B comes back. CODE and ISCHANGE are not selected, so those columns get
                    // no value from the reader, and NUM, the PARAM values and the dates are those
                    // of the FIRM = -1 row.
                    sql = @"WITH ZV1 AS (SELECT * 
                                         FROM zrpvo
                                         WHERE zrpvo.firm = -1)
                               , ZV2 AS (SELECT * 
                                         FROM zrpvo
                                         WHERE zrpvo.firm = :FIRM)
                            SELECT  NUM,
                                    CHARCODE,
                                    NAME,
                                    METHOD,
                                    VO_TYPE,
                                    CD_GROUP,
                                    CM_SYS,
                                    SORTCODE,
                                    PARAM1,
                                    PARAM2,
                                    PARAM3,
                                    PARAM4,
                                    TYPEPOSTING,
                                    MAKEFUTURE,
                                    USECLASS8,
                                    DT_BEG,
                                    DT_END,
                                    EXPLAIN
                            FROM ZV1 
                            WHERE not exists( SELECT 1 
                                              FROM 
                                              ZV2 
                                              WHERE ZV1.charcode = ZV2.charcode)";

                    sb.Append(sql);


                    DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;

                    cmd.CommandText = sb.ToString();
                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        dt.Load(reader);
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Сохранить множественные параметры ВО
        /// </summary>
        public void SaveVosMultyParam(long firm, int cdvo, short cd_param, string param_value)
        {
            // A null or empty string inserts nothing and opens no connection.
            if (string.IsNullOrEmpty(param_value))
                return;

            string sql = string.Empty;
            StringBuilder sb = new StringBuilder();

            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    try
                    {
                        // One command with four parameters is prepared once and run for each
                        // value; VAL_PARAM is typed Int32 because each piece is parsed to an int
                        // before it is bound.
                        sql = @"INSERT INTO ZRPVOMULTYPARAMS (FIRM, CD_PARAM, CDVO, VAL_PARAM) values (:FIRM, :CD_PARAM, :CDVO, :VAL_PARAM)";
                        sb.Append(sql);

                        DB.AddParam(cmd, "FIRM", DbType.Int64);
                        DB.AddParam(cmd, "CD_PARAM", DbType.Int16);
                        DB.AddParam(cmd, "CDVO", DbType.Int32);
                        DB.AddParam(cmd, "VAL_PARAM", DbType.Int32);
                        cmd.CommandText = sb.ToString();

                        // Example: "3,abc, 7" splits into "3", "abc" and " 7"; int.TryParse
                        // accepts surrounding white space, so 3 and 7 are inserted and abc is
                        // skipped without an error. Nothing is deleted first, so existing values
                        // for the triple stay; DeleteVosMultyParam clears them when the whole set
                        // is to be replaced.
                        string[] vals = param_value.Split(',');
                        int n = 0;

                        // All rows are inserted with the same command and without a transaction.
                        // If one insert fails, the rows already inserted stay, the rest are not
                        // attempted, and the error is logged and passed on to the caller.
                        foreach (string val in vals)
                        {
                            if (int.TryParse(val, out n))
                            {
                                cmd.Parameters["FIRM"].Value = firm;
                                cmd.Parameters["CD_PARAM"].Value = cd_param;
                                cmd.Parameters["CDVO"].Value = cdvo;
                                // Only VAL_PARAM differs between passes; the three key values are
                                // the same arguments on each pass.
                                cmd.Parameters["VAL_PARAM"].Value = n;

                                cmd.ExecuteNonQuery();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MELVILIA.Config.Logger.LogException("SaveVosMultyParam", ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Получить список параметров ВО
        /// </summary>
        public VOPARAMTYPEDataTable GetVosParamType()
        {
            VOPARAMTYPEDataTable dt = new VOPARAMTYPEDataTable();

            string sql = string.Empty;
            var sb = new StringBuilder();

            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    // Reads the whole ZRPHBVOPARAMS list with no parameters and no firm filter, so
                    // every firm gets the same rows.
                    sql = @"SELECT CODE, PTYPE, NAME FROM ZRPHBVOPARAMS";
                    sb.Append(sql);

                    cmd.CommandText = sb.ToString();
                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        dt.Load(reader);
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Создать ВО (возвращает код нового ВО при успехе)
        /// </summary>
        public int AddVo(long firm, string charcode, string name, int method, int cm_sys, int type, int group, int sortcode
            , int param1, int param2, int param3, int param4, int makefuture, int typeposting, int useclass8, DateTime dt_beg, DateTime dt_end)
        {
            // Stays 0 unless the insert hands back a code, so 0 is what callers receive whenever
            // the insert fails.
            long newCode = 0;

            DbTransaction tr = null;
            using (DbConnection con = DB.NewConnect())
            {
                try
                {
                    tr = DB.BeginTrans(con);

                    using (DbCommand cmd = DB.Instance.GetCommand(tr))
                    {
                        // CODE and NUM are not in the column list; CODE is taken from the database
                        // through the RETURNING clause.
                        cmd.CommandText = @"INSERT INTO ZRPVO (FIRM, CHARCODE, NAME, METHOD, CM_SYS, VO_TYPE, CD_GROUP, SORTCODE, PARAM1, PARAM2, PARAM3, PARAM4, MAKEFUTURE, TYPEPOSTING, USECLASS8, DT_BEG, DT_END)
                      VALUES (:FIRM, :CHARCODE, :NAME, :METHOD, :CM_SYS, :VO_TYPE, :CD_GROUP, :SORTCODE, :PARAM1, :PARAM2, :PARAM3, :PARAM4, :MAKEFUTURE, :TYPEPOSTING, :USECLASS8, :DT_BEG, :DT_END) returning CODE";

                        // On Oracle the text becomes returning CODE into :CODE and the new code
                        // arrives in an output parameter; on any other database kind the RETURNING
                        // row is read as the scalar result of ExecuteScalar.
                        if (DB.Instance.DbKind == ZvitServerData.RDBMS.Oracle)
                            cmd.CommandText += " into :CODE";

                        DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                        DB.AddParam(cmd, "CHARCODE", DbType.String).Value = charcode;
                        DB.AddParam(cmd, "NAME", DbType.String).Value = name;
                        DB.AddParam(cmd, "METHOD", DbType.Int32).Value = method;
                        DB.AddParam(cmd, "CM_SYS", DbType.Int32).Value = cm_sys;
                        DB.AddParam(cmd, "VO_TYPE", DbType.Int32).Value = type;
                        DB.AddParam(cmd, "CD_GROUP", DbType.Int32).Value = group;
                        DB.AddParam(cmd, "SORTCODE", DbType.Int32).Value = sortcode;
                        DB.AddParam(cmd, "PARAM1", DbType.Int32).Value = param1;
                        DB.AddParam(cmd, "PARAM2", DbType.Int32).Value = param2;
                        DB.AddParam(cmd, "PARAM3", DbType.Int32).Value = param3;
                        DB.AddParam(cmd, "PARAM4", DbType.Int32).Value = param4;
                        DB.AddParam(cmd, "MAKEFUTURE", DbType.Int32).Value = makefuture;
                        DB.AddParam(cmd, "TYPEPOSTING", DbType.Int32).Value = typeposting;
                        DB.AddParam(cmd, "USECLASS8", DbType.Int32).Value = useclass8;

                        Service.AddDateParam(cmd, "DT_BEG", dt_beg);
                        Service.AddDateParam(cmd, "DT_END", dt_end);

                        object obj;
                        if (DB.Instance.DbKind != ZvitServerData.RDBMS.Oracle)
                        {
                            obj = cmd.ExecuteScalar();
                            // A null or DBNull result leaves newCode at 0, yet the transaction
                            // still commits, so the row can exist while the method returns 0.
                            if ((obj != null) && (obj != DBNull.Value))
                                newCode = Convert.ToInt64(obj);
                        }
                        else
                        {
                            // The output parameter is added only on this path and after all the
                            // inputs, because only the Oracle text contains a :CODE placeholder.
                            DB.AddParam(cmd, "CODE", DbType.Int64, System.Data.ParameterDirection.Output);
                            cmd.ExecuteNonQuery();

                            obj = cmd.Parameters["CODE"].Value;
                            if ((obj != null) && (obj != DBNull.Value))
                                newCode = Convert.ToInt64(obj);
                        }
                    }
                    // Commit runs only after the code has been read, so an exception in either
                    // path reaches the catch before anything is committed.
                    DB.CommitTrans(tr);
                }
                catch
                {
                    // The exception is not rethrown: after the rollback the method returns 0, so a
                    // return of 0 is the only sign of failure.
                    DB.RollbackTrans(tr);
                }
            }
            return (int)newCode;
        }

        /// <summary>
        /// Создать ВО с установкой кода вручную (возвращает код нового ВО при успехе)
        /// </summary>
        public int AddVo(long firm, string charcode, string name, int num, int method, int cm_sys, int type, int group, int sortcode
            , int param1, int param2, int param3, int param4, int makefuture, int typeposting, int useclass8, DateTime dt_beg, DateTime dt_end)
        {
            // Same flow as the first AddVo, except that the caller supplies NUM, which is bound as
            // Int16, and the returned code is converted straight to int.
            int newCode = 0;

            DbTransaction tr = null;
            using (DbConnection con = DB.NewConnect())
            {
                try
                {
                    tr = DB.BeginTrans(con);

                    using (DbCommand cmd = DB.Instance.GetCommand(tr))
                    {
                        cmd.CommandText = @"INSERT INTO ZRPVO (FIRM, CHARCODE, NAME, NUM, METHOD, CM_SYS, VO_TYPE, CD_GROUP, SORTCODE, PARAM1, PARAM2, PARAM3, PARAM4, MAKEFUTURE, TYPEPOSTING, USECLASS8, DT_BEG, DT_END)
                      VALUES (:FIRM, :CHARCODE, :NAME, :NUM, :METHOD, :CM_SYS, :VO_TYPE, :CD_GROUP, :SORTCODE, :PARAM1, :PARAM2, :PARAM3, :PARAM4, :MAKEFUTURE, :TYPEPOSTING, :USECLASS8, :DT_BEG, :DT_END) returning CODE";

                        if (DB.Instance.DbKind == ZvitServerData.RDBMS.Oracle)
                            cmd.CommandText += " into :CODE";

                        DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                        DB.AddParam(cmd, "CHARCODE", DbType.String).Value = charcode;
                        DB.AddParam(cmd, "NAME", DbType.String).Value = name;
                        DB.AddParam(cmd, "METHOD", DbType.Int32).Value = method;
                        DB.AddParam(cmd, "NUM", DbType.Int16).Value = num;
                        DB.AddParam(cmd, "CM_SYS", DbType.Int32).Value = cm_sys;
                        DB.AddParam(cmd, "VO_TYPE", DbType.Int32).Value = type;
                        DB.AddParam(cmd, "CD_GROUP", DbType.Int32).Value = group;
                        DB.AddParam(cmd, "SORTCODE", DbType.Int32).Value = sortcode;
                        DB.AddParam(cmd, "PARAM1", DbType.Int32).Value = param1;
                        DB.AddParam(cmd, "PARAM2", DbType.Int32).Value = param2;
                        DB.AddParam(cmd, "PARAM3", DbType.Int32).Value = param3;
                        DB.AddParam(cmd, "PARAM4", DbType.Int32).Value = param4;
                        DB.AddParam(cmd, "MAKEFUTURE", DbType.Int32).Value = makefuture;
                        DB.AddParam(cmd, "TYPEPOSTING", DbType.Int32).Value = typeposting;
                        DB.AddParam(cmd, "USECLASS8", DbType.Int32).Value = useclass8;

                        Service.AddDateParam(cmd, "DT_BEG", dt_beg);
                        Service.AddDateParam(cmd, "DT_END", dt_end);

                        object obj;
                        if (DB.Instance.DbKind != ZvitServerData.RDBMS.Oracle)
                        {
                            obj = cmd.ExecuteScalar();
                            if ((obj != null) && (obj != DBNull.Value))
                                newCode = Convert.ToInt32(obj);
                        }
                        else
                        {
                            DB.AddParam(cmd, "CODE", DbType.Int64, System.Data.ParameterDirection.Output);
                            cmd.ExecuteNonQuery();

                            obj = cmd.Parameters["CODE"].Value;
                            if ((obj != null) && (obj != DBNull.Value))
                                newCode = Convert.ToInt32(obj);
                        }
                    }
                    DB.CommitTrans(tr);
                }
                catch (Exception)
                {
                    // As in the other overload, the error is swallowed after the rollback and the
                    // method returns 0.
                    DB.RollbackTrans(tr);
                }
            }
            return newCode;
        }

        /// <summary>
        /// Обновить ВО
        /// </summary>
        public void UpdVo(int code, string charcode, string name, int method, int cm_sys, int type, int group, int sortcode
            , int param1, int param2, int param3, int param4, int makefuture, int typeposting, int useclass8, DateTime dt_beg, DateTime dt_end)
        {
            DbTransaction tr = null;
            using (DbConnection con = DB.NewConnect())
            {
                try
                {
                    tr = DB.BeginTrans(con);

                    using (DbCommand cmd = DB.Instance.GetCommand(tr))
                    {
                        // Only the row with this CODE changes, with no FIRM condition; FIRM and
                        // NUM are not in the SET list and keep their stored values.
                        cmd.CommandText = @"UPDATE ZRPVO SET CHARCODE = :CHARCODE, NAME = :NAME, METHOD = :METHOD,
                           CM_SYS = :CM_SYS, VO_TYPE = :VO_TYPE, CD_GROUP = :CD_GROUP, SORTCODE = :SORTCODE,
                           PARAM1 = :PARAM1, PARAM2 = :PARAM2, PARAM3 = :PARAM3, PARAM4 = :PARAM4,
                           MAKEFUTURE = :MAKEFUTURE, TYPEPOSTING = :TYPEPOSTING, USECLASS8 = :USECLASS8,
                           DT_BEG = :DT_BEG, DT_END = :DT_END
                    WHERE CODE = :CODE";
                        DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
                        DB.AddParam(cmd, "CHARCODE", DbType.String).Value = charcode;
                        DB.AddParam(cmd, "NAME", DbType.String).Value = name;
                        DB.AddParam(cmd, "METHOD", DbType.Int32).Value = method;
                        DB.AddParam(cmd, "CM_SYS", DbType.Int32).Value = cm_sys;
                        DB.AddParam(cmd, "VO_TYPE", DbType.Int32).Value = type;
                        DB.AddParam(cmd, "CD_GROUP", DbType.Int32).Value = group;
                        DB.AddParam(cmd, "SORTCODE", DbType.Int32).Value = sortcode;
                        DB.AddParam(cmd, "PARAM1", DbType.Int32).Value = param1;
                        DB.AddParam(cmd, "PARAM2", DbType.Int32).Value = param2;
                        DB.AddParam(cmd, "PARAM3", DbType.Int32).Value = param3;
                        DB.AddParam(cmd, "PARAM4", DbType.Int32).Value = param4;
                        DB.AddParam(cmd, "MAKEFUTURE", DbType.Int32).Value = makefuture;
                        DB.AddParam(cmd, "TYPEPOSTING", DbType.Int32).Value = typeposting;
                        DB.AddParam(cmd, "USECLASS8", DbType.Int32).Value = useclass8;

                        Service.AddDateParam(cmd, "DT_BEG", dt_beg);
                        Service.AddDateParam(cmd, "DT_END", dt_end);
                        cmd.ExecuteNonQuery();
                    }
                    DB.CommitTrans(tr);
                }
                catch
                {
                    // Unlike AddVo, the error is rethrown after the rollback, so callers see every
                    // failure of the update.
                    DB.RollbackTrans(tr);
                    throw;
                }
            }
        }

        /// <summary>
        /// Удалить ВО
        /// </summary>
        public void DelVo(int code)
        {
            DbTransaction tr = null;
            using (DbConnection con = DB.NewConnect())
            {
                try
                {
                    tr = DB.BeginTrans(con);

                    using (DbCommand cmd = DB.Instance.GetCommand(tr))
                    {
                        // Deletes by CODE alone, with no FIRM condition; rows in ZRPVOPARAMS and
                        // ZRPVOMULTYPARAMS for this VO are not deleted by this statement.
                        cmd.CommandText = @"DELETE FROM ZRPVO WHERE CODE = :CODE";
                        DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
                        cmd.ExecuteNonQuery();
                    }
                    DB.CommitTrans(tr);
                }
                catch
                {
                    DB.RollbackTrans(tr);
                    // The rollback runs first and the same exception then reaches the caller.
                    throw;
                }
            }
        }

        /// <summary>
        /// Проверить был ли расчет по данному ВО
        /// </summary>
        public bool ChkVoCalc(long firm, int code)
        {
            bool result = false;

            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {

                    // count(*) without GROUP BY returns exactly one row, so the scalar is a
                    // number; any count above zero gives true, and 0 leaves result false.
                    cmd.CommandText = @"SELECT count(*) FROM ZRPCALCVO WHERE CDVO = :CDVO";

                    DB.AddParam(cmd, "CDVO", DbType.Int64).Value = code;

                    object obj = cmd.ExecuteScalar();
                    if ((obj != null) && (obj != DBNull.Value))
                        result = Convert.ToInt64(obj) > 0;
                }
            }
            return result;
        }


        /// <summary>
        /// Добавить параметр ВО
        /// </summary>
        public void AddVoParam(long firm, int code, short cd_param, double val)
        {
            // VAL_PARAM is passed as a double, so fractional values can be stored; GetVoParamValue
            // reads a value back only when it parses as a whole number.
            try
            {
                // Failures, such as a duplicate key, are passed on to the caller.
                DB.ExecuteNC(@"INSERT INTO ZRPVOPARAMS (FIRM, CDVO, CD_PARAM, VAL_PARAM) 
                    VALUES (:FIRM, :CDVO, :CD_PARAM, :VAL_PARAM)",
                    "FIRM", firm, "CDVO", code, "CD_PARAM", cd_param, "VAL_PARAM", val);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Обновить параметр ВО
        /// </summary>
        public void UpdVoParam(long firm, int code, short cd_param, double val)
        {
            try
            {
                // Only changes an existing row keyed by FIRM, CDVO and CD_PARAM; it does not
                // create one, which is what AddVoParam does.
                DB.ExecuteNC(@"UPDATE ZRPVOPARAMS SET VAL_PARAM = :VAL_PARAM 
                            WHERE FIRM = :FIRM AND CDVO = :CDVO AND CD_PARAM = :CD_PARAM",
                    "FIRM", firm, "CDVO", code, "CD_PARAM", cd_param, "VAL_PARAM", val);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Удалить параметр ВО
        /// </summary>
        public void DelVoParam(long firm, int code, short cd_param)
        {
            DbTransaction tr = null;
            using (DbConnection con = DB.NewConnect())
            {
                try
                {
                    tr = DB.BeginTrans(con);

                    using (DbCommand cmd = DB.Instance.GetCommand(tr))
                    {

                        // Removes the one parameter row for the FIRM, CDVO and CD_PARAM triple;
                        // when no row matches, the DELETE changes nothing.
                        cmd.CommandText = @"DELETE FROM ZRPVOPARAMS WHERE FIRM = :FIRM AND CDVO = :CDVO AND CD_PARAM = :CD_PARAM";

                        DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                        DB.AddParam(cmd, "CDVO", DbType.Int64).Value = code;
                        DB.AddParam(cmd, "CD_PARAM", DbType.Int16).Value = cd_param;

                        cmd.ExecuteNonQuery();
                    }
                    DB.CommitTrans(tr);
                }
                catch
                {
                    // The rollback runs first and the exception is then passed on to the caller.
                    DB.RollbackTrans(tr);
                    throw;
                }
            }
        }

        /// <summary>
        /// Получить значение параметра ВО
        /// </summary>
        public int GetVoParamValue(long firm, int cdvo, int cd_param)
        {
            int result = 0;

            string sql = string.Empty;
            StringBuilder sb = new StringBuilder();

            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    sql = @"SELECT VAL_PARAM FROM ZRPVOPARAMS WHERE FIRM = :FIRM AND CDVO = :CDVO AND CD_PARAM = :CD_PARAM";
                    sb.Append(sql);

                    DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                    DB.AddParam(cmd, "CDVO", DbType.Int64).Value = cdvo;
                    DB.AddParam(cmd, "CD_PARAM", DbType.Int64).Value = cd_param;
                    cmd.CommandText = sb.ToString();

                    // ExecuteScalar gives the first column of the first row, or null when no row
                    // matches. The value goes through Convert.ToString and int.TryParse: a stored
                    // 3 returns 3, while a missing row or a fractional value such as 2.5 makes
                    // TryParse fail and result becomes 0. A stored 0 and a missing parameter
                    // therefore look the same to callers.
                    int.TryParse(Convert.ToString(cmd.ExecuteScalar()), out result);
                }
            }
            return result;
        }

        /// <summary>
        /// Поиск параметров ВО, которых нет в системном каталоге
        /// </summary>
        public VOPARAMDataTable FindLostVOParams(long firm)
        {
            VOPARAMDataTable dt = new VOPARAMDataTable();
            string sql = string.Empty;
            StringBuilder sb = new StringBuilder();

            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    // Each parameter row is joined to its VO to get CHARCODE, and rows are matched
                    // on CHARCODE and CD_PARAM rather than on CDVO. A FIRM = -1 parameter is
                    // returned when the firm has no parameter with the same CHARCODE and CD_PARAM.
                    // Example: the reference VO with CHARCODE A has parameters 1 and 2 and the
                    // firm's VO A has only 1, so the row for parameter 2 comes back. Its CDVO is
                    // the FIRM = -1 VO's code, not the firm's.
                    sql = @" WITH ZRP1 AS (select p.cdvo,
                                                 p.cd_param,
                                                 p.val_param,
                                                 p.firm,
                                                 v.charcode
                                          from zrpvoparams p
                                          join zrpvo v on p.cdvo = v.code
                                          where p.firm = -1)
                                ,ZRP2 AS (select p.cdvo,
                                                 p.cd_param,
                                                 p.val_param,
                                                 p.firm,
                                                 v.charcode
                                          from zrpvoparams p
                                          join zrpvo v on p.cdvo = v.code
                                          where p.firm = :FIRM)
                            SELECT ZRP1.cdvo, ZRP1.cd_param, ZRP1.val_param
                            FROM  ZRP1
                            WHERE not exists(SELECT 1
                                             FROM ZRP2
                                             WHERE ZRP1.charcode = ZRP2.charcode and ZRP1.cd_param = ZRP2.cd_param)";
                    sb.Append(sql);


                    DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;

                    cmd.CommandText = sb.ToString();

                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        dt.Load(reader);
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Найти ВО для перерасчета в периоде
        /// </summary>
        public DataTable FindCommandsInPerios(long idpers, DateTime dtRp)
        {
            DataTable dt = new DataTable();

            // Lists one person's ZRPCALCVO rows for exactly the period dtRp, limited to VOs whose
            // ZRPVO.NUM is 45, each with SUMPLAN from ZRPSUMVDR. All joins are inner: a row with
            // no matching ZRPCALCMETHOD or ZRPSUMVDR row is dropped, and a CODE with several
            // ZRPSUMVDR rows appears once for each of them.
            string sql = @"
select cv.code, cv.dt_beg, cv.dt_end, vd.sumplan
from zrpcalcvo cv
join zrpvo zv on cv.cdvo = zv.code
join zrpcalcmethod cm on cm.code = zv.num
join zrpsumvdr vd on vd.cdrec = cv.code
where
    zv.num = 45 and
    IDPERS = :IDPERS and
    DT_RP = :DT_RP
";

            // Placeholder names and their values are passed as alternating pairs; the untyped
            // table takes its columns from the four selected fields.
            DB.FillTableNC(dt, sql, "IDPERS", idpers, "DT_RP", dtRp);

            return dt;
        }

        /// <summary>
        /// Обновить сумму для суммирующего ВО
        /// </summary>
        public void UpdateRSUM20(long code, long firm, DateTime period, double rsum20)
        {
            try
            {
                // Sets RSUM20 on every ZRPCALCVO row with this CDVO and period, whatever the
                // person, because the WHERE clause has no IDPERS condition; the :VAL_PARAM
                // placeholder carries the rsum20 value.
                DB.ExecuteNC(@"UPDATE ZRPCALCVO SET RSUM20 = :VAL_PARAM 
                            WHERE CDVO = :CDVO  AND DT_RP = :DT_RP",
                    "CDVO", code, "DT_RP", period, "VAL_PARAM", rsum20);
            }
            catch (Exception) { throw; }
        }

    }
}
