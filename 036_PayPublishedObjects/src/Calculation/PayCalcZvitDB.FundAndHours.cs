/*
 * Reads payroll report figures for one firm from the database: the accrual codes set up for a
 * report line, summed accruals and deductions, a rate-based amount for a month or for a span from
 * a start date, and hours per tab number. Each public method opens its own connection and command
 * and builds SQL with colon-prefixed named parameters. It then binds the values, loads the reader
 * into a new DataTable and returns it, and its using blocks dispose the connection.
 * Comma-separated code lists pass through BindList, which adds one parameter per item and returns
 * the placeholders for an IN clause. Filters for department, person list or tab number are added
 * only when the caller passes a non-default value, and the methods read no fields, sharing only
 * the DB helper and BindList.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;
using ZvData;

namespace PayPublishedObjects.Calculation
{
    public partial class PayCalcZvitDB
    {
        /// <summary>
        /// Returns the CDVO codes configured for the firm on the top-level report line (NUM_PARENT
        /// IS NULL) whose form and number match; the table has one CDVO column and may hold zero,
        /// one or several rows.
        /// </summary>
        public DataTable FillDsFromCfg(long orgId, string formCode, int Num)
        {
            DataTable dt = new DataTable();

            string sql = string.Empty;
            StringBuilder query = new StringBuilder();

            // The connection lives only for this call; the reader, command and connection are
            // disposed in reverse order as each using block ends, and the table is already filled
            // by then.
            using (DbConnection cnInfo = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cnInfo))
                {
                    sql = "SELECT rcf.CDVO\r\n" +
                        "                        FROM ZRPREPCFG rcf join ZRPHBREPCFG hcf ON rcf.HBREP=hcf.CODE\r\n" +
                        "                        WHERE rcf.FIRM =:IDORG AND\r\n" +
                        "                              hcf.FORM =:FORM AND\r\n" +
                        "                              hcf.NUM_PARENT IS NULL AND\r\n" +
                        "                              hcf.NUM  =:NUM ";

                    query.Append(sql);

                    // Values go in as parameters rather than as text, so formCode can hold any
                    // characters without changing the SQL.
                    DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;
                    DB.AddParam(cmd, "FORM", DbType.String).Value = formCode;
                    DB.AddParam(cmd, "NUM", DbType.Int32).Value = Num;
                    cmd.CommandText = query.ToString();

                    using (DbDataReader rdr = cmd.ExecuteReader())
                    {
                        dt.Load(rdr);
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Sums DAYS and HOURS from ZRPCALCVO per tab number for the firm's persons. It counts rows
        /// whose DT_UP lies between begDate and endDate inclusive and whose CDVO is in listVO. With
        /// isgroupdt the result has one row per tab number and DT_UP instead of one row per tab
        /// number.
        /// </summary>
        public DataTable FillMedQry(long orgId, long tn, DateTime begDate, DateTime endDate, string listVO,
            bool isgroupdt)
        {
            DataTable dt = new DataTable();

            string sql = string.Empty;
            StringBuilder query = new StringBuilder();

            using (DbConnection cnInfo = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cnInfo))
                {
                    sql = "SELECT ph.TN AS TN, \r\n                               SUM(cv.DAYS) as AllDays, \r\n                               SUM(cv.HOURS) as AllHours ";
                    // DT_UP goes into the select list here and into GROUP BY below, and the two
                    // edits must change together, since a non-aggregated column in the select list
                    // must also be grouped.
                    if (isgroupdt)
                    {
                        sql += ", cv.DT_UP ";
                    }

                    sql +=
                        " FROM PHYSPERSONS ph join ZRPCALCVO cv ON ph.CODE = cv.IDPERS\r\n                       WHERE ph.IDORG = :IDORG ";
                    // A tn of 0 means every person of the firm; any other value limits the sums to
                    // that tab number, and the matching parameter is added further down only under
                    // the same test.
                    if (tn != 0L)
                    {
                        sql += " AND ph.TN = :TN ";
                    }

                    // BindList adds the VO parameters to the command now, before the text that
                    // uses them is finished; a null or empty listVO gives an empty placeholder
                    // string.
                    string voList = BindList(cmd, "VO", listVO);
                    sql +=
                        $" AND cv.DT_UP >= :BEG_DT\r\n                         AND cv.DT_UP <= :END_DT\r\n                         AND cv.CDVO IN ({voList})\r\n                       GROUP BY ph.TN";

                    if (isgroupdt)
                    {
                        sql += ", cv.DT_UP";
                    }

                    query.Append(sql);

                    // Same condition as the TN clause above, so the parameter exists exactly when
                    // the SQL names it.
                    if (tn != 0L)
                    {
                        DB.AddParam(cmd, "TN", DbType.Int64).Value = tn;
                    }

                    DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;
                    DB.AddParam(cmd, "BEG_DT", DbType.DateTime).Value = begDate;
                    DB.AddParam(cmd, "END_DT", DbType.DateTime).Value = endDate;

                    cmd.CommandText = query.ToString();

                    using (DbDataReader rdr = cmd.ExecuteReader())
                    {
                        dt.Load(rdr);
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Returns one row with Rsum and RsumStaff, sums of ZRPCALCVO.RSUM over codes in
        /// listVoDsCharge for the firm's active persons (notused null or 0) in the period.
        /// RsumStaff counts only persons whose current SPSOST is in listSpSostVo. Rows whose ZRPVO
        /// num is 10, 41, 487, 488 or 399 are picked by DT_UP equal to period, and all others by
        /// DT_RP equal to period. With no matching rows both sums come back NULL, as SQL SUM over
        /// no rows yields NULL.
        /// </summary>
        public DataTable FillFromCurPeriod(long orgId, DateTime period, string listSpSostVo, string listVoDsCharge,
            string sPers, int depid, bool flag = false)
        {
            DataTable dt = new DataTable();

            string sql = string.Empty;
            string val = string.Empty;
            StringBuilder query = new StringBuilder();

            using (DbConnection cnInfo = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cnInfo))
                {
                    // The two lists use different prefixes so their parameters never clash, since
                    // BindList numbers each list from 0.
                    string spSostList = BindList(cmd, "SPSOST", listSpSostVo);
                    string voList = BindList(cmd, "VO", listVoDsCharge);

                    // With flag set, Rsum uses the same staff-only expression as RsumStaff, so
                    // both columns come out equal; without it Rsum covers every person that passes
                    // the WHERE clause.
                    if (flag)
                    {
                        val = $@"CASE
                                      WHEN P.SPSOST IN ({spSostList}) THEN (CASE
                                                                             WHEN Z.CDVO = (SELECT CODE FROM ZRPVO WHERE FIRM=:IDORG AND NUM=10 ) 
                                                                               THEN(CASE
                                                                                                    WHEN Z.DT_UP =:DT_BEG THEN Z.RSUM
                                                                                                  ELSE 0
                                                                                                  END)
                                                                      ELSE Z.RSUM
                                                                      END)
                                    ELSE 0
                                    END";
                    }
                    else
                    {
                        // Rule shared by both branches: an accrual whose CDVO is the firm's ZRPVO
                        // code with NUM 10 adds its RSUM only when DT_UP equals period, otherwise
                        // 0, and any other code adds its RSUM. The scalar subquery must find at
                        // most one such code per firm. If it finds none it yields NULL, the
                        // comparison is never true and every row takes the ELSE branch.
                        val = $@"(CASE
                                      WHEN Z.CDVO = (SELECT CODE FROM ZRPVO WHERE FIRM=:IDORG AND NUM=10 ) 
                                                      THEN (CASE
                                                              WHEN Z.DT_UP =:DT_BEG THEN Z.RSUM
                                                            ELSE 0
                                                            END)
                                    ELSE Z.RSUM
                                    END)";
                    }

                    {
                        // Subquery T only narrows PHYSPERSONS to the firm; joining it back to P by
                        // CODE supplies the person columns the filters use. For example, with
                        // period P, a row of a code numbered 41 with DT_UP P counts whatever its
                        // DT_RP, while a row of a code outside that list counts when its DT_RP is
                        // P, whatever its DT_UP.
                        sql = $@"SELECT SUM({val})  AS Rsum,
                               SUM (CASE
                                      WHEN P.SPSOST IN ({spSostList}) THEN (CASE
                                                                             WHEN Z.CDVO = (SELECT CODE FROM ZRPVO WHERE FIRM=:IDORG AND NUM=10 ) 
                                                                               THEN(CASE
                                                                                                    WHEN Z.DT_UP =:DT_BEG THEN Z.RSUM
                                                                                                  ELSE 0
                                                                                                  END)
                                                                      ELSE Z.RSUM
                                                                      END)
                                    ELSE 0
                                    END ) AS RsumStaff
                          FROM (SELECT  P.CODE AS CODE,
                                        P.IDORG AS FIRM,
                                        P.TN AS TN
                                 FROM  PHYSPERSONS P
                                 WHERE P.IDORG = :IDORG) T
                                join PHYSPERSONS P ON T.CODE = P.CODE
                                join ZRPCALCVO Z  ON P.CODE = Z.IDPERS
                                join zrpvo ZV on z.cdvo=zv.code
                                WHERE
                                (p.notused is null or p.notused = 0) and
                                (
                                (Z.DT_RP =:DT_BEG and zv.num not in (10, 41, 487, 488, 399))
                                OR
                                --(Z.DT_UP =:DT_BEG AND Z.DT_RP <=:DT_BEG)
                                (Z.DT_UP =:DT_BEG and zv.num in (10, 41, 487, 488, 399))
                                )
                                AND Z.CDVO IN ({voList})
                                AND Z.RSUM <> 0";

                        // A depid of 0 leaves all departments in, and the DEPID parameter is added
                        // together with its clause, so the command has it exactly when the text
                        // names it.
                        if (depid != 0)
                        {
                            sql += " AND P.DEPID = :DEPID";
                            DB.AddParam(cmd, "DEPID", DbType.Int64).Value = depid;
                        }

                        // A null or empty sPers means every person; otherwise the list is bound
                        // item by item under the PERS prefix and compared with P.CODE.
                        if (!string.IsNullOrEmpty(sPers))
                        {
                            sql += " AND P.CODE IN (" + BindList(cmd, "PERS", sPers) + ")";
                        }

                        query.Append(sql);

                        // IDORG and DT_BEG are each added once although the text names them
                        // several times, including inside the NUM 10 subqueries.
                        DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;
                        DB.AddParam(cmd, "DT_BEG", DbType.DateTime).Value = period;
                        cmd.CommandText = query.ToString();

                        using (DbDataReader rdr = cmd.ExecuteReader())
                        {
                            dt.Load(rdr);
                        }
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Gives the same two sums as FillFromCurPeriod without its flag, but the staff test reads
        /// SPSOST from the ZRPLICHISTORY row with DT_RP equal to period instead of from the
        /// person's current record. There is no department or person filter, and inactive persons
        /// are dropped inside subquery T.
        /// </summary>
        public DataTable FillFotFromHistory(long orgId, DateTime period, string listSpSostVo, string listVoDsCharge)
        {
            DataTable dt = new DataTable();

            string sql = string.Empty;
            StringBuilder query = new StringBuilder();

            using (DbConnection cnInfo = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cnInfo))
                {
                    string spSostList = BindList(cmd, "SPSOST", listSpSostVo);
                    string voList = BindList(cmd, "VO", listVoDsCharge);

                    // H is joined on person only and narrowed by H.DT_RP in WHERE, so each accrual
                    // row pairs with that person's history rows for the period; the date split for
                    // codes numbered 10, 41, 487, 488 and 399 matches FillFromCurPeriod.
                    sql = $@"SELECT SUM((CASE
                                      WHEN Z.CDVO = (SELECT CODE FROM ZRPVO WHERE FIRM=:IDORG AND NUM=10) 
                                                      THEN (CASE
                                                              WHEN Z.DT_UP =:DT_BEG THEN Z.RSUM
                                                            ELSE 0
                                                            END)
                                    ELSE Z.RSUM
                                    END))  AS Rsum,
                               SUM (CASE
                                      WHEN H.SPSOST IN ({spSostList}) THEN (CASE
                                                                             WHEN Z.CDVO = (SELECT CODE FROM ZRPVO WHERE FIRM=:IDORG AND NUM=10 ) 
                                                                                             THEN(CASE
                                                                                                    WHEN Z.DT_UP =:DT_BEG THEN Z.RSUM
                                                                                                  ELSE 0
                                                                                                  END)
                                                                      ELSE Z.RSUM
                                                                      END)
                                    ELSE 0
                                    END ) AS RsumStaff
                          FROM (SELECT  P.CODE AS CODE,
                                        P.IDORG AS FIRM,
                                        P.TN AS TN
                                 FROM  PHYSPERSONS P
                                 WHERE P.IDORG = :IDORG and (p.notused is null or p.notused = 0)) T
                                join ZRPLICHISTORY H ON T.CODE = H.IDPERS 
                                join ZRPCALCVO Z  ON T.CODE = Z.IDPERS
                                join zrpvo ZV on z.cdvo=zv.code
                                WHERE
								H.DT_RP = :DT_BEG and
                                (
                                (Z.DT_RP =:DT_BEG and zv.num not in (10, 41, 487, 488, 399))
                                OR 
                                (Z.DT_UP =:DT_BEG and zv.num in (10, 41, 487, 488, 399))
                                )
                                
                                AND Z.CDVO IN ({voList})
                                AND Z.RSUM <> 0";

                    query.Append(sql);

                    DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;
                    DB.AddParam(cmd, "DT_BEG", DbType.DateTime).Value = period;
                    cmd.CommandText = query.ToString();

                    using (DbDataReader rdr = cmd.ExecuteReader())
                    {
                        dt.Load(rdr);
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Sums accruals over a span for the firm, taking ZRPCALCVO rows with CDVO in
        /// listVoDsCharge, DT_UP from begDate to period inclusive and DT_RP no later than period.
        /// RsumStaff counts a row only when the SPSOST of the history row whose DT_RP equals the
        /// accrual's DT_RP is in listSpSostVo, so staff status is taken as of the period each
        /// amount belongs to. This query has no notused filter.
        /// </summary>
        public DataTable FillFotForYear(long orgId, DateTime begDate, DateTime period, string listSpSostVo,
            string listVoDsCharge)
        {
            DataTable dt = new DataTable();

            string sql = string.Empty;
            StringBuilder query = new StringBuilder();

            using (DbConnection cnInfo = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cnInfo))
                {
                    string spSostList = BindList(cmd, "SPSOST", listSpSostVo);
                    string voList = BindList(cmd, "VO", listVoDsCharge);

                    // For the firm's NUM 10 code, a row whose DT_RP is period adds RSUM only when
                    // DT_UP is no later than period, and rows of other codes add RSUM as is. For
                    // example, with period P and an earlier period Q, a NUM 10 row with DT_RP Q
                    // adds its RSUM whenever its DT_UP falls inside the span.
                    sql = $@"SELECT SUM(CASE 
                                      WHEN Z.CDVO = (SELECT CODE FROM ZRPVO WHERE FIRM=:IDORG AND NUM=10 ) 
                                           AND Z.DT_RP =:PERIOD
                                       THEN 
                                       (CASE 
                                          WHEN Z.DT_UP <=:PERIOD
                                           THEN Z.RSUM 
                                          ELSE 0 
                                        END )
                                      ELSE Z.RSUM 
                                     END )  
                                    AS Rsum,
                               SUM (CASE
                                      WHEN H.SPSOST IN ({spSostList})
                                        THEN (CASE 
                                                 WHEN Z.CDVO = (SELECT CODE FROM ZRPVO WHERE FIRM=:IDORG AND NUM=10 ) 
                                                      AND Z.DT_RP =:PERIOD
                                                    THEN 
                                                       (CASE 
                                                          WHEN Z.DT_UP <=:PERIOD
                                                          THEN Z.RSUM 
                                                       ELSE 0 
                                                       END )
                                                 ELSE Z.RSUM 
                                              END)
                                      ELSE 0
                                    END) AS RsumStaff
                          FROM (SELECT  P.CODE AS CODE,
                                        P.IDORG AS FIRM,
                                        P.TN AS TN
                                 FROM  PHYSPERSONS P
                                 WHERE P.IDORG = :IDORG) T
                                join PHYSPERSONS P ON T.CODE=P.CODE
                                join ZRPLICHISTORY H ON P.CODE = H.IDPERS 
                                join ZRPCALCVO Z  ON P.CODE = Z.IDPERS
                                WHERE
                                     H.DT_RP = Z.DT_RP
                                AND Z.DT_RP <=:PERIOD
                                AND Z.DT_UP >=:DT_BEG    
                                AND Z.DT_UP <=:PERIOD
                                AND Z.CDVO IN ({voList})
                                AND Z.RSUM <> 0";


                    query.Append(sql);

                    DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;
                    DB.AddParam(cmd, "DT_BEG", DbType.DateTime).Value = begDate;
                    DB.AddParam(cmd, "PERIOD", DbType.DateTime).Value = period;
                    cmd.CommandText = query.ToString();


                    using (DbDataReader rdr = cmd.ExecuteReader())
                    {
                        dt.Load(rdr);
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Returns one row with the total RSUM of the deduction codes in listVoDsDeducate for the
        /// firm's active persons in the month. A row counts when it belongs to period and was
        /// posted no later than period, or when it was posted in period for period or an earlier
        /// one.
        /// </summary>
        public DataTable FillTaxForMonth(long orgId, DateTime period, string listVoDsDeducate, string sPers, int depid)
        {
            DataTable dt = new DataTable();

            string sql = string.Empty;
            StringBuilder query = new StringBuilder();

            using (DbConnection cnInfo = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cnInfo))
                {
                    // Worked cases with period P and an earlier period Q: DT_RP P with DT_UP P or
                    // Q counts through the first branch, DT_RP Q with DT_UP P counts through the
                    // second, and DT_RP Q with DT_UP Q is left out. T carries DEPID so the
                    // optional department clause can test T.DEPID.
                    sql = @"SELECT SUM(Z.RSUM) AS Rsum
                         FROM
                          (SELECT  P.CODE AS CODE,
                                   P.DEPID AS DEPID,
                                   P.IDORG AS FIRM,
                                   P.TN AS TN
                           FROM  PHYSPERSONS P
                           WHERE P.IDORG = :IDORG and (p.notused is null or p.notused = 0)) T 
                           JOIN ZRPCALCVO Z  ON T.CODE = Z.IDPERS
                         WHERE
                                (
                                (Z.DT_UP <=:DT_BEG AND Z.DT_RP =:DT_BEG)
                                OR 
                                (Z.DT_UP =:DT_BEG AND Z.DT_RP <=:DT_BEG)
                                )  
                                AND Z.CDVO IN (" + BindList(cmd, "VO", listVoDsDeducate) + @")
                                AND Z.RSUM <> 0";

                    // A depid of 0 means no department filter, and the parameter is added with its
                    // clause; appending after RSUM <> 0 works because nothing follows the WHERE
                    // clause in this query.
                    if (depid != 0)
                    {
                        sql += " AND T.DEPID = :DEPID";
                        DB.AddParam(cmd, "DEPID", DbType.Int64).Value = depid;
                    }

                    if (!string.IsNullOrEmpty(sPers))
                    {
                        sql += " AND T.CODE IN (" + BindList(cmd, "PERS", sPers) + ")";
                    }

                    query.Append(sql);


                    DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;
                    DB.AddParam(cmd, "DT_BEG", DbType.DateTime).Value = period;
                    cmd.CommandText = query.ToString();

                    using (DbDataReader rdr = cmd.ExecuteReader())
                    {
                        dt.Load(rdr);
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Returns one row with RSUM, summed over accrual rows in listVoDsHospital picked by the
        /// same month rule as FillTaxForMonth. Each row contributes its RSUM times the
        /// ZRPHBINCTAXRATE rate RSUM times 0.01; for example, an accrual of 1000 with a rate of 18
        /// gives 1000 × 18 × 0.01 = 180. An accrual posted before the earliest rate start gets NULL
        /// from the MAX subquery, matches no rate row and drops out of the inner join.
        /// </summary>
        public DataTable FillTaxHospitalForMonth(long orgId, DateTime period, string listVoDsHospital, string sPers,
            int depid)
        {
            DataTable dt = new DataTable();

            string sql = string.Empty;
            StringBuilder query = new StringBuilder();

            using (DbConnection cnInfo = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cnInfo))
                {
                    // The join takes the rate row with the latest start on or before the posting
                    // date, which is the rate in force. Grouping by z.code
                    // gives one product per accrual row, so the rate join does not multiply the
                    // sum.
                    sql = @"Select SUM(RSUM) AS RSUM from (SELECT z.code ,max(HB.RSUM)* max(Z.RSUM)*0.01 as RSUM
                         FROM
                          (SELECT  P.CODE AS CODE,
                                   P.DEPID AS DEPID,
                                   P.IDORG AS FIRM,
                                   P.TN AS TN,
                                   P.name
                           FROM  PHYSPERSONS P
                           WHERE P.IDORG = :IDORG and (p.notused is null or p.notused = 0)) T 
                           JOIN ZRPCALCVO Z  ON T.CODE = Z.IDPERS   join ZRPHBINCTAXRATE HB on hb.dt_beg = (SELECT MAX(HB2.DT_BEG) FROM ZRPHBINCTAXRATE HB2 WHERE HB2.DT_BEG <= z.dt_up)
                         WHERE
                                (
                                (Z.DT_UP <=:DT_BEG AND Z.DT_RP =:DT_BEG)
                                OR 
                                (Z.DT_UP =:DT_BEG AND Z.DT_RP <=:DT_BEG)
                                )  
                                AND Z.CDVO IN (" + BindList(cmd, "VO", listVoDsHospital) + ") ";

                    if (depid != 0)
                    {
                        sql += " AND T.DEPID = :DEPID";
                        DB.AddParam(cmd, "DEPID", DbType.Int64).Value = depid;
                    }

                    if (!string.IsNullOrEmpty(sPers))
                    {
                        sql += " AND T.CODE IN (" + BindList(cmd, "PERS", sPers) + ")";
                    }

                    // The grouping and the closing of derived table tsum must come last, so the
                    // optional department and person clauses above have to be appended before this
                    // line; RSUM <> 0 is placed here for the same reason.
                    sql +=
                        " AND Z.RSUM <> 0 group by  z.code) tsum";
                    query.Append(sql);


                    DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;
                    DB.AddParam(cmd, "DT_BEG", DbType.DateTime).Value = period;
                    cmd.CommandText = query.ToString();

                    using (DbDataReader rdr = cmd.ExecuteReader())
                    {
                        dt.Load(rdr);
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Returns one row with the total RSUM of the codes in listVoDsDeducate over a span: DT_UP
        /// from begDate to period inclusive and DT_RP no later than period. Unlike FillTaxForMonth,
        /// it takes every person of the firm, including those with notused set, and has no
        /// department or person filter.
        /// </summary>
        public DataTable FillTaxForYear(long orgId, DateTime begDate, DateTime period, string listVoDsDeducate)
        {
            DataTable dt = new DataTable();

            string sql = string.Empty;
            StringBuilder query = new StringBuilder();

            using (DbConnection cnInfo = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cnInfo))
                {
                    sql = @"SELECT SUM(Z.RSUM) AS Rsum
                         FROM
                          (SELECT  P.CODE AS CODE,
                                   P.IDORG AS FIRM,
                                   P.TN AS TN
                           FROM  PHYSPERSONS P
                           WHERE P.IDORG = :IDORG) T 
                           join ZRPCALCVO Z  ON T.CODE = Z.IDPERS
                         WHERE  Z.DT_RP <=:PERIOD
                                AND Z.DT_UP >=:DT_BEG    
                                AND Z.DT_UP <=:PERIOD
                                AND Z.CDVO IN (" + BindList(cmd, "VO", listVoDsDeducate) + @")
                                AND Z.RSUM <> 0";

                    query.Append(sql);


                    DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;
                    DB.AddParam(cmd, "DT_BEG", DbType.DateTime).Value = begDate;
                    DB.AddParam(cmd, "PERIOD", DbType.DateTime).Value = period;
                    cmd.CommandText = query.ToString();

                    using (DbDataReader rdr = cmd.ExecuteReader())
                    {
                        dt.Load(rdr);
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Computes a rate-based total over a span, choosing rows by DT_RP from begDate to period
        /// inclusive rather than by DT_UP. Each row is multiplied by a rate and by 0.01 as in
        /// FillTaxHospitalForMonth, but the rate comes from a different join.
        /// </summary>
        public DataTable FillHospitalForYear(long orgId, DateTime begDate, DateTime period, string listVoDsDeducate)
        {
            DataTable dt = new DataTable();

            string sql = string.Empty;
            StringBuilder query = new StringBuilder();

            using (DbConnection cnInfo = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cnInfo))
                {
                    // The join pairs each accrual with every rate row whose dt_beg is on or before
                    // its DT_UP, and after grouping by z.code, max(HB.RSUM) is the largest of
                    // those rates. For example, rates of 15 and 18 that both started before DT_UP
                    // give 18, so an accrual of 1000 adds 180. Every person of the firm is
                    // included, with no department or person filter.
                    sql = @"Select SUM(RSUM) AS RSUM from (SELECT z.code ,max(HB.RSUM)* max(Z.RSUM)*0.01 as RSUM
                         FROM
                          (SELECT  P.CODE AS CODE,
                                   P.IDORG AS FIRM,
                                   P.TN AS TN,
                                   P.name
                           FROM  PHYSPERSONS P
                           WHERE P.IDORG = :IDORG) T 
                           JOIN ZRPCALCVO Z  ON T.CODE = Z.IDPERS   join ZRPHBINCTAXRATE HB on z.dt_up >= hb.dt_beg
                         WHERE  Z.DT_RP <=:PERIOD
                                AND Z.DT_RP >=:DT_BEG 
                                AND Z.CDVO IN ("
                         + BindList(cmd, "VO", listVoDsDeducate) + @")
                                AND Z.RSUM <> 0 group by  z.code) tsum";

                    query.Append(sql);


                    DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;
                    DB.AddParam(cmd, "DT_BEG", DbType.DateTime).Value = begDate;
                    DB.AddParam(cmd, "PERIOD", DbType.DateTime).Value = period;
                    cmd.CommandText = query.ToString();

                    using (DbDataReader rdr = cmd.ExecuteReader())
                    {
                        dt.Load(rdr);
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Returns per tab number the hours of the period from ZRPBOARD, summing the 31 day columns
        /// of each board row whose DT_RP equals period. Rows count only when their CDVO has
        /// ZRPVOPARAMS parameter 108 with value 1 and the person's current SPSOST is in
        /// listSpSostVO. The ZRPVO row of the person's own CDVO must also have a charcode other
        /// than the literal in the query.
        /// </summary>
        public DataTable FillHoursFromCurPeriod(long orgId, DateTime period, string listSpSostVO, string sPers,
            int depid)
        {
            DataTable dt = new DataTable();

            string sql = string.Empty;
            StringBuilder query = new StringBuilder();

            using (DbConnection cnInfo = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cnInfo))
                {
                    // The day columns are added before SUM, so a row with any NULL day column
                    // gives a NULL total and SUM skips that row entirely.
                    sql = @"SELECT T.TN AS TN,
                                sum(G.d01h + G.d02h + G.d03h + G.d04h + G.d05h + G.d06h + G.d07h + G.d08h + G.d09h + G.d10h +
G.d11h + G.d12h + G.d13h + G.d14h + G.d15h + G.d16h + G.d17h + G.d18h + G.d19h + G.d20h +
G.d21h + G.d22h + G.d23h + G.d24h + G.d25h + G.d26h + G.d27h + G.d28h + G.d29h + G.d30h + G.d31h) AS HOURS
                        FROM (SELECT  P.CODE AS CODE,
                                        P.IDORG AS FIRM,
                                        P.TN AS TN
                                 FROM  PHYSPERSONS P
                                 WHERE P.IDORG = :IDORG) T
                                JOIN PHYSPERSONS P ON T.CODE = P.CODE
                                JOIN ZRPBOARD G ON P.CODE = G.IDPERS
                                join ZRPVOPARAMS V on g.cdvo=v.cdvo
                                join ZRPVO vo on p.cdvo= vo.code
                        WHERE 
                              P.SPSOST IN (" + BindList(cmd, "SPSOST", listSpSostVO) + @")
                          AND G.DT_RP =:PERIOD
                          AND V.cd_param=108
                          and V.val_param=1
                          and vo.charcode <> 'ЦПХ' ";


                    if (depid != 0)
                    {
                        sql += " AND P.DEPID = :DEPID";
                        DB.AddParam(cmd, "DEPID", DbType.Int64).Value = depid;
                    }

                    if (!string.IsNullOrEmpty(sPers))
                    {
                        sql += " AND P.CODE IN (" + BindList(cmd, "PERS", sPers) + ")";
                    }

                    // GROUP BY is appended after the optional filters so they stay inside WHERE;
                    // the result has one row per tab number, and persons with no matching board
                    // rows are absent rather than 0.
                    sql += " GROUP BY T.TN";

                    query.Append(sql);

                    DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;
                    DB.AddParam(cmd, "PERIOD", DbType.DateTime).Value = period;
                    cmd.CommandText = query.ToString();

                    using (DbDataReader rdr = cmd.ExecuteReader())
                    {
                        dt.Load(rdr);
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Returns per tab number the sum of ZRPCALCVO.HOURS for rows whose CDVO is in listCdvo and
        /// whose DT_UP equals period. It counts only persons whose current SPSOST is in
        /// listSpSostVO, and depid 0 or an empty sPers leaves the department or person filter off.
        /// </summary>
        public DataTable FillHoursAdditional(long orgId, DateTime period, string listSpSostVO, string listCdvo,
            string sPers, int depid)
        {
            DataTable dt = new DataTable();

            string sql = string.Empty;
            StringBuilder query = new StringBuilder();

            using (DbConnection cnInfo = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cnInfo))
                {
                    sql = @"SELECT T.TN AS TN, SUM(G.HOURS) AS HOURS
                        FROM (SELECT P.CODE AS CODE,
                                        P.IDORG AS FIRM,
                                        P.TN AS TN
                                 FROM  PHYSPERSONS P
                                 WHERE P.IDORG = :IDORG) T
                                JOIN PHYSPERSONS P ON T.CODE = P.CODE
                                JOIN ZRPCALCVO G ON P.CODE = G.IDPERS
                        WHERE 
                              P.SPSOST IN (" + BindList(cmd, "SPSOST", listSpSostVO) + @")
                          AND G.CDVO IN (" + BindList(cmd, "VO", listCdvo) + @")
                          AND G.DT_UP =:PERIOD ";

                    if (depid != 0)
                    {
                        sql += " AND P.DEPID = :DEPID";
                        DB.AddParam(cmd, "DEPID", DbType.Int64).Value = depid;
                    }

                    if (!string.IsNullOrEmpty(sPers))
                    {
                        sql += " AND P.CODE IN (" + BindList(cmd, "PERS", sPers) + ")";
                    }


                    sql += " GROUP BY T.TN";

                    query.Append(sql);


                    DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;
                    DB.AddParam(cmd, "PERIOD", DbType.DateTime).Value = period;
                    cmd.CommandText = query.ToString();

                    using (DbDataReader rdr = cmd.ExecuteReader())
                    {
                        dt.Load(rdr);
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Span version of the method above, with DT_UP from beg to end inclusive and no department
        /// or person filter; tab numbers with no matching rows do not appear.
        /// </summary>
        public DataTable FillHoursAdditional(long orgId, DateTime beg, DateTime end, string listSpSostVO,
            string listCdvo)
        {
            DataTable dt = new DataTable();

            string sql = string.Empty;
            StringBuilder query = new StringBuilder();

            using (DbConnection cnInfo = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cnInfo))
                {
                    // Both lists are bound while the string is being built, so their parameters
                    // are already on the command before the text is assigned to it.
                    sql = @"SELECT T.TN AS TN, SUM(G.HOURS) AS HOURS
                        FROM (SELECT P.CODE AS CODE,
                                        P.IDORG AS FIRM,
                                        P.TN AS TN
                                 FROM  PHYSPERSONS P
                                 WHERE P.IDORG = :IDORG) T
                                JOIN PHYSPERSONS P ON T.CODE = P.CODE
                                JOIN ZRPCALCVO G ON P.CODE = G.IDPERS
                        WHERE 
                              P.SPSOST IN (" + BindList(cmd, "SPSOST", listSpSostVO) + @")
                          AND G.CDVO IN (" +
                        BindList(cmd, "VO", listCdvo) + @")
                          AND G.DT_UP >=:BEG    
                          AND G.DT_UP <=:END
                        GROUP BY T.TN";

                    query.Append(sql);


                    DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;
                    DB.AddParam(cmd, "BEG", DbType.DateTime).Value = beg;
                    DB.AddParam(cmd, "END", DbType.DateTime).Value = end;
                    cmd.CommandText = query.ToString();


                    using (DbDataReader rdr = cmd.ExecuteReader())
                    {
                        dt.Load(rdr);
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Returns per tab number the sum of ZRPBOARD.HOURS, not the day columns, for board rows
        /// with DT_RP equal to period and a CDVO whose ZRPVOPARAMS parameter 108 is 1. Staff status
        /// comes from the ZRPLICHISTORY row of the same period rather than the current record.
        /// </summary>
        public DataTable FillHoursFotFromHistory(long orgId, DateTime period, string listSpSostVO)
        {
            DataTable dt = new DataTable();

            string sql = string.Empty;
            StringBuilder query = new StringBuilder();

            using (DbConnection cnInfo = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(cnInfo))
                {
                    // The history join carries the period in its ON clause, so only that period's
                    // history rows can pair with board rows; unlike FillHoursFromCurPeriod, there
                    // is no ZRPVO charcode test here.
                    sql = @"SELECT T.TN AS TN,
                                SUM(G.HOURS) AS HOURS
                        FROM (SELECT  P.CODE AS CODE,
                                        P.IDORG AS FIRM,
                                        P.TN AS TN
                                 FROM  PHYSPERSONS P
                                 WHERE P.IDORG = :IDORG) T
                                join ZRPLICHISTORY H ON T.CODE=H.IDPERS AND H.DT_RP=:PERIOD
                                join ZRPBOARD G ON H.IDPERS = G.IDPERS
                                join ZRPVOPARAMS V on g.cdvo=v.cdvo
                        WHERE 
                              H.SPSOST IN (" +
                        BindList(cmd, "SPSOST", listSpSostVO) + @") 
                          AND G.DT_RP =:PERIOD
                          AND V.cd_param=108
                          and V.val_param=1
                        GROUP BY T.TN";

                    query.Append(sql);


                    DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;
                    DB.AddParam(cmd, "PERIOD", DbType.DateTime).Value = period;
                    cmd.CommandText = query.ToString();

                    using (DbDataReader rdr = cmd.ExecuteReader())
                    {
                        dt.Load(rdr);
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Turns a comma-separated list into IN-clause placeholders, adding one parameter per
        /// non-empty item to cmd and returning their names joined by commas. For example, prefix VO
        /// with list "'12', 'A7' ,,30" yields items 12, A7, an empty one and 30. The empty one is
        /// skipped, 12 and 30 bind as Int64 and A7 as a string, and the result is ":VO0, :VO1,
        /// :VO2". A null, empty or all-blank list adds nothing and returns an empty string, and
        /// numbering restarts at 0 on each call, so two lists on one command need different
        /// prefixes.
        /// </summary>
        private static string BindList(DbCommand cmd, string prefix, string list)
        {
            StringBuilder names = new StringBuilder();
            int i = 0;
            foreach (string item in (list ?? string.Empty).Split(','))
            {
                // Outer spaces are trimmed first, then single quotes, so a quoted item like 'A7'
                // and a bare A7 bind the same value; quotes inside the item stay.
                string value = item.Trim().Trim('\'');
                if (value.Length == 0)
                {
                    continue;
                }

                // i grows only for items that are kept, so the names run without gaps.
                string name = prefix + i++;
                // Items that parse as long go in as Int64 and all others as strings, so an item
                // like 007 binds as the number 7, while digits too large for long stay a string.
                if (long.TryParse(value, out long number))
                {
                    DB.AddParam(cmd, name, DbType.Int64).Value = number;
                }
                else
                {
                    DB.AddParam(cmd, name, DbType.String).Value = value;
                }

                if (names.Length > 0)
                {
                    names.Append(", ");
                }

                names.Append(':').Append(name);
            }

            return names.ToString();
        }
    }
}
