/*
 * Builds and runs read-only SQL queries over personnel, position, accrual and payment tables for
 * one organisation and a month anchored at a given date, and returns each result as a DataTable
 * for report forms. Every method follows the same path: it obtains a DbConnection from
 * DB.NewConnect and a DbCommand for it, composes the SQL text, binds named parameters such as
 * :IDORG and :DT_BEG, and loads the reader into a fresh DataTable before the using blocks dispose
 * the reader, command and connection. These methods keep no state between calls, so they can be
 * called in any order. The month window is derived again from the date argument on each call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using PayServerData;
using ZvData;
using PayInterface;
using ZvitInterface;
using ZvitServerData;

namespace PayPublishedObjects.Calculation
{
    public partial class PayCalcZvitDB
    {
        /// <summary>
        /// Выборка сотрудников с датами начала и окончания работы и периодами по видам оплат
        /// </summary>
        public DataTable GetFibQryLst5(long orgId, DateTime dtRp,  List<int> cdvos43, List<int> cdvos38, DateTime dBeg, bool isCurrentPeriod)
        {
            DataTable dt = new DataTable();
            // cdvosStr collects the cdvos43 codes as a comma list for the second query part.
            // cdvosVO38PluscdvosVO43 ends up holding the cdvos38 codes followed by the cdvos43
            // codes for the third part. Example: cdvos43 = {7, 9} and cdvos38 = {3} give "7,9" and
            // "3,7,9".
            string cdvosStr = string.Empty;
            string cdvosVO38PluscdvosVO43 = string.Empty;
            // The first code starts the list and each later one is prefixed with a comma, so no
            // leading or trailing comma appears. The lists hold ints, so only digits and commas
            // reach the SQL text. A null list throws here.
            foreach (int cdvo in cdvos43)
            {
                if (string.IsNullOrEmpty(cdvosStr))
                {
                    cdvosStr = cdvo.ToString();
                }
                else
                {
                    cdvosStr = cdvosStr + "," + cdvo.ToString();
                }
            }

            foreach (int cdvo in cdvos38)
            {
                if (string.IsNullOrEmpty(cdvosVO38PluscdvosVO43))
                {
                    cdvosVO38PluscdvosVO43 = cdvo.ToString();
                }
                else
                {
                    cdvosVO38PluscdvosVO43 = cdvosVO38PluscdvosVO43 + "," + cdvo.ToString();
                }
            }

            // The merge runs before the empty checks below, so the replacement value written at
            // the next step never enters the combined list while cdvos38 has codes. Example:
            // cdvos43 empty and cdvos38 = {3} give a combined list of "3".
            if (!string.IsNullOrEmpty(cdvosStr))
            {
                cdvosVO38PluscdvosVO43 = string.IsNullOrEmpty(cdvosVO38PluscdvosVO43) ? cdvosStr : cdvosVO38PluscdvosVO43 + "," + cdvosStr;
            }

            // если напр., для расчета 104 еще пустое, то запрос не выполняеться и ошибка
            // в параметре НЕ НУЛ не должно быть, иначе записи без дат окончания НЕ НУЛь будут залиты всегда
            if (cdvosStr == string.Empty)
            {
                // An empty IN ( ) list is invalid SQL, so a single value is written instead.
                cdvosStr = "999999999";
            }

            if (cdvosVO38PluscdvosVO43 == string.Empty)
            {
                // The combined list is empty only when both input lists are empty.
                cdvosVO38PluscdvosVO43 = "999999999";
            }

            // блок выборки должности
            string qPost = " (select CASE WHEN h.POST = 0 THEN '' ELSE (SELECT POST.NAME FROM ZRPHBPOST POST WHERE POST.CODE = h.POST) END AS POST from ZRPLICHISTORY h where h.dt_rp = :DT_BEG and h.idpers = ph.CODE) AS POST, ";
            StringBuilder sql = new StringBuilder();
            using (DbConnection con = DB.NewConnect())
            {
                // The query is three SELECTs joined by UNION ALL with identical column lists,
                // tagged '1', '2' or '3' in PART. DISTINCT removes duplicates only within each
                // part. Rows for the same person from different parts all stay. ORDER BY 2 sorts
                // the whole union by the second column, IDPERS.
                using (DbCommand com = DB.Instance.GetCommand(con))
                {
					// Part 1 uses position periods from ZRPHBPOSTDT, left-joined so that people
					// without one still qualify. A person qualifies if a position starts or ends
					// inside [DT_BEG, DT_END], or if a null position date is matched by the
					// person's own DATEADD or DATEEND inside the window. That same fallback fills
					// the DATEADD and DATEEND columns, and CDVO is 0. Part 2 takes ZRPLICCHARGE
					// rows with codes in cdvosStr that start or end in the window and are open or
					// end on or after dBeg.
					string s = @"SELECT distinct 
                               ph.NAME AS NAME,
                               ph.CODE AS IDPERS, 
                               (Select hbpost.NAME FROM ZRPHBPOST hbpost WHERE hbpost.CODE = post.POSTCODE) POST,
                               ph.LASTNAME AS LASTNAME,
                               ph.FIRSTNAME AS FIRSTNAME,
                               ph.MIDDLENAME AS MIDDLENAME,
                               ph.NUM AS NUM,
                               ph.TN AS TN,
                               ph.SEX AS SEX,
                               ph.BIRTHDATE AS BIRTHDATE,
                               case when post.dt_beg is null and ph.DATEADD >= :DT_BEG and ph.DATEADD <= :DT_END then ph.DATEADD else post.dt_beg end DATEADD,
                               case when post.dt_end is null and ph.DATEEND >= :DT_BEG and ph.DATEEND <= :DT_END then ph.DATEEND else post.dt_end end DATEEND,
                               ph.NAKAZPR as NAKAZPR,
                               ph.DATEPR as DATEPR,
                               ph.NAKAZZV as NAKAZZV,
                               ph.DATEZV as DATEZV,
                               ph.REASONSZV as REASONSZV,
                               ph.STSTRAX AS STSTRAX,
                               CASE WHEN ph.UKR_GROMAD is not null THEN ph.UKR_GROMAD ELSE 0 END AS UKR_GROMAD,
                               sp.NUM AS SPSOST,
                               sp.SS_TYPE SPSOST_TYPE,
                               0 AS CDVO, post.PROFNAME PROFNAME, post.PROFKP PROFKP, post.PROFZKPP PROFZKPP,
                               '1' AS PART   
                        FROM PHYSPERSONS ph join ZRPHBSPSOST sp on ph.spsost = sp.CODE
                                            left outer join ZRPHBPOSTDT post on post.idpers = ph.code
                        WHERE ph.IDORG = :IDORG
                             AND ( ( post.dt_beg >= :DT_BEG and
                                     post.dt_beg <= :DT_END ) OR
                                   ( post.dt_end >= :DT_BEG and
                                     post.dt_end <= :DT_END ) OR
                                   ( post.dt_end is null and ph.DATEEND >= :DT_BEG and ph.DATEEND <= :DT_END ) OR
                                   ( post.dt_beg is null and ph.DATEADD >= :DT_BEG and ph.DATEADD <= :DT_END )
                                    )

                       UNION ALL 

                        SELECT distinct 
                               ph.NAME AS NAME,
                               ph.CODE AS IDPERS, " + qPost +
                               @"ph.LASTNAME AS LASTNAME,
                               ph.FIRSTNAME AS FIRSTNAME,
                               ph.MIDDLENAME AS MIDDLENAME,
                               ph.NUM AS NUM,
                               ph.TN AS TN,
                               ph.SEX AS SEX,
                               ph.BIRTHDATE AS BIRTHDATE,
                               lc.DT_BEG AS DATEADD,
                               lc.DT_END AS  DATEEND,
                               ph.NAKAZPR as NAKAZPR,
                               ph.DATEPR as DATEPR,
                               ph.NAKAZZV as NAKAZZV,
                               ph.DATEZV as DATEZV,
                               ph.REASONSZV as REASONSZV,
                               ph.STSTRAX AS STSTRAX,
                               CASE WHEN ph.UKR_GROMAD is not null THEN ph.UKR_GROMAD ELSE 0 END AS UKR_GROMAD,
                               sp.NUM AS SPSOST,
                               sp.SS_TYPE SPSOST_TYPE,
                               lc.CDVO AS CDVO, ph.PROFNAME PROFNAME, ph.PROFKP PROFKP, ph.PROFZKPP PROFZKPP,
                               '2' AS PART
                        FROM ZRPLICCHARGE lc , PHYSPERSONS ph join ZRPHBSPSOST sp on ph.spsost = sp.CODE
                        WHERE lc.IDPERS = ph.CODE
                              AND ph.IDORG = :IDORG
                              AND
                              (
                                    (
                                        lc.DT_BEG >= :DT_BEG  AND lc.DT_BEG <= :DT_END
                                    )
                                    OR
                                    (
                                        lc.DT_END >= :DT_BEG AND lc.DT_END <= :DT_END
                                    )
                              )
                              AND ( lc.DT_END Is Null OR lc.DT_END >= :dBeg )
                              AND lc.CDVO in ( " + cdvosStr + @" )

                        UNION ALL

                        SELECT distinct  
                               ph.NAME AS NAME,
                               ph.CODE AS IDPERS, " + qPost +
                               @"ph.LASTNAME AS LASTNAME,
                               ph.FIRSTNAME AS FIRSTNAME,
                               ph.MIDDLENAME AS MIDDLENAME,
                               ph.NUM AS NUM,
                               ph.TN AS TN,
                               ph.SEX AS SEX,
                               ph.BIRTHDATE AS BIRTHDATE,
                               cv.DT_BEGNEXT AS DATEADD,
                               cv.DT_ENDNEXT AS  DATEEND,
                               ph.NAKAZPR as NAKAZPR,
                               ph.DATEPR as DATEPR,
                               ph.NAKAZZV as NAKAZZV,
                               ph.DATEZV as DATEZV,
                               ph.REASONSZV as REASONSZV,
                               ph.STSTRAX AS STSTRAX,
                               CASE WHEN ph.UKR_GROMAD is not null THEN ph.UKR_GROMAD ELSE 0 END AS UKR_GROMAD,
                               sp.NUM AS SPSOST, 
                               sp.SS_TYPE SPSOST_TYPE,
                               cv.CDVO AS CDVO, ph.PROFNAME PROFNAME, ph.PROFKP PROFKP, ph.PROFZKPP PROFZKPP,
                               '3' AS PART
                        FROM ZRPCALCVO cv, PHYSPERSONS ph join ZRPHBSPSOST sp on ph.spsost = sp.CODE
                        WHERE cv.IDPERS = ph.CODE
                              AND ph.IDORG = :IDORG
                              AND HAND = 1
                              AND (cv.DT_UP >= :DT_BEG 
                                    and cv.DT_UP <= :DT_END) 
                              AND ((cv.DT_BEGNEXT >= :DT_BEG and
                                    cv.DT_BEGNEXT <= :DT_END) OR
                                   (cv.DT_ENDNEXT >= :DT_BEG and
                                    cv.DT_ENDNEXT <= :DT_END))     
                             AND cv.DT_BEGNEXT >= :dBeg
                             AND cv.CDVO in (" + cdvosVO38PluscdvosVO43 + @")
                        ORDER BY 2";

                    // Part 3 takes ZRPCALCVO rows with HAND = 1 and DT_UP in the window. Their
                    // DT_BEGNEXT or DT_ENDNEXT must fall in the window, DT_BEGNEXT must be no
                    // earlier than dBeg, and the code must be in the combined list. These
                    // next-period dates become DATEADD and DATEEND.
                    sql.Append(s);
                    DB.AddParam(com, "IDORG", DbType.Int64).Value = orgId;
                    // The window starts at dtRp as given, whatever its day, and ends at the value
                    // returned by Period.GetLastDay(dtRp).
                    DB.AddParam(com, "DT_BEG", DbType.DateTime).Value = dtRp;
                    DB.AddParam(com, "DT_END", DbType.DateTime).Value = Period.GetLastDay(dtRp);
                    // dBeg is a separate lower bound used only by parts 2 and 3.
                    DB.AddParam(com, "dBeg", DbType.DateTime).Value = dBeg;
                    com.CommandText = sql.ToString();

                    using (DbDataReader row = com.ExecuteReader())
                    {
                        // DataTable.Load builds the columns from the reader's schema, so an empty
                        // result still gives a table with all columns and no rows.
                        dt.Load(row);
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Возврат таблицы для работы с 1ДФ в PubFormProc
        /// Дата записи датой на которую запрашиваем данные
        /// </summary>
        /// <param name="orgId"></param>
        /// <param name="dtRp"></param>
        /// <returns></returns>
        public DataTable PFibQryHead(long orgId, DateTime dtRp)
        {
            // The result holds one row per person of orgId who was hired by DT_BEG_LASTDAY, was
            // not dismissed before dtRp, and is not marked NOTUSED = 1, ordered by NAME.
            DataTable dt = new DataTable();
            string qPh = string.Empty;

            StringBuilder sql = new StringBuilder();
            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand com = DB.Instance.GetCommand(con))
                {

                    // SPSOST is inverted into a flag: it is 1 when sp.NUM is 0 and 0 otherwise.
                    // PRIVLIFE is 1 when at least one PHYSPERSONSEXP row of the person overlaps
                    // [DT_BEG, DT_END], meaning it starts no later than DT_END and is open or ends
                    // on or after DT_BEG. A null UKR_GROMAD becomes 0. The inner join to
                    // ZRPHBSPSOST drops people whose spsost matches no code.
                    qPh = @"SELECT ph.CODE AS IDPERS, 
                               ph.TN, 
                               ph.NUM,
                               ph.NRC,
                               ph.LASTNAME,
                               ph.FIRSTNAME,
                               ph.MIDDLENAME,
                               ph.NAME, 
                               CASE WHEN sp.NUM = 0 THEN 1 ELSE 0 END AS SPSOST,
                               sp.SS_TYPE SPSOST_TYPE,
                               ph.STSTRAX, 
                               ph.DATEADD,
                               ph.NAKAZPR,
                               ph.DATEPR,
                               ph.DATEEND, 
                               ph.SERDOC, 
                               ph.NUMDOC, 
                               ph.CATPENS, 
                               ph.GRAPHIC,
                               ph.WORKBOOK,  
                               (CASE WHEN ((select COUNT(phe.Code) as c FROM PHYSPERSONSEXP phe where phe.PERSCODE=ph.CODE 
                                                                                                      AND (phe.DATEBEG <= :DT_END 
                                                                                                      AND (phe.DATEEND IS NULL OR phe.DATEEND >= :DT_BEG)) )>0) THEN 1
                                             ELSE 0 END ) as PRIVLIFE,  
                               ph.SEX,
                               CASE WHEN ph.UKR_GROMAD is not null THEN ph.UKR_GROMAD ELSE 0 END AS UKR_GROMAD, 
                               ph.UNIQEDR,
                               ph.NEWRM
                        FROM PHYSPERSONS ph join ZRPHBSPSOST sp on ph.spsost = sp.CODE   
                        WHERE ph.IDORG=:IDORG
                              AND ph.DATEADD <= :DT_END
                              AND ph.DATEADD <= :DT_BEG_LASTDAY
                              AND (ph.DATEEND >= :DT_BEG or ph.DATEEND IS NULL)
                              AND (Ph.NOTUSED<>1 OR Ph.NOTUSED IS NULL) 
                        ORDER BY ph.NAME";

                    sql.Append(qPh);
                    DB.AddParam(com, "IDORG", DbType.Int64).Value = orgId;
                    DB.AddParam(com, "DT_BEG", DbType.DateTime).Value = dtRp;
                    // One month after dtRp, minus one day. For dtRp on the first of a month this
                    // is the last day of that month. For dtRp on the 15th it is the 14th of the
                    // next month.
                    DB.AddParam(com, "DT_BEG_LASTDAY", DbType.DateTime).Value = dtRp.AddMonths(1).AddDays(-1);
                    // DT_END is one full month after dtRp, one day past DT_BEG_LASTDAY. It is the
                    // upper bound of the PRIVLIFE overlap test.
                    DB.AddParam(com, "DT_END", DbType.DateTime).Value = dtRp.AddMonths(1);
                    com.CommandText = sql.ToString();

                    using (DbDataReader row = com.ExecuteReader())
                    {
                        dt.Load(row);
                    }
                }
            }

            return dt;
        }


        /// <summary>
        /// Возврат таблицы для работы с 1ДФ в PubFormProc для случая когда расчет еще не был выполнен, но необходбимо получить
        /// параметры физлица
        /// Выборка должна происходить по таблице истории
        /// </summary>
        /// <param name="orgId"></param>
        /// <param name="dtRp"></param>
        /// <returns></returns>
        public DataTable PFibQryHeadHistory(long orgId, DateTime dtRp)
        {
            // The person filter is the same as in PFibQryHead, but the inner join to ZRPLICHISTORY
            // requires a history row with DT_RP exactly equal to dtRp. People without such a row
            // are left out. STSTRAX, NRC, CATPENS, GRAPHIC and UKR_GROMAD come from that history
            // row rather than from PHYSPERSONS.
            DataTable dt = new DataTable();
            string qPh = string.Empty;

            StringBuilder sql = new StringBuilder();
            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand com = DB.Instance.GetCommand(con))
                {

                    // DISTINCT collapses identical rows when the history holds repeated rows for
                    // the date. The column set is smaller than PFibQryHead's: NAKAZPR, DATEPR,
                    // WORKBOOK, UNIQEDR and NEWRM are not returned, so code that handles both
                    // tables must not expect them.
                    qPh = @"SELECT distinct ph.CODE AS IDPERS,
                               ph.TN, 
                               ph.LASTNAME,
                               ph.FIRSTNAME,
                               ph.MIDDLENAME,
                               ph.NAME,
                               ph.DATEADD,
                               ph.DATEEND,
                               ph.SERDOC, 
                               ph.NUMDOC,  
                               (CASE WHEN ((select COUNT(phe.Code) as c FROM PHYSPERSONSEXP phe where phe.PERSCODE=ph.CODE
                                                                                                      AND (phe.DATEBEG <= :DT_END 
                                                                                                      AND (phe.DATEEND IS NULL OR phe.DATEEND >= :DT_BEG)) )>0) THEN 1
                                             ELSE 0 END ) as PRIVLIFE,  
                               ph.SEX,
                               ph.NUM,
                               CASE WHEN sp.NUM = 0 THEN 1 ELSE 0 END AS SPSOST,
                               sp.SS_TYPE SPSOST_TYPE,
                               h.STSTRAX, 
                               h.NRC, 
                               h.CATPENS, 
                               h.GRAPHIC,
                               CASE WHEN h.UKR_GROMAD is not null THEN h.UKR_GROMAD ELSE 0 END AS UKR_GROMAD
                      FROM PHYSPERSONS ph join ZRPHBSPSOST sp on ph.spsost = sp.CODE,
                           ZRPLICHISTORY h 
                      WHERE 
                            ph.CODE=h.IDPERS
                            AND ph.IDORG=:IDORG
                            AND h.DT_RP = :DT_BEG
                            AND ph.DATEADD <= :DT_END
                            AND ph.DATEADD <= :DT_BEG_LASTDAY
                            AND (ph.DATEEND >= :DT_BEG or ph.DATEEND IS NULL)
                            AND (Ph.NOTUSED<>1 OR Ph.NOTUSED IS NULL) 
                      ORDER BY ph.NAME";

                    sql.Append(qPh);
                    DB.AddParam(com, "IDORG", DbType.Int64).Value = orgId;
                    DB.AddParam(com, "DT_BEG", DbType.DateTime).Value = dtRp;
                    // Derived exactly as in PFibQryHead: DT_BEG_LASTDAY is one month after dtRp
                    // minus a day, and DT_END is one month after dtRp.
                    DB.AddParam(com, "DT_BEG_LASTDAY", DbType.DateTime).Value = dtRp.AddMonths(1).AddDays(-1);
                    DB.AddParam(com, "DT_END", DbType.DateTime).Value = dtRp.AddMonths(1);
                    com.CommandText = sql.ToString();

                    using (DbDataReader row = com.ExecuteReader())
                    {
                        dt.Load(row);
                    }
                }
            }

            return dt;
        }


        /// <summary>
        /// Runs qry as given with no parameters bound and returns its rows. The caller supplies the
        /// whole SQL text, including any values in it.
        /// </summary>
        public DataTable GetTableByQry(string qry)
        {
            DataTable dt = new DataTable();
            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand com = DB.Instance.GetCommand(con))
                {
                    com.CommandText = qry;
                    using (DbDataReader row = com.ExecuteReader())
                    {
                        dt.Load(row);
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Выборка начислений,исключений,для 6д за период (с позиций от даты)
        /// </summary>
        public DataTable QryCalcEv6(long orgId, int tn, DateTime dtRp)
        {
            DataTable dt = new DataTable();
            StringBuilder sql = new StringBuilder();
            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand com = DB.Instance.GetCommand(con))
                {

                    // STORNOMASTER is filled only for rows that appear as CD_DETAIL in
                    // ZRPCALCSTORNO. It then holds the CDVO of the ZRPCALCVO row named by
                    // CD_MASTER, and otherwise it is null. Only persons with NOTUSED null or 0 are
                    // taken.
                    string s = @"SELECT ph.TN,
                               ph.NUM,
                               ph.STSTRAX,
                               sp.SS_TYPE SPSOST_TYPE,
                               cv.CDVO,
                               cv.cdmethod,
                               cv.DT_UP, 
                               cv.VO_TYPE, 
                               cv.RSUM,
                               cv.DT_BEG, 
                               cv.DT_END,
                               cv.CODEPOSTVO,
                               cv.DAYS, 
                               case when st.CD_MASTER is null then null else (select cdvo from zrpcalcvo where code = st.CD_MASTER) end STORNOMASTER
                        FROM ZRPCALCVO cv
                        join PHYSPERSONS ph on cv.IDPERS = ph.CODE 
                        join ZRPHBSPSOST sp on ph.spsost = sp.CODE
                        left join ZRPCALCSTORNO st on st.CD_DETAIL = cv.code
                        WHERE     
                              (ph.NOTUSED is null OR ph.NOTUSED = 0)						
                              AND ph.IDORG = :IDORG";

                    // A tn of 0 means every person of the organisation. The TN clause here and its
                    // parameter below are guarded by the same test, so :TN is bound exactly when
                    // it appears in the text.
                    if (tn != 0)
                        s = s + " AND ph.TN = :TN ";

                    // SQL evaluates AND before OR, so the parenthesised group selects rows whose
                    // DT_RP lies in [dtRp, last day] and whose VO_TYPE is 51 or 52. It also
                    // selects rows with cdmethod 50 and DT_UP equal to dtRp, whatever their DT_RP.
                    // The outer parentheses keep the IDORG, TN and NOTUSED filters on both
                    // branches.
                    s = s + @" AND ((cv.DT_RP >= :DT_BEG AND cv.DT_RP <= :DT_END)
                              AND (cv.VO_TYPE = 51 OR  cv.VO_TYPE = 52) or ((cv.cdmethod=50) and (cv.dt_up=:DT_BEG)))"; //только выплаты ВО и исключения

                    sql.Append(s);
                    DB.AddParam(com, "IDORG", DbType.Int64).Value = orgId;
                    if (tn != 0)
                        DB.AddParam(com, "TN", DbType.Int32).Value = tn;
                    DB.AddParam(com, "DT_BEG", DbType.DateTime).Value = dtRp;
                    // DT_END is the value from Period.GetLastDay(dtRp), the same window end as in
                    // GetFibQryLst5.
                    DB.AddParam(com, "DT_END", DbType.DateTime).Value = Period.GetLastDay(dtRp);
                    com.CommandText = sql.ToString();

                    using (DbDataReader row = com.ExecuteReader())
                    {
                        dt.Load(row);
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Выборка выплат по ЕВД со зводного счета, которые попали в другой период. Они в колонке RSUMCALC
        /// </summary>
        /// <param name="orgId"></param>
        /// <param name="dtRp"></param>
        /// <returns></returns>
        public DataTable QryCalcEv6Diff(long orgId, DateTime dtRp)
        {
            DataTable dt = new DataTable();
            StringBuilder sql = new StringBuilder();
            sql = new StringBuilder();
            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand com = DB.Instance.GetCommand(con))
                {
                    // Aggregates zrpcalcfund rows whose DT_RP lies in the month and whose CDFD is
                    // a zrpfund code of the same firm with the given CHARCODE. It returns one row
                    // per TN, NUM and DT_UP. DT_UP is returned under the alias DT_RP, and STSTRAX
                    // is the sum of rpercent1. RSUM and RSUMFUND are constant 0 so the shape
                    // matches other result sets, and DIFF is the sum of RSUMCALC.
                    sql.Append(@"SELECT ph.TN, ph.NUM, sum(cv.rpercent1) as STSTRAX, cv.DT_UP as DT_RP, 0 as RSUM, 0 as RSUMFUND, SUM(cv.RSUMCALC) as DIFF
                        FROM zrpcalcfund cv, PHYSPERSONS ph
                        WHERE cv.IDPERS = ph.CODE AND ph.IDORG = :IDORG AND (cv.DT_RP >= :DT_BEG AND cv.DT_RP <= :DT_END)
                        AND (cv.CDFD in (SELECT CODE FROM zrpfund where FIRM = :IDORG AND CHARCODE = 'ЄВД'))
                        GROUP BY ph.TN, ph.NUM,  cv.DT_UP ");

                    // :IDORG appears twice in the text, in the person filter and in the fund
                    // subquery, and both uses take this one parameter.
                    DB.AddParam(com, "IDORG", DbType.Int64).Value = orgId;
                    DB.AddParam(com, "DT_BEG", DbType.DateTime).Value = dtRp;
                    DB.AddParam(com, "DT_END", DbType.DateTime).Value = Period.GetLastDay(dtRp);
                    com.CommandText = sql.ToString();

                    using (DbDataReader row = com.ExecuteReader())
                    {
                        dt.Load(row);
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Возврат кодов видов оплат из настройки отчетной формы
        /// </summary>
        /// <param name="orgId"></param>
        /// <param name="formCode"></param>
        /// <param name="num"></param>
        /// <returns></returns>
        public DataTable GetFibClientDs(long orgId, string formCode, int num)
        {
            DataTable dt = new DataTable();

            StringBuilder sql = new StringBuilder();
            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand com = DB.Instance.GetCommand(con))
                {
                    // Returns one row per ZRPREPCFG entry of firm orgId whose header in
                    // ZRPHBREPCFG has FORM = formCode and NUM = num. A null VO_TYPE becomes 0.
                    // There is no DISTINCT, so a code configured twice appears twice.
                    sql.Append(@"SELECT rcf.CDVO, CASE WHEN rcf.VO_TYPE IS NULL THEN 0 ELSE rcf.VO_TYPE END AS VO_TYPE
                        FROM ZRPREPCFG rcf join ZRPHBREPCFG hcf ON rcf.HBREP=hcf.CODE 
                        WHERE rcf.FIRM = :IDORG
                        AND hcf.FORM =:FORM
                        AND hcf.NUM = :NUM ");

                    DB.AddParam(com, "IDORG", DbType.Int64).Value = orgId;
                    DB.AddParam(com, "FORM", DbType.String).Value = formCode;
                    DB.AddParam(com, "NUM", DbType.Int32).Value = num;
                    com.CommandText = sql.ToString();

                    using (DbDataReader row = com.ExecuteReader())
                    {
                        dt.Load(row);
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Выборка сумм выплат за месяц - 6ДФ
        /// </summary>
        /// <param name="orgId"></param>
        /// <param name="tn"></param>
        /// <param name="month"></param>
        /// <param name="year"></param>
        /// <returns></returns>
        public DataTable QryGetSumMonth(long orgId, int tn, int month, int year)
        {
            // The result is one row per ZRPCALCVO record of VO_TYPE 51 for the person with this TN
            // in orgId, with DT_UP in the given month and year. It is not grouped.
            DataTable dt = new DataTable();

            string s = string.Empty;
            StringBuilder sql = new StringBuilder();
            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand com = DB.Instance.GetCommand(con))
                {
                    // Records are selected by DT_UP, which is returned as ForMonth and ForYear,
                    // while MonthPeriod and YearPeriod come from DT_RP. Example: a record with
                    // DT_UP in month 3 and DT_RP in month 5 is returned for month = 3 with
                    // ForMonth 3 and MonthPeriod 5. A month outside 1 to 12 matches nothing and
                    // gives an empty table.
                    s = @"SELECT cv.CDVO As ZrpSplata,
                               extract(month FROM cv.DT_RP) As MonthPeriod,
                               extract(year FROM cv.DT_RP) As YearPeriod,
                               extract(month FROM cv.DT_UP) As ForMonth,
                               extract(year FROM cv.DT_UP) As ForYear,
                               cv.RSUM As Rsum
                        FROM ZRPCALCVO cv, PHYSPERSONS ph 
                        WHERE cv.IDPERS = ph.CODE
                              AND ph.IDORG = :IDORG
                              AND ph.TN = :TN
                              AND extract(month FROM cv.DT_UP) = :MONTH
                              AND extract(year FROM cv.DT_UP) = :YEAR
                              AND cv.VO_TYPE = 51 ";

                    sql.Append(s);
                    DB.AddParam(com, "IDORG", DbType.Int64).Value = orgId;
                    // Unlike QryCorSumEv6, tn is always bound here, so a tn of 0 matches only
                    // persons whose TN is 0.
                    DB.AddParam(com, "TN", DbType.Int32).Value = tn;
                    DB.AddParam(com, "MONTH", DbType.Int32).Value = month;
                    DB.AddParam(com, "YEAR", DbType.Int32).Value = year;
                    com.CommandText = sql.ToString();

                    using (DbDataReader row = com.ExecuteReader())
                    {
                        dt.Load(row);
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Выборка сумм выплат за месяц - 6ДФ
        /// </summary>
        /// <param name="orgId"></param>
        /// <param name="ipn"></param>
        /// <param name="month"></param>
        /// <param name="year"></param>
        /// <returns></returns>
        public DataTable QryGetSumMonth(long orgId, string ipn, int month, int year)
        {
            // Runs the same selection as the TN overload, but the person is matched by comparing
            // ph.NUM with the ipn string.
            DataTable dt = new DataTable();

            StringBuilder sql = new StringBuilder();
            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand com = DB.Instance.GetCommand(con))
                {
                    sql.Append(@"SELECT cv.CDVO As ZrpSplata,
                               extract(month FROM cv.DT_RP) As MonthPeriod,
                               extract(year FROM cv.DT_RP) As YearPeriod,
                               extract(month FROM cv.DT_UP) As ForMonth,
                               extract(year FROM cv.DT_UP) As ForYear,
                               cv.RSUM As Rsum
                        FROM ZRPCALCVO cv, PHYSPERSONS ph 
                        WHERE cv.IDPERS = ph.CODE
                              AND ph.IDORG = :IDORG
                              AND ph.NUM = :IPN
                              AND extract(month FROM cv.DT_UP) = :MONTH
                              AND extract(year FROM cv.DT_UP) = :YEAR
                              AND cv.VO_TYPE = 51 ");

                    DB.AddParam(com, "IDORG", DbType.Int64).Value = orgId;
                    // Bound as a string, so the comparison with ph.NUM depends on the exact text,
                    // including any leading zeros or spaces.
                    DB.AddParam(com, "IPN", DbType.String).Value = ipn;
                    DB.AddParam(com, "MONTH", DbType.Int32).Value = month;
                    DB.AddParam(com, "YEAR", DbType.Int32).Value = year;
                    com.CommandText = sql.ToString();

                    using (DbDataReader row = com.ExecuteReader())
                    {
                        dt.Load(row);
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Выборка корректировочных сумм выплат за месяц - 6ДФ, без анализа расчетного периода (DT_UP <> DT_RP)
        /// </summary>
        /// <param name="orgId"></param>
        /// <param name="tn"></param>
        /// <param name="month"></param>
        /// <param name="year"></param>
        /// <returns></returns>
        public DataTable QryCorSumEv6(long orgId, int tn, int month, int year)
        {
            DataTable dt = new DataTable();
            string s = string.Empty;
            StringBuilder sql = new StringBuilder();
            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand com = DB.Instance.GetCommand(con))
                {
                    // Sums RSUM per TN and NUM over VO_TYPE 51 records whose DT_UP falls in the
                    // given month and year and differs from DT_RP. A row with a null DT_UP or
                    // DT_RP fails the <> test and is left out. Example: two records with RSUM 100
                    // and 50, both with DT_UP in month 3, one with DT_RP in month 4 and one in
                    // month 3, give RSUM 100.
                    s = @"SELECT SUM(cv.RSUM) RSUM, ph.TN, ph.NUM
                        FROM ZRPCALCVO cv, PHYSPERSONS ph 
                        WHERE cv.IDPERS = ph.CODE
                              AND ph.IDORG = :IDORG ";

                    // A tn of 0 drops the TN filter and returns one summed row per person. The
                    // parameter below is bound under the same test.
                    if (tn != 0)
                        s = s + " AND ph.TN = :TN ";

                    s = s + @" AND extract(month FROM cv.DT_UP) = :MONTH
                              AND extract(year FROM cv.DT_UP) = :YEAR
                              AND cv.DT_UP <> cv.DT_RP
                          AND cv.VO_TYPE = 51 GROUP BY ph.TN, ph.NUM";

                    sql.Append(s);
                    DB.AddParam(com, "IDORG", DbType.Int64).Value = orgId;
                    if (tn != 0)
                        DB.AddParam(com, "TN", DbType.Int32).Value = tn;
                    DB.AddParam(com, "MONTH", DbType.Int32).Value = month;
                    DB.AddParam(com, "YEAR", DbType.Int32).Value = year;
                    com.CommandText = sql.ToString();

                    using (DbDataReader row = com.ExecuteReader())
                    {
                        dt.Load(row);
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Выборка сумм выплат за месяц - 6ДФ, сгруппированных по видам оплат, с периодами начисления
        /// </summary>
        /// <param name="orgId"></param>
        /// <param name="tn"></param>
        /// <param name="month"></param>
        /// <param name="year"></param>
        /// <returns></returns>
        public DataTable QryCorSumEv6AllPer(long orgId, int tn, int month, int year)
        {
            DataTable dt = new DataTable();
            string s = string.Empty;
            StringBuilder sql = new StringBuilder();
            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand com = DB.Instance.GetCommand(con))
                {
                    // Groups by CDVO as well as TN and NUM, with the earliest DT_BEG and latest
                    // DT_END of each group. There is no DT_UP <> DT_RP test, so regular and
                    // corrective records are summed together. Example: records of one code with
                    // RSUM 100 and 50 and periods ending on days 10 and 20 give RSUM 150 and the
                    // later end.
                    s = @"SELECT cv.CDVO, SUM(cv.RSUM) RSUM, 
                        MIN(cv.DT_BEG) DT_BEG, MAX(cv.DT_END) DT_END, 
                        ph.TN, ph.NUM
                        FROM ZRPCALCVO cv, PHYSPERSONS ph 
                        WHERE cv.IDPERS = ph.CODE
                              AND ph.IDORG = :IDORG ";

                    // A tn of 0 covers every person of orgId. The :TN parameter is bound only when
                    // the clause is added.
                    if (tn != 0)
                        s = s + " AND ph.TN = :TN ";

                    s = s + @" AND extract(month FROM cv.DT_UP) = :MONTH
                              AND extract(year FROM cv.DT_UP) = :YEAR
                          AND cv.VO_TYPE = 51 GROUP BY cv.CDVO, ph.TN, ph.NUM";

                    sql.Append(s);
                    DB.AddParam(com, "IDORG", DbType.Int64).Value = orgId;
                    if (tn != 0)
                        DB.AddParam(com, "TN", DbType.Int32).Value = tn;
                    DB.AddParam(com, "MONTH", DbType.Int32).Value = month;
                    DB.AddParam(com, "YEAR", DbType.Int32).Value = year;
                    com.CommandText = sql.ToString();

                    using (DbDataReader row = com.ExecuteReader())
                    {
                        dt.Load(row);
                    }
                }
            }

            return dt;
        }
    }
}
