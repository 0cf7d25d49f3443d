/*
 * Serves the document registry on the server: it fetches one document's registry row, reads a
 * document's exchange code and mode from RDINPROC, counts each day's activity in a month, sends
 * e-mail notices about stuck documents, exports the registry to XLS through a temp file, and puts
 * documents into RDINPROC or back into it. Each database call opens and disposes its own
 * connection from DB.NewConnect, so the methods share no connection or transaction. SQL dialect
 * differences are handled by choosing text fragments from DB.DbKind. TakeDocumentsBack calls
 * GetCurXchgCode first and then branches on status values from other registry services.
 * ProcessOutdatedDocs reaches GetMonGalsaRix through GetStuckedDocs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text;
using MELVILIA.Config;
using NPOI.HSSF.Util;
using NPOI.HSSF.UserModel;
using HSSFRow = NPOI.HSSF.UserModel.HSSFRow;
using ZvData;
using ZvitInterface;
using ZvitInterface.DocFlow;
using ZvitInterface.RstCommon;
using ZvitInterface.RTFDoc;
using ZvitData;
using ZvitDocFlowInterface;
using ZvitDocFlowInterface.Rst;
using ZvitServerData;
using RDStatusGroup = ZvitInterface.RTFDoc.RDStatusGroup;
using GALSARIXRow = ZvitData.V2.DFDocsDS.GALSARIXRow;
using GALSARIXDataTable = ZvitData.V2.DFDocsDS.GALSARIXDataTable;
using System.Data.SqlClient;
using System.Data.OleDb;


namespace ZvitDocFlowServer.Rst
{
    
    internal partial class DFDocsMgr : MarshalByRefObject, IDFDocs 
    {

        /// <summary>
        /// Object constructor
        /// </summary>
        public DFDocsMgr()
        {
        }


        /// <summary>
        /// Получение записи реестра для одного документа
        /// </summary>
        /// <param name="cardCode">Код документа</param>
        /// <param name="idOrg">Код филиала</param>
        /// <param name="orgMain">Код органа</param>
        /// <returns></returns>
        public GALSARIXDataTable GetGalsaRixSingleDoc(long cardCode, int sdocType, long idOrg, long orgMain, long idUser)
        {
            // Collects the final SQL text; it gets exactly one of the three query variants below,
            // chosen by sdocType.
            StringBuilder sb = new StringBuilder();
            GALSARIXDataTable dt = new GALSARIXDataTable();
            // Dialect fragments for the row limit and SQL text functions: Firebird puts "FIRST 1"
            // into the select head, Oracle adds "AND ROWNUM < 2" to the condition, and any other
            // database kind puts "LIMIT 1" into the same slot Oracle uses.
            string RecCondFirstBird;
            string RecCondOracle;
            string strlengthfuncname;
            string lengthfuncname;

            // Any DbKind other than Firebird or Oracle falls through to the last branch, so a new
            // database kind silently gets the LIMIT syntax.
            if (DB.DbKind == RDBMS.DBFirebird)
            {
                RecCondFirstBird = " FIRST 1 ";
                RecCondOracle = string.Empty;
                strlengthfuncname = "VARCHAR";
                lengthfuncname = "CHAR_LENGTH";
            }
            else
                if (DB.DbKind == RDBMS.DBOracle)
                {
                    RecCondFirstBird = string.Empty;
                    RecCondOracle = string.Format( @" AND ROWNUM < {0} ", "2");
                    strlengthfuncname = "VARCHAR2";
                    lengthfuncname = "LENGTH";
                }
                else
                {
                    RecCondFirstBird = string.Empty;
                    RecCondOracle = @" LIMIT 1 ";
                    strlengthfuncname = "VARCHAR2";
                    lengthfuncname = "CHAR_LENGTH";
                }

            // Builds the UKTZED column text for NakladnaPrd documents: it yields 'Наявний' when at
            // least one FJ1201002_TAB1 row of the card has a non-empty TAB1_A131, and 'Відсутній'
            // otherwise; the text-length function name is the one chosen for the dialect.
            string uktzedexpr = string.Format(
@" ( CASE
                                        WHEN ( SELECT COUNT(*) FROM FJ1201002_TAB1 t1 WHERE t1.CARDCODE = C.CODE AND {0}(TAB1_A131) > 0 ) > 0 THEN 
                                            'Наявний' 
                                        ELSE 'Відсутній' 
                                    END ) ", lengthfuncname);

            // Same check for NakladnaVyp documents, against FJ1201202_TAB1.TAB1_A31.
            string uktzedvipexpr = string.Format(
@" ( CASE
                                        WHEN ( SELECT COUNT(*) FROM FJ1201202_TAB1 t1 WHERE t1.CARDCODE = C.CODE AND {0}(TAB1_A31) > 0 ) > 0 THEN 
                                            'Наявний' 
                                        ELSE 'Відсутній' 
                                    END ) ", lengthfuncname);


            // Exactly one of these two access expressions is filled, and only for a user who is
            // not an admin. The subquery form needs a USERID parameter later; the parameter form
            // is already complete text returned by GetReadOnlyExpression.
            string ReadonlyExprParam = null;
            string ReadonlyExprSubquery = null;
            // Stays true for admins, who get READONLY_EXPRESSION_MOCK in place of a per-user
            // access check.
            bool readOnlyStub = true;
            using (DbConnection conn = DB.NewConnect())
            {
                if (!CheckIsUserCDAdmin( idUser, conn))
                {
                    // The check must run on the same open connection before the command is built,
                    // because the outcome decides which placeholder text and which parameters go
                    // into the query.
                    if (sdocType != (int)SDoc.NakladnaPrd && sdocType != (int)SDoc.NakladnaVyp)
                        ReadonlyExprSubquery = ACCESS_READFORM_SUBQUERY;
                    else
                        ReadonlyExprParam = GetReadOnlyExpression( conn, idUser );
                    readOnlyStub = false;
                }

                StringBuilder sbquery = new StringBuilder();
                using (DbCommand cmd = conn.CreateCommand())
                {
                    // Non-invoice documents: the template's format slots get the row-limit
                    // fragments and the string type name, then the placeholders for access,
                    // archive and RNN period are swapped for their non-invoice variants.
                    if (sdocType != (int)SDoc.NakladnaPrd && sdocType != (int)SDoc.NakladnaVyp )
                    {
                        // Resetting Length to 0 reuses the builder; each branch starts from an
                        // empty buffer because no more than one branch runs.
                        sbquery.Length = 0;
                        sbquery.Append(string.Format(GALSARIX_PDOCS_SQL, RecCondFirstBird, RecCondOracle, strlengthfuncname));
                        sbquery.Replace( ACCESS_READFORM_PLACEHOLDER, readOnlyStub ? READONLY_EXPRESSION_MOCK :  ReadonlyExprSubquery);
                        sbquery.Replace( ARCHIVE_PLACE, ISARCHIVE );
                        sbquery.Replace( RNN_PER_PLACEHOLDER, RNN_PER_NON_NAKL );
                        sb.AppendLine(sbquery.ToString());
                        sb.AppendLine(" where RC.CARDCODE = :CARDCODE ");
                    }
                    if (sdocType == (int)SDoc.NakladnaPrd)
                    {
                        sbquery.Length = 0;
                        // For the invoice template, $NUMBER becomes the numeric type name before
                        // string.Format runs, because Firebird needs DOUBLE PRECISION where the
                        // other kinds use NUMBER.
                        sbquery.Append(string.Format(GALSARIX_NN_SQL.Replace("$NUMBER", DB.DbKind == RDBMS.DBFirebird ? "DOUBLE PRECISION" : "NUMBER"), RecCondFirstBird, RecCondOracle));     
                        sbquery.Replace("/*UKTZED*/", uktzedexpr);
                        sbquery.Replace(ACCESS_READFORM_PLACEHOLDER, readOnlyStub ? READONLY_EXPRESSION_MOCK : ReadonlyExprParam);
                        sbquery.Replace( ARCHIVE_PLACE, ISARCHIVE );
                        sbquery.Replace( RNN_PER_PLACEHOLDER, RNN_PER_NAKL );
                        sb.AppendLine(sbquery.ToString());
                        sb.AppendLine(" where FJ.CARDCODE = :CARDCODE ");
                        // The invoice query also binds its own document-type code and the current
                        // server time as CUR_DATE.
                        DB.AddParamValue(cmd, "NN_S_DOC_TYPE", (int)SDoc.NakladnaPrd);
                        DB.AddParamValue(cmd, "CUR_DATE", DateTime.Now);
                    }
                    if (sdocType == (int)SDoc.NakladnaVyp)
                    {
                        sbquery.Length = 0;
                        sbquery.Append(string.Format(GALSARIX_NNDOD2_SQL.Replace("$NUMBER", DB.DbKind == RDBMS.DBFirebird ? "DOUBLE PRECISION" : "NUMBER"), RecCondFirstBird, RecCondOracle));
                        sbquery.Replace("/*UKTZED*/", uktzedvipexpr);
                        sbquery.Replace(ACCESS_READFORM_PLACEHOLDER, readOnlyStub ? READONLY_EXPRESSION_MOCK : ReadonlyExprParam);
                        sbquery.Replace( ARCHIVE_PLACE, ISARCHIVE );
                        sbquery.Replace( RNN_PER_PLACEHOLDER, RNN_PER_NAKL );
                        sb.AppendLine(sbquery.ToString());
                        sb.AppendLine(" where FJ.CARDCODE = :CARDCODE ");
                        DB.AddParamValue(cmd, "NNDOD2_S_DOC_TYPE", (int)SDoc.NakladnaVyp);
                        DB.AddParamValue(cmd, "CUR_DATE", DateTime.Now);
                    }
                    // orgMain and CARDCODE are bound for every variant. Parameters may be added
                    // before CommandText is set, since binding is by name.
                    DB.AddParamValue(cmd, "orgMain", orgMain);
                    // This replacement runs over the whole assembled text, so it affects whichever
                    // variant was appended.
                    sb.Replace( NAKL_CHARCODE, NAKL_CHARCODE_CORR );

                    cmd.CommandText = sb.ToString();
                    DB.AddParamValue(cmd, "CARDCODE", cardCode);
                     
                    // USERID is bound only for the subquery access form, that is, a non-admin user
                    // with a non-invoice document; admins and the parameter form use no such
                    // parameter.
                    if (!readOnlyStub && ReadonlyExprParam == null)
                        DB.AddParamValue(cmd, "USERID", idUser);
                     
                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        dt.Load(reader);

                        // обробка правил визначення терміну затримки
                        DateTime envDateBegin = new DateTime(2015, 7, 1);       // 1 липня 2015
                        DateTime envDateEnd = new DateTime(2015, 9, 30);        // 30 вересня 2015
                                                                            
                        // For documents whose date falls inside the window in the code,
                        // MAX_REGDATE and DELAY_REGDATE from the database are replaced by values
                        // recomputed here; rows outside the window, or with a null DOCDATE or
                        // MAX_REGDATE, keep the database values.
                        foreach (DataRow row in dt.Rows)
                        {
                            DateTime docDate, date;
                            if (row["DOCDATE"] != DBNull.Value && row["MAX_REGDATE"] != DBNull.Value)
                            {                                                
                                docDate = Convert.ToDateTime(row["DOCDATE"]);
                                if (docDate >= envDateBegin && docDate <= envDateEnd)
                                {
                                    // до 15 - включительно попадает в первую половину месяца
                                    if (docDate.Day <= 15)
                                    {
                                        // The year is fixed to the window's year, which holds
                                        // because the window lies inside one year. Example: a
                                        // document on day 10 of month M gives the 1st of M, then
                                        // the 1st of M+1, then the last day of M.
                                        date = new DateTime(2015, docDate.Month, 1);
                                        date = date.AddMonths(1);

                                        date = date.AddDays(-1);
                                    }
                                    // после 15 - попадает во вторую половину, соответственно
                                    //   дедлайн для второй половины месяца
                                    else
                                    {
                                        // Example: a document on day 20 of month M gets a deadline
                                        // of the 15th of month M+1.
                                        date = new DateTime(2015, docDate.Month, 15);
                                        date = date.AddMonths(1);
                                    }
                                    row["MAX_REGDATE"] = date;
                                    // Without a DPA date the delay is counted up to today's date.
                                    DateTime dpa;
                                    if (row["DPADATE"] != DBNull.Value)
                                        dpa = Convert.ToDateTime(row["DPADATE"]);
                                    else
                                    {
                                        DateTime now = DateTime.Now;
                                        dpa = now.Date;
                                    }

                                    // The delay is whole days, from TimeSpan.Days. Example: a
                                    // deadline of the 15th and a DPA date of the 18th give 3; a
                                    // DPA date on or before the deadline clears the delay to null.
                                    if (dpa > date )
                                        row["DELAY_REGDATE"] = (dpa - date).Days;
                                    else
                                        row["DELAY_REGDATE"] = DBNull.Value;
                                }
                            }
                        }
                        // Only the first row is post-processed from here on; a negative delay,
                        // whether from the database or from the rule above, is shown as empty.
                        if (dt.Count > 0)
                        {
                            if (!dt[0].IsDELAY_REGDATENull() && Convert.ToInt32(dt[0].DELAY_REGDATE) < 0)
                                dt[0].SetDELAY_REGDATENull();
                            GALSARIXRow r = dt[0];
                            // The status group is looked up for the branch idOrg and the
                            // StatusNames set; a null group leaves SENDSTTNAME as it came from the
                            // query.
                            RDStatusGroup rdstatusgroup = RDStatusGroup.GetInstance(idOrg, StatusNames);
                            if (rdstatusgroup != null)
                            {
                                RDStatusGroup.Item rdt = null;
                                // A planned next status (NEXTSTT) takes priority over the current
                                // one. Otherwise the entry is matched on route, status, send
                                // status, send person, DPA state, exchange code, receipt status
                                // and document type, with nullable columns passed as null.
                                if (!r.IsNEXTSTTNull())
                                    rdt = rdstatusgroup.GetEntry((DocSendStt)r.NEXTSTT);
                                if (rdt == null)
                                    rdt = rdstatusgroup.GetEntry(r.ROUTE, 
                                        !r.IsSTATUSNull() ? (int?)r.STATUS : null, r.SENDSTT, 
                                        !r.IsSENDPERSONNull() ? (int?)r.SENDPERSON : null,
                                        !r.IsSENDDPANull() ? (int?)r.SENDDPA : null, 
                                        !r.IsXCHGCODENull() ? (int?)r.XCHGCODE : null, 
                                        !r.IsKVTSTTNull() ? (int?)r.KVTSTT : null,
                                        r.SDOCTYPE, null, GalsaRixTypes.DocSend);
                                // When no entry matches, only the DocOut send status gets a fixed
                                // caption; any other status keeps the caption from the database.
                                if (rdt != null)
                                    r.SENDSTTNAME = rdt.Caption;
                                else if (r.SENDSTT == (int)DocSendStt.DocOut)
                                    r.SENDSTTNAME = GalsaRix.RstNavOne22;
                            }
                        }

                    }
                }
            }
            return dt;
        }


        /// <summary>
        /// Получение кода обмена документа
        /// </summary>
        /// <param name="idOrg">Код филиала (с кого запрашивают)</param>
        /// <param name="sdocType">Код типа документа</param>
        /// <param name="cardCode">Код документа</param>
        /// <returns></returns>
        public ZvitInterface.DocFlow.DFXchgCode? GetCurXchgCode(long idOrg, long cardCode, SDoc sdocType,
                    RTFDocRoute route)
        {
            DFXchgCode ccode;
            // RDINPROC holds at most the relevant row per card and branch; the result depends only
            // on cardCode and idOrg.
            string sqlRouteString = "select XCHGCODE," +
                                        "       ROUTEEND " +
                                        "from RDINPROC " +
                                        "where CARDCODE = :CODE " +
                                        "      and IDORG = :idOrg";
            using (DbConnection conn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.GetCommand(conn))
                {
                    cmd.CommandText = sqlRouteString;
                    DB.AddParamValue(cmd, "idOrg", idOrg);
                    DB.AddParamValue(cmd, "CODE", cardCode);
                    using (DbDataReader drdr = cmd.ExecuteReader())
                    {
                        // Returns null when there is no row or XCHGCODE is null, and also when
                        // ROUTEEND is set; a code is returned only for a row that is still in
                        // processing.
                        if (!drdr.Read() || drdr.IsDBNull(0))
                            return null;
                        if (!drdr.IsDBNull(1))
                            return null;
                        // GetInt16 expects XCHGCODE to be stored as a 16-bit integer; the value is
                        // then cast straight to the enum with no range check.
                        ccode = (DFXchgCode)drdr.GetInt16(0);
                    }
                    return ccode;
                }
            }            
        }

        /// <summary>
        /// Получение режима отправки(электронный/бумажный) документа
        /// Не проверяем принадлежности документа вашему филиалу
        /// </summary>
        /// <param name="cardCode">Код документа</param>
        /// <returns></returns>
        public NNXchgMode GetDocXChgMode(long cardCode)
        {
            // Filters by CARDCODE alone across all branches; when several rows match,
            // ExecuteScalar takes the first one.
            object result = DB.ExecuteScalarNC(@"SELECT XCHGMODE FROM RDINPROC WHERE CARDCODE = :cCode",
                                              new object[] { "cCode", cardCode });
            // No row or a null XCHGMODE both map to NNXchgMode.Undefined.
            if (result == null || result == DBNull.Value)
                return NNXchgMode.Undefined;
            return (NNXchgMode)Convert.ToInt16(result);
        }



        #region Монитор работы

        /// <summary>
        /// Получить массив данных - кол-во
        ///  - созданных документов
        ///  - отправленных документов
        ///  - полученных документов
        /// по каждому рабочему дню месяца
        /// </summary>
        public List<ZvitDocFlowInterface.Rst.MonthTotalsItem> GetMonthTotals(long idOrg, DateTime date)
        {
            // Returns one item per (day, operation type) that has at least one record; days with
            // no activity are left out rather than sent as zero.
            List<ZvitDocFlowInterface.Rst.MonthTotalsItem> result = new List<ZvitDocFlowInterface.Rst.MonthTotalsItem>();
            using (DbConnection conn = DB.NewConnect())
            {
                using (DbCommand cmd = conn.CreateCommand())
                {
                    // Moves to the first day of the month with the time dropped. Example: the 17th
                    // at 14:30 plus (1 − 17) days gives the 1st at 00:00. The range is then the
                    // half-open interval [1st, 1st of next month).
                    DateTime dstart = date.Date.AddDays(1-date.Day);

                    // The first part counts cards created each day, tagged with operation type -1
                    // so they sort before the journal operations. The second part counts journal
                    // operations of types 4, 15 and 16. Both parts count only cards that have an
                    // RDCARD row, and the result is ordered by day and then by type.
                    cmd.CommandText = 
@"select extract( day from c.CRTDATE ) ODAY, -1 opertype, count(*) cnt
                          from card c
                          inner join rdcard r on r.cardcode = c.code
                          where c.idorg = :IDORG
                            and c.CRTDATE >= :DTBEG
                            and c.CRTDATE < :DTEND
                          group by extract( day from c.CRTDATE ), -1
                          union all
                          select extract( day from o.OPERDATE ) ODAY, o.opertype, count(*) cnt
                          from cardjournaloper o
                          inner join card c on c.code = o.cardcode
                          inner join rdcard r on r.cardcode = o.cardcode
                          where c.idorg = :IDORG
                            and o.opertype in (4, 15, 16)
                            and o.OPERDATE >= :DTBEG
                            and o.OPERDATE < :DTEND
                          group by extract( day from o.OPERDATE ), o.opertype
                          order by 1, 2";
                    DB.AddParamValue(cmd, "IDORG", idOrg);
                    DB.AddParamValue(cmd, "DTBEG", dstart);
                    DB.AddParamValue(cmd, "DTEND", dstart.AddMonths(1));

                    using (DbDataReader r = cmd.ExecuteReader())
                    {
                        
                        while (r.Read())
                        {
                            ZvitDocFlowInterface.Rst.MonthTotalsItem item = new ZvitDocFlowInterface.Rst.MonthTotalsItem();
                            // GetInt32 needs the provider to return these aggregate columns as
                            // 32-bit integers; a provider that returns decimal or 64-bit values
                            // would make the conversion fail.
                            item.Day = r.GetInt32( 0 );
                            item.OperType = r.GetInt32( 1 );
                            item.Count = r.GetInt32( 2 );
                            result.Add(item);
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Получить залипшие документы за указанный интервал
        /// </summary>

        public GALSARIXDataTable GetStuckedDocs( int interval, long idOrg, long idUser)
        {
            // Wraps GetMonGalsaRix: interval becomes ExpiredNoLongerThan, and the branch and user
            // go in unchanged.
            DFDocMonRstParams p = new DFDocMonRstParams();
            p.IdOrg = idOrg;
            p.IdUser = idUser;
            p.ExpiredNoLongerThan = interval;
            // Status -1 is passed as the only status filter, and its meaning is defined by
            // GetMonGalsaRix.
            p.DocStts = new List<int>() { -1 };
            return GetMonGalsaRix( p );
        }

        /// <summary>
        /// Each value is a SQL block comment, so query text that still contains one runs as if the
        /// marker were not there.
        /// </summary>
        private readonly string REC_MAX_COND_FB = "/*rec-fb*/";
        private readonly string REC_MAX_COND_ORA = "/*rec-ora*/";
        private readonly string REC_MAX_COND_PG = "/*rec-pg*/";

        /// <summary>Вызов обработки залипших документов для Idorg + отправка оповещений только тем, 
        /// для кого включена отправка по e-mail
        /// </summary>
        /// <param name="idOrg">Код филиала</param>
        /// <param name="idUser">Код пользователя</param>
        /// <returns>True - оповещения были отправлены</returns>
        public bool ProcessOutdatedDocs(long idOrg, long idUser)
        {
            // Settings are keyed by route and then by document type; the same dictionary is used
            // again below to pick the recipient for each document.
            Dictionary<RTFDocRoute, DFSettSDoc> documentsSettings = MELVILIAEnvironment.GetObject<IDFDocParams>().GetDFSett(idOrg);
            bool needToSend = false;

            // First a quick scan: if no setting anywhere has e-mail enabled with an address, the
            // method returns false before touching the database.
            foreach (DFSettSDoc documentSettings in documentsSettings.Values)
            {
                foreach (DFSettItem settingsItem in documentSettings.Values)
                {
                    if (settingsItem.IsSendingEMailEnabled && !String.IsNullOrEmpty(settingsItem.EMailAddr))
                    {
                        needToSend = true;
                        break;
                    }
                }
                if (needToSend) break;
            }
            
            if (!needToSend) return false;

            ISubscribe subsriber = MELVILIAEnvironment.GetObject<ISubscribe>();
            // The look-back interval is the number of whole hours since the last successful run,
            // truncated. Example: 25.9 hours ago gives 25.
            int nIntervalToGet = (int)(DateTime.Now - subsriber.GetLastStuckProc(idOrg)).TotalHours;
            GALSARIXDataTable dt = GetStuckedDocs(nIntervalToGet, idOrg, idUser);

            List<DocSubscrInfo> docSubscrList = new List<DocSubscrInfo>();
            Dictionary<int, string> cXchgRoutes = new Dictionary<int, string>();

            using (DbConnection conn = DB.NewConnect())
            {
                using (DbCommand cmd = DB.GetCommand(conn))
                {
                    // Loads every exchange route code and name; Dictionary.Add throws if the table
                    // has a duplicate CODE.
                    cmd.CommandText = "SELECT CODE, NAME FROM RDXCHGROUTES";

                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                            cXchgRoutes.Add(dr.GetInt32(0), dr.GetString(1));
                    }
                }
            }

            // Each stuck document becomes a message of its name, then " №number" and " від
            // dd.MM.yyyy" when present, then a suffix for its exchange way.
            foreach (GALSARIXRow row in dt)
            {
                DocSubscrInfo docSubscrInfo = new DocSubscrInfo();
                docSubscrInfo.Route = (RTFDocRoute)row.ROUTE;
                if (!row.IsXCHGCODENull())
                    docSubscrInfo.XCode = row.XCHGCODE;

                string message = ((DataRow)row)["DOCNAME"].ToString();
                if (!row.IsDOCNUMNull()) message += string.Format(" №{0} ", row.DOCNUM);
                if (!row.IsDOCDATENull()) message += string.Format(" від {0}", row.DOCDATE.ToString("dd.MM.yyyy"));
                // When XCHGCODE is null, XCode keeps the default of DocSubscrInfo; codes with no
                // case here add no suffix.
                switch (docSubscrInfo.XCode)
                {
                    case (int)DFXchgCode.XChgPaperWay:
                        message += @" - Контрагенту";
                        break;
                    case (int)DFXchgCode.XChgElectronicalWay:
                        message += @" - В ДПС";
                        break;
                    case (int)DFXchgCode.XChgDualWay:
                        message += @" - Зареєстрований в ДПС - контрагенту";
                        break;
                }
                docSubscrInfo.Message = message;

                DFSettSDoc docSettingsRoute;
                DFSettItem settingsItem;
                // A document goes into the list only when a setting exists for its route and
                // document type and that setting has e-mail enabled with a non-empty address;
                // other stuck documents are dropped silently.
                if (documentsSettings.TryGetValue(docSubscrInfo.Route, out docSettingsRoute) && docSettingsRoute.TryGetValue((SDoc) row.SDOCTYPE, out settingsItem) && settingsItem.IsSendingEMailEnabled
                    && settingsItem.EMailAddr != null && settingsItem.EMailAddr.Length > 0)
                {
                    docSubscrInfo.EMailAdr = settingsItem.EMailAddr;
                    docSubscrList.Add(docSubscrInfo);
                }
            }
            // The last-run time moves forward only when sending reports success, so a failed send
            // is covered again by the next interval; the method still returns true.
            if ( subsriber.SendStuckedDocsInfo(idOrg, docSubscrList))
                subsriber.SetLastStuckProc(idOrg, DateTime.Now);
            return true;
        }
        #endregion

        #region "Monitor" interface impl
        /// <summary>
        /// Сбросить кэшированные группы статусов
        /// </summary>
        public void UpdateRDStatuses(long idOrg, bool checkCreate)
        {
            // Clears the whole status-group cache for every branch; idOrg and checkCreate do not
            // narrow it. The next RDStatusGroup.GetInstance call rebuilds the groups on demand.
            RDStatusGroup.Clear();
        }



        /// <summary>
        /// Получить указанные документы реестра в формате XLS
        /// </summary>
        /// <param name="seekParams"></param>
        /// <param name="columnHeaders"></param>
        /// <param name="docTypes">НЕ ОЧИЩАЕТСЯ</param>
        /// <returns></returns>
        public Guid GetRstExportedXLS(DFDocSeekRstParams seekParams, List<RstColumnHeader> columnHeaders, Dictionary<long, SDocItem> docTypes, int recCount)
        {
            // The exporter writes the whole workbook to a local temp file first; the file is then
            // copied into the progress service's temp storage, and the caller gets that storage's
            // id.
            RDRSTExportExcel rdrstExport = new RDRSTExportExcel(seekParams, columnHeaders, this, docTypes, recCount);
            rdrstExport.Export();

            IProgress progress = MELVILIAEnvironment.GetObject<IProgress>();
            Guid tempFileId = progress.GetTmpFileId();

            using (FileStream tempFile = new FileStream(rdrstExport.TempFileName, FileMode.Open, FileAccess.Read))
            {
                // Copies in 1 MiB chunks so a large export is never held in memory at once;
                // numRead makes sure only the filled part of the last chunk is written.
                byte[] bBuffer = new byte[1024 * 1024];
                int numRead;
                while ((numRead = tempFile.Read(bBuffer, 0, bBuffer.Length)) > 0)
                    progress.WriteBufferToTempFile(tempFileId, bBuffer, numRead);
                // Rewinds the stored file so the caller reads it from the start.
                progress.SeekToBegin(tempFileId);
            }
            return tempFileId;
        }


        #endregion

        /// <summary>
        /// Creates or refreshes an RDINPROC row for each document with the given exchange code and
        /// mode; all rows share one POINTENTERED time taken before the loop.
        /// </summary>
        public void DirectAddToInProc(long[] docCodes, long idOrg, int xchgCode, int xchgMode)
        {
            DbConnection connection = null;
            DbCommand cmd_insert_inproc = null;
            DbCommand cmd_is_card = null;
            IRTFs rtf = MELVILIAEnvironment.GetObject<IRTFs>();
            try
            {
                connection = DB.NewConnect();
                cmd_insert_inproc = DB.GetCommand(connection);
                cmd_is_card = DB.GetCommand(connection);
                cmd_is_card.CommandText = @"SELECT ISCARD FROM RDINPROC WHERE CARDCODE = :card_code";
                // The lookup is by CARDCODE only, so a row from any branch counts as existing.
                DbParameter inp_code_param = DB.AddParam(cmd_is_card, "card_code", DbType.Int64);
                string insert_cmd =
                    @"INSERT INTO RDINPROC(IDORG,CARDCODE,ISCARD,XCHGCODE,XCHGMODE,POINTENTERED)
                                                         VALUES(:idOrg, :cardCode, :isCard, :xchgCode, :xchgMode, :pi )";
                string update_cmd =
                    @"UPDATE RDINPROC SET ISCARD = :isCard, 
                                                          XCHGCODE = :xchgCode, 
                                                          XCHGMODE = :xchgMode,
                                                          POINTENTERED = :pi,
                                                          ROUTEEND = NULL
                                      WHERE IDORG = :idOrg AND CARDCODE = :cardCode";


                DB.AddParam(cmd_insert_inproc, "idOrg", DbType.Int64);
                DB.AddParam(cmd_insert_inproc, "cardCode", DbType.Int64);
                DB.AddParam(cmd_insert_inproc, "isCard", DbType.Int16);
                DB.AddParam(cmd_insert_inproc, "xchgCode", DbType.Int16);
                DB.AddParam(cmd_insert_inproc, "xchgMode", DbType.Int16);
                DB.AddParamValue(cmd_insert_inproc, "pi", DateTime.Now);
                // Negative codes are made positive in place, so the caller's array is changed.
                for (int i = 0; i < docCodes.Length; i++)
                {
                    if (docCodes[i] < 0)
                        docCodes[i] = -docCodes[i];
                    inp_code_param.Value = docCodes[i];
                    Object o = cmd_is_card.ExecuteScalar();
                    // When a row exists, ISCARD keeps the value just read, and the update also
                    // clears ROUTEEND so the document is in processing again.
                    if (o != null)
                        cmd_insert_inproc.CommandText = update_cmd;
                    else
                    {
                        cmd_insert_inproc.CommandText = insert_cmd;
                        // For a new row ISCARD is 0 when the card has an RDCARD row and 1 when it
                        // does not. Firebird selects from RDB$DATABASE and every other kind from
                        // DUAL to evaluate a one-row expression.
                        if (DB.DbKind == RDBMS.DBFirebird)
                            o = DB.ExecuteScalar(connection, @"SELECT (CASE WHEN EXISTS 
                                                                           (SELECT NULL 
                                                                            FROM RDCARD 
                                                                            WHERE CARDCODE = :CARDCODE 
                                                                           ) 
                                                                           THEN 0 ELSE 1 END) 
                                                               FROM RDB$DATABASE",
                                                "CARDCODE", docCodes[i]);
                        else
                            o = DB.ExecuteScalar(connection, @"SELECT (CASE WHEN EXISTS 
                                                                           (SELECT NULL 
                                                                            FROM RDCARD 
                                                                            WHERE CARDCODE = :CARDCODE 
                                                                           ) 
                                                                           THEN 0 ELSE 1 END) 
                                                               FROM DUAL",
                                                "CARDCODE", docCodes[i]);
                    }
                    cmd_insert_inproc.Parameters["idOrg"].Value = idOrg;
                    cmd_insert_inproc.Parameters["cardCode"].Value = docCodes[i];
                    // o is the existing ISCARD or the computed flag from the branch above.
                    cmd_insert_inproc.Parameters["isCard"].Value = Convert.ToInt32(o);
                    cmd_insert_inproc.Parameters["xchgCode"].Value = xchgCode;
                    cmd_insert_inproc.Parameters["xchgMode"].Value = xchgMode;
                    cmd_insert_inproc.ExecuteNonQuery();
                }
            }
            finally
            {
                // Manual disposal in finally closes the commands and the connection even when an
                // execute call throws part-way through the array; rows already written stay
                // written.
                if (cmd_insert_inproc != null)
                    cmd_insert_inproc.Dispose();
                if (cmd_is_card != null)
                    cmd_is_card.Dispose();
                if (connection != null)
                    connection.Dispose();
            }

        }

        /// <summary>
        /// Puts documents back into processing. Documents that are skipped are marked by setting
        /// their entry in the caller's docCodes array to 0, and codes and types are paired by
        /// index.
        /// </summary>
        public void TakeDocumentsBack(long[] docCodes, SDoc[] docTypes, long idOrg)
        {
            // Mismatched or empty arrays are ignored without any error.
            if (docCodes == null || docCodes.Length == 0 || (
                docTypes == null || docTypes.Length == 0) || docCodes.Length != docTypes.Length)
                return;
            // These statuses are declared outside the loop and are reset at the start of each
            // document.
            int status_eto = 0;
            int status_nakl = 0;
            int status_vipn = 0;
            IReps reps = MELVILIAEnvironment.GetObject<IReps>();
            IRTFs rtf = MELVILIAEnvironment.GetObject<IRTFs>();
            INakl nakl = MELVILIAEnvironment.GetObject<INakl>();
            using (DbConnection connection = DB.NewConnect())
            {
                using (DbCommand cmd_insert_inproc = DB.GetCommand(connection))
                {
                    using (DbCommand cmd_update_sendstt = DB.GetCommand(connection))
                    {
                        cmd_update_sendstt.CommandText = @"UPDATE CARD SET SENDSTT = (SELECT STATE FROM DOCSIGN 
                    WHERE CARDCODE = :CARD_CODE)
                    WHERE CARD.CODE = :CARD_CODE";
                        DB.AddParam(cmd_update_sendstt, "CARD_CODE", DbType.Int64);
                        cmd_insert_inproc.CommandText = @"INSERT INTO RDINPROC(IDORG,CARDCODE,ISCARD,XCHGCODE,XCHGMODE,POINTENTERED)
                                                          VALUES(:idOrg, :cardCode, :isCard, :xchgCode, :xchgMode, :pi )";
                        DB.AddParam(cmd_insert_inproc, "idOrg", DbType.Int64);
                        DB.AddParam(cmd_insert_inproc, "cardCode", DbType.Int64);
                        DB.AddParam(cmd_insert_inproc, "isCard", DbType.Int16);
                        DB.AddParam(cmd_insert_inproc, "xchgCode", DbType.Int16);
                        DB.AddParam(cmd_insert_inproc, "xchgMode", DbType.Int16);
                        DB.AddParamValue(cmd_insert_inproc, "pi", DateTime.Now);
                        for (int i = 0; i < docCodes.Length; i++)
                        {
                            status_eto = 0;
                            status_nakl = 0;
                            status_vipn = 0;
                            // A document whose RDINPROC row still holds an exchange code and has
                            // no ROUTEEND is already in processing and is skipped.
                            if (GetCurXchgCode(idOrg, docCodes[i], docTypes[i], RTFDocRoute.IncomingELDocument) != null)
                            {
                                docCodes[i] = 0;
                                continue;
                            }
                            // The five invoice and invoice-correction types take the invoice
                            // branch; every other document type is handled through the report
                            // service.
                            bool isReps = docTypes[i] != SDoc.NakladnaPrd
                                          && docTypes[i] != SDoc.NakladnaVyp
                                          && docTypes[i] != SDoc.NakladnaCorPrd
                                          && docTypes[i] != SDoc.NakladnaCorVyp
                                          && docTypes[i] != SDoc.RachunokKorVyp;
                            var route = rtf.GetDocRoute(docCodes[i]);
                            if (isReps)
                            {
                                // Report documents that are already sent (Over, OverTaxi,
                                // DETaxibyDeclarer, AccepteOffice) are skipped.
                                status_eto = reps.GetDocSendStt(docCodes[i]);
                                if (status_eto == (int)DocSendStt.Over || status_eto == (int)DocSendStt.OverTaxi 
                                    || status_eto == (int)DocSendStt.DETaxibyDeclarer 
                                    || status_eto == (int )DocSendStt.AccepteOffice)
                                {
                                    docCodes[i] = 0;
                                    continue;
                                }
                            }
                            else
                            {
                                // The invoice send and return statuses are both filled by
                                // reference; they were reset to 0 above so values from the
                                // previous document cannot carry over.
                                nakl.GetNaklSendStatuses(docCodes[i], null, ref status_nakl, ref status_vipn);
                                if (status_nakl == (int) Csdocprocstm.DocTaxi || status_vipn == (int)Cretprocstm.TaxiDec)
                                {
                                    docCodes[i] = 0;
                                    continue;
                                }
                                if (status_nakl == (int)Csdocprocstm.DocSendProc && status_vipn == (int)Cretprocstm.RetGetSender)
                                {
                                    // с накл в режиме обработки
                                    status_eto = reps.GetDocSendStt(docCodes[i]);
                                    // && binds tighter than ||, so the document is skipped when
                                    // its status is at least OverTaxi but not AccepteOffice or
                                    // AccepteDec, or when its status is AccepteOutside.
                                    if (status_eto >= (int) DocSendStt.OverTaxi
                                        && status_eto != (int) DocSendStt.AccepteOffice
                                        && status_eto != (int) DocSendStt.AccepteDec
                                        || status_eto == (int) DocSendStt.AccepteOutside)
                                    {
                                        // уже отправлен
                                        docCodes[i] = 0;
                                        continue;
                                    }
                                }
                            }
                            if (isReps)
                            {
                                // Outgoing documents are always re-added. Incoming ones are
                                // skipped when returned (Return) or at DecOrg; for report
                                // documents status_eto is the value read above.
                                if (route == RTFDocRoute.OutgoingDocument)
                                    reps.DFAddToInProc(docTypes[i], idOrg, docCodes[i]);
                                else
                                {
                                    if (status_eto != (int) DocSendStt.Return && status_eto != (int) DocSendStt.DecOrg)
                                        reps.DFAddIncomingToInProc(docTypes[i], idOrg, docCodes[i]);
                                }
                            }
                            else
                            {
                                // Invoices go through the report service only in two status pairs:
                                // DocSendProc with RetGetSender, or DocRetProc with NoState. In
                                // the incoming case the send status is read again, and the first
                                // pair also excludes AccepteOutside.
                                if (status_nakl == (int) Csdocprocstm.DocSendProc &&
                                    status_vipn == (int) Cretprocstm.RetGetSender)
                                {
                                    if (route == RTFDocRoute.OutgoingDocument)
                                        reps.DFAddToInProc(docTypes[i], idOrg, docCodes[i]);
                                    else
                                    {
                                        status_eto = reps.GetDocSendStt(docCodes[i]);
                                        if (status_eto != (int) DocSendStt.Return &&
                                            status_eto != (int) DocSendStt.DecOrg &&
                                            status_eto != (int) DocSendStt.AccepteOutside)
                                            reps.DFAddIncomingToInProc(docTypes[i], idOrg, docCodes[i]);
                                    }
                                } else if (status_nakl == (int) Csdocprocstm.DocRetProc &&
                                           status_vipn == (int) Cretprocstm.NoState)
                                {
                                    if (route == RTFDocRoute.OutgoingDocument)
                                        reps.DFAddToInProc(docTypes[i], idOrg, docCodes[i]);
                                    else
                                    {
                                        status_eto = reps.GetDocSendStt(docCodes[i]);
                                        if (status_eto != (int)DocSendStt.Return && status_eto != (int)DocSendStt.DecOrg)
                                            reps.DFAddIncomingToInProc(docTypes[i], idOrg, docCodes[i]);
                                    }
                                }

                            }
                            // Report documents were handled by the DFAdd... calls above only.
                            if (isReps)
                                continue;
                            // Invoices also get a direct RDINPROC insert whose exchange code and
                            // mode depend on the status pair; a pair that matches none of the
                            // three branches gets no insert.
                            if (status_vipn == (int)Cretprocstm.RetGetSender && status_nakl == (int)Csdocprocstm.DocSendProc)
                            {
                                cmd_insert_inproc.Parameters["idOrg"].Value = idOrg;
                                cmd_insert_inproc.Parameters["cardCode"].Value = docCodes[i];
                                cmd_insert_inproc.Parameters["isCard"].Value = 1;
                                cmd_insert_inproc.Parameters["xchgCode"].Value = DFXchgCode.XChgElectronicalWay;
                                // Enum values are assigned to Int16 parameters; they depend on the
                                // provider turning the enum into its numeric value.
                                cmd_insert_inproc.Parameters["xchgMode"].Value = NNXchgMode.Undefined;
                                cmd_insert_inproc.ExecuteNonQuery();
                            } else if (status_vipn == (int) Cretprocstm.Ret || status_nakl == (int) Csdocprocstm.DocTaxi)
                            {
                                cmd_insert_inproc.Parameters["idOrg"].Value = idOrg;
                                cmd_insert_inproc.Parameters["cardCode"].Value = docCodes[i];
                                cmd_insert_inproc.Parameters["isCard"].Value = 1;
                                // Status DocTaxi or DocOut means the electronic way and electronic
                                // mode; any other status in this branch means the paper way with
                                // an undefined mode.
                                if (status_nakl == (int) Csdocprocstm.DocTaxi || status_nakl == (int) Csdocprocstm.DocOut)
                                {
                                    cmd_insert_inproc.Parameters["xchgCode"].Value = DFXchgCode.XChgElectronicalWay;
                                    cmd_insert_inproc.Parameters["xchgMode"].Value = NNXchgMode.ElectronicalMode;
                                }
                                else
                                {
                                    cmd_insert_inproc.Parameters["xchgCode"].Value = DFXchgCode.XChgPaperWay;
                                    cmd_insert_inproc.Parameters["xchgMode"].Value = NNXchgMode.Undefined;
                                }
                                cmd_insert_inproc.ExecuteNonQuery();
                            }
                            else if (status_vipn == (int) Cretprocstm.TaxiDec || status_nakl == (int) Csdocprocstm.DocDocOrg ||
                                     status_nakl == (int) Csdocprocstm.DocBlank)
                            {
                                cmd_insert_inproc.Parameters["idOrg"].Value = idOrg;
                                cmd_insert_inproc.Parameters["cardCode"].Value = docCodes[i];
                                cmd_insert_inproc.Parameters["isCard"].Value = 1;
                                cmd_insert_inproc.Parameters["xchgCode"].Value = DFXchgCode.XChgPaperWay;
                                cmd_insert_inproc.Parameters["xchgMode"].Value = NNXchgMode.Undefined;
                                cmd_insert_inproc.ExecuteNonQuery();
                            }
                        }
                    }
                }
            }
        }
    }
}
