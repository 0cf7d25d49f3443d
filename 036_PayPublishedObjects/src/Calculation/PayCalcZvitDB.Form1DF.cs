/*
 * Runs read-only queries against the payroll database and returns their results, mostly as
 * DataTables, for building the 1DF form: lists of employees, current or from the ZRPLICHISTORY
 * snapshot for a period, accrual rows and sums from ZRPCALCVO, and report configuration lookups.
 * Each public method opens its own connection through ZvData.DB.NewConnect, builds one command
 * with named ":" parameters, loads the reader into a new DataTable and disposes everything before
 * returning, so no state is shared between calls and they can run in any order. Optional filters
 * such as tn or depid treat 0 as "no filter" and add the SQL condition and its parameter together.
 * Comma-separated code lists are turned into one parameter per code by AddCodeListParams.
 * GetIdpers returns a scalar instead, and GetPersInfo(long) goes through DB.FillTableNC.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Common;
using PayInterface;
using ZvData;
using ZvitServerData;

namespace PayPublishedObjects.Calculation
{
    public partial class PayCalcZvitDB
    {
        #region [Методы по работе с формами]

        #region [Реализация метода по работе с формой 1ДФ]

        /// <summary>
        /// Метод получения данных по работавшим
        /// </summary>
        /// <param name="orgId">Код предприятия</param>
        /// <param name="tn">Табельный номер</param>
        /// <param name="month">Месяц</param>
        /// <param name="year">Год</param>
        /// <returns>Данные по работавшим</returns>
        public DataTable QryCorSumVo(long orgId, int tn, int month, int year)
        {
            // Returns one row per personnel number and accrual code with the summed RSUM, counting
            // only VO_TYPE 51 rows whose DT_UP falls in the given month and year and whose DT_UP
            // differs from DT_RP, so rows booked in the same period they are dated for are left
            // out. For example tn = 0 and month = 3 gives the sums for every employee of the
            // organization for March of that year.
            DataTable dt = new DataTable();
            String s = String.Empty;
            StringBuilder sb = new StringBuilder();

            // The using blocks close the command and connection even when ExecuteReader throws,
            // and the filled DataTable is returned only after both are gone.
            using (DbConnection conn = ZvData.DB.NewConnect())
            {
                using (DbCommand cmd = ZvData.DB.Instance.GetCommand(conn))
                {
                    // The join on cv.IDPERS = ph.CODE ties each calculation row to its person, and
                    // ph.IDORG limits it to the organization, so TN is taken from PHYSPERSONS
                    // rather than from the calculation row.
                    s = "SELECT cv.CDVO, SUM(cv.RSUM) RSUM, ph.TN\r\n" +
                        "                        FROM ZRPCALCVO cv, PHYSPERSONS ph \r\n" +
                        "                        WHERE cv.IDPERS = ph.CODE\r\n" +
                        "                              AND ph.IDORG = :IDORG ";
                    // A tn of 0 means all employees: the TN condition is then left out, and the TN
                    // parameter below sits under the same test so the text and the parameter list
                    // always agree.
                    if (tn != 0)
                    {
                        s += " AND ph.TN = :TN ";
                    }
                    // extract(month ...) and extract(year ...) split DT_UP so any day of the month
                    // matches; the piece starts with a space so it joins cleanly whether or not
                    // the TN condition came before it.
                    s += " AND extract(month FROM cv.DT_UP) = :MONTH\r\n" +
                        "                              AND extract(year FROM cv.DT_UP) = :YEAR\r\n" +
                        "                              AND cv.DT_UP <> cv.DT_RP\r\n" +
                        "                          AND cv.VO_TYPE = 51 GROUP BY ph.TN, cv.CDVO";

                    sb.Append(s);
                    DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;
                    if (tn != 0)
                    {
                        DB.AddParam(cmd, "TN", DbType.Int32).Value = tn;
                    }
                    DB.AddParam(cmd, "MONTH", DbType.Int32).Value = month;
                    DB.AddParam(cmd, "YEAR", DbType.Int32).Value = year;

                    cmd.CommandText = sb.ToString();

                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        // DataTable.Load builds its columns from the reader, so the column names
                        // the caller sees follow the SQL aliases such as RSUM.
                        dt.Load(reader);
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Метод получения информации по застрахованным лицам
        /// </summary>
        /// <param name="orgId">Код предприятия</param>
        /// <param name="dtRp">Период</param>
        /// <returns>Данные по застрахованным лицам за текущий месяц</returns>
        public DataTable PFibQryPrivLife(long orgId, DateTime dtRp)
        {
            // Lists insured persons of the organization whose employment and whose PHYSPERSONSEXP
            // record both overlap the reporting window, a NULL end date counting as still open.
            // Each overlapping PHYSPERSONSEXP record gives its own row, so one person can appear
            // more than once. The inner join to ZRPHBSPSOST drops persons with no matching SPSOST
            // code, while PFUEXP and DAYCALCULATION come from left joins and can be NULL.
            DataTable dt = new DataTable();
            String s = String.Empty;
            StringBuilder sb = new StringBuilder();

            using (DbConnection conn = ZvData.DB.NewConnect())
            {
                using (DbCommand cmd = ZvData.DB.Instance.GetCommand(conn))
                {
                    // UKR_GROMAD is returned as 0 when NULL, so the caller always gets a value in
                    // that column.
                    s = @"SELECT ph.TN, 
                               ph.NUM,
                               ph.LASTNAME,
                               ph.FIRSTNAME,
                               ph.MIDDLENAME,
                               ph.DATEADD,
                               ph.DATEEND,
                               ph.NAME, 
                               sp.NUM as SPSOST, 
                               ph.STSTRAX,
                               phe.DATEBEG as START_DT,
                               phe.DATEEND as STOP_DT,
                               ph.SERDOC, 
                               ph.NUMDOC, 
                               ph.CATPENS, 
                               ph.GRAPHIC,  
                               phe.NUM_NAK,
                               phe.DT_NAK,
                               CASE WHEN ph.UKR_GROMAD is not null THEN ph.UKR_GROMAD ELSE 0 END AS UKR_GROMAD,
                               EXP.Num AS PFUEXP,
                               gr.DAYCALCULATION
                        FROM PHYSPERSONS ph     join PHYSPERSONSEXP phe on ph.code = phe.PERSCODE
                                                join ZRPHBSPSOST sp on ph.spsost = sp.CODE
                                                left JOIN hbpfu04 EXP on phe.PFUEXPCODE = EXP.CODE
                                                left join ZRPHBGRAPHIC gr ON ph.graphic = gr.code
                        WHERE ph.IDORG=:IDORG
                              AND (ph.DATEADD <= :DT_END
                              AND (ph.DATEEND >= :DT_BEG or ph.DATEEND IS NULL))
                              AND (phe.DATEBEG <= :DT_END
                              AND (phe.DATEEND >= :DT_BEG or phe.DATEEND IS NULL))
                        ORDER BY ph.NAME";

                    sb.Append(s);
                    DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;
                    // The window runs from dtRp as given to the value of Period.GetLastDay(dtRp);
                    // if dtRp is not the first of its month, persons whose dates end before dtRp
                    // fall outside it.
                    DB.AddParam(cmd, "DT_BEG", DbType.DateTime).Value = dtRp;
                    DB.AddParam(cmd, "DT_END", DbType.DateTime).Value = Period.GetLastDay(dtRp);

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
        /// Метод получения информации о застрахованных лицах по истории
        /// </summary>
        /// <param name="orgId">Код предприятия</param>
        /// <param name="dtRp">Период</param>
        /// <returns>возвращает информацию по застрахованным лицам по истории за определенный месяц</returns>
        public DataTable PFibQryPrivLifeHistory(long orgId, DateTime dtRp)
        {
            // Uses the same overlap rules as PFibQryPrivLife, but STSTRAX, CATPENS, GRAPHIC and
            // UKR_GROMAD come from the ZRPLICHISTORY row matched on organization and TN whose
            // DT_RP equals dtRp exactly, and SEX is added. A person with no snapshot row for that
            // DT_RP is left out, and the schedule lookup follows the snapshot's GRAPHIC, not the
            // current one.
            DataTable dt = new DataTable();
            String s = String.Empty;
            StringBuilder sb = new StringBuilder();

            using (DbConnection conn = ZvData.DB.NewConnect())
            {
                using (DbCommand cmd = ZvData.DB.Instance.GetCommand(conn))
                {
                    s = @"SELECT ph.TN, 
                               ph.NUM,
                               ph.LASTNAME,
                               ph.FIRSTNAME,
                               ph.MIDDLENAME,
                               ph.DATEADD,
                               ph.DATEEND,
                               ph.NAME,
                               sp.NUM AS SPSOST,
                               h.STSTRAX, 
                               phe.DATEBEG as START_DT,
                               phe.DATEEND as STOP_DT,
                               ph.SERDOC, 
                               ph.NUMDOC,  
                               h.CATPENS, 
                               ph.SEX,
                               h.GRAPHIC,
                               phe.NUM_NAK,
                               phe.DT_NAK,
                               CASE WHEN h.UKR_GROMAD is not null THEN h.UKR_GROMAD ELSE 0 END AS UKR_GROMAD,
                               EXP.Num AS PFUEXP,
                               gr.DAYCALCULATION
                      FROM PHYSPERSONS ph join PHYSPERSONSEXP phe on ph.code = phe.PERSCODE
                                          join ZRPHBSPSOST sp on ph.spsost = sp.CODE
                                          left JOIN hbpfu04 EXP on phe.PFUEXPCODE = EXP.CODE
                                          , ZRPLICHISTORY h
                                          left join ZRPHBGRAPHIC gr ON h.graphic = gr.code
                      WHERE 
                            ph.IDORG=h.IDORG
                            AND ph.IDORG=:IDORG
                            AND ph.TN=h.TN
                            AND h.DT_RP = :DT_BEG
                            AND (ph.DATEADD <= :DT_END
                            AND (ph.DATEEND >= :DT_BEG or ph.DATEEND IS NULL))
                            AND (phe.DATEBEG <= :DT_END
                            AND (phe.DATEEND >= :DT_BEG or phe.DATEEND IS NULL))
                      ORDER BY ph.NAME";

                    sb.Append(s);
                    DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;
                    // DT_BEG serves twice: as the exact snapshot date h.DT_RP and as the start of
                    // the overlap window, so a dtRp with a time part finds no snapshot stored at
                    // midnight.
                    DB.AddParam(cmd, "DT_BEG", DbType.DateTime).Value = dtRp;
                    DB.AddParam(cmd, "DT_END", DbType.DateTime).Value = Period.GetLastDay(dtRp);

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
        /// For the organization, returns each ZRPHBUSEDOX row whose DT_BEG equals the latest start
        /// date among records of the same FIRM and NUM that are in force on period, meaning started
        /// on or before it and ending on or after it or open-ended. A NUM with no record in force
        /// yields no row, and the outer row is matched on DT_BEG alone, so every row of that NUM
        /// with that start date comes back. RSUM is always the text literal '0' here, and rows are
        /// ordered by NUM.
        /// </summary>
        public DataTable FillDox(long orgId, DateTime period)
        {
            DataTable dt = new DataTable();
            String s = String.Empty;
            StringBuilder sb = new StringBuilder();

            using (DbConnection conn = ZvData.DB.NewConnect())
            {
                using (DbCommand cmd = ZvData.DB.Instance.GetCommand(conn))
                {
                    s = @"select L0.DT_BEG, L0.NUM, '0' as RSUM
                            from ZRPHBUSEDOX L0
                            where L0.FIRM = :IDORG and
                                  DT_BEG = (select max(L1.DT_BEG)
                                            from (select distinct(DT_BEG) as DT_BEG, FIRM, NUM, DT_END
                                                  from ZRPHBUSEDOX) L1
                                            where L1.DT_BEG <= :PERIOD and
                                                  (L1.DT_END >= :PERIOD or L1.DT_END is null) and
                                                  L1.FIRM = L0.FIRM and
                                                  L1.NUM = L0.NUM)
                            order by NUM ";

                    sb.Append(s);
                    DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;
                    DB.AddParam(cmd, "PERIOD", DbType.DateTime).Value = period;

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
        /// Метод возвращающий информацию по работникам предприятия
        /// </summary>
        /// <param name="orgId">Код предприятия</param>
        /// <param name="depid">Код подразделения</param>
        /// <returns>Возвращает информацию по работникам предприятия</returns>
        public DataTable FillDsUnit(long orgId, int depid)
        {
            // Returns the organization's persons with position, department, document and order
            // fields; a person with NOTUSED = 1 is left out, while NULL or any other value counts
            // as active. Department and post names come from left joins and stay NULL when
            // unmatched, while the inner join to ZRPHBSPSOST drops persons whose SPSOST has no
            // entry.
            DataTable dt = new DataTable();
            String s = String.Empty;
            StringBuilder sb = new StringBuilder();

            using (DbConnection conn = ZvData.DB.NewConnect())
            {
                using (DbCommand cmd = ZvData.DB.Instance.GetCommand(conn))
                {
                    // The SQL is glued from several pieces; each piece begins or ends with a space
                    // or line break, and removing one would fuse a join keyword onto the preceding
                    // name.
                    s = @" SELECT ph.TN,
                                ph.ukr_gromad,
                                ph.BIRTHDATE,
                                ph.CODE,   
                                ph.NAME,
                                ph.FIRSTNAME,
                                ph.LASTNAME,
                                ph.MIDDLENAME,
                                ph.NUM,
                                sp.NUM as SPSOST,
                                sp.NAME as SPSOSTNAME,
                                ph.DATEADD,
                                ph.DATEEND,
                                ph.SERDOC,
                                ph.NUMDOC,
                                ph.SEX,
                                ph.CDVO,
                                ph.SALARY,
                                Ph.DEPID,
                                hbd.Name as DEPNAME,
                                ph.post,
                                hbp.Name as POSTNAME,
                                ph.GRAPHIC,
                                ph.ststrax,
                                DOC.NUM AS DOCCODE,
                                ph.SERDOC, 
                                ph.NUMDOC, 
                                ph.VYDDOC,
                                ph.DATEDOC,
                                ph.NAKAZPR, ph.DATEPR, ph.NAKAZZV, ph.DATEZV, ph.REASONSZV,
                                ph.MOBTEL  
                          FROM PHYSPERSONS ph JOIN ZRPHBSPSOST sp ON ph.SPSOST = sp.CODE " +
                               " LEFT join hbdepart hbd on hbd.code = ph.depid " +
                               "LEFT join zrphbpost hbp on hbp.code = ph.post" +
                           @"
                          LEFT JOIN hbdocs DOC ON PH.DOCCODE = DOC.CODE
                          WHERE ph.IDORG = :IDORG AND (PH.NOTUSED<>1 OR PH.NOTUSED IS NULL)";


                    DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;
                    // A depid of 0 returns every department; the condition and its DEPID parameter
                    // are added in the same branch so the text and the parameter list change
                    // together.
                    if (depid != 0)
                    {
                        s += " AND DEPID = :DEPID";
                        DB.AddParam(cmd, "DEPID", DbType.Int64).Value = depid;
                    }
                    sb.Append(s);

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
        /// Метод возвращающий информацию по работникам предприятия
        /// </summary>
        /// <param name="orgId">Код предприятия</param>
        /// <param name="period">Период</param>
        /// <returns>Возвращает информацию по работникам предприятия</returns>
        public DataTable FillDsUnitHistory(long orgId, DateTime period)
        {
            // Builds the same column set as FillDsUnit from the ZRPLICHISTORY snapshot for period.
            // TN, names, NUM, sex, CDVO, salary, department, post, schedule, STSTRAX and the order
            // fields come from the snapshot row, while birth date, documents, phone and
            // DATEADD/DATEEND come from the current PHYSPERSONS record joined through idpers. Only
            // snapshot rows whose DT_RP equals period exactly are returned, and no NOTUSED or
            // department filter applies.
            DataTable dt = new DataTable();
            String s = String.Empty;
            StringBuilder sb = new StringBuilder();

            using (DbConnection conn = ZvData.DB.NewConnect())
            {
                using (DbCommand cmd = ZvData.DB.Instance.GetCommand(conn))
                {
                    // SPSOST, department and post are resolved through the snapshot's own codes,
                    // so a person moved since then shows the department and post of that period.
                    s = @"SELECT lh.TN,
                                lh.ukr_gromad,
                                ph.BIRTHDATE,
                                ph.CODE,   
                                ph.NAME,
                                lh.FIRSTNAME,
                                lh.LASTNAME,
                                lh.MIDDLENAME,
                                lh.NUM,
                                sp.NUM as SPSOST,
                                sp.NAME as SPSOSTNAME,
                                ph.DATEADD,
                                ph.DATEEND,
                                ph.SERDOC,
                                ph.NUMDOC,
                                lh.SEX,
                                lh.CDVO,
                                lh.SALARY,
                                lh.DEPID,
                                hbd.Name as DEPNAME,
                                lh.post,
                                hbp.Name as POSTNAME,
                                lh.GRAPHIC,
                                lh.ststrax,
                                DOC.NUM AS DOCCODE,
                                ph.SERDOC, 
                                ph.NUMDOC, 
                                ph.VYDDOC,
                                ph.DATEDOC,
                                lh.NAKAZPR, lh.DATEPR, lh.NAKAZZV, lh.DATEZV, lh.REASONSZV,
                                ph.MOBTEL 
                          FROM zrplichistory lh JOIN ZRPHBSPSOST sp ON lh.SPSOST = sp.CODE " +
                               " LEFT join hbdepart hbd on hbd.code = lh.depid " +
                               "LEFT join zrphbpost hbp on hbp.code = lh.post" +
                         @"
                          JOIN PHYSPERSONS ph on ph.code = lh.idpers
                            LEFT JOIN hbdocs DOC ON PH.DOCCODE = DOC.CODE
                          WHERE lh.IDORG = :IDORG and DT_RP = :DT_RP";

                    DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;
                    DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = period;

                    sb.Append(s);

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
        /// Returns the rkoefutr value of every zrphbchev row for the firm with dt_beg strictly
        /// before dat, one row per matching record in no set order. A nonzero depid narrows the
        /// rows to ch.num equal to it, and 0 keeps all numbers.
        /// </summary>
        public DataTable MyMethod_Proc(long orgId, int depid, DateTime dat)
        {
            DataTable dt = new DataTable();
            String s = String.Empty;
            StringBuilder sb = new StringBuilder();

            using (DbConnection conn = ZvData.DB.NewConnect())
            {
                using (DbCommand cmd = ZvData.DB.Instance.GetCommand(conn))
                {
                    s = " select ch.rkoefutr from zrphbchev ch where ch.firm = :IDORG \r\n" +
                        "                             and ch.dt_beg<:DAT";
                    DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;
                    DB.AddParam(cmd, "DAT", DbType.DateTime).Value = dat;
                    // The parameters are added before the text is extended; the DEPID condition
                    // and its parameter still appear only together, inside this branch.
                    if (depid != 0)
                    {
                        s += " AND ch.num = :DEPID";
                        DB.AddParam(cmd, "DEPID", DbType.Int64).Value = depid;
                    }
                    sb.Append(s);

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
        /// Метод возвращающий информацию по работникам предприятия
        /// </summary>
        /// <param name="orgId">Код предприятия</param>
        /// <returns>Возвращает информацию по работникам предприятия</returns>
        public DataTable FillDsUnit2(long orgId, int depid = 0)
        {
            // A lighter employee list than FillDsUnit: SPSOST is the ZRPHBSPSOST CODE here, not
            // its NUM, and only rows with notused NULL or 0 are kept, so a value such as 2 is
            // excluded here though FillDsUnit would keep it. depid defaults to 0, meaning all
            // departments.
            DataTable dt = new DataTable();
            String s = String.Empty;
            StringBuilder sb = new StringBuilder();

            using (DbConnection conn = ZvData.DB.NewConnect())
            {
                using (DbCommand cmd = ZvData.DB.Instance.GetCommand(conn))
                {
                    s = @" SELECT ph.TN,
                                ph.CODE,   
                                ph.NAME,
                                ph.NUM,
                                sp.CODE as SPSOST,
                                ph.DATEADD,
                                ph.DATEEND,
                                ph.SERDOC,
                                ph.NUMDOC,
                                ph.SEX,
                                ph.CDVO,
                                ph.SALARY,
                                ph.GRAPHIC
                          FROM PHYSPERSONS ph JOIN ZRPHBSPSOST sp ON ph.SPSOST = sp.CODE
                          WHERE IDORG = :IDORG
                                AND (ph.notused is null or ph.notused = 0)";
                    // The DEPID condition goes after the notused test, and its parameter is added
                    // before IDORG; the text refers to both by their ":" names.
                    if (depid != 0)
                    {
                        s += " AND DEPID = :DEPID";
                        DB.AddParam(cmd, "DEPID", DbType.Int64).Value = depid;
                    }
                    sb.Append(s);
                    DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;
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
        /// Метод возвращающий информацию по работникам предприятия
        /// </summary>
        /// <param name="orgId">Код предприятия</param>
        /// <param name="ipn">Идентификационный номер</param>
        /// <returns>Возвращает информацию по работникам предприятия</returns>
        public DataTable FillDsUnit2(long orgId, String ipn)
        {
            // Looks up persons of the organization whose NUM equals ipn exactly, adding the NAMER
            // and NAMED columns; NOTUSED is not checked here, so inactive persons are returned
            // too. No match gives an empty table, and a number shared by several records gives
            // several rows.
            DataTable dt = new DataTable();
            String s = String.Empty;
            StringBuilder sb = new StringBuilder();

            using (DbConnection conn = ZvData.DB.NewConnect())
            {
                using (DbCommand cmd = ZvData.DB.Instance.GetCommand(conn))
                {
                    s = @" SELECT ph.TN,
                                ph.CODE,   
                                ph.NAME,
                                ph.NAMER,
                                ph.NAMED,
                                ph.NUM,
                                sp.CODE as SPSOST,
                                ph.DATEADD,
                                ph.DATEEND,
                                ph.SERDOC,
                                ph.NUMDOC,
                                ph.SEX,
                                ph.CDVO,
                                ph.SALARY,
                                ph.GRAPHIC
                          FROM PHYSPERSONS ph JOIN ZRPHBSPSOST sp ON ph.SPSOST = sp.CODE
                          WHERE ph.IDORG = :IDORG
                                AND ph.NUM = :IPN ";

                    sb.Append(s);
                    DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;
                    DB.AddParam(cmd, "IPN", DbType.String).Value = ipn;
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
        /// Метод возвращающий параметры
        /// для отчета по z-кодам
        /// </summary>
        /// <param name="orgId">Код предприятия</param>
        /// <param name="formCode">Код формы</param>
        /// <param name="num">Номер отчета</param>
        /// <returns>Параметры</returns>
        public DataTable FillSpSost(long orgId, String formCode, int num)
        {
            // Follows the report configuration: ZRPHBREPCFG entries for formCode with number num
            // and no parent, the ZRPREPCFG rows linking them to the organization, then the
            // ZRPHBSPSOST entries whose CODE equals rcf.cdvo, returning their NUM. A configuration
            // row whose cdvo has no ZRPHBSPSOST entry drops out through the inner join.
            DataTable dt = new DataTable();
            String s = String.Empty;
            StringBuilder sb = new StringBuilder();

            using (DbConnection conn = ZvData.DB.NewConnect())
            {
                using (DbCommand cmd = ZvData.DB.Instance.GetCommand(conn))
                {
                    s = @"SELECT sp.NUM
                        FROM ZRPHBSPSOST sp join ZRPREPCFG rcf ON sp.code=rcf.cdvo 
                                            join ZRPHBREPCFG hcf ON rcf.HBREP=hcf.CODE 
                                           
                        WHERE rcf.FIRM =:IDORG AND
                              hcf.FORM =:FORM AND
                              hcf.NUM_PARENT IS NULL AND
                              hcf.NUM =:NUM ";
                    sb.Append(s);
                    DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;
                    DB.AddParam(cmd, "FORM", DbType.String).Value = formCode;
                    DB.AddParam(cmd, "NUM", DbType.Int32).Value = num;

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
        /// Метод получения z-кодов для расчета сумм
        /// по удержанной сумме ЕСВ
        /// </summary>
        /// <param name="orgId">Код предприятия</param>
        /// <param name="formCode">Код формы</param>
        /// <param name="numTab">Порядковый номер</param>
        /// <returns>Параметры</returns>
        public DataTable FillDsDeducate(long orgId, String formCode, int numTab)
        {
            // Uses the same configuration filter as FillSpSost but returns rcf.CDVO itself without
            // the ZRPHBSPSOST join, so every linked code comes back; only top-level entries with
            // NUM_PARENT NULL are considered.
            DataTable dt = new DataTable();
            String s = String.Empty;
            StringBuilder sb = new StringBuilder();

            using (DbConnection conn = ZvData.DB.NewConnect())
            {
                using (DbCommand cmd = ZvData.DB.Instance.GetCommand(conn))
                {
                    s = @"SELECT rcf.CDVO
                        FROM ZRPREPCFG rcf join ZRPHBREPCFG hcf ON rcf.HBREP=hcf.CODE 
                        WHERE rcf.FIRM =:IDORG AND
                              hcf.FORM =:FORM AND
                              hcf.NUM_PARENT IS NULL AND
                              hcf.NUM =:NUMTAB";
                    sb.Append(s);
                    DB.AddParam(cmd, "IDORG", DbType.Int64).Value = orgId;
                    DB.AddParam(cmd, "FORM", DbType.String).Value = formCode;
                    DB.AddParam(cmd, "NUMTAB", DbType.Int32).Value = numTab;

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
        /// Метод возвращающий информацию по начислениям
        /// </summary>
        /// <param name="orgId">Код предприятия</param>
        /// <param name="charCode">Код начисления</param>
        /// <returns>Возвращает информацию по начислениям</returns>
        public DataTable GetVoByFirmAndCharcode(long orgId, String charCode)
        {
            // Returns the CODE of each zrpvo row with the firm and exact CHARCODE; several matches
            // give several rows and none gives an empty table.
            DataTable dt = new DataTable();
            String s = String.Empty;
            StringBuilder sb = new StringBuilder();

            using (DbConnection conn = ZvData.DB.NewConnect())
            {
                using (DbCommand cmd = ZvData.DB.Instance.GetCommand(conn))
                {
                    s = "SELECT CODE FROM zrpvo WHERE FIRM = :FIRM AND CHARCODE = :CODE";
                    sb.Append(s);
                    DB.AddParam(cmd, "FIRM", DbType.Int64).Value = orgId;
                    DB.AddParam(cmd, "CODE", DbType.String).Value = charCode;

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
        /// Метод возвращающий сумму начисления по работнику
        /// за определенный период
        /// </summary>
        /// <param name="idpers">Код работника</param>
        /// <param name="period">Период расчета</param>
        /// <param name="voStr">Строка начислений разделенная запятой</param>
        /// <returns>Возвращает сумму начисления по работнику
        /// за определенный период</returns>
        public DataTable CalcVoByCodeOnPeriod(long idpers, DateTime period, String voStr)
        {
            // Returns all ZRPCALCVO columns for the person whose DT_UP equals period exactly and
            // whose CDVO is in voStr. For voStr "101, 205" the condition reads CDVO IN (:VO0,
            // :VO1); an empty or unparsable list gives IN (NULL), which matches no row.
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();

            using (DbConnection conn = ZvData.DB.NewConnect())
            {
                using (DbCommand cmd = ZvData.DB.Instance.GetCommand(conn))
                {
                    // AddCodeListParams runs while the text is built, so its VO0, VO1 and further
                    // parameters are added to cmd before IDPERS and DT_UP.
                    String s = "SELECT * FROM ZRPCALCVO WHERE IDPERS = :IDPERS \r\n" +
                        "                        AND DT_UP = :DT_UP \r\n" +
                        "                        AND CDVO IN (" + AddCodeListParams(cmd, "VO", voStr) + ")";
                    sb.Append(s);
                    DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                    DB.AddParam(cmd, "DT_UP", DbType.DateTime).Value = period;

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
        /// Метод возвращающий информацию по начислениям по группе
        /// </summary>
        /// <param name="idpers">Код работника</param>
        /// <param name="dt_up">Период расчета</param>
        /// <param name="cd_Group">Код группы начислений</param>
        /// <returns>Возвращает информацию по начислениям</returns>
        public DataTable CalcVoByCD_GroupOnPeriod(long idpers, DateTime dt_up, int cd_Group)
        {
            // Like CalcVoByCodeOnPeriod, but the accrual codes come from a subquery over zrpvo for
            // the group, again matching DT_UP exactly.
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();

            using (DbConnection conn = ZvData.DB.NewConnect())
            {
                using (DbCommand cmd = ZvData.DB.Instance.GetCommand(conn))
                {
                    // cd_Group is an int written into the text with ToString, so 7 yields
                    // "cd_group =7" and only digits and a minus sign can reach the SQL.
                    String s = "SELECT * FROM ZRPCALCVO WHERE IDPERS = :IDPERS \r\n" +
                        "                        AND DT_UP = :DT_UP \r\n" +
                        "                        AND CDVO IN (select code from zrpvo where cd_group =" + cd_Group.ToString() + ")";
                    sb.Append(s);
                    DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                    DB.AddParam(cmd, "DT_UP", DbType.DateTime).Value = dt_up;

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
        /// Selects the person's ZRPCALCVO rows whose code belongs to the group and whose DT_RP lies
        /// between dt_rpBeg and dt_rpEnd, both ends included; it filters on DT_RP rather than
        /// DT_UP. If dt_rpBeg is later than dt_rpEnd no row qualifies.
        /// </summary>
        public DataTable CalcVoByCD_GroupBetweenPeriods(long idpers, DateTime dt_rpBeg, DateTime dt_rpEnd, int cd_Group)
        {
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();

            using (DbConnection conn = ZvData.DB.NewConnect())
            {
                using (DbCommand cmd = ZvData.DB.Instance.GetCommand(conn))
                {
                    String s = "SELECT * FROM ZRPCALCVO WHERE IDPERS = :IDPERS \r\n" +
                        "                        AND DT_RP >= :DT_RPBeg \r\n" +
                        "                        AND DT_RP <= :DT_RPEnd \r\n" +
                        "                        AND CDVO IN (select code from zrpvo where cd_group =" + cd_Group.ToString() + ")";
                    sb.Append(s);
                    DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                    DB.AddParam(cmd, "DT_RPBeg", DbType.DateTime).Value = dt_rpBeg;
                    DB.AddParam(cmd, "DT_RPEnd", DbType.DateTime).Value = dt_rpEnd;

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
        /// Метод возвращающий информацию по работнику предприятия по
        /// его коду
        /// </summary>
        /// <param name="idpers">Код работника</param>
        /// <param name="firm">Код предприятия</param>
        /// <returns>Возвращает информацию по работнику предприятия по
        /// его коду</returns>
        public DataTable GetPersInfo(long idpers, long firm)
        {
            // Returns the DATEADD column, department name and number, position name, salary and
            // PROFKP for one person of the firm; a person with NOTUSED = 1 or from another firm
            // gives an empty table.
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();

            using (DbConnection conn = ZvData.DB.NewConnect())
            {
                using (DbCommand cmd = ZvData.DB.Instance.GetCommand(conn))
                {
                    // The first column is formatted in: for PostgreSQL it is the quoted lower-case
                    // "dateadd", since quoted identifiers there are case-sensitive and unquoted
                    // names fold to lower case, and for other databases the quoted "DATEADD". The
                    // loaded column keeps that spelling, so readers of the table must use the
                    // matching case or DataTable's case-insensitive lookup.
                    String s = String.Format(@"SELECT P.""{0}"", D.NAME AS DEPNAME,
                            D.NUM AS DEPNUM, PS.NAME AS POSNAME,
                            P.SALARY, P.PROFKP
                FROM PHYSPERSONS P 
                     LEFT JOIN HBDEPART D ON (P.DEPID = D.CODE) 
                     LEFT JOIN ZRPHBPOST PS ON (P.POST = PS.CODE) 
                WHERE P.IDORG = :FIRM AND (P.NOTUSED<>1 OR P.NOTUSED IS NULL) AND P.CODE = :IDPERS", DB.DbKind == RDBMS.PgSQL ? "dateadd" : "DATEADD");
                    sb.Append(s);
                    DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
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
        /// Lists code, TN, name, department and post of the firm's persons whose dateend is NULL,
        /// ordered by name; it hands the SQL and the FIRM value to DB.FillTableNC instead of
        /// opening its own command.
        /// </summary>
        public DataTable GetPersInfo(long firm)
        {
            DataTable dt = new DataTable();

            string s =
@"
select  ph.code, ph.tn, ph.name, dp.name DEPNAME, ps.name POSTNAME
from physpersons ph
        left join HBDEPART dp on ph.depid = dp.code
        left join ZRPHBPOST ps on ph.post = ps.code
where   ph.idorg = :FIRM and
        ph.dateend is null
order by ph.name";
            DB.FillTableNC(dt, s, "FIRM", firm);
            return dt;
        }

        /// <summary>
        /// Returns the CODE of the person with the given NUM and TN with no IDORG condition, so the
        /// lookup spans all organizations. ExecuteScalar yields the first column of the first row,
        /// so several matches return only one code, and no match yields null, which Convert.ToInt64
        /// turns into 0; callers can read 0 as not found.
        /// </summary>
        public long GetIdpers(int tn, String inn)
        {
            long idpers = 0;
            StringBuilder sb = new StringBuilder();

            using (DbConnection conn = ZvData.DB.NewConnect())
            {
                using (DbCommand cmd = ZvData.DB.Instance.GetCommand(conn))
                {
                    sb.Append("select code from physpersons WHERE NUM = :inn and TN = :tn");
                    DB.AddParam(cmd, "inn", DbType.String).Value = inn;
                    DB.AddParam(cmd, "tn", DbType.Int32).Value = tn;
                    cmd.CommandText = sb.ToString();
                    idpers = Convert.ToInt64(cmd.ExecuteScalar());
                }
            }

            return idpers;
        }


        /// <summary>
        /// Метод возвращающий сумму начисления по методу
        /// по работнику за определенный период
        /// </summary>
        /// <param name="idpers">Код работника</param>
        /// <param name="period">Период расчета</param>
        /// <param name="voStr">Строка кодов методов разделенная запятой</param>
        /// <returns>Возвращает сумму начисления по методу
        /// по работнику за определенный период</returns>
        public DataTable CalcVoByMethodOnPeriod(long idpers, DateTime period, String voStr)
        {
            // Same pattern as CalcVoByCodeOnPeriod, but the list filters CDMETHOD and its
            // parameters are prefixed MT, giving MT0, MT1 and so on; an empty list again matches
            // nothing.
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();

            using (DbConnection conn = ZvData.DB.NewConnect())
            {
                using (DbCommand cmd = ZvData.DB.Instance.GetCommand(conn))
                {
                    String s = "SELECT * FROM ZRPCALCVO WHERE IDPERS = :IDPERS \r\n" +
                        "                        AND DT_UP = :DT_UP \r\n" +
                        "                        AND CDMETHOD IN (" + AddCodeListParams(cmd, "MT", voStr) + ")";
                    sb.Append(s);
                    DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                    DB.AddParam(cmd, "DT_UP", DbType.DateTime).Value = period;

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
        /// Добавляет параметры для списка кодов, разделенного запятой,
        /// и возвращает их перечень для условия IN
        /// </summary>
        private static String AddCodeListParams(DbCommand cmd, String prefix, String codes)
        {
            // Names are built from the count of accepted codes, so for "12, x, 40" with prefix VO
            // it adds VO0 = 12 and VO1 = 40 and returns ":VO0, :VO1". The prefix must not form
            // names that clash with the command's other parameters such as IDPERS or DT_UP.
            List<String> names = new List<String>();
            // A null list is treated as empty; splitting an empty string yields one empty part,
            // which fails to parse and adds nothing.
            foreach (String part in (codes ?? String.Empty).Split(','))
            {
                long code;
                // Each part is trimmed before parsing, so spaces around commas are allowed; parts
                // that are not whole numbers within long range are skipped without error, and a
                // repeated code gets its own parameter.
                if (long.TryParse(part.Trim(), out code))
                {
                    String name = prefix + names.Count;
                    DB.AddParam(cmd, name, DbType.Int64).Value = code;
                    names.Add(":" + name);
                }
            }
            // With no valid code, "NULL" is returned so the caller's IN (...) stays valid SQL and
            // matches no row, since a comparison with NULL is never true.
            return names.Count > 0 ? String.Join(", ", names) : "NULL";
        }

        #endregion

        #endregion
    }
}
