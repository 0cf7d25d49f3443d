/*
 * Reads and writes a firm's graphics and the data tied to them: graphic rows, weekly cycle rows,
 * hand-entered dated rows, monthly plan rows and per-person ZRPBOARD rows. Reads fill typed
 * PayData.Graphic tables, and writes are single parameterized statements. Every method opens its
 * own connection through DB.NewConnect and closes it before returning, so calls share nothing but
 * the database. Inserts that return a key read it from a RETURNING clause, either as a scalar or,
 * on Oracle, from an output parameter. Only AddGraphic and UpdGraphic run inside an explicit
 * transaction.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;
using static PayData.Graphic;
using PayInterface;
using ZvData;
using ZvitServerData;
using RDBMS = ZvitServerData.RDBMS;

namespace PayPublishedObjects.Server
{
    /// <summary>
    /// Derives from MarshalByRefObject, so a remote client works through a proxy and every call
    /// runs in this process. The class has no fields, so nothing carries over between calls or
    /// clients.
    /// </summary>
    internal class PayGraphics : MarshalByRefObject, IPayGraphics
    {
        /// <summary>
        /// Loads every ZRPHBGRAPHIC row of the firm, ordered by SORTCODE, into a typed table. An
        /// unknown firm gives an empty table, not an error.
        /// </summary>
        public PayData.Graphic.GRAPHICDataTable GetGraphics(long firm)
        {
            var dt = new PayData.Graphic.GRAPHICDataTable();
            var sql = string.Empty;
            var query = new StringBuilder();
            using (var conn = DB.NewConnect())
            {
                using (var cmd = DB.Instance.GetCommand(conn))
                {
                    // The literal 0 ISCHANGE gives every loaded row a zero in that column of the
                    // typed table, whatever is stored in the database.
                    sql =
                        @"SELECT CODE, NUM, NAME, SORTCODE, SHORTENDAY, LONGDAY,
                               SHORTENLONGDAY, HOLISWORKDAY, DAYCALCULATION, TRANSWEEKEND,
                               NOTUSEDPLAN, USETRANSDAYS, USEDOP, USEDOPINMAIN, DT_BEG, 0 ISCHANGE, GRAPHICPLAN
                        FROM ZRPHBGRAPHIC
                        WHERE FIRM = :FIRM
                        ORDER BY SORTCODE";
                    query.Append(sql);
                    DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                    cmd.CommandText = query.ToString();
                    using (var dr = cmd.ExecuteReader())
                    {
                        // DataTable.Load reads the whole result before the using blocks dispose
                        // the reader, command and connection, so the returned table stays usable
                        // after the connection is closed.
                        dt.Load(dr);
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Returns the cycle rows of every graphic of the firm in one table. The query has no ORDER
        /// BY, so callers must filter or group by the GRAPHIC column and cannot rely on row order.
        /// </summary>
        public CYCLEDataTable GetCycle(long firm)
        {
            var dt = new PayData.Graphic.CYCLEDataTable();
            var sql = string.Empty;
            var query = new StringBuilder();
            using (var conn = DB.NewConnect())
            {
                using (var cmd = DB.Instance.GetCommand(conn))
                {
                    sql =
                        @"SELECT CODE, GRAPHIC, DAYSWEEK, CNT_HOURS, NIGHTBEG, DAYLEN,
                               EVENING, NIGHTEND, TM_BEG, TM_END, 0 ISCHANGE
                        FROM ZRPHBGRAPHICCYCLE
                        WHERE FIRM = :FIRM";
                    query.Append(sql);
                    DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                    cmd.CommandText = query.ToString();
                    using (var dr = cmd.ExecuteReader())
                    {
                        dt.Load(dr);
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Works like GetCycle, but for rows keyed by DT_RP. All graphics of the firm come back
        /// together, in whatever order the database returns them.
        /// </summary>
        public GRAPHICHANDDataTable GetGraphicHand(long firm)
        {
            var dt = new PayData.Graphic.GRAPHICHANDDataTable();
            var sql = string.Empty;
            var query = new StringBuilder();
            using (var conn = DB.NewConnect())
            {
                using (var cmd = DB.Instance.GetCommand(conn))
                {
                    sql =
                        @"SELECT CODE, GRAPHIC, DT_RP, CNT_HOURS, NIGHTBEG, DAYLEN,
                               EVENING, NIGHTEND, 0 ISCHANGE
                        FROM ZRPHBGRAPHICHAND
                        WHERE FIRM = :FIRM";
                    query.Append(sql);
                    DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                    cmd.CommandText = query.ToString();
                    using (var dr = cmd.ExecuteReader())
                    {
                        dt.Load(dr);
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Builds the WHERE clause from the arguments. A graphic of 0 or less means all graphics,
        /// and DateTime.MinValue means all dates. Given a date, periodfilter true keeps every row
        /// in the same calendar year as dt_rp, while false keeps only rows whose DT_RP equals dt_rp
        /// exactly.
        /// </summary>
        public PLANTIMEDataTable GetPlanTime(long firm, Int32 graphic, DateTime dt_rp, bool periodfilter)
        {
            var dt = new PayData.Graphic.PLANTIMEDataTable();
            var query = new StringBuilder();
            using (var conn = DB.NewConnect())
            {
                using (var cmd = DB.Instance.GetCommand(conn))
                {
                    query.Append("SELECT GRAPHIC, DT_RP, DAYS, HOURS FROM ZRPHBGRAPHICPLAN WHERE FIRM = :FIRM");
                    if (graphic > 0)
                    {
                        query.Append(" AND GRAPHIC = :GRAPHIC");
                    }
                    if (dt_rp != DateTime.MinValue)
                    {
                        if (periodfilter)
                        {
                            query.Append(" AND EXTRACT (year from DT_RP) = :YEAR");
                        }
                        else
                        {
                            query.Append(" AND DT_RP = :DT_RP");
                        }
                    }
                    query.Append(" ORDER BY GRAPHIC, DT_RP");

                    // Parameters are added under the same conditions that appended their
                    // placeholders above. The two sets of conditions must stay in step, or the
                    // command carries a placeholder with no value or a value with no placeholder.
                    DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                    if (graphic > 0)
                    {
                        DB.AddParam(cmd, "GRAPHIC", DbType.Int32).Value = graphic;
                    }
                    // Example: graphic 3, a real dt_rp and periodfilter true add GRAPHIC =
                    // :GRAPHIC and the year filter, and YEAR is bound to dt_rp.Year. The result is
                    // every plan row of graphic 3 in that year, ordered by DT_RP.
                    if (dt_rp != DateTime.MinValue && periodfilter)
                    {
                        DB.AddParam(cmd, "YEAR", DbType.Int32).Value = dt_rp.Year;
                    }
                    if (dt_rp != DateTime.MinValue && !periodfilter)
                    {
                        DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dt_rp;
                    }
                    cmd.CommandText = query.ToString();
                    using (var dr = cmd.ExecuteReader())
                    {
                        dt.Load(dr);
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Unlike the other readers, this query has no firm filter. With idpers 0, graphic 0 and
        /// DateTime.MinValue it returns every ZRPBOARD row, and each non-zero or non-minimum
        /// argument narrows the result.
        /// </summary>
        public FACTTIMEDataTable GetFactTime(Int32 idpers, DateTime dt_rp, Int32 graphic)
        {
            var dt = new PayData.Graphic.FACTTIMEDataTable();
            var sql = string.Empty;
            var query = new StringBuilder();
            using (var conn = DB.NewConnect())
            {
                using (var cmd = DB.Instance.GetCommand(conn))
                {
                    // WHERE 1 = 1 lets each optional filter start with AND, whichever subset of
                    // filters is used.
                    sql = "SELECT IDPERS, DT_RP, DAYS, HOURS, HANDDAYS, HANDHOURS FROM ZRPBOARD WHERE 1 = 1";
                    if (idpers != 0)
                    {
                        sql = sql + " AND IDPERS = :IDPERS";
                    }
                    if (graphic != 0)
                    {
                        sql = sql + " AND GRAPHIC = :GRAPHIC";
                    }
                    // The date filter is an exact match on DT_RP, so a dt_rp carrying a time part
                    // only finds rows stored with that same time.
                    if (dt_rp != DateTime.MinValue)
                    {
                        sql = sql + " AND DT_RP = :DT_RP";
                    }
                    query.Append(sql);

                    if (idpers != 0)
                    {
                        DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                    }
                    if (graphic != 0)
                    {
                        DB.AddParam(cmd, "GRAPHIC", DbType.Int32).Value = graphic;
                    }
                    if (dt_rp != DateTime.MinValue)
                    {
                        DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dt_rp;
                    }
                    cmd.CommandText = query.ToString();
                    using (var dr = cmd.ExecuteReader())
                    {
                        dt.Load(dr);
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Inserts one ZRPHBGRAPHIC row inside a transaction and returns the CODE the database
        /// assigned. If the insert throws or no key comes back, code keeps its initial 0, and 0 is
        /// what the caller receives.
        /// </summary>
        public Int32 AddGraphic(long firm, Int32 num, string name, Int32 sortcode, Int16 shortenday, double longday,
            double shortenlongday, Int16 holisworkday, Int16 daycalculation, Int16 transweekend, Int16 notusedplan,
            Int16 usetransdays, Int16 usedop, Int16 usedopinmain, DateTime dt_beg, Int32 graphicplan)
        {
            long code = 0;
            DbTransaction tr = null;
            using (var conn = DB.NewConnect())
            {
                try
                {
                    tr = DB.BeginTrans(conn);
                    // The command is created from the transaction, so the INSERT runs inside it
                    // and the commit below covers it.
                    using (var cmd = DB.Instance.GetCommand(tr))
                    {
                        cmd.CommandText =
                            @"INSERT INTO ZRPHBGRAPHIC (FIRM, NUM, NAME, SORTCODE, SHORTENDAY, LONGDAY, SHORTENLONGDAY, HOLISWORKDAY, DAYCALCULATION, TRANSWEEKEND, NOTUSEDPLAN, USETRANSDAYS, USEDOP, USEDOPINMAIN, DT_BEG, GRAPHICPLAN)
                      VALUES (:FIRM, :NUM, :NAME, :SORTCODE, :SHORTENDAY, :LONGDAY, :SHORTENLONGDAY, :HOLISWORKDAY, :DAYCALCULATION, :TRANSWEEKEND, :NOTUSEDPLAN, :USETRANSDAYS, :USEDOP, :USEDOPINMAIN, :DT_BEG, :GRAPHICPLAN) returning CODE";
                        // Oracle hands the key back through RETURNING ... INTO an output bind. The
                        // other engines return it as a one-row result that ExecuteScalar reads.
                        // The SQL text here and the read path below both branch on DbKind and must
                        // stay paired.
                        if (DB.Instance.DbKind == RDBMS.Oracle)
                        {
                            cmd.CommandText += " into :CODE";
                        }
                        DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                        DB.AddParam(cmd, "NUM", DbType.Int32).Value = num;
                        DB.AddParam(cmd, "NAME", DbType.String).Value = name;
                        DB.AddParam(cmd, "SORTCODE", DbType.Int32).Value = sortcode;
                        DB.AddParam(cmd, "SHORTENDAY", DbType.Int16).Value = shortenday;
                        DB.AddParam(cmd, "LONGDAY", DbType.Double).Value = longday;
                        DB.AddParam(cmd, "SHORTENLONGDAY", DbType.Double).Value = shortenlongday;
                        DB.AddParam(cmd, "HOLISWORKDAY", DbType.Int16).Value = holisworkday;
                        DB.AddParam(cmd, "DAYCALCULATION", DbType.Int16).Value = daycalculation;
                        DB.AddParam(cmd, "TRANSWEEKEND", DbType.Int16).Value = transweekend;
                        DB.AddParam(cmd, "NOTUSEDPLAN", DbType.Int16).Value = notusedplan;
                        DB.AddParam(cmd, "USETRANSDAYS", DbType.Int16).Value = usetransdays;
                        DB.AddParam(cmd, "USEDOP", DbType.Int16).Value = usedop;
                        DB.AddParam(cmd, "USEDOPINMAIN", DbType.Int16).Value = usedopinmain;
                        DB.AddParam(cmd, "GRAPHICPLAN", DbType.Int32).Value = graphicplan;
                        Service.AddDateParam(cmd, "DT_BEG", dt_beg);
                        if (DB.Instance.DbKind != RDBMS.Oracle)
                        {
                            var result = cmd.ExecuteScalar();
                            if (result != null && result != DBNull.Value)
                            {
                                code = Convert.ToInt64(result);
                            }
                        }
                        else
                        {
                            // The output parameter is added only on the Oracle path, after all the
                            // inputs. Its value is read from cmd.Parameters once ExecuteNonQuery
                            // has run, and a null or DBNull value leaves code at 0.
                            DB.AddParam(cmd, "CODE", DbType.Int64, ParameterDirection.Output);
                            cmd.ExecuteNonQuery();
                            var result = cmd.Parameters["CODE"].Value;
                            if (result != null && result != DBNull.Value)
                            {
                                code = Convert.ToInt64(result);
                            }
                        }
                    }
                    // The commit happens after the key has been read, so a non-zero return refers
                    // to a row that was committed.
                    DB.CommitTrans(tr);
                }
                catch
                {
                    // Any exception raised in the try block, including one from the commit, leads
                    // here, and the rollback undoes the insert.
                    DB.RollbackTrans(tr);
                }
            }
            return (Int32)code;
        }

        /// <summary>
        /// Overwrites every setting of the schedule with the given key. Errors are rolled back and
        /// rethrown, so the caller can tell that the row did not change.
        /// </summary>
        public void UpdGraphic(Int32 code, Int32 num, string name, Int32 sortcode, Int16 shortenday, double longday,
            double shortenlongday, Int16 holisworkday, Int16 daycalculation, Int16 transweekend, Int16 notusedplan,
            Int16 usetransdays, Int16 usedop, Int16 usedopinmain, DateTime dt_beg, Int32 graphicplan)
        {
            DbTransaction tr = null;
            using (var conn = DB.NewConnect())
            {
                try
                {
                    tr = DB.BeginTrans(conn);
                    using (var cmd = DB.Instance.GetCommand(tr))
                    {
                        cmd.CommandText =
                            @"UPDATE ZRPHBGRAPHIC SET NUM = :NUM, NAME = :NAME, SORTCODE = :SORTCODE,
                           SHORTENDAY = :SHORTENDAY, LONGDAY = :LONGDAY, SHORTENLONGDAY = :SHORTENLONGDAY,
                           HOLISWORKDAY = :HOLISWORKDAY, DAYCALCULATION = :DAYCALCULATION, TRANSWEEKEND = :TRANSWEEKEND,
                           NOTUSEDPLAN = :NOTUSEDPLAN, USETRANSDAYS = :USETRANSDAYS,
                           USEDOP = :USEDOP, USEDOPINMAIN = :USEDOPINMAIN, 
                           DT_BEG = :DT_BEG, GRAPHICPLAN = :GRAPHICPLAN
                    WHERE CODE = :CODE";
                        // Only the row with this CODE changes. FIRM is not in the SET list, so the
                        // row stays with its firm. A CODE that matches no row updates nothing and
                        // raises no error.
                        DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
                        DB.AddParam(cmd, "NUM", DbType.Int32).Value = num;
                        DB.AddParam(cmd, "NAME", DbType.String).Value = name;
                        DB.AddParam(cmd, "SORTCODE", DbType.Int32).Value = sortcode;
                        DB.AddParam(cmd, "SHORTENDAY", DbType.Int16).Value = shortenday;
                        DB.AddParam(cmd, "LONGDAY", DbType.Double).Value = longday;
                        DB.AddParam(cmd, "SHORTENLONGDAY", DbType.Double).Value = shortenlongday;
                        DB.AddParam(cmd, "HOLISWORKDAY", DbType.Int16).Value = holisworkday;
                        DB.AddParam(cmd, "DAYCALCULATION", DbType.Int16).Value = daycalculation;
                        DB.AddParam(cmd, "TRANSWEEKEND", DbType.Int16).Value = transweekend;
                        DB.AddParam(cmd, "NOTUSEDPLAN", DbType.Int16).Value = notusedplan;
                        DB.AddParam(cmd, "USETRANSDAYS", DbType.Int16).Value = usetransdays;
                        DB.AddParam(cmd, "USEDOP", DbType.Int16).Value = usedop;
                        DB.AddParam(cmd, "USEDOPINMAIN", DbType.Int16).Value = usedopinmain;
                        DB.AddParam(cmd, "GRAPHICPLAN", DbType.Int32).Value = graphicplan;
                        Service.AddDateParam(cmd, "DT_BEG", dt_beg);
                        cmd.ExecuteNonQuery();
                    }
                    DB.CommitTrans(tr);
                }
                catch
                {
                    DB.RollbackTrans(tr);
                    throw;
                }
            }
        }

        /// <summary>
        /// Deletes the graphic row by key alone, with no transaction. This method does not touch
        /// any cycle, hand, plan or ZRPBOARD rows that refer to the same graphic.
        /// </summary>
        public void DelGraphic(Int32 code)
        {
            using (var conn = DB.NewConnect())
            {
                using (var cmd = DB.Instance.GetCommand(conn))
                {
                    cmd.CommandText = "DELETE FROM ZRPHBGRAPHIC WHERE CODE = :CODE";
                    DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Uses the same key-return pattern as AddGraphic, but without an explicit transaction. The
        /// single INSERT runs on the bare connection, and any exception reaches the caller.
        /// </summary>
        public Int32 AddCycle(long firm, Int32 graphic, Int16 daysweek, double cnt_hours, double nightbeg, double daylen,
            double evening, double nightend, DateTime tm_beg, DateTime tm_end)
        {
            long code = 0;
            using (var conn = DB.NewConnect())
            {
                using (var cmd = DB.Instance.GetCommand(conn))
                {
                    cmd.CommandText =
                        @"INSERT INTO ZRPHBGRAPHICCYCLE (FIRM, GRAPHIC, DAYSWEEK, CNT_HOURS, NIGHTBEG, DAYLEN, EVENING, NIGHTEND, TM_BEG, TM_END)
                      VALUES (:FIRM, :GRAPHIC, :DAYSWEEK, :CNT_HOURS, :NIGHTBEG, :DAYLEN, :EVENING, :NIGHTEND, :TM_BEG, :TM_END) returning CODE";
                    if (DB.Instance.DbKind == RDBMS.Oracle)
                    {
                        cmd.CommandText += " into :CODE";
                    }
                    DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                    DB.AddParam(cmd, "GRAPHIC", DbType.Int32).Value = graphic;
                    DB.AddParam(cmd, "DAYSWEEK", DbType.Int16).Value = daysweek;
                    DB.AddParam(cmd, "CNT_HOURS", DbType.Double).Value = cnt_hours;
                    DB.AddParam(cmd, "NIGHTBEG", DbType.Double).Value = nightbeg;
                    DB.AddParam(cmd, "DAYLEN", DbType.Double).Value = daylen;
                    DB.AddParam(cmd, "EVENING", DbType.Double).Value = evening;
                    DB.AddParam(cmd, "NIGHTEND", DbType.Double).Value = nightend;
                    Service.AddDateParam(cmd, "TM_BEG", tm_beg);
                    Service.AddDateParam(cmd, "TM_END", tm_end);
                    if (DB.Instance.DbKind != RDBMS.Oracle)
                    {
                        var result = cmd.ExecuteScalar();
                        if (result != null && result != DBNull.Value)
                        {
                            code = Convert.ToInt64(result);
                        }
                    }
                    else
                    {
                        DB.AddParam(cmd, "CODE", DbType.Int64, ParameterDirection.Output);
                        cmd.ExecuteNonQuery();
                        var result = cmd.Parameters["CODE"].Value;
                        if (result != null && result != DBNull.Value)
                        {
                            code = Convert.ToInt64(result);
                        }
                    }
                }
            }
            return (Int32)code;
        }

        /// <summary>
        /// Rewrites every editable column of one cycle row, found by CODE. GRAPHIC and FIRM are not
        /// in the SET list, so moving a cycle to another graphic takes a DelCycle followed by an
        /// AddCycle.
        /// </summary>
        public void UpdCycle(Int32 code, Int16 daysweek, double cnt_hours, double nightbeg, double daylen,
            double evening, double nightend, DateTime tm_beg, DateTime tm_end)
        {
            using (var conn = DB.NewConnect())
            {
                using (var cmd = DB.Instance.GetCommand(conn))
                {
                    cmd.CommandText =
                        @"UPDATE ZRPHBGRAPHICCYCLE SET DAYSWEEK = :DAYSWEEK, CNT_HOURS = :CNT_HOURS, NIGHTBEG = :NIGHTBEG,
                         DAYLEN = :DAYLEN, EVENING = :EVENING, NIGHTEND = :NIGHTEND, TM_BEG = :TM_BEG, TM_END = :TM_END
                    WHERE CODE = :CODE";
                    DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
                    DB.AddParam(cmd, "DAYSWEEK", DbType.Int16).Value = daysweek;
                    DB.AddParam(cmd, "CNT_HOURS", DbType.Double).Value = cnt_hours;
                    DB.AddParam(cmd, "NIGHTBEG", DbType.Double).Value = nightbeg;
                    DB.AddParam(cmd, "DAYLEN", DbType.Double).Value = daylen;
                    DB.AddParam(cmd, "EVENING", DbType.Double).Value = evening;
                    DB.AddParam(cmd, "NIGHTEND", DbType.Double).Value = nightend;
                    Service.AddDateParam(cmd, "TM_BEG", tm_beg);
                    Service.AddDateParam(cmd, "TM_END", tm_end);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Deletes one cycle row by CODE. A key that is not found deletes nothing, and the method
        /// gives no signal either way.
        /// </summary>
        public void DelCycle(Int32 code)
        {
            using (var conn = DB.NewConnect())
            {
                using (var cmd = DB.Instance.GetCommand(conn))
                {
                    cmd.CommandText = "DELETE FROM ZRPHBGRAPHICCYCLE WHERE CODE = :CODE";
                    DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Inserts one dated hand row and returns its key by the same DbKind split as AddCycle,
        /// with 0 when no key comes back. DT_RP is bound directly with DbType.DateTime here, not
        /// through Service.AddDateParam.
        /// </summary>
        public Int32 AddGraphicHand(long firm, Int32 graphic, DateTime dt_rp, double cnt_hours, double nightbeg,
            double daylen, double evening, double nightend)
        {
            long code = 0;
            using (var conn = DB.NewConnect())
            {
                using (var cmd = DB.Instance.GetCommand(conn))
                {
                    cmd.CommandText =
                        @"INSERT INTO ZRPHBGRAPHICHAND (FIRM, GRAPHIC, DT_RP, CNT_HOURS, NIGHTBEG, DAYLEN, EVENING, NIGHTEND)
                      VALUES (:FIRM, :GRAPHIC, :DT_RP, :CNT_HOURS, :NIGHTBEG, :DAYLEN, :EVENING, :NIGHTEND) returning CODE";
                    if (DB.Instance.DbKind == RDBMS.Oracle)
                    {
                        cmd.CommandText += " into :CODE";
                    }
                    DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                    DB.AddParam(cmd, "GRAPHIC", DbType.Int32).Value = graphic;
                    DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dt_rp;
                    DB.AddParam(cmd, "CNT_HOURS", DbType.Double).Value = cnt_hours;
                    DB.AddParam(cmd, "NIGHTBEG", DbType.Double).Value = nightbeg;
                    DB.AddParam(cmd, "DAYLEN", DbType.Double).Value = daylen;
                    DB.AddParam(cmd, "EVENING", DbType.Double).Value = evening;
                    DB.AddParam(cmd, "NIGHTEND", DbType.Double).Value = nightend;
                    if (DB.Instance.DbKind != RDBMS.Oracle)
                    {
                        var result = cmd.ExecuteScalar();
                        if (result != null && result != DBNull.Value)
                        {
                            code = Convert.ToInt64(result);
                        }
                    }
                    else
                    {
                        DB.AddParam(cmd, "CODE", DbType.Int64, ParameterDirection.Output);
                        cmd.ExecuteNonQuery();
                        var result = cmd.Parameters["CODE"].Value;
                        if (result != null && result != DBNull.Value)
                        {
                            code = Convert.ToInt64(result);
                        }
                    }
                }
            }
            return (Int32)code;
        }

        /// <summary>
        /// Finds the row by CODE alone. Because DT_RP is in the SET list, this call can also move a
        /// hand row to another date.
        /// </summary>
        public void UpdGraphicHand(Int32 code, DateTime dt_rp, double cnt_hours, double nightbeg, double daylen,
            double evening, double nightend)
        {
            using (var conn = DB.NewConnect())
            {
                using (var cmd = DB.Instance.GetCommand(conn))
                {
                    cmd.CommandText =
                        @"UPDATE ZRPHBGRAPHICHAND SET DT_RP = :DT_RP, CNT_HOURS = :CNT_HOURS, NIGHTBEG = :NIGHTBEG,
                         DAYLEN = :DAYLEN, EVENING = :EVENING, NIGHTEND = :NIGHTEND
                    WHERE CODE = :CODE";
                    DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
                    DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dt_rp;
                    DB.AddParam(cmd, "CNT_HOURS", DbType.Double).Value = cnt_hours;
                    DB.AddParam(cmd, "NIGHTBEG", DbType.Double).Value = nightbeg;
                    DB.AddParam(cmd, "DAYLEN", DbType.Double).Value = daylen;
                    DB.AddParam(cmd, "EVENING", DbType.Double).Value = evening;
                    DB.AddParam(cmd, "NIGHTEND", DbType.Double).Value = nightend;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        public void DelGraphicHand(Int32 code)
        {
            using (var conn = DB.NewConnect())
            {
                using (var cmd = DB.Instance.GetCommand(conn))
                {
                    cmd.CommandText = "DELETE FROM ZRPHBGRAPHICHAND WHERE CODE = :CODE";
                    DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Reports whether any ZRPLICHISTORY row of a person in this firm refers to the graphic.
        /// With a real dt_rp, only rows strictly earlier than it count; DateTime.MinValue drops
        /// that bound. Example: one history row before dt_rp and one on it give a count of 1 and
        /// true, while none before it give 0 and false.
        /// </summary>
        public bool ChkGraphicCalc(long firm, Int32 code, DateTime dt_rp)
        {
            var result = false;
            using (var conn = DB.NewConnect())
            {
                using (var cmd = DB.Instance.GetCommand(conn))
                {
                    cmd.CommandText = @"SELECT count(*) FROM PHYSPERSONS, ZRPLICHISTORY
                                    WHERE PHYSPERSONS.IDORG = :FIRM
                                      AND PHYSPERSONS.CODE = ZRPLICHISTORY.IDPERS
                                      AND ZRPLICHISTORY.GRAPHIC = :GRAPHIC";
                    if (dt_rp != DateTime.MinValue)
                    {
                        cmd.CommandText += " AND ZRPLICHISTORY.DT_RP < :DT_RP";
                    }
                    DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                    DB.AddParam(cmd, "GRAPHIC", DbType.Int32).Value = code;
                    if (dt_rp != DateTime.MinValue)
                    {
                        DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dt_rp;
                    }
                    var obj = cmd.ExecuteScalar();
                    // A null or DBNull count leaves result at false.
                    if (obj != null && obj != DBNull.Value)
                    {
                        result = Convert.ToInt64(obj) > 0;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Reads PHYSPERSONS.GRAPHIC directly rather than the history table that ChkGraphicCalc
        /// counts, so the two methods can give different answers for the same graphic. The result
        /// is an untyped table with one column, person, built from tn, a space and name with the ||
        /// operator, ordered by tn.
        /// </summary>
        public DataTable GetPersonWhoUseGraphic(long firm, Int32 code)
        {
            var dt = new DataTable();
            using (var conn = DB.NewConnect())
            {
                using (var cmd = DB.Instance.GetCommand(conn))
                {
                    cmd.CommandText = @"SELECT tn || ' ' || name as person FROM PHYSPERSONS WHERE PHYSPERSONS.GRAPHIC = :GRAPHIC AND IDORG =:IDORG order by tn";
                    DB.AddParam(cmd, "IDORG", DbType.Int64).Value = firm;
                    DB.AddParam(cmd, "GRAPHIC", DbType.Int32).Value = code;
                    using (var dr = cmd.ExecuteReader())
                    {
                        dt.Load(dr);
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// A plain insert that returns no key. Nothing here checks for an existing row with the
        /// same graphic and DT_RP. If such duplicates exist, UpdPlan changes all of them together.
        /// </summary>
        public void AddPlan(long firm, Int32 graphic, DateTime dt_rp, Int16 days, double hours)
        {
            using (var conn = DB.NewConnect())
            {
                using (var cmd = DB.Instance.GetCommand(conn))
                {
                    cmd.CommandText =
                        @"INSERT INTO ZRPHBGRAPHICPLAN (FIRM, GRAPHIC, DT_RP, DAYS, HOURS)
                    VALUES (:FIRM, :GRAPHIC, :DT_RP, :DAYS, :HOURS)";
                    DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                    DB.AddParam(cmd, "GRAPHIC", DbType.Int32).Value = graphic;
                    DB.AddParam(cmd, "DAYS", DbType.Int16).Value = days;
                    DB.AddParam(cmd, "HOURS", DbType.Double).Value = hours;
                    Service.AddDateParam(cmd, "DT_RP", dt_rp);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Matches rows by GRAPHIC and DT_RP only, with no FIRM condition. DT_RP is bound through
        /// Service.AddDateParam, the same way AddPlan binds it on insert.
        /// </summary>
        public void UpdPlan(Int32 graphic, DateTime dt_rp, Int16 days, double hours)
        {
            using (var conn = DB.NewConnect())
            {
                using (var cmd = DB.Instance.GetCommand(conn))
                {
                    cmd.CommandText =
                        @"UPDATE ZRPHBGRAPHICPLAN SET DAYS = :DAYS, HOURS = :HOURS
                    WHERE GRAPHIC = :GRAPHIC AND DT_RP = :DT_RP";
                    DB.AddParam(cmd, "GRAPHIC", DbType.Int32).Value = graphic;
                    DB.AddParam(cmd, "DAYS", DbType.Int16).Value = days;
                    DB.AddParam(cmd, "HOURS", DbType.Double).Value = hours;
                    Service.AddDateParam(cmd, "DT_RP", dt_rp);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// A year below 1899 or above 3000 becomes 0, and so does a month below 0 or above 12. Year
        /// 0 deletes every plan row of the graphic. A valid year with month 0 deletes that whole
        /// year. A valid year with month 1 to 12 deletes only the row dated the first day of that
        /// month.
        /// </summary>
        public void DelPlan(Int32 graphic, Int32 year, Int32 month)
        {
            if (year < 1899 || year > 3000)
            {
                year = 0;
            }
            if (month < 0 || month > 12)
            {
                month = 0;
            }
            var sql = "DELETE FROM ZRPHBGRAPHICPLAN WHERE GRAPHIC = :GRAPHIC";
            if (year != 0)
            {
                if (month == 0)
                {
                    sql = sql + " AND EXTRACT (year from DT_RP) = :YEAR";
                }
                else
                {
                    sql = sql + " AND DT_RP = :DT_RP";
                }
            }
            using (var conn = DB.NewConnect())
            {
                using (var cmd = DB.Instance.GetCommand(conn))
                {
                    cmd.CommandText = sql;
                    DB.AddParam(cmd, "GRAPHIC", DbType.Int32).Value = graphic;
                    if (year != 0)
                    {
                        if (month == 0)
                        {
                            DB.AddParam(cmd, "YEAR", DbType.Int32).Value = year;
                        }
                        else
                        {
                            // Example: year Y in range and month 4 bind DT_RP to day 1 of month 4
                            // of year Y at midnight. A stored DT_RP on any other day of that
                            // month, or with a time part, is not matched.
                            DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = new DateTime(year, month, 1);
                        }
                    }
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Returns without writing anything when dt_rp is DateTime.MinValue. The two bool flags are
        /// stored as 1 or 0 in Int16 parameters. GRAPHICPLAN falls back to graphic when 0 is
        /// passed: graphic 7 with graphicplan 0 stores 7, while graphicplan 9 stores 9.
        /// </summary>
        public void AddWrk(Int32 idpers, DateTime dt_rp, Int32 graphic, Int16 days, double hours, bool handdays,
            bool handhours, Int32 graphicplan)
        {
            if (dt_rp == DateTime.MinValue)
            {
                return;
            }
            using (var conn = DB.NewConnect())
            {
                using (var cmd = DB.Instance.GetCommand(conn))
                {
                    cmd.CommandText =
                        @"INSERT INTO ZRPBOARD (IDPERS, DT_RP, GRAPHIC, DAYS, HOURS, HANDDAYS, HANDHOURS, GRAPHICPLAN)
                    VALUES (:IDPERS, :DT_RP, :GRAPHIC, :DAYS, :HOURS, :HANDDAYS, :HANDHOURS, :GRAPHICPLAN)";
                    DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                    DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dt_rp;
                    DB.AddParam(cmd, "GRAPHIC", DbType.Int32).Value = graphic;
                    DB.AddParam(cmd, "DAYS", DbType.Int16).Value = days;
                    DB.AddParam(cmd, "HOURS", DbType.Double).Value = hours;
                    DB.AddParam(cmd, "HANDDAYS", DbType.Int16).Value = handdays ? 1 : 0;
                    DB.AddParam(cmd, "HANDHOURS", DbType.Int16).Value = handhours ? 1 : 0;
                    DB.AddParam(cmd, "GRAPHICPLAN", DbType.Int32).Value = (graphicplan == 0 ? graphic : graphicplan);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Matches on IDPERS, DT_RP and GRAPHIC together and leaves GRAPHICPLAN unchanged. If no
        /// row has that key, nothing is written, because this method never inserts.
        /// </summary>
        public void UpdWrk(Int32 idpers, DateTime dt_rp, Int32 graphic, Int16 days, double hours, bool handdays,
            bool handhours)
        {
            using (var conn = DB.NewConnect())
            {
                using (var cmd = DB.Instance.GetCommand(conn))
                {
                    cmd.CommandText =
                        @"UPDATE ZRPBOARD SET DAYS = :DAYS, HOURS = :HOURS, HANDDAYS = :HANDDAYS, HANDHOURS = :HANDHOURS
                    WHERE IDPERS = :IDPERS AND DT_RP = :DT_RP AND GRAPHIC = :GRAPHIC";
                    DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                    DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dt_rp;
                    DB.AddParam(cmd, "GRAPHIC", DbType.Int32).Value = graphic;
                    DB.AddParam(cmd, "DAYS", DbType.Int16).Value = days;
                    DB.AddParam(cmd, "HOURS", DbType.Double).Value = hours;
                    DB.AddParam(cmd, "HANDDAYS", DbType.Int16).Value = handdays ? 1 : 0;
                    DB.AddParam(cmd, "HANDHOURS", DbType.Int16).Value = handhours ? 1 : 0;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Keeps the ZRPBOARD rows and sets DAYS, HOURS and both hand flags to 0. DT_RP is always
        /// part of the filter. idpers 0 or graphic 0 widens the match, so passing both as 0 resets
        /// every row on that date, for all persons and graphics.
        /// </summary>
        public void DelWrk(Int32 idpers, DateTime dt_rp, Int32 graphic)
        {
            var sql = "UPDATE ZRPBOARD SET DAYS = 0, HOURS = 0, HANDDAYS = 0, HANDHOURS = 0 WHERE DT_RP = :DT_RP";
            if (idpers != 0)
            {
                sql = sql + " AND IDPERS = :IDPERS";
            }
            if (graphic != 0)
            {
                sql = sql + " AND GRAPHIC = :GRAPHIC";
            }
            using (var conn = DB.NewConnect())
            {
                using (var cmd = DB.Instance.GetCommand(conn))
                {
                    cmd.CommandText = sql;
                    // DT_RP is bound unconditionally, even for DateTime.MinValue, so that value
                    // matches only rows stored with that exact date.
                    DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dt_rp;
                    if (idpers != 0)
                    {
                        DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                    }
                    if (graphic != 0)
                    {
                        DB.AddParam(cmd, "GRAPHIC", DbType.Int32).Value = graphic;
                    }
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
