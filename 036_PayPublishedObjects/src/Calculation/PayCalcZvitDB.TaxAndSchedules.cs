/*
 * Reads calculation records, code lists, report configuration, schedule plans and person lists
 * from the database, each as a DataTable. Every public method works the same way: it builds one
 * SELECT, appends optional filters depending on its arguments (tn, depid, the database kind),
 * binds the values as named parameters, runs the command through a new connection and command from
 * ZvData.DB, and loads the result into a new DataTable. The methods share no state and need no
 * call order, since each opens and disposes its own connection. Code lists passed in as strings go
 * through SanitizeInList and are pasted into IN clauses as text. All other values are bound as
 * parameters.
 */
using System;
using System.Data;
using System.Data.Common;
using PayPublishedObjects;
using PayServerData;
using MELVILIA.Report;
using System.Text.RegularExpressions;
using ZvitData;

namespace PayPublishedObjects.Calculation
{
    public partial class PayCalcZvitDB
    {
        /// <summary>
        /// Оставляет в списке кодов для IN (...) только допустимые символы
        /// </summary>
        /// <param name="list"></param>
        private static string SanitizeInList(string list)
        {
            // Strips every character except word characters, whitespace, commas and single quotes,
            // then keeps only items that are plain numbers or single-quoted literals, so the list
            // can be pasted into IN (...) as text. A null or fully stripped list
            // yields "IN ()", which the database rejects, so callers must pass at least one code.
            var items = Regex.Replace(list ?? string.Empty, @"[^\w\s,']", string.Empty).Split(',');
            // Items are collected in their original order and duplicates are not removed, so the
            // output keeps the caller's order and repeats.
            var kept = new System.Collections.Generic.List<string>();
            foreach (var item in items)
            {
                var t = item.Trim();
                // Only a run of digits or a quote-wrapped run of word characters and spaces
                // passes. For "1, 2;3, x" the first pass drops ';', giving items "1", "23" and
                // "x". "x" fails the match, so the result is "1,23". Because digits are joined
                // after the first pass, stray separators other than commas merge neighbouring
                // codes rather than splitting them.
                if (Regex.IsMatch(t, @"^([0-9]+|'[\w\s]*')$"))
                    kept.Add(t);
            }
            // Kept items are joined with bare commas and no spaces. The result is inserted between
            // the parentheses of an IN clause by every caller here.
            return string.Join(",", kept);
        }

        /// <summary>
        /// Суммы на период idpers - код физ. лица, period-период
        /// </summary>
        /// <param name="idpers"></param>
        /// <param name="period"></param>
        public System.Data.DataTable CalcVoSumOnPeriod(long idpers, DateTime period)
        {
            // Returns a one-row, one-column table holding the total of RSUM for a single person
            // and DT_UP value. Under SQL aggregate rules, no matching rows gives a NULL sum, which
            // arrives as DBNull in that row rather than as an empty table.
            DataTable dt1 = new DataTable();
            var cmdText = new System.Text.StringBuilder();

            using (var conn = ZvData.DB.NewConnect())
            using (var cmd = ZvData.DB.Instance.GetCommand(conn))
            {
                // DT_UP is compared for exact equality, so period must match the stored value down
                // to its time part, or nothing is summed.
                cmdText.Append("SELECT SUM(RSUM) FROM ZRPCALCVO WHERE IDPERS = :IDPERS \r\n" +
                        "                        AND DT_UP = :DT_UP");

                ZvData.DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                ZvData.DB.AddParam(cmd, "DT_UP", DbType.DateTime).Value = period;

                // The text is assigned only after all parameters are added. The order of these two
                // steps does not matter here, but every method in this class follows it.
                cmd.CommandText = cmdText.ToString();

                // The reader is disposed before the command and connection. This lets
                // DataTable.Load finish reading all rows while the connection is still open.
                using (var reader = cmd.ExecuteReader())
                {
                    // DataTable.Load builds the table's columns from the reader's schema, so
                    // column names and types come from the SELECT list and the provider.
                    dt1.Load(reader);
                }
            }
            return dt1;
        }

        /// <summary>
        /// Дані від походження
        /// </summary>
        /// <param name="orgId"></param>
        /// <param name="tn"></param>
        /// <param name="Period"></param>
        /// <param name="Dt_rp"></param>
        /// <param name="voStr"></param>
        public System.Data.DataTable GetPastBase(long orgId, long tn, DateTime Period, DateTime Dt_rp, string voStr)
        {

            // Sums rsumcalc per DT_RP for one organization, optionally for one person, limited to
            // the given codes, one DT_RP window and a single DT_UP value. The result has one row
            // per DT_RP, with columns ACC and pastbase.
            DataTable dt1 = new DataTable();
            var cmdText = new System.Text.StringBuilder();

            using (var conn = ZvData.DB.NewConnect())
            using (var cmd = ZvData.DB.Instance.GetCommand(conn))
            {
                // The join to PHYSPERSONS is what lets the filter work by organization (ph.IDORG)
                // and by TN instead of by the IDPERS stored on the calculation rows.
                var sText = "SELECT distinct cvo.DT_RP AS ACC,\r\n                                 sum(cvo.rsumcalc) as pastbase\r\n" +
                    "                        FROM ZRPCALCVO cvo join PHYSPERSONS ph on cvo.IDPERS = ph.CODE \r\n" +
                    "                        WHERE ph.IDORG = :IDORG";
                // A tn of 0 adds no TN condition, so rows for every person of the organization are
                // summed together per DT_RP.
                if (tn != 0)
                { 
                    sText += " AND ph.TN =:TN ";
                }
                // The DT_RP window is half-open, running from Period inclusive to Dt_rp exclusive.
                // DT_UP must also equal Period, so only rows whose DT_UP is the period start
                // count. For example, with Period at the first of one month and Dt_rp at the first
                // of the next, only that month's DT_RP values are grouped. A row with a different
                // DT_UP is left out even when its DT_RP falls in the window.
                sText += " AND cvo.CDVO IN (" + SanitizeInList(voStr) + ")\r\n                              AND cvo.DT_RP >=:BEG_PERIOD\r\n                              AND cvo.DT_RP <:End_PERIOD\r\n                              AND cvo.DT_UP =:BEG_PERIOD" +
                    "\r\n                       group by  cvo.DT_RP";
                cmdText.Append(sText);

                ZvData.DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;
                // This condition mirrors the one that appended ":TN". Keeping the two tn checks in
                // step means a TN parameter exists exactly when the text refers to it.
                if (tn != 0)
                {
                    ZvData.DB.AddParam(cmd, "TN", DbType.Int64).Value = tn;
                }
                ZvData.DB.AddParam(cmd, "BEG_PERIOD", DbType.DateTime).Value = Period;
                // Period is bound once as BEG_PERIOD, and the text uses that name twice, for the
                // DT_RP lower bound and for the DT_UP equality.
                ZvData.DB.AddParam(cmd, "End_PERIOD", DbType.DateTime).Value = Dt_rp;

                cmd.CommandText = cmdText.ToString();

                using (var reader = cmd.ExecuteReader())
                {
                    dt1.Load(reader);
                }
            }//using
            return dt1;
        }

        /// <summary>
        /// Дані для форми Его до прибуткового податку
        /// </summary>
        /// <param name="orgId"></param>
        /// <param name="tn"></param>
        /// <param name="begPeriod"></param>
        /// <param name="endPeriod"></param>
        /// <param name="voStr"></param>
        public System.Data.DataTable FillDataSetTax(long orgId, long tn, DateTime begPeriod, DateTime endPeriod, string voStr) 
        {
            
            // Returns the individual calculation rows, not sums, for an organization and optional
            // TN, limited to the given codes and a DT_RP range. Each row also carries the person's
            // TN from PHYSPERSONS and its DT_UP as CALC.
            DataTable dt2 = new DataTable();
            var cmdText = new System.Text.StringBuilder();

            using (var conn = ZvData.DB.NewConnect())
            using (var cmd = ZvData.DB.Instance.GetCommand(conn))
            {
                // The outer SELECT only repeats the columns of the derived table "calc". The
                // ordering by CDVO and then DT_RP is written inside that derived table.
                var sText = "SELECT calc.ACC, calc.CALC, calc.RSUM, calc.RSUM1,\r\n                    calc.PRIVILAGE, calc.RSUMCALC, calc.RSUMPRIVILAGE,\r\n                    calc.CDVO, calc.TN, calc.IDPERS FROM\r\n                        (SELECT cvo.DT_RP AS ACC,\r\n                               cvo.DT_UP AS CALC,\r\n                               cvo.RSUM AS RSUM, \r\n                               cvo.RSUM1 AS RSUM1,\r\n                               cvo.PRIVILAGE AS PRIVILAGE,\r\n                               cvo.RSUMCALC AS RSUMCALC,\r\n                               cvo.RSUMPRIVILAGE AS RSUMPRIVILAGE,\r\n                               cvo.CDVO, ph.TN, cvo.IDPERS \r\n" +
                          "                        FROM ZRPCALCVO cvo join PHYSPERSONS ph on cvo.IDPERS = ph.CODE \r\n" +
                          "                        WHERE ph.IDORG = :IDORG ";
                if (tn != 0)
                {
                    sText += " AND ph.TN =:TN ";
                }
                // Unlike GetPastBase, both ends of the DT_RP range are inclusive and DT_UP is not
                // filtered, so every DT_UP for the same DT_RP appears as a separate row.
                sText += " AND cvo.CDVO IN (" + SanitizeInList(voStr) + ")\r\n                              AND cvo.DT_RP >=:BEG_PERIOD" +
                         "\r\n                              AND cvo.DT_RP <=:END_PERIOD " +
                         "\r\n                        ORDER BY cvo.CDVO, cvo.DT_RP) calc";
                cmdText.Append(sText);

                ZvData.DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;
                if (tn != 0)
                {
                    ZvData.DB.AddParam(cmd, "TN", DbType.Int64).Value = tn;
                }
                ZvData.DB.AddParam(cmd, "BEG_PERIOD", DbType.DateTime).Value = begPeriod;
                ZvData.DB.AddParam(cmd, "END_PERIOD", DbType.DateTime).Value = endPeriod;

                cmd.CommandText = cmdText.ToString();

                using (var reader = cmd.ExecuteReader())
                {
                    dt2.Load(reader);
                }
            }//using
            return dt2;
        }

        /// <summary>
        /// код по замовчуванню для алименти
        /// </summary>
        /// <param name="orgId"></param>
        /// <param name="partDox"></param>
        /// <param name="subPartDox"></param>
        public System.Data.DataTable FillDataSetAlimVO(long orgId, int partDox, int subPartDox)
        {
            DataTable dt2 = new DataTable();
            string sText = string.Empty;
            var cmdText = new System.Text.StringBuilder();

            using (var conn = ZvData.DB.NewConnect())
            using (var cmd = ZvData.DB.Instance.GetCommand(conn))
            {
                // Returns the CDVO values listed in ZRPLISTENTERVO for one firm and one ENT_PART
                // and ENT_SUBPART pair. An empty table means no codes are configured for that
                // pair.
                sText = "SELECT CDVO\r\n                        FROM ZRPLISTENTERVO\r\n                        WHERE FIRM =:IDORG\r\n                              AND  ENT_PART =:PARTDOX\r\n                              AND ENT_SUBPART =:SUBPARTDOX ";
                cmdText.Append(sText);

                ZvData.DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;
                ZvData.DB.AddParam(cmd, "PARTDOX", DbType.Int32).Value = partDox;
                ZvData.DB.AddParam(cmd, "SUBPARTDOX", DbType.Int32).Value = subPartDox;

                cmd.CommandText = cmdText.ToString();

                using (var reader = cmd.ExecuteReader())
                {
                    dt2.Load(reader);
                }
            }//using
            return dt2;
         }
        /// <summary>
        /// Алименты
        /// </summary>
        /// <param name="orgId"></param>
        /// <param name="tn"></param>
        /// <param name="begPeriod"></param>
        /// <param name="endPeriod"></param>
        /// <param name="voStr"></param>
        public System.Data.DataTable FillDataSetAlim(long orgId, long tn, DateTime begPeriod, DateTime endPeriod, string voStr)
        {
            
            DataTable dt2 = new DataTable();
            string sText = string.Empty;
            var cmdText = new System.Text.StringBuilder();

            using (var conn = ZvData.DB.NewConnect())
            using (var cmd = ZvData.DB.Instance.GetCommand(conn))
            {
                // TN is always filtered here, with no tn == 0 shortcut as in the other methods.
                // Passing 0 therefore matches only persons whose TN is 0. The DT_RP range is
                // inclusive at both ends, and CODEPOSTVO is returned under the name IDPOST.
                sText = "SELECT ZC.DT_RP AS ACC,\r\n" +
                        "                               ZC.RSUM AS RSUM, \r\n" +
                        "                               ZC.CODEPOSTVO AS IDPOST,\r\n" +
                        "                               ZC.PRIVILAGE AS PRIVILAGE,\r\n" +
                        "                               ZC.RSUMPRIVILAGE AS RSUMPRIVILAGE,\r\n" +
                        "                               ZC.IDPERS AS IDPERS,\r\n" +
                        "                               ZC.CDVO AS CDVO\r\n" +
                        "                               FROM ZRPCALCVO ZC\r\n" +
                        "                               INNER JOIN PHYSPERSONS PH ON ZC.IDPERS = PH.CODE\r\n" +
                        "                        WHERE PH.IDORG = :IDORG\r\n" +
                        "                              AND PH.TN =:TN\r\n" +
                        "                              AND ZC.CDVO IN (" + SanitizeInList(voStr) + ")\r\n" +
                        "                              AND ZC.DT_RP >=:BEG_PERIOD\r\n" +
                        "                              AND ZC.DT_RP <=:END_PERIOD";
                cmdText.Append(sText);

                ZvData.DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;
                // Bound unconditionally because the text above always contains ":TN".
                ZvData.DB.AddParam(cmd, "TN", DbType.Int64).Value = tn;
                ZvData.DB.AddParam(cmd, "BEG_PERIOD", DbType.DateTime).Value = begPeriod;
                ZvData.DB.AddParam(cmd, "END_PERIOD", DbType.DateTime).Value = endPeriod;

                cmd.CommandText = cmdText.ToString();

                using (var reader = cmd.ExecuteReader())
                {
                    dt2.Load(reader);
                }
            }//using
            return dt2;
        }
        /// <summary>
        /// Страховий збір нарахування для сапи
        /// </summary>
        /// <param name="orgId"></param>
        /// <param name="tn"></param>
        /// <param name="partDox"></param>
        /// <param name="begPeriod"></param>
        /// <param name="endPeriod"></param>
        public System.Data.DataTable FillDataSetCalc(long orgId, long tn,int partDox, DateTime begPeriod, DateTime endPeriod)
        {
            DataTable dt1 = new DataTable();
            var cmdText = new System.Text.StringBuilder();

            using (var conn = ZvData.DB.NewConnect())
            using (var cmd = ZvData.DB.Instance.GetCommand(conn))
            {
                var sText = "SELECT ph.TN AS TN,\r\n                              lvo.ENT_SUBPART AS DOX,\r\n                              cv.DT_RP AS ACC,\r\n                              cv.DT_UP AS CALC,\r\n                              cv.CDVO,\r\n                              cv.GROUPPAY," +
                        "\r\n                              SUM(cv.RSUM) AS RSUM" +
                        "\r\n                        FROM  PHYSPERSONS ph " +
                        "\r\n                        join ZRPLISTENTERVO lvo ON ph.IDORG = lvo.FIRM" +
                        "\r\n                        join ZRPCALCVO cv ON ph.CODE = cv.IDPERS" +
                        "\r\n                        join ZRPVO vo ON vo.CODE = cv.CDVO AND vo.FIRM = :IDORG    " +
                        "\r\n                                           " +
                        "\r\n                        WHERE ph.IDORG = :IDORG AND ((vo.VO_TYPE = 51 AND lvo.ENT_SUBPART = 101) OR lvo.ENT_SUBPART <> 101) ";
                if (tn != 0)
                {
                    sText += " AND ph.TN =:TN ";
                }
                // RSUM is summed per TN, DOX, DT_RP, DT_UP, CDVO and GROUPPAY. A code listed under
                // two subparts of the same ENT_PART therefore appears once per subpart, each row
                // carrying the same sum.
                sText += " AND lvo.ENT_PART = :PARTDOX" +
                        "\r\n                          AND cv.CDVO = lvo.CDVO" +
                        "\r\n                          AND cv.DT_RP >= :BEG_PERIOD" +
                        "\r\n                          AND cv.DT_RP <= :END_PERIOD" +
                        "\r\n                        GROUP BY ph.TN,\r\n                                 lvo.ENT_SUBPART,\r\n                                 cv.DT_RP,\r\n                                 cv.DT_UP,\r\n                                 cv.CDVO, cv.GROUPPAY";
                cmdText.Append(sText);

                ZvData.DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;
                if (tn != 0)
                {
                    ZvData.DB.AddParam(cmd, "TN", DbType.Int64).Value = tn;
                }
                // partDox is the only value selecting the ZRPLISTENTERVO part. Subparts are not
                // passed in; they come back as DOX.
                ZvData.DB.AddParam(cmd, "PARTDOX", DbType.Int32).Value = partDox;
                ZvData.DB.AddParam(cmd, "BEG_PERIOD", DbType.DateTime).Value = begPeriod;
                ZvData.DB.AddParam(cmd, "END_PERIOD", DbType.DateTime).Value = endPeriod;

                cmd.CommandText = cmdText.ToString();

                using (var reader = cmd.ExecuteReader())
                {
                    dt1.Load(reader);
                }
            }//using
            return dt1;
        }
        /// <summary>
        /// Преференція
        /// </summary>
        /// <param name="orgId"></param>
        /// <param name="formCode"></param>
        /// <param name="privNum"></param>
        public System.Data.DataTable GetCodePrivilage(long orgId, string formCode, long privNum)
        {
            DataTable dt1 = new DataTable();
            string sText = string.Empty;
            var cmdText = new System.Text.StringBuilder();

            using (var conn = ZvData.DB.NewConnect())
            using (var cmd = ZvData.DB.Instance.GetCommand(conn))
            {
                // Maps one code from ZRPHBFOPRIV to the NUM of the ZRPHBREPCFG row whose ZRPREPCFG
                // entry for this firm and form points at it through CDVO. Several configuration
                // rows can match, so the table may hold more than one NUM, or none.
                sText = "SELECT hcf.NUM \r\n                        FROM ZRPHBREPCFG hcf join ZRPREPCFG rcf ON hcf.CODE=rcf.HBREP\r\n                                             join ZRPHBFOPRIV fpr ON rcf.CDVO = fpr.CODE\r\n                        WHERE rcf.FIRM =:IDORG AND\r\n                              hcf.FORM =:FORM AND\r\n                              fpr.CODE =:PRIVNUM";
                cmdText.Append(sText);

                ZvData.DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;
                ZvData.DB.AddParam(cmd, "FORM", DbType.String).Value = formCode;
                ZvData.DB.AddParam(cmd, "PRIVNUM", DbType.Int32).Value = privNum;


                cmd.CommandText = cmdText.ToString();

                using (var reader = cmd.ExecuteReader())
                {
                    dt1.Load(reader);
                }
            }//using
            return dt1;
        }
        /// <summary>
        /// Преференції
        /// </summary>
        /// <param name="orgId"></param>
        /// <param name="formCode"></param>
        public System.Data.DataTable GetCodePrivilages(long orgId, string formCode)
        {
            DataTable dt1 = new DataTable();
            string sText = string.Empty;
            var cmdText = new System.Text.StringBuilder();

            using (var conn = ZvData.DB.NewConnect())
            using (var cmd = ZvData.DB.Instance.GetCommand(conn))
            {
                // Returns every NUM and code pair for the firm and form, with the same joins as
                // GetCodePrivilage but without the single-code filter. A caller can then look up
                // many codes from one query instead of querying once per code.
                sText = "SELECT hcf.NUM, fpr.CODE \r\n                        FROM ZRPHBREPCFG hcf join ZRPREPCFG rcf ON hcf.CODE=rcf.HBREP\r\n                                             join ZRPHBFOPRIV fpr ON rcf.CDVO = fpr.CODE\r\n                        WHERE rcf.FIRM =:IDORG AND\r\n                              hcf.FORM =:FORM ";
                cmdText.Append(sText);

                ZvData.DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;
                ZvData.DB.AddParam(cmd, "FORM", DbType.String).Value = formCode;

                cmd.CommandText = cmdText.ToString();

                using (var reader = cmd.ExecuteReader())
                {
                    dt1.Load(reader);
                }
            }//using
            return dt1;
        }
       
        /// <summary>
        /// Матеріальна допомога 
        /// </summary>
        /// <param name="orgId"></param>
        /// <param name="tn"></param>
        /// <param name="partDox"></param>
        /// <param name="begPeriod"></param>
        /// <param name="endPeriod"></param>
        public System.Data.DataTable FillMatHelp(long orgId, long tn, int partDox, DateTime begPeriod, DateTime endPeriod)
        {
            DataTable dt1 = new DataTable();
            string sText = string.Empty;
            var cmdText = new System.Text.StringBuilder();

            using (var conn = ZvData.DB.NewConnect())
            using (var cmd = ZvData.DB.Instance.GetCommand(conn))
            {
                // The set of codes is fixed by the join to ZRPVO: only codes with NUM 7 and
                // VO_TYPE 51 for this firm take part. The ENT_PART and CDVO link to ZRPLISTENTERVO
                // then works as in FillDataSetCalc.
                sText = "SELECT ph.TN AS TN,\r\n                              lvo.ENT_SUBPART AS DOX,\r\n                              cv.DT_RP AS ACC,\r\n                              cv.DT_UP AS CALC,\r\n                              SUM(cv.RSUM) AS RSUM" +
                        "\r\n                        FROM  PHYSPERSONS ph " +
                        "\r\n                        join ZRPLISTENTERVO lvo ON ph.IDORG = lvo.FIRM" +
                        "\r\n                        join ZRPCALCVO cv ON ph.CODE = cv.IDPERS" +
                        "\r\n                        join ZRPVO vo ON vo.CODE = cv.CDVO AND vo.FIRM = :IDORG AND vo.NUM = 7 AND vo.VO_TYPE = 51   " +
                        "\r\n                                           " +
                        "\r\n                        WHERE ph.IDORG = :IDORG";
                if (tn != 0)
                {
                    sText += " AND ph.TN =:TN ";
                }
                // CDVO is not in the GROUP BY, so RSUM of all qualifying codes is added together
                // per TN, DOX, DT_RP and DT_UP.
                sText += " AND lvo.ENT_PART = :PARTDOX" +
                        "\r\n                          AND cv.CDVO = lvo.CDVO" +
                        "\r\n                          AND cv.DT_RP >= :BEG_PERIOD" +
                        "\r\n                          AND cv.DT_RP <= :END_PERIOD" +
                        "\r\n                          GROUP BY ph.TN,\r\n                                 lvo.ENT_SUBPART,\r\n                                 cv.DT_RP,\r\n                                 cv.DT_UP";
                cmdText.Append(sText);

                ZvData.DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;
                if (tn != 0)
                {
                    ZvData.DB.AddParam(cmd, "TN", DbType.Int64).Value = tn;
                }
                ZvData.DB.AddParam(cmd, "PARTDOX", DbType.Int32).Value = partDox;
                ZvData.DB.AddParam(cmd, "BEG_PERIOD", DbType.DateTime).Value = begPeriod;
                ZvData.DB.AddParam(cmd, "END_PERIOD", DbType.DateTime).Value = endPeriod;

                cmd.CommandText = cmdText.ToString();

                using (var reader = cmd.ExecuteReader())
                {
                    dt1.Load(reader);
                }
            }//using
            return dt1;
        }

        /// <summary>
        /// Матеріальна допомога
        /// </summary>
        /// <param name="orgId"></param>
        /// <param name="tn"></param>
        /// <param name="partDox"></param>
        /// <param name="begPeriod"></param>
        /// <param name="endPeriod"></param>
        /// <param name="sVO"></param>
        public System.Data.DataTable FillMatHelp(long orgId, long tn, int partDox, DateTime begPeriod, DateTime endPeriod, string sVO)
        {
            DataTable dtVO = new DataTable();
            string sText = string.Empty;
            var cmdText = new System.Text.StringBuilder();

            using (var conn = ZvData.DB.NewConnect())
            using (var cmd = ZvData.DB.Instance.GetCommand(conn))
            {
                // Same query as the other overload, except that the fixed NUM 7 filter is replaced
                // by a caller-supplied list of ZRPVO codes. VO_TYPE 51 is still required, so a
                // listed code of another type contributes nothing.
                sText = "SELECT ph.TN AS TN,\r\n                              lvo.ENT_SUBPART AS DOX,\r\n                              cv.DT_RP AS ACC,\r\n                              cv.DT_UP AS CALC,\r\n                              SUM(cv.RSUM) AS RSUM" +
                        "\r\n                        FROM  PHYSPERSONS ph " +
                        "\r\n                        join ZRPLISTENTERVO lvo ON ph.IDORG = lvo.FIRM" +
                        "\r\n                        join ZRPCALCVO cv ON ph.CODE = cv.IDPERS" +
                        "\r\n                        join ZRPVO vo ON vo.CODE = cv.CDVO AND vo.FIRM = :IDORG AND vo.CODE IN  ( " + SanitizeInList(sVO) + " ) AND vo.VO_TYPE = 51   " +
                        "\r\n                                           " +
                        "\r\n                        WHERE ph.IDORG = :IDORG";
                if (tn != 0)
                {
                    sText += " AND ph.TN =:TN ";
                }
                sText += " AND lvo.ENT_PART = :PARTDOX" +
                        "\r\n                          AND cv.CDVO = lvo.CDVO" +
                        "\r\n                          AND cv.DT_RP >= :BEG_PERIOD" +
                        "\r\n                          AND cv.DT_RP <= :END_PERIOD" +
                        "\r\n                          GROUP BY ph.TN,\r\n                                 lvo.ENT_SUBPART,\r\n                                 cv.DT_RP,\r\n                                 cv.DT_UP";
                cmdText.Append(sText);

                ZvData.DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;
                if (tn != 0)
                {
                    ZvData.DB.AddParam(cmd, "TN", DbType.Int64).Value = tn;
                }
                ZvData.DB.AddParam(cmd, "PARTDOX", DbType.Int32).Value = partDox;
                ZvData.DB.AddParam(cmd, "BEG_PERIOD", DbType.DateTime).Value = begPeriod;
                ZvData.DB.AddParam(cmd, "END_PERIOD", DbType.DateTime).Value = endPeriod;

                cmd.CommandText = cmdText.ToString();

                using (var reader = cmd.ExecuteReader())
                {
                    dtVO.Load(reader);
                }
            }//using
            return dtVO;
        }

        /// <summary>
        /// График работы
        /// </summary>
        /// <param name="orgId"></param>
        /// <param name="begDate"></param>
        /// <param name="endDate"></param>
        public System.Data.DataTable GetDsGraphic(long orgId, DateTime begDate, DateTime endDate)
        {

            DataTable ds = new DataTable();
            string sText = string.Empty;
            var cmdText = new System.Text.StringBuilder();

            using (var conn = ZvData.DB.NewConnect())
            using (var cmd = ZvData.DB.Instance.GetCommand(conn))
            {
                // Returns the plan rows (GRAPHIC, DT_RP, DAYS, HOURS) of ZRPHBGRAPHICPLAN for one
                // firm. The DT_RP range is inclusive at both ends, and the rows have no ORDER BY,
                // so callers must not rely on their order.
                sText = "SELECT G.GRAPHIC,\r\n" +
                     "                               G.DT_RP,\r\n" +
                     "                               G.DAYS,  \r\n" +
                     "                               G.HOURS\r\n" +
                     "                        FROM ZRPHBGRAPHICPLAN G\r\n" +
                     "                        WHERE G.FIRM = :IDORG\r\n" +
                     "                          AND G.DT_RP >= :BEG_DT\r\n" +
                     "                          AND G.DT_RP <= :END_DT";        

                cmdText.Append(sText);

                ZvData.DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;

                ZvData.DB.AddParam(cmd, "BEG_DT", DbType.DateTime).Value = begDate;
                ZvData.DB.AddParam(cmd, "END_DT", DbType.DateTime).Value = endDate;

                cmd.CommandText = cmdText.ToString();

                using (var reader = cmd.ExecuteReader())
                {
                    ds.Load(reader);
                }
            }//using
            return ds;
        }
        /// <summary>
        /// Список ліцевих счетов, що працюють по СПС 
        /// </summary>
        /// <param name="orgId">код организации</param>
        /// <param name="begDate"></param>
        /// <param name="endDate"></param>
        /// <param name="spsost"></param>
        /// <param name="depid"></param>
        public System.Data.DataTable GetDsLicHsGraph(long orgId, DateTime begDate, DateTime endDate, string spsost, int depid)
        {

            DataTable ds = new DataTable();
            string sText = string.Empty;
            var cmdText = new System.Text.StringBuilder();

            using (var conn = ZvData.DB.NewConnect())
            using (var cmd = ZvData.DB.Instance.GetCommand(conn))
            {
                // Each ZRPLICHISTORY row is paired with the ZRPBOARD row of the same person and
                // DT_RP. Rows without both are dropped by the inner joins. The history's SPSOST is
                // returned twice, as TYPE and HTYPE, while NUM_SPSOST comes from the person's
                // current SPSOST through ZRPHBSPSOST, not from the history value.
                sText = "SELECT P.CODE, P.TN as TN, \r\n" +
                     "                               P.DATEADD AS DATEADD,\r\n" +
                     "                               P.DATEEND AS DATEEND,\r\n" +
                     "                               H.SPSOST AS TYPE, \r\n" +
                     "                               H.SPSOST AS HTYPE, \r\n" +
                     "                               H.GRAPHIC AS GRAPHIC,\r\n" +
                     "                               B.DT_RP AS DT_RP,\r\n" +
                     "                               B.DAYS AS DAYS, \r\n" +
                     "                               max(B.HOURS) AS HOURS,\r\n" +
                     "                               sp.num AS NUM_SPSOST\r\n" +
                     "                      FROM PHYSPERSONS P join ZRPLICHISTORY H ON P.CODE = H.IDPERS\r\n" +
                     "                                         join ZRPBOARD B ON H.IDPERS = B.IDPERS AND H.DT_RP = B.DT_RP  \r\n" +
                     "                      join ZRPHBSPSOST sp on p.idorg=sp.firm and p.spsost=sp.code\r\n" +
                     "                      WHERE P.IDORG = :IDORG " +
                     "\r\n                    ";
                // A depid of 0 means no department filter. The DEPID parameter is added here, in
                // the same branch that writes ":DEPID", so it exists only when the text uses it.
                if (depid != 0)
                {
                    sText += " AND P.DEPID = :DEPID";
                    ZvData.DB.AddParam(cmd, "DEPID", DbType.Int64).Value = depid;
                }

                // People whose DATEEND falls before begDate are excluded, and a NULL DATEEND
                // counts as still active. The SPSOST list filters on the history value. MAX(HOURS)
                // folds board rows that share every grouped column into one row, ordered by TN and
                // then DT_RP.
                sText += "\r\n                    AND B.DT_RP >= :BEG_DT\r\n" +
                         "                        AND B.DT_RP <= :END_DT\r\n" +
                         "                        AND (P.DATEEND is null  OR P.DATEEND >= :BEG_DT)\r\n" +
                         "                        AND H.SPSOST  IN (" + SanitizeInList(spsost) + ")\r\n" +
                     "                      GROUP BY P.CODE, P.TN,\r\n                               P.DATEADD,\r\n                               P.DATEEND,\r\n                               H.SPSOST,\r\n                               H.SPSOST,\r\n                               H.GRAPHIC,\r\n                               B.DT_RP,\r\n                               B.DAYS,\r\n                               sp.num\r\n                       ORDER BY P.TN,B.dt_rp";        

                cmdText.Append(sText);

                ZvData.DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;

                ZvData.DB.AddParam(cmd, "BEG_DT", DbType.DateTime).Value = begDate;
                ZvData.DB.AddParam(cmd, "END_DT", DbType.DateTime).Value = endDate;

                cmd.CommandText = cmdText.ToString();

                using (var reader = cmd.ExecuteReader())
                {
                    ds.Load(reader);
                }
            }//using
            return ds;
        }

        /// <summary>
        /// Список ліцевих счетов, що працюють по СПС особисті картки
        /// </summary>
        /// <param name="orgId"></param>
        /// <param name="begDate"></param>
        /// <param name="endDate"></param>
        /// <param name="spsost"></param>
        /// <param name="depid"></param>
        public System.Data.DataTable GetLicScGraph(long orgId, DateTime begDate, DateTime endDate, string spsost, 
                                                   int depid)
        {

            DataTable ds = new DataTable();
            string sText = string.Empty;
            var cmdText = new System.Text.StringBuilder();

            using (var conn = ZvData.DB.NewConnect())
            using (var cmd = ZvData.DB.Instance.GetCommand(conn))
            {
                // The board is the driving table here. The history is LEFT JOINed by person and
                // DT_RP, so board rows without history stay, with HTYPE NULL. TYPE, GRAPHIC and
                // the SPSOST filter come from the person's current PHYSPERSONS values rather than
                // from the history, and DATEEND is returned but not filtered.
                sText = "SELECT P.CODE, P.TN AS TN, \r\n" +
                         "                               P.SPSOST AS TYPE, \r\n" +
                         "                               H.SPSOST AS HTYPE,\r\n" +
                         "                               P.GRAPHIC as GRAPHIC,\r\n" +
                         "                               P.DATEADD AS DATEADD,\r\n" +
                         "                               P.DATEEND AS DATEEND,\r\n" +
                         "                               B.DT_RP AS DT_RP, \r\n" +
                         "                               B.DAYS AS DAYS, \r\n" +
                         "                               max(B.HOURS) AS HOURS,\r\n" +
                         "                               sp.num AS NUM_SPSOST\r\n" +
                         "                        FROM  PHYSPERSONS P join ZRPBOARD B ON P.CODE = B.IDPERS LEFT JOIN zrplichistory h on B.IDPERS = H.IDPERS AND B.dt_rp = H.DT_RP\r\n" +
                         "                        join ZRPHBSPSOST sp on p.idorg=sp.firm and p.spsost=sp.code\r\n" +
                         "                        WHERE P.IDORG = :IDORG ";
                if (depid != 0)
                {
                    sText += " AND P.DEPID = :DEPID";
                    ZvData.DB.AddParam(cmd, "DEPID", DbType.Int64).Value = depid;
                }
                // The same condition, that DATEADD is earlier than DT_RP plus one month, is
                // written in each dialect's date arithmetic. If DT_RP is the first day of a month,
                // a person added on that month's last day passes, but one added on the first of
                // the next month does not. Any RDBMS other than MSSQL and Oracle gets the interval
                // syntax.
                if (ZvData.DB.DbKind == ZvitServerData.RDBMS.MSSQL)
                {
                    sText += " AND P.DATEADD < DATEADD(MONTH,1,B.DT_RP) ";
                }
                else if (ZvData.DB.DbKind == ZvitServerData.RDBMS.Oracle)
                {
                    sText += " AND P.DATEADD < ADD_MONTHS(B.DT_RP,1) ";
                }
                else
                {
                    sText += " AND P.DATEADD < B.DT_RP + interval '1 month' ";
                }
                // The DT_RP range is inclusive at both ends. Both SPSOST columns are in the GROUP
                // BY, so a board row whose history differs from the current SPSOST stays separate.
                // Rows are ordered by TN and then DT_RP.
                sText += " AND B.DT_RP >= :BEG_DT\r\n" +
                        "                        AND B.DT_RP <= :END_DT\r\n" +
                        "                        AND P.SPSOST  IN (" + SanitizeInList(spsost) + ")\r\n" +
                     "                        GROUP BY P.CODE, P.TN,\r\n                               P.SPSOST,\r\n                               H.SPSOST,\r\n                               P.GRAPHIC,\r\n                               P.DATEADD,\r\n                               P.DATEEND,\r\n                               B.DT_RP,\r\n                               B.DAYS,\r\n                               sp.num\r\n                       ORDER BY P.TN,B.DT_RP";      
                
                cmdText.Append(sText);

                ZvData.DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;

                ZvData.DB.AddParam(cmd, "BEG_DT", DbType.DateTime).Value = begDate;
                ZvData.DB.AddParam(cmd, "END_DT", DbType.DateTime).Value = endDate;

                cmd.CommandText = cmdText.ToString();

                using (var reader = cmd.ExecuteReader())
                {
                    ds.Load(reader);
                }
            }//using
            return ds;
        }

        /// <summary>
        /// Список ліцевих счетов, не звільнених до дати
        /// </summary>
        /// <param name="orgId">код орг</param>
        /// <param name="dtDissmis">дата звільнення</param>
        public System.Data.DataTable GetRegCntUnit(long orgId, DateTime dtDissmis)
        {

            DataTable ds = new DataTable();
            string sText = string.Empty;
            var cmdText = new System.Text.StringBuilder();

            using (var conn = ZvData.DB.NewConnect())
            using (var cmd = ZvData.DB.Instance.GetCommand(conn))
            {
                // Lists the organization's persons, ordered by TN, who have no DATEEND or whose
                // DATEEND is on or after dtDissmis, so someone ending exactly on that date is
                // still included. NAME is returned twice, as NAME and FULLNAME, and DEPID appears
                // as SUBDIVISION.
                sText = "SELECT P.IDORG AS FIRM,\r\n" +
                            "                               P.TN AS TN,   \r\n" +
                            "                               P.NAME AS NAME,   \r\n" +
                            "                               P.NAME AS FULLNAME,\r\n" +
                            "                               P.DEPID AS SUBDIVISION,\r\n" +
                            "                               P.PAYNPP AS PAYNPP   \r\n" +
                            "                        FROM  PHYSPERSONS P \r\n" +                
                            "                        WHERE P.IDORG = :IDORG AND (P.DATEEND IS NULL OR P.DATEEND >= :DATEEND)" +
                            "\r\n                        ORDER BY P.TN";
                     
                cmdText.Append(sText);

                ZvData.DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;
                ZvData.DB.AddParam(cmd, "DATEEND", DbType.DateTime).Value = dtDissmis;

                cmd.CommandText = cmdText.ToString();

                using (var reader = cmd.ExecuteReader())
                {
                    ds.Load(reader);
                }
            }//using
            return ds;
        }

        /// <summary>
        /// Код стану з через колонку розраховки
        /// </summary>
        /// <param name="orgId"></param>
        /// <param name="formCode"></param>
        /// <param name="NumParent"></param>
        /// <param name="Num"></param>
        public System.Data.DataTable GetCodeSpSost(long orgId, string formCode, int NumParent, int Num)
        {
            DataTable dt1 = new DataTable();
            string sText = string.Empty;
            var cmdText = new System.Text.StringBuilder();

            using (var conn = ZvData.DB.NewConnect())
            using (var cmd = ZvData.DB.Instance.GetCommand(conn))
            {
                // Finds the ZRPHBSPSOST codes that ZRPREPCFG links, for this firm, to a
                // ZRPHBREPCFG row of the given form, NUM_PARENT and NUM. This is the same
                // configuration path as GetCodePrivilage, with ZRPHBSPSOST in place of
                // ZRPHBFOPRIV. More than one code, or none, can come back.
                sText = "SELECT hst.CODE\r\n                        FROM ZRPHBSPSOST hst join ZRPREPCFG rcf ON rcf.CDVO = hst.CODE\r\n                                             join ZRPHBREPCFG hcf ON hcf.CODE=rcf.HBREP\r\n                        WHERE rcf.FIRM =:IDORG AND\r\n                              hcf.FORM =:FORM AND\r\n                              hcf.NUM_PARENT  =:NUM_PARENT AND\r\n                              hcf.NUM  =:NUM ";
                cmdText.Append(sText);

                ZvData.DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;
                ZvData.DB.AddParam(cmd, "FORM", DbType.String).Value = formCode;
                ZvData.DB.AddParam(cmd, "NUM_PARENT", DbType.Int32).Value = NumParent;
                ZvData.DB.AddParam(cmd, "NUM", DbType.Int32).Value = Num;

                cmd.CommandText = cmdText.ToString();

                using (var reader = cmd.ExecuteReader())
                {
                    dt1.Load(reader);
                }
            }//using
            return dt1;
        }
 
    }
 }
