/*
 * Reads and writes calculation records keyed by IDPERS and DT_RP, mostly in ZRPCALCVO, and also in
 * ZRPCALCREST, ZRPCALCFUND, ZRPPOSTING, ZRPPOSTINGF and ZRPINDFIX. Every method creates its own
 * DbConnection and DbCommand in using blocks, binds its parameters, and returns a DataTable, a
 * dictionary, a scalar or nothing, so no state is kept between calls. ZRPCALCVO rows carry three
 * link numbers: ASSOCIATED, CODEGROUP and GROUPPAY. Each has a Next method that only computes the
 * firm-wide MAX plus one and writes nothing, so a caller takes that number and then stores it with
 * the matching Set method. SetIndFix asks IsIndFix first, SetGroupPayCDs can hand off to
 * SetGroupPayCD, and GetNotPaySumNew falls back to GetNotPaySum.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PayInterface;
using PayInterface.Envr;
using ZvData;
using System.Data.Common;
using System.Data;

namespace PayPublishedObjects.Calculation
{
    /// <summary>
    /// Implements IPayCalculate on MarshalByRefObject, so callers in another application domain
    /// reach the instance by reference rather than through a copy. The class has no fields.
    /// DelCalcAuto, DelCalcAutoFund, DelPostingVo, DelPostingFund, SetIndFix, DelAssociatedByCD and
    /// the linked branch of SetGroupPayCDs run their writes in a DbTransaction and roll back and
    /// rethrow on failure. Every other write runs as one plain statement.
    /// </summary>
    public class PayCalculate : MarshalByRefObject, IPayCalculate
    {
        #region IPayCalculate Members

        /// <summary>
        /// Builds a two-level map. The outer key is CDVO, the inner key is CODE, and the value is a
        /// CalculateItem holding that row's DT_UP, RSUM, RSUMCALC, CODE and CODEPOSTVO. Only rows
        /// of the given IDPERS and DT_RP whose VO_TYPE is not Rest and whose HAND matches the flag
        /// are read. A null cd_exclude throws NullReferenceException at the first row with a
        /// nonzero CODE; the three-argument overload passes an empty list instead.
        /// </summary>
        public Dictionary<long, Dictionary<long, CalculateItem>> GetCalcPerson(long idpers, DateTime period, bool hand, List<Int64> cd_exclude)
        {
            Dictionary<long, Dictionary<long, CalculateItem>> res = new Dictionary<long, Dictionary<long, CalculateItem>>();

            DataTable dt = new DataTable();
            String Sql = string.Empty;
            StringBuilder sql = new StringBuilder();

            using (DbConnection cn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cn))
                {

                    // The DT_UP order matters for the merge below. If the same CDVO and CODE pair
                    // comes back twice, the later row overwrites the earlier one's fields, so the
                    // values of the row with the latest DT_UP are kept.
                    Sql = @"SELECT CODE, IDPERS, DT_RP, DT_UP, CDVO, DT_BEG, DT_END, DAYS, HOURS, PLANDAYS, PLANHOURS, 
                                 RPERCENT, RSUM, RSUMCALC, NEXTMONTH, DT_BEGNEXT, DT_ENDNEXT, HAND, ASSOCIATED, CLASSVO, 
                                 EXPLAN, TMPDAYS, TMPHOURS, STATUSIMPORT, CODEPOSTVO, PLANREVENUE
                          FROM ZRPCALCVO
                          WHERE IDPERS = :IDPERS AND DT_RP = :DT_RP AND VO_TYPE <> :VO_TYPE AND HAND = :HAND
                          ORDER BY DT_UP";

                    sql.Append(Sql);

                    DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                    DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = period;
                    DB.AddParam(cmd, "VO_TYPE", DbType.Int16).Value = (short)VO_TYPE.Rest;
                    // HAND is compared with 1 or 0 only, so rows holding any other HAND value are
                    // never returned by this query.
                    DB.AddParam(cmd, "HAND", DbType.Int16).Value = (hand) ? 1 : 0;

                    cmd.CommandText = sql.ToString();
                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        // The reader is loaded completely into dt before the loop, so rows are
                        // walked from memory. Each column value is converted through its text
                        // form, which means Double.Parse and DateTime.Parse follow the current
                        // culture's format.
                        dt.Load(reader);

                        Int64 code;
                        Int64 cdvo, CodePostVO;
                        DateTime dt_up;
                        Double rsum, rcalcsum;

                        foreach (DataRow row in dt.Rows)
                        {
                            // A null CODE becomes 0 and is skipped by the next check, as is a
                            // stored CODE of 0, so such rows never reach the map.
                            code = (row["CODE"] == DBNull.Value) ? 0 : Int64.Parse(row["CODE"].ToString());

                            if (code == 0)
                                continue;

                            // Excluded codes are dropped before any other column is parsed, so a
                            // bad value in another column of an excluded row cannot throw.
                            if (cd_exclude.Contains(code))
                                continue;

                            // A null CDVO becomes 0, so those rows are grouped under the outer key
                            // 0 rather than dropped. A null DT_UP becomes DateTime.MinValue, and
                            // null sums become 0.
                            cdvo = (row["CDVO"] == DBNull.Value) ? 0 : Int64.Parse(row["CDVO"].ToString());
                            dt_up = (row["DT_UP"] == DBNull.Value) ? DateTime.MinValue : DateTime.Parse(row["DT_UP"].ToString());
                            rsum = (row["RSUM"] == DBNull.Value) ? 0 : Double.Parse(row["RSUM"].ToString());
                            rcalcsum = (row["RSUMCALC"] == DBNull.Value) ? 0 : Double.Parse(row["RSUMCALC"].ToString());
                            CodePostVO = (row["CODEPOSTVO"] == DBNull.Value) ? 0 : Int64.Parse(row["CODEPOSTVO"].ToString());

                            // There are three cases. If both keys exist, the existing
                            // CalculateItem is updated in place and stays the same object. If only
                            // the outer key exists, a new item is added to that inner map. If
                            // neither exists, a new inner map with one item is created. Example:
                            // rows (CDVO 7, CODE 100), (7, 101) and (9, 102) give res[7] with two
                            // items and res[9] with one.
                            if (res.ContainsKey(cdvo))
                            {
                                if (res[cdvo].ContainsKey(code))
                                {
                                    // Code is reassigned to the value it is already keyed by, and
                                    // the other four fields take the newer row's values.
                                    res[cdvo][code].Code = code;
                                    res[cdvo][code].Codepostvo = CodePostVO;
                                    res[cdvo][code].Dt_up = dt_up;
                                    res[cdvo][code].RSum = rsum;
                                    res[cdvo][code].RCalcSum = rcalcsum;
                                }
                                else
                                {
                                    res[cdvo].Add(code, new CalculateItem(dt_up, rsum, rcalcsum, code, CodePostVO));
                                }
                            }
                            else
                            {
                                Dictionary<Int64, CalculateItem> d = new Dictionary<Int64, CalculateItem>();
                                d.Add(code, new CalculateItem(dt_up, rsum, rcalcsum, code, CodePostVO));
                                res.Add(cdvo, d);
                            }
                        }
                    }
                }
            }

            return res;
        }
        /// <summary>
        /// Delegates with an empty exclusion list, so the only rows skipped for their CODE are
        /// those with CODE 0 or null.
        /// </summary>
        public Dictionary<long, Dictionary<long, CalculateItem>> GetCalcPerson(long idpers, DateTime period, bool hand)
        {
            return GetCalcPerson(idpers, period, hand, new List<Int64>());
        }

        /// <summary>
        /// Returns raw rows of IDPERS for the listed CDVO values whose DT_BEG to DT_END span
        /// overlaps the given span. Rows with STORNOREC other than 0 and rows whose ASSOCIATED
        /// equals notassociated are skipped. Unlike GetCalcPerson there is no DT_RP condition, so
        /// rows of any period can match. It returns null for an empty cd_VO and also for any
        /// exception raised while connecting or querying.
        /// </summary>
        public DataTable GetCalcPersonWithin(long idpers, DateTime DT_BEG, DateTime DT_END, bool hand, List<Int64> cd_VO, int notassociated)
        {
            DataTable dt = new DataTable();
            String Sql = string.Empty;
            StringBuilder sql = new StringBuilder();
            List<string> vos = new List<string>();
            try
            {

                using (DbConnection cn = DB.NewConnect())
                {
                    using (DbCommand cmd = DB.Instance.GetCommand(cn))
                    {
                        // The empty check comes after the connection and command are created.
                        // Returning from inside the using blocks still disposes both.
                        if (cd_VO.Count == 0)
                        {
                            return null;
                        }
                        else
                        {
                            // The codes are turned into text for an IN list rather than bound as
                            // parameters; for example 4, 15 and 23 become IN (4,15,23).
                            foreach (long code in cd_VO)
                            {
                                vos.Add(Convert.ToString(code));
                            }
                        }

                        // The three OR branches match a stored span that contains the start,
                        // contains the end, or starts inside the range. Example for a range from
                        // day 10 to day 20: a span from 5 to 12 hits the first branch, 18 to 25
                        // the second, 12 to 15 the third, and 1 to 30 the first. Spans 1 to 9 and
                        // 21 to 30 match none. Together the branches select every span that shares
                        // at least one moment with the range, bounds included.
                        Sql = @"SELECT CODE, IDPERS, DT_RP, DT_UP, CDVO, DT_BEG, DT_END, DAYS, HOURS, PLANDAYS, PLANHOURS, 
                             RPERCENT, RSUM, RSUMCALC, NEXTMONTH, DT_BEGNEXT, DT_ENDNEXT, HAND, ASSOCIATED, CLASSVO, 
                             EXPLAN, TMPDAYS, TMPHOURS, STATUSIMPORT, CODEPOSTVO, PLANREVENUE, RSUM1
                        FROM ZRPCALCVO
                        WHERE IDPERS = :IDPERS
                        AND CDVO IN (" + string.Join(",", vos.ToArray()) + @")
                        AND STORNOREC = 0 AND ASSOCIATED <> :ASSOCIATED
                        AND ((ZRPCALCVO.DT_BEG <= :DT_BEG AND ZRPCALCVO.DT_END>=:DT_BEG) 
                            OR (ZRPCALCVO.DT_BEG <= :DT_END AND ZRPCALCVO.DT_END>=:DT_END)
                            OR (ZRPCALCVO.DT_BEG <= :DT_END AND ZRPCALCVO.DT_BEG>=:DT_BEG))
                        ORDER BY DT_UP";

                        sql.Append(Sql);

                        DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                        DB.AddParam(cmd, "DT_BEG", DbType.DateTime).Value = DT_BEG;
                        DB.AddParam(cmd, "DT_END", DbType.DateTime).Value = DT_END;
                        // notassociated is an int but is bound as Int64. Passing 0 drops every row
                        // whose ASSOCIATED is 0, while a value that no row carries keeps them all.
                        DB.AddParam(cmd, "ASSOCIATED", DbType.Int64).Value = notassociated;
                        cmd.CommandText = sql.ToString();
                        using (DbDataReader reader = cmd.ExecuteReader())
                        {
                            dt.Load(reader);
                        }
                    }
                }
            }
            catch
            {
                return null;
            }
            return dt;
        }

        /// <summary>
        /// удаление начислений
        /// </summary>
        public void DelCalcAuto(long idpers, DateTime period)
        {
            // Removes the generated rows of the period for the person in two steps under one
            // DbTransaction, leaving Rest rows of ZRPCALCVO alone. Manual rows (HAND 1) are
            // deleted only when they share a nonzero ASSOCIATED number with some automatic row
            // (HAND 0) of the same period. Manual rows without such a link are kept.
            DbTransaction trans = null;
            using (DbConnection cn = DB.NewConnect())
            {
                try
                {
                    trans = DB.BeginTrans(cn);
                    using (DbCommand cmd = DB.Instance.GetCommand(trans))
                    {
                        // This statement must run before the next one. Its subquery looks for the
                        // automatic rows; once those are deleted it would find none, and the
                        // linked manual rows would stay. Example: with automatic rows carrying
                        // ASSOCIATED 5 and 0 and manual rows carrying 5, 8 and 0, only the manual
                        // row with 5 is deleted here. The automatic rows go in the next statement.
                        cmd.CommandText = @"DELETE FROM ZRPCALCVO WHERE IDPERS = :IDPERS AND DT_RP = :DT_RP AND VO_TYPE <> :VO_TYPE AND HAND = 1 
                            AND ASSOCIATED IN ( SELECT ASSOCIATED FROM ZRPCALCVO 
                            WHERE IDPERS = :IDPERS AND DT_RP = :DT_RP AND VO_TYPE <> :VO_TYPE AND HAND = 0 AND ASSOCIATED <> 0 )";
                        DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                        DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = period;
                        DB.AddParam(cmd, "VO_TYPE", DbType.Int16).Value = (short)VO_TYPE.Rest;
                        cmd.ExecuteNonQuery();

                        // The parameters are cleared before the same names are added again;
                        // otherwise the command would carry each parameter twice.
                        cmd.Parameters.Clear();
                        cmd.CommandText = "DELETE FROM ZRPCALCVO WHERE IDPERS = :IDPERS AND DT_RP = :DT_RP AND VO_TYPE <> :VO_TYPE AND HAND = 0";
                        DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                        DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = period;
                        DB.AddParam(cmd, "VO_TYPE", DbType.Int16).Value = (short)VO_TYPE.Rest;
                        cmd.ExecuteNonQuery();
                    }
                    DB.CommitTrans(trans);
                }
                catch
                {
                    // Both deletes are undone together. The exception is passed on, so the
                    // caller can tell a rollback from success.
                    DB.RollbackTrans(trans);
                    throw;
                }
            }
        }

        /// <summary>
        /// удаление начислений фондов
        /// </summary>
        public void DelCalcAutoFund(long idpers, DateTime period)
        {
            // Deletes only the HAND 0 rows of ZRPCALCFUND for the person and period, so manual
            // fund rows stay. Unlike DelCalcAuto, no linked manual rows are removed.
            DbTransaction trans = null;
            using (DbConnection cn = DB.NewConnect())
            {
                try
                {
                    trans = DB.BeginTrans(cn);
                    using (DbCommand cmd = DB.Instance.GetCommand(trans))
                    {
                        cmd.CommandText = "DELETE FROM ZRPCALCFUND WHERE IDPERS = :IDPERS AND DT_RP = :DT_RP AND HAND = 0";
                        DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                        DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = period;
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
        /// удаление проводок
        /// </summary>
        public void DelPostingVo(long idpers, DateTime period)
        {
            // Removes every ZRPPOSTING row of the person and period, with no HAND or type
            // condition, in a one-statement DbTransaction; a failure is rolled back and rethrown.
            DbTransaction trans = null;
            using (DbConnection cn = DB.NewConnect())
            {
                try
                {
                    trans = DB.BeginTrans(cn);
                    using (DbCommand cmd = DB.Instance.GetCommand(trans))
                    {
                        cmd.CommandText = "DELETE FROM ZRPPOSTING WHERE IDPERS = :IDPERS AND DT_RP = :DT_RP";
                        DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                        DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = period;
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
        /// удаление проводок фондов
        /// </summary>
        public void DelPostingFund(long idpers, DateTime period)
        {
            // Follows the same pattern for ZRPPOSTINGF: every row of the person and period is
            // deleted, whatever its other columns hold.
            DbTransaction trans = null;
            using (DbConnection cn = DB.NewConnect())
            {
                try
                {
                    trans = DB.BeginTrans(cn);
                    using (DbCommand cmd = DB.Instance.GetCommand(trans))
                    {
                        cmd.CommandText = "DELETE FROM ZRPPOSTINGF WHERE IDPERS = :IDPERS AND DT_RP = :DT_RP";
                        DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                        DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = period;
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
        /// получить проводки
        /// </summary>
        public DataTable GetPostingVo(long idpers, DateTime period)
        {
            // Collapses the period's non-Rest ZRPCALCVO rows of the person into one row per CDVO
            // and CODEGROUP pair.
            DataTable dt = new DataTable();
            String Sql = string.Empty;
            StringBuilder sql = new StringBuilder();

            using (DbConnection cn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cn))
                {
                    // The Rest type number is written into the SQL text from the enum cast rather
                    // than bound. For each pair the query returns the largest ASSOCIATED, the
                    // earliest DT_BEG, the latest DT_END, and the sums of DAYS, HOURS, RSUM and
                    // RSUMCALC. Example: two rows with CDVO 7 and CODEGROUP 3, with DAYS 3 and 5
                    // and RSUM 100 and 40, come back as one row with DAYS 8 and RSUM 140. Grouping
                    // by IDPERS as well adds nothing, since only one person is selected.
                    Sql = @"SELECT CDVO, CODEGROUP, MAX(ASSOCIATED) AS ASSOCIATED, MIN(DT_BEG) AS DT_BEG, MAX(DT_END) AS DT_END, SUM(DAYS) AS DAYS, SUM(HOURS) AS HOURS, SUM(RSUM) AS RSUM, SUM(RSUMCALC) AS RSUMCALC FROM ZRPCALCVO WHERE IDPERS = :IDPERS AND DT_RP = :DT_RP AND VO_TYPE <> " + ((short)VO_TYPE.Rest).ToString() + " GROUP BY IDPERS, CDVO, CODEGROUP";

                    sql.Append(Sql);

                    DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                    DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = period;

                    cmd.CommandText = sql.ToString();
                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        dt.Load(reader);
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// получить проводки фондов
        /// </summary>
        public DataTable GetPostingFund(long idpers, DateTime period)
        {
            DataTable dt = new DataTable();
            String Sql = string.Empty;
            StringBuilder sql = new StringBuilder();

            using (DbConnection cn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cn))
                {

                    // Returns CDFD, RSUM and EXTSUM of every ZRPCALCFUND row of the person and
                    // period, manual and automatic alike, without grouping.
                    Sql = @"SELECT CDFD, RSUM, EXTSUM FROM ZRPCALCFUND WHERE IDPERS = :IDPERS AND DT_RP = :DT_RP";

                    sql.Append(Sql);

                    DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                    DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = period;

                    cmd.CommandText = sql.ToString();
                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        dt.Load(reader);
                    }

                }
            }

            return dt;
        }

        /// <summary>
        /// получить ручные начисления физика
        /// </summary>
        public DataTable GetHandSum(long idpers, DateTime period, List<Int32> cdvos)
        {
            // An empty list returns null before any connection is created, because the IN list
            // below would otherwise be empty and the SQL would not parse.
            if (cdvos.Count == 0)
            {
                return null;
            }

            string res = string.Empty;

            // The comma list is built by hand: the first code starts the text and each later one
            // is prefixed with a comma, so 3, 9 and 12 give 3,9,12. The same loop appears in every
            // method below that takes a list of CDVO codes.
            foreach (Int32 cdvo in cdvos)
            {
                if (string.IsNullOrEmpty(res))
                {
                    res = cdvo.ToString();
                }
                else
                {
                    res += "," + cdvo.ToString();
                }
            }

             // Two parts are joined by UNION. The first takes Charge and Deducate rows of
             // ZRPCALCVO with the HAND flag, for any CDVO; the cdvos list filters only the second
             // part. The second takes ZRPCALCREST rows and shapes them to the same columns:
             // VO_TYPE becomes the Rest number, DT_RP fills the DT_UP slot, and RSUMCALC and
             // CODEPOSTVO are 0. UNION, not UNION ALL, drops rows that are identical in every
             // column.
             string Sql = @"SELECT VO_TYPE, CODE, DT_RP, DT_UP, CDVO, RSUM, RSUMCALC, CODEPOSTVO
                               FROM ZRPCALCVO
                               WHERE IDPERS = :IDPERS AND DT_RP = :DT_RP AND VO_TYPE IN (:CHARGE, :DEDUCATE) AND HAND = :HAND
                               UNION
                               SELECT " + ((short)VO_TYPE.Rest).ToString() + @" as VO_TYPE, CODE, DT_RP, 
                               DT_RP, CDVO, RSUM, 0 as RSUMCALC, 0 as CODEPOSTVO
                               FROM ZRPCALCREST
                               WHERE IDPERS = :IDPERS AND DT_RP = :DT_RP AND CDVO IN (" + res + ") AND HAND = :HAND";
            
            DataTable dt = new DataTable();
            StringBuilder sql = new StringBuilder();

            using (DbConnection cn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cn))
                {

                    sql.Append(Sql);

                    DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                    DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = period;
                    DB.AddParam(cmd, "CHARGE", DbType.Int16).Value = (short)VO_TYPE.Charge;
                    DB.AddParam(cmd, "DEDUCATE", DbType.Int16).Value = (short)VO_TYPE.Deducate;
                    // HAND is bound to the boolean true under DbType.Int16. The one parameter
                    // serves both halves of the UNION.
                    DB.AddParam(cmd, "HAND", DbType.Int16).Value = (true);

                    cmd.CommandText = sql.ToString();
                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        dt.Load(reader);
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// получить ручные начисления фондов физика
        /// </summary>
        public DataTable GetHandSumFund(long idpers, DateTime period)
        {
            // Reads every ZRPCALCFUND row of the person and period with its CODE, DT_UP, CDFD and
            // both sums; the query applies no HAND condition.
            DataTable dt = new DataTable();
            String Sql = string.Empty;
            StringBuilder sql = new StringBuilder();

            using (DbConnection cn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cn))
                {

                    Sql = @"SELECT CODE, DT_RP, DT_UP, CDFD, RSUM, RSUMCALC FROM ZRPCALCFUND WHERE IDPERS = :IDPERS AND DT_RP = :DT_RP";

                    sql.Append(Sql);

                    DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                    DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = period;

                    cmd.CommandText = sql.ToString();
                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        dt.Load(reader);
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// получить ручные остатки физика
        /// </summary>
        public DataTable GetHandSaldo(long idpers, DateTime period, List<Int32> cdvos, int hand)
        {
            // Counts and sums the person's ZRPCALCREST rows of the period for the listed CDVO
            // codes, returning null for an empty list. hand 0 or 1 adds that HAND condition. Any
            // other value leaves HAND free, which is how the three-argument overload, passing 2,
            // covers both.
            if (cdvos.Count == 0)
            {
                return null;
            }

            string res = string.Empty;

            foreach (Int32 cdvo in cdvos)
            {
                if (string.IsNullOrEmpty(res))
                {
                    res = cdvo.ToString();
                }
                else
                {
                    res += "," + cdvo.ToString();
                }
            }

            // With no GROUP BY, the aggregate always yields exactly one row. When nothing matches,
            // Quantity is 0 and Rsum is null, so Rsum has to be read as possibly DBNull.
            string Sql = @"SELECT count(IDPERS) As Quantity, Sum(RSUM) As Rsum FROM ZRPCALCREST
                               WHERE IDPERS = :IDPERS AND DT_RP = :DT_RP ";

            Sql += " AND CDVO IN (" + res + ")";

            if (hand == 0)
            {
                Sql += " AND HAND = 0";
            }
            else if (hand == 1)
            {
                Sql += " AND HAND = 1";
            }

            DataTable dt = new DataTable();
            StringBuilder sql = new StringBuilder();

            using (DbConnection cn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cn))
                {

                    sql.Append(Sql);

                    DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                    DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = period;

                    cmd.CommandText = sql.ToString();
                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        dt.Load(reader);

                    }

                }
            }

            return dt;
        }
        /// <summary>
        /// Passes hand 2, which matches neither branch of the filter, so manual and automatic rest
        /// rows are counted together.
        /// </summary>
        public DataTable GetHandSaldo(long idpers, DateTime period, List<Int32> cdvos)
        {
            return GetHandSaldo(idpers, period, cdvos, 2);
        }

        /// <summary>
        /// получить остатки
        /// </summary>
        public PayData.Calculate.RESTDataTable GetSaldo(long idpers, DateTime period, List<int> cdvos)
        {
            if (cdvos.Count == 0)
            {
                return null;
            }

            // The typed RESTDataTable receives the query's CODE, DT_RP, CDVO and RSUM columns by
            // name when the reader is loaded into it.
            PayData.Calculate.RESTDataTable dt = new PayData.Calculate.RESTDataTable();

            string res = string.Empty;

            foreach (Int32 cdvo in cdvos)
            {
                if (string.IsNullOrEmpty(res))
                {
                    res = cdvo.ToString();
                }
                else
                {
                    res += "," + cdvo.ToString();
                }
            }

            // The query returns two sets. The first is every ZRPCALCREST row of the person in the
            // period, whatever its CDVO. The second is the rows of the following month, but only
            // for the listed codes. Example: with cdvos 4 and 9, period rows for CDVO 4 and 11,
            // and next-month rows for 4 and 11, three rows come back; the next-month row for 11 is
            // left out.
            String Sql = @"SELECT CODE, DT_RP, CDVO, RSUM FROM ZRPCALCREST WHERE IDPERS = :IDPERS   AND ( DT_RP = :DT_RP OR (DT_RP = :DT_NP AND CDVO IN ("+res+")) )";

            StringBuilder sql = new StringBuilder();

            using (DbConnection cn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cn))
                {
                    sql.Append(Sql);

                    DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                    DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = period;
                    // The next period is period.AddMonths(1), so stored DT_RP values must equal
                    // exactly that moment to match. AddMonths clips to the month's last day, so a
                    // period on the 31st maps to the last day of a shorter month.
                    DB.AddParam(cmd, "DT_NP", DbType.DateTime).Value = period.AddMonths(1);

                    cmd.CommandText = sql.ToString();
                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        dt.Load(reader);
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// удалить ручные остатки физика
        /// hand = 0 - не ручные, hand = 1 - ручные
        /// </summary>
        public void DelSaldo(long idpers, DateTime period, List<Int32> cdvos, short hand)
        {
            // An empty list returns without touching the database, since an IN list with no codes
            // cannot be sent.
            if (cdvos.Count == 0)
            {
                return;
            }

            string res = string.Empty;

            foreach (Int32 cdvo in cdvos)
            {
                if (string.IsNullOrEmpty(res))
                {
                    res = cdvo.ToString();
                }
                else
                {
                    res += "," + cdvo.ToString();
                }
            }

            // Deletes the person's rest rows of the period for the listed codes. hand 0 or 1
            // limits the delete to that HAND value; any other short value, such as 2, deletes
            // manual and automatic rows alike. It runs as one statement without a DbTransaction.
            String Sql = @"DELETE FROM ZRPCALCREST WHERE IDPERS = :IDPERS AND DT_RP = :DT_RP";
            Sql += "  AND CDVO IN (" + res + ")";
            if (hand == 0 || hand == 1)
            {
                Sql += "  AND HAND = " + hand.ToString();
            }
            using (DbConnection cn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cn))
                {
                    cmd.CommandText = Sql;
                    
                    DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                    DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = period;

                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// получить сумму выплат, учтенных при расчете ден.помощи
        /// </summary>
        public double GetMatHelp(long idpers, DateTime calcperiod, DateTime currperiod, List<Int32> cdvo_mathelp, List<Int32> cdvo, Int32 FeePay, Boolean allyear)
        {
            // The result is 0 when cdvo_mathelp is empty, when the later branch gets an empty
            // cdvo, or when no row matches. Otherwise it is the first column of the single
            // aggregated row.
            Double res = 0;

            string Sql = string.Empty;
            string ids = string.Empty;
            string ids2= string.Empty;

            if (cdvo_mathelp.Count == 0)
            {
                return res;
            }

            using (DbConnection cn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cn))
                {
                    // For calcperiod years up to 2003, only the plain sum of RSUM over the
                    // cdvo_mathelp codes with DT_RP equal to calcperiod is taken. cdvo, FeePay,
                    // allyear and currperiod play no part in that branch.
                    if (calcperiod.Year <= 2003)
                    {
                        foreach (Int32 vo in cdvo_mathelp)
                        {
                            if (string.IsNullOrEmpty(ids))
                            {
                                ids = vo.ToString();
                            }
                            else
                            {
                                ids += "," + vo.ToString();
                            }
                        }

                        Sql = "SELECT SUM(RSUM) AS RSUM FROM ZRPCALCVO WHERE IDPERS = :IDPERS AND DT_RP = :DT_RP AND CDVO IN (" + ids + ")";
                    }
                    else
                    {
                        // From 2004 on, the second list is required: an empty cdvo returns 0 here,
                        // even when cdvo_mathelp has codes.
                        if (cdvo.Count == 0)
                        {
                            return res;
                        }
                        else
                        {
                            // Both lists become OR chains rather than IN lists, because each chain
                            // sits inside its own CASE WHEN. For example, 5 and 8 give CDVO=5 OR
                            // CDVO=8.
                            foreach (Int32 vo in cdvo_mathelp)
                            {
                                if (string.IsNullOrEmpty(ids))
                                {
                                    ids = "CDVO=" + vo.ToString();
                                }
                                else
                                {
                                    ids += " OR CDVO=" + vo.ToString();
                                }
                            }

                            foreach (Int32 vo in cdvo)
                            {
                                if (string.IsNullOrEmpty(ids2))
                                {
                                    ids2 = "CDVO=" + vo.ToString();
                                }
                                else
                                {
                                    ids2 += " OR CDVO=" + vo.ToString();
                                }
                            }

                        }

                        // One pass over the person's rows gives two conditional sums. MATHELP adds
                        // RSUM of rows whose CDVO is in cdvo_mathelp, and TAX adds RSUM1 of rows
                        // whose CDVO is in cdvo. A row in neither list adds 0 to both. The date
                        // conditions appended below decide which rows enter the sums.
                        Sql = @"SELECT SUM (CASE WHEN (" + ids + @") THEN RSUM ELSE 0 END) AS MATHELP,        SUM (CASE WHEN (" + ids2 + @") THEN RSUM1 ELSE 0 END) AS TAX FROM ZRPCALCVO WHERE IDPERS = :IDPERS ";

                        if (!allyear)
                        {

                            // Single-period mode compares with calcperiod. FeePay 0 compares
                            // DT_UP, FeePay 1 compares DT_RP, and FeePay 2 compares DT_UP and also
                            // fixes DT_RP to currperiod. Any other FeePay adds no date condition,
                            // so all of the person's rows are summed.
                            switch (FeePay) // 0 - по периоду выплат, 1 - по периоду начислений, 2 - по периоду выплат, для периода начислений
                            {
                                case 0:
                                    Sql += " AND DT_UP = :DT_RP";
                                    break;
                                case 1:
                                    Sql += " AND DT_RP = :DT_RP";
                                    break;
                                case 2:
                                    Sql += " AND DT_UP = :DT_RP AND DT_RP = :DT";
                                    // DT is bound as DbType.Date here, while DT_RP further down is
                                    // bound as DateTime.
                                    DB.AddParam(cmd, "DT", DbType.Date).Value = currperiod;
                                    break;
                            }
                        }
                        else
                        {
                            // Whole-year mode runs from January 1 of calcperiod's year through
                            // calcperiod, both ends included. Example: with FeePay 1 and
                            // calcperiod in the fifth month, rows with DT_RP in the first five
                            // months of that year count. FeePay 2 has no case here, so it adds no
                            // date condition.
                            switch (FeePay) // 0 - по периоду выплат, 1 - по периоду начислений, 2 - по периоду выплат, для периода начислений
                            {
                                case 0:
                                    Sql += " AND DT_UP <= :DT_RP AND DT_UP >= :DT";
                                    break;
                                case 1:
                                    Sql += " AND DT_RP <= :DT_RP AND DT_RP >= :DT";
                                    break;
                            }

                            DB.AddParam(cmd, "DT", DbType.Date).Value = new DateTime(calcperiod.Year, 1, 1);


                        }

                        // With IDPERS fixed, grouping gives at most one row. When no row passes
                        // the filters there is no row at all, ExecuteScalar returns null, and the
                        // result stays 0.
                        Sql += " GROUP BY IDPERS";
                    }

                    cmd.CommandText = Sql;
                    // IDPERS and DT_RP are bound after the SQL text is complete; both branches
                    // need them, whichever conditions were appended.
                    DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                    DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = calcperiod;
                    object ret = cmd.ExecuteScalar();
                    if (ret != null && ret != DBNull.Value)
                        res = Convert.ToDouble(ret);

                }
            }

            return res;
        }

        /// <summary>
        /// получить список начислений по ведомости
        /// </summary>
        public PayData.Calculate.CALCPAPERDataTable GetCalcPaper(long idpers, DateTime period)
        {
            // Loads every ZRPCALCVO row of the person and period into the typed CALCPAPERDataTable
            // in DT_UP order. Unlike GetCalcPerson there is no VO_TYPE or HAND condition, so Rest
            // and manual rows are included.
            PayData.Calculate.CALCPAPERDataTable dt = new PayData.Calculate.CALCPAPERDataTable();
            string Sql = string.Empty;
            StringBuilder sql = new StringBuilder();

            using (DbConnection cn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cn))
                {

                    Sql = @"SELECT CODE, IDPERS, DT_RP, DT_UP, CDVO, DT_BEG, DT_END, DAYS, HOURS, PLANDAYS, PLANHOURS, 
                             RPERCENT, RSUM, RSUMCALC, NEXTMONTH, DT_BEGNEXT, DT_ENDNEXT, HAND, ASSOCIATED, CLASSVO, 
                             EXPLAN, TMPDAYS, TMPHOURS, STATUSIMPORT, CODEPOSTVO, PLANREVENUE
                      FROM ZRPCALCVO
                      WHERE IDPERS = :IDPERS AND DT_RP = :DT_RP
                      ORDER BY DT_UP";

                    sql.Append(Sql);

                    DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                    DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = period;

                    cmd.CommandText = sql.ToString();
                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        dt.Load(reader);
                    }

                }
            }

            return dt;
        }

        /// <summary>
        /// получить все начисления по физику
        /// </summary>
        public double GetAllCalc(long idpers, DateTime dt_rp, int vo_type, int allperiod)
        {
            // Sums RSUM of the person's rows in period dt_rp for one VO_TYPE, returning 0 when the
            // database sum is null.
            double res = 0;

            VO_TYPE vot;
            // vo_type 51 maps to Charge, 52 to Deducate and 53 to Rest. Any other number, 0
            // included, falls back to Charge instead of failing.
            switch (vo_type)
            {
                case 51:
                    vot = VO_TYPE.Charge;
                    break;
                case 52:
                    vot = VO_TYPE.Deducate;
                    break;
                case 53:
                    vot = VO_TYPE.Rest;
                    break;
                default:
                    vot = VO_TYPE.Charge;
                    break;
            }

            // allperiod 1 keeps every row of dt_rp, and allperiod 0 keeps only rows whose DT_UP
            // equals DT_RP. Any other value makes the condition false for every row, so the sum is
            // null and the method returns 0; for example, allperiod 2 always gives 0.
            string Sql = @"SELECT SUM(RSUM) AS RSUM
                           FROM ZRPCALCVO
                           WHERE IDPERS = :IDPERS AND DT_RP = :DT_RP AND VO_TYPE = :VO_TYPE
                             AND (:ALL_PERIODS = 1 OR (:ALL_PERIODS = 0 AND DT_RP = DT_UP))";

            using (DbConnection cn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cn))
                {
                    cmd.CommandText = Sql;

                    DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                    DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dt_rp;
                    DB.AddParam(cmd, "VO_TYPE", DbType.Int16).Value = (short)vot;
                    DB.AddParam(cmd, "ALL_PERIODS", DbType.Int32).Value = allperiod;


                    object ret = cmd.ExecuteScalar();
                    if (ret != null && ret != DBNull.Value)
                        res = Convert.ToDouble(ret);
                }
            }

            return res;
        }

        /// <summary>
        /// получить все начисления по физику
        /// </summary>
        public DataTable GetAllCalcTab(long idpers, DateTime dt_rp, int vo_type, int allperiod, int stornorec)
        {
            // Uses the same type mapping and ALL_PERIODS rule as GetAllCalc, but returns the
            // matching rows with CODE, CDVO, CODEPOSTVO, RSUM and DT_STORNO. Only rows whose
            // STORNOREC equals stornorec are kept.
            DataTable res = new DataTable();

            VO_TYPE vot;
            switch (vo_type)
            {
                case 51:
                    vot = VO_TYPE.Charge;
                    break;
                case 52:
                    vot = VO_TYPE.Deducate;
                    break;
                case 53:
                    vot = VO_TYPE.Rest;
                    break;
                default:
                    vot = VO_TYPE.Charge;
                    break;
            }

            string Sql = @"SELECT CODE, CDVO, CODEPOSTVO, RSUM, DT_STORNO
                           FROM ZRPCALCVO
                           WHERE IDPERS = :IDPERS AND DT_RP = :DT_RP AND VO_TYPE = :VO_TYPE
                             AND (:ALL_PERIODS = 1 OR (:ALL_PERIODS = 0 AND DT_RP = DT_UP)) AND stornorec = :stornorec";

            using (DbConnection cn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cn))
                {
                    cmd.CommandText = Sql;

                    DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                    DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dt_rp;
                    DB.AddParam(cmd, "VO_TYPE", DbType.Int16).Value = (short)vot;
                    DB.AddParam(cmd, "ALL_PERIODS", DbType.Int32).Value = allperiod;
                    DB.AddParam(cmd, "stornorec", DbType.Int32).Value = stornorec;

                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        res.Load(reader);
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// получить все начисления по физику
        /// </summary>
        public DataTable GetAllCalcTab(long idpers, DateTime dt_rp, int vo_type, int allperiod)
        {
            // This overload has no STORNOREC condition and no DT_STORNO column, so rows are
            // returned whatever their STORNOREC holds.
            DataTable res = new DataTable();

            VO_TYPE vot;
            switch (vo_type)
            {
                case 51:
                    vot = VO_TYPE.Charge;
                    break;
                case 52:
                    vot = VO_TYPE.Deducate;
                    break;
                case 53:
                    vot = VO_TYPE.Rest;
                    break;
                default:
                    vot = VO_TYPE.Charge;
                    break;
            }

            string Sql = @"SELECT CODE, CDVO, CODEPOSTVO, RSUM
                           FROM ZRPCALCVO
                           WHERE IDPERS = :IDPERS AND DT_RP = :DT_RP AND VO_TYPE = :VO_TYPE
                             AND (:ALL_PERIODS = 1 OR (:ALL_PERIODS = 0 AND DT_RP = DT_UP))";

            using (DbConnection cn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cn))
                {
                    cmd.CommandText = Sql;

                    DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                    DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dt_rp;
                    DB.AddParam(cmd, "VO_TYPE", DbType.Int16).Value = (short)vot;
                    DB.AddParam(cmd, "ALL_PERIODS", DbType.Int32).Value = allperiod;

                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        res.Load(reader);
                    }

                }
            }

            return res;
        }

        /// <summary>
        /// получить следующий код связанных начислений
        /// </summary>
        public long GetAssociatedNext(long firm)
        {
            // Takes the largest ASSOCIATED on the ZRPCALCVO rows of all persons whose
            // PHYSPERSONS.IDORG equals firm, and adds one. With no rows, or only null values, the
            // result is 1; a maximum of 41 gives 42. Nothing is written, so two calls with no Set
            // in between return the same number.
            long res = 0;

            using (DbConnection cn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cn))
                {
                    cmd.CommandText = @"SELECT MAX(C.ASSOCIATED) AS ASSOCIATED FROM PHYSPERSONS P, ZRPCALCVO C
                                    WHERE P.IDORG = :FIRM AND C.IDPERS = P.CODE";

                    DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;

                    object ret = cmd.ExecuteScalar();
                    if (ret != null && ret != DBNull.Value)
                        res = Convert.ToInt64(ret) + 1;
                    else
                        res = 1;
                }
            }

            return res;
        }

        /// <summary>
        /// получить код связанных начислений начислений по коду
        /// </summary>
        public long GetAssociatedCD(Int64 code)
        {
            // Returns the ASSOCIATED of the row with this CODE, or 0 when the row is missing or
            // the value is null. If several rows share the CODE, ExecuteScalar takes the first one
            // returned.
            long res = 0;

            using (DbConnection cn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cn))
                {
                    cmd.CommandText = "SELECT ASSOCIATED FROM ZRPCALCVO WHERE CODE = :CODE";

                    DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;

                    object ret = cmd.ExecuteScalar();
                    if (ret != null && ret != DBNull.Value)
                        res = Convert.ToInt64(ret);
                }
            }

            return res;
        }

        /// <summary>
        /// получить код начислений по CDVO
        /// </summary>
        public long GetCodeVOByCdvo(long idpers, int cdvo, DateTime dt_rp, DateTime dt_up)
        {
            // Finds the CODE of the person's row with this CDVO and exactly these DT_UP and DT_RP
            // values, returning 0 when none matches. With several matches the first row returned
            // wins, and the query has no ORDER BY. Any exception, from connecting through
            // converting, also ends in 0.
            long res = 0;
            try
            {
                using (DbConnection cn = DB.NewConnect())
                {
                    using (DbCommand cmd = DB.Instance.GetCommand(cn))
                    {
                        cmd.CommandText = "SELECT CODE FROM ZRPCALCVO WHERE IDPERS  = :IDPERS AND CDVO = :CDVO AND DT_UP = :DT_UP AND DT_RP = :DT_RP";

                        DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                        DB.AddParam(cmd, "CDVO", DbType.Int64).Value = cdvo;
                        DB.AddParam(cmd, "DT_UP", DbType.DateTime).Value = dt_up;
                        DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dt_rp;

                        object ret = cmd.ExecuteScalar();
                        if (ret != null && ret != DBNull.Value)
                            res = Convert.ToInt64(ret);
                    }
                }
            }
            catch (Exception)
            {

            }
            return res;
        }

        /// <summary>
        /// установить код связанных начислений начислений по коду
        /// </summary>
        public void SetAssociatedCD(long code, long associated)
        {
            // Writes associated into the row with this CODE only, so other rows of the same link
            // keep their numbers. A missing CODE updates nothing and raises no error.
            using (DbConnection cn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cn))
                {
                    cmd.CommandText = "UPDATE ZRPCALCVO SET ASSOCIATED = :ASSOCIATED WHERE CODE = :CODE";

                    DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
                    DB.AddParam(cmd, "ASSOCIATED", DbType.Int64).Value = associated;

                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// установить код связанных начислений начислений по старому коду связаных начислений
        /// стврый код может быть 0, при этом изменяется код связанных начислений у всех начислений с кодом 0
        /// </summary>
        public void SetAssociatedCD(long idpers, int associated_old, int associated_new)
        {
            // Renumbers one link for one person: every row of idpers whose ASSOCIATED equals
            // associated_old gets associated_new. Both numbers are int and are bound as Int32
            // here, while the other ASSOCIATED methods bind Int64.
            using (DbConnection cn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cn))
                {
                    cmd.CommandText = @"UPDATE ZRPCALCVO set ASSOCIATED = :ASSOCIATED WHERE IDPERS = :IDPERS  AND ASSOCIATED = :ASSOCIATED_OLD";

                    DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                    DB.AddParam(cmd, "ASSOCIATED", DbType.Int32).Value = associated_new;
                    DB.AddParam(cmd, "ASSOCIATED_OLD", DbType.Int32).Value = associated_old;

                    cmd.ExecuteNonQuery();
                }
            }
        }


        /// <summary>
        /// удаление связанных начислений начислений по коду
        /// </summary>
        public void DelAssociated(long code)
        {
            // idpers and associated stay 0 unless a row with this CODE has both values non-null,
            // which is what lets the guard below stop the delete.
            long idpers = 0;
            long associated = 0;

            DataTable dt = new DataTable();

            using (DbConnection cn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cn))
                {
                    cmd.CommandText = @"select IDPERS, ASSOCIATED from ZRPCALCVO where CODE = :CODE";

                    DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;

                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        dt.Load(reader);

                        // If several rows come back for the CODE, the last one with both values
                        // set decides.
                        foreach (DataRow row in dt.Rows)
                        {
                            if (row["IDPERS"] != DBNull.Value && row["ASSOCIATED"] != DBNull.Value)
                            {
                                idpers = long.Parse(row["IDPERS"].ToString());
                                associated = long.Parse(row["ASSOCIATED"].ToString());
                            }
                        }
                    }

                    // A missing row, a null value or an ASSOCIATED of 0 ends the method without
                    // deleting. Without this guard, a 0 would remove every unlinked row of the
                    // person.
                    if (idpers == 0 || associated == 0)
                        return;

                    // The reader is closed once its using block ends, so the same command can be
                    // reused after its parameters are cleared.
                    cmd.Parameters.Clear();

                    // Deletes every row of the person in the link, including the row with CODE
                    // itself, as one statement without a DbTransaction.
                    cmd.CommandText = @"DELETE FROM ZRPCALCVO WHERE IDPERS = :IDPERS AND ASSOCIATED = :ASSOCIATED";

                    DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                    DB.AddParam(cmd, "ASSOCIATED", DbType.Int64).Value = associated;

                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// удаление связанных начислений начислений по CDVO старого начисления
        /// </summary>
        public void DelAssociatedByCD(long idpers, long associated, long code = 0)
        {
            // Deletes either one row or a person's whole ASSOCIATED link; with code 0, the
            // default, the whole link goes. With a code, the link's rows are read first. Only that
            // row is deleted when every row of the link shares its CDVO and none has DT_RP earlier
            // than DT_UP; otherwise the whole link is deleted. The read runs before the
            // DbTransaction starts, and only the delete runs inside it.
            DbTransaction trans = null;
            DataTable dt = new DataTable();
            long cdvo = 0;
            int count = 0;

            using (DbConnection cn = DB.NewConnect())
            {
                try
                {
                    using (DbCommand cmd = DB.Instance.GetCommand(cn))
                    {
                        if (code != 0)
                        {
                            string Sql = @"SELECT ZRPCALCVO.CDVO, ZRPCALCVO.CODE, ZRPCALCVO.DT_RP, ZRPCALCVO.DT_UP FROM ZRPCALCVO WHERE IDPERS = :IDPERS AND ASSOCIATED = :ASSOCIATED";
                            DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                            DB.AddParam(cmd, "ASSOCIATED", DbType.Int64).Value = associated;

                            cmd.CommandText = Sql;

                            using (DbDataReader reader = cmd.ExecuteReader())
                            {
                                dt.Load(reader);

                                // The loop does two jobs at once. It takes the CDVO of the row
                                // whose CODE equals code, and it stops at the first row whose
                                // DT_RP is earlier than its DT_UP, clearing cdvo. So cdvo stays
                                // nonzero only when the code's row is found and no row with a
                                // non-null CODE has DT_RP before DT_UP. A null CDVO, DT_RP or
                                // DT_UP on a checked row makes Parse throw, and the exception
                                // reaches the caller.
                                foreach (DataRow row in dt.Rows)
                                {
                                    if (row["CODE"] != DBNull.Value)
                                    {
                                        if (Int64.Parse(row["CODE"].ToString()) == code)
                                        {
                                            cdvo = Int64.Parse(row["CDVO"].ToString());
                                        }

                                        if (DateTime.Parse(row["DT_RP"].ToString()) < DateTime.Parse(row["DT_UP"].ToString()))
                                        {
                                            cdvo = 0;
                                            break;
                                        }
                                    }
                                }

                                // count is the number of link rows with the same CDVO as the
                                // code's row; when cdvo is 0, counting is skipped and count stays
                                // 0.
                                if (cdvo != 0)
                                {
                                    foreach (DataRow row in dt.Rows)
                                    {
                                        if (row["CDVO"] != DBNull.Value && Int64.Parse(row["CDVO"].ToString()) == cdvo)
                                        {
                                            count++;
                                        }
                                    }
                                }
                                // The first command's parameters are cleared, and the deletes use
                                // a second command created from trans.
                                cmd.Parameters.Clear();
                                trans = DB.BeginTrans(cn);
                                using (DbCommand command = DB.Instance.GetCommand(trans))
                                {

                                    // Example: in a link of three rows all with CDVO 7, with the
                                    // code among them, count is 3, so only that row is deleted.
                                    // CDVO values 7, 7 and 9 give a count of 2 out of 3, so all
                                    // three rows are deleted. If any row has DT_RP before DT_UP,
                                    // count stays 0 and all three go. An empty link gives 0 equal
                                    // to 0, so the single-row delete runs and matches nothing.
                                    if (dt.Rows.Count == count)
                                    {
                                        command.CommandText = @"DELETE FROM ZRPCALCVO WHERE IDPERS = :IDPERS AND ASSOCIATED = :ASSOCIATED AND CODE = :CODE";

                                        DB.AddParam(command, "IDPERS", DbType.Int64).Value = idpers;
                                        DB.AddParam(command, "ASSOCIATED", DbType.Int64).Value = associated;
                                        DB.AddParam(command, "CODE", DbType.Int64).Value = code;

                                        command.ExecuteNonQuery();
                                    }
                                    else
                                    {
                                        command.CommandText = @"DELETE FROM ZRPCALCVO WHERE IDPERS = :IDPERS AND ASSOCIATED = :ASSOCIATED";

                                        DB.AddParam(command, "IDPERS", DbType.Int64).Value = idpers;
                                        DB.AddParam(command, "ASSOCIATED", DbType.Int64).Value = associated;

                                        command.ExecuteNonQuery();
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Without a code, the whole link is removed with no read beforehand.
                            trans = DB.BeginTrans(cn);
                            using (DbCommand com = DB.Instance.GetCommand(trans))
                            {
                                com.CommandText =
                            @"DELETE FROM ZRPCALCVO WHERE IDPERS = :IDPERS AND ASSOCIATED = :ASSOCIATED";

                                DB.AddParam(com, "IDPERS", DbType.Int64).Value = idpers;
                                DB.AddParam(com, "ASSOCIATED", DbType.Int64).Value = associated;

                                com.ExecuteNonQuery();
                            }
                        }
                    }

                    // Both branches begin trans before reaching this commit. A failure before
                    // BeginTrans leaves trans null, and then no rollback runs.
                    DB.CommitTrans(trans);
                }
                catch
                {
                    if (trans != null)
                        DB.RollbackTrans(trans);
                    throw;
                }
            }
        }

        /// <summary>
        /// получить начисления с одним кодом связанных начислений
        /// </summary>
        public Dictionary<long, long> GetAssociated(long firm, long associated, DateTime dt_rp)
        {
            // Maps CODE to CDVO for every row of the firm's persons that carries this ASSOCIATED.
            // Passing DateTime.MinValue as dt_rp drops the period condition and searches all
            // periods. The same test decides whether DT_RP is bound, so the SQL text and the
            // parameters stay in step.
            Dictionary<long, long> res = new Dictionary<long, long>();

            long code;

            DataTable dt = new DataTable();

            String Sql = @"SELECT C.CODE, C.CDVO FROM PHYSPERSONS P, ZRPCALCVO C
                                    WHERE P.IDORG = :FIRM AND C.IDPERS = P.CODE AND C.ASSOCIATED = :ASSOCIATED ";
            if (dt_rp != DateTime.MinValue)
            {
                Sql += " and C.DT_RP = :DT_RP";
            }

            using (DbConnection cn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cn))
                {
                    cmd.CommandText = Sql;
                    DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                    DB.AddParam(cmd, "ASSOCIATED", DbType.Int64).Value = associated;
                    if (dt_rp != DateTime.MinValue)
                    {
                        DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dt_rp;
                    }

                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        dt.Load(reader);

                        foreach (DataRow row in dt.Rows)
                        {
                            // Rows with a null CODE or CDVO are skipped. A CODE seen twice, which
                            // a join with repeated PHYSPERSONS.CODE values could produce, keeps
                            // its first CDVO.
                            if (row["CODE"] != DBNull.Value && row["CDVO"] != DBNull.Value)
                            {
                                code = long.Parse(row["CODE"].ToString());
                                if (!res.ContainsKey(code))
                                    res.Add(code, long.Parse(row["CDVO"].ToString()));
                            }
                        }
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// получить начисления для связки
        /// </summary>
        public DataTable GetAssociatedSum(long firm, long idpers, DateTime period, List<Int32> cdvos)
        {
            // Lists CODE, IDPERS, RSUM and ASSOCIATED of linked rows (ASSOCIATED not 0) of the
            // firm's persons in the period, for the listed codes. It returns null for an empty
            // list.
            if (cdvos.Count == 0)
            {
                return null;
            }

            string res = string.Empty;

            foreach (Int32 cdvo in cdvos)
            {
                if (string.IsNullOrEmpty(res))
                {
                    res = cdvo.ToString();
                }
                else
                {
                    res += "," + cdvo.ToString();
                }
            }
            ;

            string Sql = @"SELECT C.CODE, C.IDPERS, C.RSUM, C.ASSOCIATED 
                               FROM PHYSPERSONS P, ZRPCALCVO C 
                               WHERE P.IDORG = :FIRM and C.IDPERS = P.CODE AND C.ASSOCIATED <> 0 
                               AND C.DT_RP = :DT_RP AND C.CDVO in (" + res + ")";

            // idpers 0 means every person of the firm; any other value is appended to the SQL as a
            // number.
            if (idpers != 0)
            {
                Sql += " AND IDPERS = " + idpers.ToString();
            }

            DataTable dt = new DataTable();
            StringBuilder sql = new StringBuilder();

            using (DbConnection cn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cn))
                {
                    sql.Append(Sql);

                    DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                    DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = period;

                    cmd.CommandText = sql.ToString();
                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        dt.Load(reader);
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// получить следующий код групп начислений
        /// </summary>
        public long GetGroupCDNext(long firm)
        {
            // Follows the same rule as GetAssociatedNext, for CODEGROUP: the firm-wide maximum
            // plus one, or 1 when there is none, with nothing stored.
            long res = 0;

            using (DbConnection cn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cn))
                {
                    cmd.CommandText = @"SELECT max(C.CODEGROUP) as CODEGROUP FROM PHYSPERSONS P, ZRPCALCVO C
                                    WHERE P.IDORG = :FIRM AND C.IDPERS = P.CODE";

                    DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;

                    object ret = cmd.ExecuteScalar();
                    if (ret != null && ret != DBNull.Value)
                        res = Convert.ToInt64(ret) + 1;
                    else
                        res = 1;
                }
            }

            return res;
        }

        /// <summary>
        /// получить код групп начислений начислений по коду
        /// </summary>
        public long GetGroupCD(Int64 code)
        {
            // MAX over the rows with this CODE returns their CODEGROUP. When the CODE does not
            // exist, the aggregate still returns one row holding null, which becomes 0.
            long res = 0;

            using (DbConnection cn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cn))
                {
                    cmd.CommandText = "SELECT max(CODEGROUP) AS CODEGROUP FROM ZRPCALCVO WHERE CODE = :CODE";

                    DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;

                    object ret = cmd.ExecuteScalar();
                    if (ret != null && ret != DBNull.Value)
                        res = Convert.ToInt64(ret);
                }
            }

            return res;
        }

        /// <summary>
        /// установить код групп начислений начислений по коду
        /// </summary>
        public void SetGroupCD(long code, long codegroup)
        {
            // Stores codegroup on the row with this CODE and changes nothing else on it.
            using (DbConnection cn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cn))
                {
                    cmd.CommandText = "update ZRPCALCVO set CODEGROUP = :CODEGROUP where CODE = :CODE";

                    DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
                    DB.AddParam(cmd, "CODEGROUP", DbType.Int64).Value = codegroup;

                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// удаление группы начислений начислений по коду группы
        /// </summary>
        public void DelGroup(long idpers, long codegroup)
        {
            // Deletes every row of the person with this CODEGROUP, across all periods. codegroup 0
            // selects all of the person's rows that belong to no group.
            using (DbConnection cn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cn))
                {
                    cmd.CommandText = "delete from ZRPCALCVO WHERE IDPERS = :IDPERS and CODEGROUP = :CODEGROUP";

                    DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                    DB.AddParam(cmd, "CODEGROUP", DbType.Int64).Value = codegroup;

                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// получить начисления с одиним кодом групп
        /// </summary>
        public Dictionary<long, long> GetGroup(long firm, long codegroup, DateTime dt_rp)
        {
            // Has the same shape as GetAssociated, keyed on CODEGROUP. It maps CODE to CDVO, adds
            // the period condition only when dt_rp is not DateTime.MinValue, and keeps the first
            // CDVO for a repeated CODE.
            Dictionary<long, long> res = new Dictionary<long, long>();

            long code;

            DataTable dt = new DataTable();

            String Sql = @"SELECT C.CODE, C.CDVO FROM PHYSPERSONS P, ZRPCALCVO C
                                    WHERE P.IDORG = :FIRM AND C.IDPERS = P.CODE AND C.CODEGROUP = :CODEGROUP ";
            if (dt_rp != DateTime.MinValue)
            {
                Sql += " AND C.DT_RP = :DT_RP";
            }

            using (DbConnection cn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cn))
                {
                    cmd.CommandText = Sql;
                    DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                    DB.AddParam(cmd, "CODEGROUP", DbType.Int64).Value = codegroup;
                    if (dt_rp != DateTime.MinValue)
                    {
                        DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dt_rp;
                    }

                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        dt.Load(reader);

                        foreach (DataRow row in dt.Rows)
                        {
                            if (row["CODE"] != DBNull.Value && row["CDVO"] != DBNull.Value)
                            {
                                code = long.Parse(row["CODE"].ToString());
                                if (!res.ContainsKey(code))
                                    res.Add(code, long.Parse(row["CDVO"].ToString()));
                            }
                        }
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// получить начисления для группы начислений
        /// </summary>
        public DataTable GetGroupSum(long firm, long idpers, DateTime period, List<Int32> cdvos)
        {
            // Returns null for an empty list. Otherwise it returns CODE, IDPERS, RSUM and
            // CODEGROUP of grouped rows (CODEGROUP not 0) of the firm in the period, with idpers 0
            // meaning every person.
            if (cdvos.Count == 0)
            {
                return null;
            }

            string res = string.Empty;

            foreach (Int32 cdvo in cdvos)
            {
                if (string.IsNullOrEmpty(res))
                {
                    res = cdvo.ToString();
                }
                else
                {
                    res += "," + cdvo.ToString();
                }
            }
            ;

            string Sql = @"select C.CODE, C.IDPERS, C.RSUM, C.CODEGROUP from PHYSPERSONS P, ZRPCALCVO C 
                               where P.IDORG = :FIRM and C.IDPERS = P.CODE and C.CODEGROUP <> 0 
                               and C.DT_RP = :DT_RP and C.CDVO in (" + res + ")";

            if (idpers != 0)
            {
                Sql += " AND IDPERS = " + idpers.ToString();
            }

            DataTable dt = new DataTable();
            StringBuilder sql = new StringBuilder();

            using (DbConnection cn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cn))
                {
                    sql.Append(Sql);

                    DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                    DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = period;

                    cmd.CommandText = sql.ToString();
                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        dt.Load(reader);
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// получить следующий код группы выплат
        /// </summary>
        public long GetGroupPayNext(long firm)
        {
            // GROUPPAY counterpart of GetAssociatedNext: the maximum across the firm plus one, or
            // 1, with nothing stored.
            long res = 0;

            using (DbConnection cn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cn))
                {
                    cmd.CommandText = @"SELECT max(C.GROUPPAY) as GROUPPAY FROM PHYSPERSONS P, ZRPCALCVO C
                                    WHERE P.IDORG = :FIRM AND C.IDPERS = P.CODE";

                    DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;

                    object ret = cmd.ExecuteScalar();
                    if (ret != null && ret != DBNull.Value)
                        res = Convert.ToInt64(ret) + 1;
                    else
                        res = 1;
                }
            }

            return res;
        }

        /// <summary>
        /// получить код группы выплат начислений
        /// </summary>
        public long GetGroupPayCD(Int64 code)
        {
            // Returns the row's GROUPPAY through MAX, or 0 for a missing CODE or a null value.
            long res = 0;

            using (DbConnection cn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cn))
                {
                    cmd.CommandText = "SELECT max(GROUPPAY) as GROUPPAY FROM ZRPCALCVO WHERE CODE = :CODE";

                    DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;

                    object ret = cmd.ExecuteScalar();
                    if (ret != null && ret != DBNull.Value)
                        res = Convert.ToInt64(ret);
                }
            }

            return res;
        }

        /// <summary>
        /// установить код группы выплат начислений
        /// </summary>
        public void SetGroupPayCD(long code, long grouppay)
        {
            // Besides GROUPPAY, this also sets HAND to 1, so the row is manual afterwards and
            // escapes the HAND 0 delete of DelCalcAuto. There it is removed only through a shared
            // ASSOCIATED link with an automatic row.
            using (DbConnection cn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cn))
                {
                    cmd.CommandText = "UPDATE ZRPCALCVO SET GROUPPAY = :GROUPPAY, HAND = 1 where CODE = :CODE";

                    DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
                    DB.AddParam(cmd, "GROUPPAY", DbType.Int64).Value = grouppay;

                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// установить код группы выплат начислений и их предыдущих связанных (если таковые есть) начислений
        /// </summary>
        public void SetGroupPayCDs(long code, long grouppay)
        {
            // ass and pers start at 0 and take the values of the last row read for CODE, so a
            // missing row leaves ass at 0.
            long ass = 0;
            long pers = 0;

            DataTable dt = new DataTable();

            using (DbConnection cn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cn))
                {
                    cmd.CommandText = @"select IDPERS, ASSOCIATED from ZRPCALCVO where CODE = :CODE";

                    DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;

                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        dt.Load(reader);

                        foreach (DataRow row in dt.Rows)
                        {
                            ass = (row["ASSOCIATED"] == DBNull.Value) ? 0 : long.Parse(row["ASSOCIATED"].ToString());
                            pers = (row["IDPERS"] == DBNull.Value) ? 0 : long.Parse(row["IDPERS"].ToString());
                        }
                    }
                }
            }

            // Without a link, the single row is updated through SetGroupPayCD, which also sets
            // HAND to 1; a CODE that does not exist updates nothing. With a link, every row of the
            // person sharing that ASSOCIATED gets grouppay and keeps its HAND value. Example: a
            // code in link 5 with three rows sets GROUPPAY on all three.
            if (ass == 0) // без связанных начислений
            {
                SetGroupPayCD(code, grouppay);
            }
            else
            {
                // The lookup connection is disposed before this second one is created, so the read
                // and the update are not in one DbTransaction.
                DbTransaction trans = null;
                using (DbConnection cn = DB.NewConnect())
                {
                    try
                    {
                        trans = DB.BeginTrans(cn);

                        using (DbCommand cmd = DB.Instance.GetCommand(trans))
                        {
                            cmd.CommandText = "update ZRPCALCVO set GROUPPAY = :GROUPPAY where IDPERS = :IDPERS and ASSOCIATED = :ASSOCIATED";

                            DB.AddParam(cmd, "GROUPPAY", DbType.Int64).Value = grouppay;
                            DB.AddParam(cmd, "ASSOCIATED", DbType.Int64).Value = ass;
                            DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = pers;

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
        }

        /// <summary>
        /// обновить все операции с группой выплат
        /// </summary>
        public void UpdGroupPayCDs(long idpers, long old_grouppay, long new_grouppay)
        {
            // Moves every row of the person from old_grouppay to new_grouppay, across all periods.
            // The parameter named CODE carries the old group number, not a row code. old_grouppay
            // 0 moves all of the person's rows that have no group yet.
            using (DbConnection cn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cn))
                {
                    cmd.CommandText = "UPDATE ZRPCALCVO SET GROUPPAY = :GROUPPAY WHERE IDPERS = :IDPERS AND GROUPPAY = :CODE";

                    DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                    DB.AddParam(cmd, "CODE", DbType.Int64).Value = old_grouppay;
                    DB.AddParam(cmd, "GROUPPAY", DbType.Int64).Value = new_grouppay;

                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// удаление групп выплат по коду группы
        /// </summary>
        public void DelGroupPay(long idpers, long grouppay)
        {
            // Deletes all rows of the person in the group, in any period. grouppay 0 selects the
            // rows outside every group, so those are deleted.
            using (DbConnection cn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cn))
                {
                    cmd.CommandText = "DELETE FROM ZRPCALCVO WHERE IDPERS = :IDPERS AND GROUPPAY = :GROUPPAY";

                    DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                    DB.AddParam(cmd, "GROUPPAY", DbType.Int64).Value = grouppay;

                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// получить начисления с одним кодом группы выплат
        /// </summary>
        public Dictionary<long, long> GetGroupPay(long firm, long grouppay, DateTime dt_rp)
        {
            // Has the same shape as GetAssociated, keyed on GROUPPAY, with DateTime.MinValue
            // meaning no period condition.
            Dictionary<long, long> res = new Dictionary<long, long>();

            long code;

            DataTable dt = new DataTable();

            String Sql = @"select C.CODE, C.CDVO from PHYSPERSONS P, ZRPCALCVO C
                           where P.IDORG = :FIRM and C.IDPERS = P.CODE and C.GROUPPAY = :GROUPPAY ";
            if (dt_rp != DateTime.MinValue)
            {
                Sql += " and C.DT_RP = :DT_RP";
            }

            using (DbConnection cn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cn))
                {
                    cmd.CommandText = Sql;
                    DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                    DB.AddParam(cmd, "GROUPPAY", DbType.Int64).Value = grouppay;
                    if (dt_rp != DateTime.MinValue)
                    {
                        DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dt_rp;
                    }

                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        dt.Load(reader);

                        foreach (DataRow row in dt.Rows)
                        {
                            if (row["CODE"] != DBNull.Value && row["CDVO"] != DBNull.Value)
                            {
                                code = long.Parse(row["CODE"].ToString());
                                if (!res.ContainsKey(code))
                                    res.Add(code, long.Parse(row["CDVO"].ToString()));
                            }
                        }
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// получить начисления для группы выплат
        /// </summary>
        public DataTable GetGroupPaySum(long firm, long idpers, DateTime period, List<Int32> cdvos)
        {
            if (cdvos.Count == 0)
            {
                // None of the kinds of pay: no sums (the documents register reads the table's rows).
                return new DataTable();
            }

            string res = string.Empty;

            foreach (Int32 cdvo in cdvos)
            {
                if (string.IsNullOrEmpty(res))
                {
                    res = cdvo.ToString();
                }
                else
                {
                    res += "," + cdvo.ToString();
                }
            }
            ;

            // Returns CODE, IDPERS, RSUM and GROUPPAY of grouped rows (GROUPPAY not 0) of the
            // firm's persons in the period, for the listed codes, with idpers 0 meaning all
            // persons.
            string Sql = @"select C.CODE, C.IDPERS, C.RSUM, C.GROUPPAY from PHYSPERSONS P, ZRPCALCVO C 
                               where P.IDORG = :FIRM and C.IDPERS = P.CODE and C.GROUPPAY <> 0 
                               and C.DT_RP = :DT_RP and C.CDVO in (" + res + ")";

            if (idpers != 0)
            {
                Sql += " AND IDPERS = " + idpers.ToString();
            }

            DataTable dt = new DataTable();
            StringBuilder sql = new StringBuilder();

            using (DbConnection cn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cn))
                {
                    sql.Append(Sql);

                    DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                    DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = period;

                    cmd.CommandText = sql.ToString();
                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        dt.Load(reader);
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// получить начисления для выплат
        /// </summary>
        public DataTable GetPaySum(long firm, long idpers, DateTime dt_up, List<Int32> cdvos, Boolean isrest)
        {
            // An empty list returns null before any SQL is built.
            if (cdvos.Count == 0)
            {
                return null;
            }

            string res = string.Empty;
            string Sql = string.Empty;

            foreach (Int32 cdvo in cdvos)
            {
                if (string.IsNullOrEmpty(res))
                {
                    res = cdvo.ToString();
                }
                else
                {
                    res += "," + cdvo.ToString();
                }
            }
            ;
            // isrest picks the source: ZRPCALCREST rows whose DT_RP equals dt_up, or ZRPCALCVO
            // rows whose DT_UP equals dt_up. Either way, the query returns one row per person of
            // the firm with the summed RSUM for the listed codes. Both texts use the parameter
            // name DT_UP, so the one binding below serves either. Example: two ZRPCALCVO rows of
            // one person with RSUM 30 and 20 give one row with 50.
            if (isrest)
            {
                Sql = @"select ZRPCALCREST.IDPERS, sum(ZRPCALCREST.RSUM) as RSUM
                               from PHYSPERSONS, ZRPCALCREST
                               where PHYSPERSONS.CODE = ZRPCALCREST.IDPERS
                                 and PHYSPERSONS.IDORG = :FIRM
                                 and ZRPCALCREST.DT_RP = :DT_UP
                                 and ZRPCALCREST.CDVO in (" + res + ")";

                // idpers 0 keeps every person of the firm; the same rule holds in the other
                // branch.
                if (idpers != 0)
                {
                    Sql += " and ZRPCALCREST.IDPERS = " + idpers.ToString();
                }

                Sql += " group by ZRPCALCREST.IDPERS";
            }
            else
            {
                Sql = @"select ZRPCALCVO.IDPERS, sum(ZRPCALCVO.RSUM) as RSUM
                               from PHYSPERSONS, ZRPCALCVO
                               where PHYSPERSONS.CODE = ZRPCALCVO.IDPERS
                                 and PHYSPERSONS.IDORG = :FIRM
                                 and ZRPCALCVO.DT_UP = :DT_UP
                                 and ZRPCALCVO.CDVO in (" + res + ")";

                if (idpers != 0)
                {
                    Sql += " and ZRPCALCVO.IDPERS = " + idpers.ToString();
                }

                Sql += " group by ZRPCALCVO.IDPERS";
            }

            DataTable dt = new DataTable();
            StringBuilder sql = new StringBuilder();

            using (DbConnection cn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cn))
                {
                    sql.Append(Sql);

                    DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                    DB.AddParam(cmd, "DT_UP", DbType.DateTime).Value = dt_up;

                    cmd.CommandText = sql.ToString();
                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        dt.Load(reader);
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// получить сумму невыплаты на исходящую дату
        /// </summary>
        public double GetNotPaySum(long idpers, DateTime dt_rp, int withoutTax)
        {
            Double res = 0;

            string Sql = string.Empty;

            // withoutTax 0 sums RSUM alone. Any other value subtracts the summed ZRPCALCTAX
            // amounts, with coalesce turning a null tax total into 0 so that rows without tax
            // still give a number.
            if (withoutTax == 0)
            {
                Sql = @"select sum(tt.RSUM) as RSUMT ";
            }
            else
            {
                Sql = @"select sum(tt.RSUM) - coalesce(sum(tt.RSUMTAX), 0) as RSUMT ";
            }

            // The inner query yields one row per CODE. The left join repeats a ZRPCALCVO row once
            // for each of its tax rows, so MIN(C.RSUM) takes the row's own sum once while
            // SUM(T.RSUM) adds up its taxes. Rows with no tax get null there. Example: code A with
            // RSUM 100 and taxes 10 and 3, plus code B with RSUM 50 and no tax, give 150 without
            // the tax deduction and 137 with it.
            Sql += @"from (
                     select C.CODE, min(C.RSUM) AS RSUM, sum(T.RSUM) as RSUMTAX
                     from ZRPCALCVO C
                       left join ZRPCALCTAX T on (C.CODE = T.CDREC)
                     where C.IDPERS = :IDPERS 
                       and C.STATUSIMPORT = 0 
                       and C.GROUPPAY = 0 
                       and C.DT_PAY is null ";
            // Only rows with STATUSIMPORT 0, GROUPPAY 0 and a null DT_PAY count. dt_rp equal to
            // DateTime.MinValue lifts the period limit; any other value keeps rows up to and
            // including dt_rp, and the parameter is bound under the same test.
            if (dt_rp != DateTime.MinValue)
            {
                Sql += " and C.DT_RP <= :DT_RP";
            }
            Sql += " group by C.CODE) tt";

            using (DbConnection cn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cn))
                {
                    cmd.CommandText = Sql;
                    DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                    if (dt_rp != DateTime.MinValue)
                    {
                        DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dt_rp;
                    }
                    object ret = cmd.ExecuteScalar();
                    if (ret != null && ret != DBNull.Value)
                        res = Convert.ToDouble(ret);

                }
            }

            return res;
        }

        /// <summary>
        /// получить сумму невыплаты
        /// <param name="isBegin" >true-БФП false-БФК</param>
        /// </summary>
        public double GetNotPaySumNew(long idpers, DateTime dt_rp, bool isBegin)
        {
            // Picks one of two CHARCODE values from isBegin, then reads the matching ZRPCALCREST
            // RSUM of the person in dt_rp, joined to ZRPVO by CDVO. If several rest rows match,
            // the first one returned is used.
            double rez = 0;
            string code = string.Empty;
            string select;
            if (isBegin)
                code = "БФП";
            else
            {
                code = "БФК";
            }
            select = @"select rest.rsum
                    from zrpcalcrest rest
                    join zrpvo vo on vo.code = rest.cdvo
                    where rest.dt_rp = :DT_RP and
                    rest.idpers = :IDPERS and
                    vo.charcode = :CODE ";
            object returnObject;
            using (DbConnection cn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cn))
                {
                    cmd.CommandText = select;

                    DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                    DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dt_rp;
                    DB.AddParam(cmd, "CODE", DbType.String).Value = code;

                    returnObject = cmd.ExecuteScalar();

                }
            }

            // Only a missing row or a null RSUM triggers the fallback, so a stored 0 is returned
            // as it is. The fallback computes through GetNotPaySum with the tax deduction: up to
            // one month before dt_rp for isBegin, otherwise up to dt_rp.
            if (returnObject != null && returnObject != DBNull.Value)
            {
                rez = Convert.ToDouble(returnObject);
            }
            else
            {
                if (isBegin)
                {
                    // AddMonths(-1) steps back one calendar month, clipping to the month's last
                    // day when the same day does not exist.
                    rez = GetNotPaySum(idpers, dt_rp.AddMonths(-1), 1);
                }
                else
                {
                    rez = GetNotPaySum(idpers, dt_rp, 1);
                }

            }

            return rez;
        }

        /// <summary>
        /// получить невыплаты по периоду выплат
        /// </summary>
        public PayData.Calculate.NOTPAYDataTable GetFreePay(long idpers, DateTime dt_beg, DateTime dt_end, List<Int32> cdvos)
        {
            // An empty list returns null before any connection is created.
            if (cdvos.Count == 0)
            {
                return null;
            }

            string res = string.Empty;
            string Sql = string.Empty;

            foreach (Int32 cdvo in cdvos)
            {
                if (string.IsNullOrEmpty(res))
                {
                    res = cdvo.ToString();
                }
                else
                {
                    res += "," + cdvo.ToString();
                }
            }
            ;

            // Selects rows in no pay group (GROUPPAY 0) whose DT_RP and DT_UP both fall between
            // dt_beg and dt_end, inclusive, joined to ZRPVO for CHARCODE and NAME. A row whose
            // CDVO has no ZRPVO match is dropped by the inner join. Example: for a range from the
            // third month to the fifth, a row with DT_RP in the second month and DT_UP in the
            // fourth is left out.
            Sql = @"select C.CODE, C.DT_RP, C.CDVO, V.CHARCODE, V.NAME, C.DAYS, C.HOURS, C.RSUM, C.ASSOCIATED, C.GROUPPAY
                        from ZRPCALCVO C, ZRPVO V
                        where C.CDVO = V.CODE
                          and C.DT_RP >= :DT_BEG
                          and C.DT_RP <= :DT_END
                          and C.DT_UP >= :DT_BEG
                          and C.DT_UP <= :DT_END
                          and C.GROUPPAY = 0
                          and C.CDVO in (" + res + ")";

            // idpers 0 removes the person condition, and the query has no firm condition, so rows
            // of every person are returned.
            if (idpers != 0)
            {
                Sql += " and C.IDPERS = " + idpers.ToString();
            }

            // Rows are sorted by DT_RP, then DT_UP, before they are loaded into the typed
            // NOTPAYDataTable.
            Sql += " order by C.DT_RP, C.DT_UP";

            PayData.Calculate.NOTPAYDataTable dt = new PayData.Calculate.NOTPAYDataTable();
            StringBuilder sql = new StringBuilder();

            using (DbConnection cn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cn))
                {
                    sql.Append(Sql);

                    DB.AddParam(cmd, "DT_BEG", DbType.DateTime).Value = dt_beg;
                    DB.AddParam(cmd, "DT_END", DbType.DateTime).Value = dt_end;

                    cmd.CommandText = sql.ToString();
                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        dt.Load(reader);
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// получить ручные индексированные фиксированные з\п
        /// </summary>
        public double GetIndFix(long idpers, DateTime dt_rp)
        {
            // Returns the largest RSUM stored in ZRPINDFIX for the person and period, which is the
            // value itself when only one row exists, or 0 when none does.
            double res = 0;

            using (DbConnection cn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cn))
                {
                    cmd.CommandText = "select max(RSUM) as RSUM from ZRPINDFIX where IDPERS = :IDPERS and DT_RP = :DT_RP";

                    DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                    DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dt_rp;

                    object ret = cmd.ExecuteScalar();
                    if (ret != null && ret != DBNull.Value)
                        res = Convert.ToDouble(ret);
                }
            }

            return res;
        }

        /// <summary>
        /// установить ручные индексированные фиксированные з\п
        /// </summary>
        public void SetIndFix(long idpers, DateTime dt_rp, double rsum)
        {
            String sql = string.Empty;
            // IsIndFix runs on its own connection before the DbTransaction opens, and its answer
            // decides between UPDATE and INSERT. The same three parameters fit both statements.
            if (IsIndFix(idpers, dt_rp)) // обновляем
            {
                sql = "update ZRPINDFIX set RSUM = :RSUM where IDPERS = :IDPERS and DT_RP = :DT_RP";
            }
            else // добавляем
            {
                sql = "insert into ZRPINDFIX (IDPERS, DT_RP, RSUM) values (:IDPERS, :DT_RP, :RSUM)";
            }

            DbTransaction trans = null;
            using (DbConnection cn = DB.NewConnect())
            {
                try
                {
                    trans = DB.BeginTrans(cn);

                    using (DbCommand cmd = DB.Instance.GetCommand(trans))
                    {
                        cmd.CommandText = sql;

                        DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                        DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dt_rp;
                        DB.AddParam(cmd, "RSUM", DbType.Double).Value = rsum;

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
        /// установлено ли ручное значение з\п
        /// </summary>
        public Boolean IsIndFix(long idpers, DateTime dt_rp)
        {
            // True when COUNT(*) finds at least one ZRPINDFIX row for the person and period. COUNT
            // always returns a row, so the null check only guards the conversion.
            Boolean res = false;

            using (DbConnection cn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cn))
                {
                    cmd.CommandText = "SELECT COUNT(*) FROM ZRPINDFIX WHERE IDPERS = :IDPERS AND DT_RP = :DT_RP";

                    DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                    DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dt_rp;

                    object ret = cmd.ExecuteScalar();
                    if (ret != null && ret != DBNull.Value)
                        res = Convert.ToInt64(ret) > 0;
                }
            }

            return res;
        }

        /// <summary>
        /// удаление ручных индексированных фиксированных з\п
        /// </summary>
        public void DelIndFix(long idpers, DateTime dt_rp)
        {
            // idpers 0 drops the person condition and deletes the period's ZRPINDFIX rows of every
            // person; any other value is appended as a number.
            string sql = "delete from ZRPINDFIX where DT_RP = :DT_RP ";

            if (idpers != 0)
            {
                sql += " and IDPERS = " + idpers.ToString();
            }

            using (DbConnection cn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cn))
                {
                    cmd.CommandText = sql;

                    DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dt_rp;

                    cmd.ExecuteNonQuery();
                }
            }

        }

        /// <summary>
        /// установить номер листа нетрудоспособности по коду
        /// </summary>
        /// <param name="code">код начисления</param>
        /// <param name="nummedcertif">номер листа нетрудоспособности</param>
        public void SetNUMMEDCERTIFByCode(Int64 code, string nummedcertif)
        {
            // The UPDATE is sent through ExecuteScalar, and its return value is ignored. A CODE
            // with no row updates nothing and raises no error.
            using (DbConnection cn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cn))
                {
                    cmd.CommandText = @"UPDATE ZRPCALCVO SET NUMMEDCERTIF = :NUMMEDCERTIF
                                    WHERE CODE = :CODE";

                    DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
                    DB.AddParam(cmd, "NUMMEDCERTIF", DbType.String).Value = nummedcertif;

                    cmd.ExecuteScalar();

                }
            }
        }

        /// <summary>
        /// Reads NUMMEDCERTIF from the first row with this CODE. The result is null when no row
        /// exists, when the column holds DBNull, or when the value is not a string, because the as
        /// cast yields null in those cases.
        /// </summary>
        public string GetNUMMEDCERTIFByCode(Int64 code)
        {
            string rez = null;
            using (DbConnection cn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cn))
                {
                    cmd.CommandText = @"SELECT NUMMEDCERTIF FROM ZRPCALCVO WHERE code = :CODE";

                    DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;

                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            rez = (reader["NUMMEDCERTIF"] as string);
                        }
                    }

                }
            }
            return rez;
        }
        #endregion

    }

}
