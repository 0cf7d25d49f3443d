/*
 * Builds and runs two monitoring reports for one organization on Firebird, Oracle or PostgreSQL.
 * GetMonGalsaRix assembles one SQL text from up to three union-all branches: rows from RDCARD,
 * then rows from FJ1201002_MAIN and from FJ1201202_MAIN. Each branch gets its own deadline check,
 * filters and access gate. Shared dictionaries and counters carry parameter names and values
 * across the branches, so the single bind step before execution sees every placeholder the text
 * references. GetDocCmplRst matches cards to RDCMPLPARTS by partner code, basis number and basis
 * date, and folds consecutive records with the same key into one row holding a code, date and
 * number per known document type.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using ZvData;
using ZvitServerData;
using ZvitDocFlowInterface.Rst;
using ZvitData;
using ZvitData.V2;
using DbRepCondElemType = ZvitInterface.Rst.DbRepCondElemType;

namespace ZvitDocFlowServer.Rst
{
    #region  DocsMgr ==============================================================================

    internal partial class DFDocsMgr : MarshalByRefObject, IDFDocs
    {
        #region Monitoring

        /// <summary>
        /// Returns in-process RDINPROC rows for rstParams.IdOrg, that is rows with ROUTEEND 0 or
        /// null and not in trash, each with an ERR flag that is 1 when the card entered after its
        /// computed time limit. The whole text is built in one StringBuilder, so every placeholder
        /// a branch appends must have a matching parameter bound before ExecuteReader. The branch
        /// blocks and the binding block further down therefore have to be changed together.
        /// </summary>
        public DFDocsDS.GALSARIXDataTable GetMonGalsaRix( DFDocMonRstParams rstParams )
        {
            StringBuilder sb = new StringBuilder();
            // Date parameters produced by every GetXLimInWhenClauses call collect here under their
            // names and are all bound together near the end. countForDateValues is passed by
            // reference, so each call continues from the count the previous call left.
            Dictionary<string, DateTime> dateTimeValueToAdd = new Dictionary<string, DateTime>();
            int countForDateValues = 0;

            // Passed by reference into every GetFilterConditions call, so its value carries over
            // from one branch to the next.
            int countForUncStrValues = 0;

            DFDocsDS.GALSARIXDataTable table = new DFDocsDS.GALSARIXDataTable();
            // Set only when the non-admin access clause, which references :IDUSER, is appended; it
            // decides whether IDUSER is bound.
            bool needGrantCondition = false;
            // Receives the filter parameters of one branch at a time and is cleared after each
            // branch.
            Dictionary<string, object> condValToAdd = new Dictionary<string, object>();
            // Holds the deadline expression of the branch being built, or null when
            // GetXLimInWhenClauses returns none. After the last branch it keeps that branch's
            // value, and the binding of ExpLTE and ISLIMITEXC below reads it.
            string xLimConditions = null;

            // Oracle and PostgreSQL subtract timestamps as an interval, so the zero and the hour limit
            // must be intervals there. The other engines compare against a plain number.
            string daysZeroConst = DB.DbKind == RDBMS.Oracle ? "NUMTODSINTERVAL( 0, 'DAY' )" : DB.DbKind == RDBMS.PostgreSQL ? " INTERVAL '0 day' " : " 0 ";
            // Hours limit for the ExpiredNoLongerThan filter. On PostgreSQL the bound number is
            // multiplied by a one-hour interval, so ExpLTE 48 becomes an interval of 48 hours.
            string hoursExpLimConst = DB.DbKind == RDBMS.Oracle ? "NUMTODSINTERVAL( :ExpLTE, 'HOUR' )" : DB.DbKind == RDBMS.PostgreSQL ? " :ExpLTE * INTERVAL '1 hour' " : " :ExpLTE ";

            // Read together with ExpiredNoLongerThan just before execution; when neither is set,
            // an empty table is returned without running the query.
            bool haveXLimits = false;
            // Starts at -1 and is advanced by reference inside GetFilterConditions. A value above
            // zero at the end makes the method call ClearPartnerData with it.
            int recognCounter = -1;
            using( DbConnection dbConn = DB.NewConnect() )
            {
                using( DbCommand dbCmd = dbConn.CreateCommand() )
                {
                    // Filled from the first branch's filter parameters, and each later branch adds
                    // its own, because condValToAdd is cleared after each branch.
                    Dictionary<string, object> condValToAddNN = null;
                    
                    // The format arguments below choose the engine form of the one-row cap in the
                    // partner-name subquery: FIRST 1 on Firebird, ROWNUM < 2 on Oracle and LIMIT 1
                    // on PostgreSQL.
                    bool isFb = DB.DbKind == RDBMS.Firebird;
                    // In the first branch SENDSTT 20 is reported as 15 and 10 as 16, and other
                    // values are unchanged. For ROUTE above 1 the partner code and name come from
                    // PEDRPOU and PNAME. Otherwise the code comes from PSNDEDRPOU and the name is
                    // looked up in HBPARTNER. LASTOPERDATE is the latest CARDJOURNALOPER date for
                    // the card and falls back to MODDATE when the card has no journal rows.
                    bool isPg = DB.DbKind == RDBMS.PostgreSQL;

                    // ============= Для полученных документов =============

                    sb.AppendFormat( "select /*rec-fb*/ RI.CARDCODE as CODE,\r\n" +
                                 " RC.ROUTE as ROUTE,\r\n" +
                                 " case RC.ROUTE\r\n" +
                                 "    when 1 then 'Вхідний'\r\n" +
                                 "    else 'Вихідний'\r\n" +
                                 " end as ROUTENAME,\r\n" +
                                 " RC.SDOCTYPE as SDOCTYPE,\r\n" +
                                 " case c.SENDSTT\r\n" +
                                 "    when 20 then 15\r\n" +
                                 "    when 10 then 16\r\n" +
                                 "    else c.SENDSTT end as SENDSTT,\r\n" +
                                 " RC.DOCDATE as DOCDATE,\r\n" +
                                 " RC.NUM as DOCNUM, RC.DOCSUM as DOCSUM,\r\n" +
                                 " case when RC.ROUTE > 1\r\n" +
                                 "    then RC.PEDRPOU\r\n" +
                                 "    else RC.PSNDEDRPOU\r\n" +
                                 " end as PTNEDRPOU,\r\n" +
                                 " case when RC.ROUTE > 1\r\n" +
                                 "    then RC.PNAME\r\n" +
                                 "    else ( SELECT {1}HBPR.NAME FROM HBPARTNER HBPR WHERE HBPR.NUM = RC.PSNDEDRPOU {2}{3} )\r\n" +
                                 " end as PTNNAME, \r\n" +
                                 " C.DOCNAME as DOCNAME,\r\n" +
                                 " rs.NAME as SENDSTTNAME,\r\n" +
                                 " RI.XCHGCODE, RI.ISCARD,\r\n" +
                                 " C.CRTDATE,\r\n" +
                                 " coalesce( (select MAX( J.OPERDATE )\r\n" +
                                 "  from CARDJOURNALOPER J\r\n" +
                                 "  where J.CARDCODE = RI.CARDCODE),\r\n" +
                                 " C.MODDATE ) as LASTOPERDATE,\r\n" +
                                 " C.STATUS as STATUS,\r\n" +
                                 " NULL as SENDPERSON,\r\n" +
                                 " NULL as SENDDPA,\r\n" +
                                 " coalesce( C.INTRASH, 0 ) INTRASH ",
                                 isFb ? "VARCHAR" : "VARCHAR2", isFb ? " FIRST 1 " : String.Empty,
                                 ( isFb || isPg ) ? String.Empty : " AND ROWNUM < 2 ",
                                 isPg ? " LIMIT 1 " : String.Empty );

                    ( xLimConditions, countForDateValues ) = GetXLimInWhenClauses( dateTimeValueToAdd, "RC.ROUTE", "RC.SDOCTYPE",
                                                                             ref countForDateValues, null, rstParams.IdOrg );
                    // GetXLimInWhenClauses, called just above with this branch's route and type
                    // columns, returned either a deadline expression or null.
                    if( xLimConditions != null )
                    {
                        haveXLimits = true;
                        // ERR example: if the deadline expression yields 10:00 and POINTENTERED is
                        // 09:30, the deadline is at or after entry and ERR is 0. An entry at 10:30
                        // gives 1. A null POINTENTERED is compared with :cur_time instead, and the
                        // outer COALESCE turns a null outcome into 0.
                        sb.AppendFormat( ",\n COALESCE( ( CASE WHEN ({0}) >= COALESCE( RI.POINTENTERED, :cur_time ) THEN 0 ELSE 1 END ), 0 ) AS ERR\n", xLimConditions );
                    }
                    else
                    {
                        // Without a deadline expression every row of this branch gets ERR 0, which
                        // keeps the column list the same shape as the other union-all branches.
                        sb.AppendLine( ",\n 0 AS ERR" );
                    }

                    // The joins keep only cards that have a RISTTORG status mapping for this
                    // organization matching the card's SENDSTT, its exchange code and its type. A
                    // null mapping XCHGCODE matches any exchange code and a type of -1 matches any
                    // type. The LIM left join matches limits by route, where LIM.XCHGCODE -1 maps
                    // to route 1 and every other value to route 2. Only ISCARD 0 rows are taken,
                    // and the listed CHARCODE values and rows with ISLASTVER 0 or below are
                    // excluded.
                    sb.AppendLine(
                                 " from RDINPROC RI\r\n" +
                                 "  inner join RDCARD RC on RC.CARDCODE = RI.CARDCODE\r\n" +
                                 "  inner join CARD C on C.CODE = RI.CARDCODE\r\n" +
                                 "  inner join RISTTORG rso ON rso.IDORG = :IDORG AND ( rso.XCHGCODE is null or rso.XCHGCODE = ri.XCHGCODE )\r\n" +
                                 "                                                AND rso.SENDSTT = c.SENDSTT AND ( rso.SDOCTYPE = -1 OR rso.SDOCTYPE = RC.SDOCTYPE )\r\n" +
                                 "  inner join RISTT rs ON rs.CODE = rso.RISTTCODE \r\n" +
                                 "  inner join HBSDOC S on S.CODE = RC.SDOCTYPE\r\n" +
                                 "  left outer join RDDOCXCHGLIM LIM ON ( case LIM.XCHGCODE when -1 then 1 else 2 end ) = RC.ROUTE\r\n" +
                                 "                                    AND RC.SDOCTYPE = LIM.SDOCTYPE AND COALESCE(LIM.HASLIMIT, 0) <> 0 \r\n" +
                                 "                                    AND LIM.IDORG = :IDORG\r\n" +
                                 "  where RI.IDORG = :IDORG and RC.IDORG = :IDORG and RI.ISCARD = 0\r\n" +
                                 "        and ( c.INTRASH IS NULL OR c.INTRASH = 0 ) \r\n" +
                                 "        and COALESCE( RI.ROUTEEND, 0 ) = 0\r\n" +
                                 "        and RC.CHARCODE NOT IN ('DOGREMSO', 'SOLETTER', 'LETTER', '15', '16', '104', '106', '160', 'Reg_15', 'Reg_16')\r\n" +
                                 "        and (RC.ISLASTVER IS NULL or RC.ISLASTVER > 0)\r\n" +
                                 "               /*rec-ora*/ " );

                    // Both deadline filters are built from the expression, so without one they are
                    // not appended even when the caller asked for them.
                    if( xLimConditions != null )
                    {
                        if( rstParams.ExpiredNoLongerThan.HasValue )
                        {
                            // Keeps rows whose deadline lies at most ExpLTE hours after
                            // POINTENTERED. A null POINTENTERED makes the difference null, so such
                            // rows drop out here.
                            sb.AppendFormat( " AND ( ( {0} ) - RI.POINTENTERED <= {1} )\n", xLimConditions, hoursExpLimConst );
                        }

                        if( rstParams.RIStatus.HasValue )
                        {
                            // Compares the sign of deadline minus entry time with ISLIMITEXC. That
                            // parameter is bound as 1 for RIStatus -1, which keeps rows whose
                            // deadline is still after the entry point, and as 0 for any other
                            // status, which keeps the remaining rows.
                            sb.AppendFormat( " and ( ( case when ( {0} ) - COALESCE(RI.POINTENTERED, :cur_time) > {1} then 1 else 0 end ) = :ISLIMITEXC ) ", xLimConditions, daysZeroConst );
                        }
                    }

                    // GetFilterConditions receives rtfExprDict here, while the FJ branches pass
                    // their own dictionaries. It fills condValToAdd with the values it references
                    // and returns the SQL in Item1. Null Conditions yield an empty clause, so no
                    // "and" is appended.
                    string conditionsClause = rstParams.Conditions == null ? String.Empty :
                                                  GetFilterConditions( rstParams.Conditions, condValToAdd,
                                                                       rtfExprDict, ref recognCounter,
                                                                       ref countForUncStrValues ).Item1;

                    // Only the first branch creates the combined dictionary, as a copy. The FJ
                    // branches merge into it and rely on it being non-null from here on.
                    if( condValToAddNN == null )
                        condValToAddNN = new Dictionary<string, object>( condValToAdd );

                    // Cleared so the next branch's GetFilterConditions call starts empty; the
                    // values survive in condValToAddNN.
                    condValToAdd.Clear();
                    if( conditionsClause.Length > 0 )
                    {
                        sb.AppendLine( " and " );
                        sb.AppendLine( conditionsClause );
                    }


                    bool accessToDocIn;
                    bool accessToDocOut;
                    // Users rejected by CheckIsUserCDAdmin get an access clause and per-direction
                    // access flags, while admins see every branch.
                    if( !CheckIsUserCDAdmin( rstParams.IdUser, dbConn ) )
                    {
                        // Keeps a card only if the user has some role in rel_user_role_org for
                        // which no rdaccess row with restrictkind 1 and issystmpl 0 or above names
                        // the card's charcode.
                        sb.AppendFormat( " and exists( select null from rel_user_role_org rel_uro where \r\n" +
                                         "                                                  iduser = :IDUSER and not exists( select null from rdaccess racc where racc.idrole = rel_uro.idrole\r\n" +
                                         "                                                                                                                   and rc.charcode = racc.charcode\r\n" +
                                         "                                                                                                                   and issystmpl >= 0\r\n" +
                                         "                                                                                                                   and racc.restrictkind = {0} ) )", 1 );
                        needGrantCondition = true;
                        sb.AppendLine();

                        // The two out flags decide below whether the FJ1201002_MAIN and
                        // FJ1201202_MAIN branches are appended at all.
                        CheckIsDocsAccessible( rstParams.IdUser, dbConn, null, out accessToDocIn, out accessToDocOut );
                    }
                    else
                        accessToDocIn = accessToDocOut = true;
                    
                    // Each placeholder appended here is bound after CommandText is set, under the
                    // same condition.
                    if( rstParams.Route.HasValue )
                        sb.Append( " and RC.ROUTE = :ROUTE" );

                    if( rstParams.XchgCode.HasValue )
                        sb.Append( " and RI.XCHGCODE = :XCHGCODE" );

                    if( rstParams.XChgCodeRev.HasValue )
                        sb.Append( " and RI.XCHGCODE <> :REV_XCHGCODE" );

                    if( rstParams.SDocType.HasValue )
                        sb.Append( " and RC.SDOCTYPE = :SDOCTYPE" );

                    // RIStatus -1 adds no status-code filter. It only chooses, through ISLIMITEXC,
                    // which side of the deadline check is kept.
                    if( rstParams.RIStatus.HasValue && rstParams.RIStatus.Value != -1 )
                    {
                        sb.Append( " and rso.RISTTCODE = :RI_STT_CODE " );
                    }

                    if( rstParams.SendStt.HasValue )
                        sb.Append( " and C.SENDSTT = :SENDSTT" );

                    if( rstParams.Status.HasValue )
                        sb.Append( " AND C.STATUS = :STATUS " );

                    // DFDocMonRstParams.NONEMPTY asks only for a non-null PEDRPOU. Any other text
                    // must equal the partner code the select reports for the row's route.
                    if( !String.IsNullOrEmpty(rstParams.PtnEDRPOU) )
                    {
                        if (rstParams.PtnEDRPOU == DFDocMonRstParams.NONEMPTY)
                            sb.Append(" and RC.PEDRPOU is not null");
                        else
                            sb.Append(" and ( CASE WHEN RC.ROUTE > 1 THEN RC.PEDRPOU ELSE RC.PSNDEDRPOU END ) = :PEDRPOU");
                    }


                    // This branch reads FJ1201002_MAIN rows with ISCARD 1. It is built when the
                    // user has inbound access and either no SDocType or SDocType 10100 is
                    // requested.
                    if( accessToDocIn )
                    {
                        if (!rstParams.SDocType.HasValue || rstParams.SDocType.Value == 10100)
                        {
                            // Route is nakl_type plus 1, with null taken as 0. For example, a null
                            // nakl_type gives route 1 with FIRM_EDRPOU and FIRM_NAME as the
                            // partner, and nakl_type 1 gives route 2 with EDR_POK and N3. SDOCTYPE
                            // is the bound constant cast to integer, so the column type lines up
                            // with the first branch.
                            sb.AppendLine(" union all\r\n" +
                            " select /*rec-fb*/ RI.CARDCODE as CODE,\r\n" +
                            " COALESCE(FJ.nakl_type, 0) + 1 as ROUTE,\r\n" +
                            " case COALESCE(FJ.nakl_type, 0) + 1\r\n" +
                            "   when 1 then 'Вхідний'\r\n" +
                            "   else 'Вихідний'\r\n" +
                            " end as ROUTENAME,\r\n" +
                            " cast( :NN_S_DOC_TYPE as integer ) as SDOCTYPE,\r\n" +
                            " C.SENDSTT as SENDSTT,\r\n" +
                            " FJ.N11 as DOCDATE,\r\n" +
                            " FJ.N2_1 as DOCNUM,\r\n" +
                            " FJ.A7_11 as DOCSUM,\r\n" +
                            " case when COALESCE(FJ.nakl_type, 0) <> 0\r\n" +
                            "   then FJ.EDR_POK\r\n" +
                            "   else FJ.FIRM_EDRPOU\r\n" +
                            " end as PTNEDRPOU,\r\n" +
                            " case when COALESCE(FJ.nakl_type, 0) > 0 then  FJ.N3\r\n" +
                            " else FJ.FIRM_NAME\r\n" +
                            " end as PTNNAME,\r\n" +
                            " 'Податкова накладна' DOCNAME,\r\n" +
                            " rs.NAME as SENDSTTNAME,\r\n" +
                            " RI.XCHGCODE, RI.ISCARD,\r\n" +
                            " C.CRTDATE,\r\n" +
                            " coalesce( (select MAX( J.OPERDATE )\r\n" +
                            "  from CARDJOURNALOPER J\r\n" +
                            "  where J.CARDCODE = RI.CARDCODE),\r\n" +
                            " C.MODDATE ) as LASTOPERDATE,\r\n" +
                            " C.STATUS as STATUS,\r\n" +
                            " FJ.SEND_PERSON as SENDPERSON,\r\n" +
                            " FJ.SEND_DPA as SENDDPA,\r\n" +
                            " coalesce( C.INTRASH, 0 ) INTRASH " );

                            ( xLimConditions, countForDateValues ) = GetXLimInWhenClauses( dateTimeValueToAdd,
                                                                                     "(COALESCE(FJ.NAKL_TYPE, 0) + 1)", "10100",
                                                                                     ref countForDateValues, 10100, rstParams.IdOrg );
                            // Same ERR rule as the first branch, applied to the deadline
                            // expression computed for type 10100.
                            if( xLimConditions != null )
                            {
                                sb.AppendFormat( ",\n COALESCE( ( CASE WHEN ({0}) >= COALESCE( RI.POINTENTERED, :cur_time ) THEN 0 ELSE 1 END ), 0 ) AS ERR", xLimConditions );
                            }
                            else
                            {
                                // In this branch the flag is set on the path without a deadline
                                // expression; it is read only by the early-return check before
                                // execution.
                                haveXLimits = true;
                                sb.AppendLine( ",\n 0 AS ERR" );
                            }

                            // The status mapping may be for any type (-1) or for type 10100.
                            // Limits are matched using the route derived from nakl_type and the
                            // type bound in NN_S_DOC_TYPE.
                            sb.AppendLine(
                            " from RDINPROC RI\r\n" +
                            " inner join FJ1201002_MAIN FJ on FJ.CARDCODE = RI.CARDCODE\r\n" +
                            " inner join CARD C on C.CODE = RI.CARDCODE\r\n" +
                            " inner join RISTTORG rso ON rso.IDORG = :IDORG AND ( rso.XCHGCODE is null or rso.XCHGCODE = ri.XCHGCODE )\r\n" +
                            "                                              AND rso.SENDSTT = c.SENDSTT AND ( rso.SDOCTYPE = -1 OR rso.SDOCTYPE = 10100 )\r\n" +
                            " inner join RISTT rs ON rs.CODE = rso.RISTTCODE \r\n" +
                            " left outer join RDDOCXCHGLIM LIM ON ( case LIM.XCHGCODE when -1 then 1 else 2 end ) = (COALESCE(FJ.NAKL_TYPE, 0) + 1)\r\n" +
                            "                                  AND LIM.SDOCTYPE = :NN_S_DOC_TYPE AND COALESCE(LIM.HASLIMIT, 0) <> 0\r\n" +
                            "                                  AND LIM.IDORG = :IDORG\r\n" +
                            "  where RI.IDORG = :IDORG and FJ.IDORG = :IDORG and RI.ISCARD = 1\r\n" +
                            "     and ( c.INTRASH IS NULL OR c.INTRASH = 0 ) \r\n" +
                            "     and COALESCE( RI.ROUTEEND, 0 ) = 0\r\n" +
                            "          /*rec-ora*/ " );

                            // Same deadline filters as the first branch, appended only when this
                            // branch has an expression.
                            if( xLimConditions != null )
                            {
                                if( rstParams.ExpiredNoLongerThan.HasValue )
                                {
                                    sb.AppendFormat( " AND ( ( {0} ) - RI.POINTENTERED <= {1} )\n", xLimConditions, hoursExpLimConst );
                                }

                                if( rstParams.RIStatus.HasValue )
                                {
                                    sb.AppendFormat( " and ( ( case when ( {0} ) - COALESCE(RI.POINTENTERED, :cur_time) > {1} then 1 else 0 end ) = :ISLIMITEXC ) ", xLimConditions, daysZeroConst );
                                }
                            }

                            // The same Conditions are built against nnaklExprDict instead of
                            // rtfExprDict. recognCounter and countForUncStrValues continue from
                            // the first branch.
                            conditionsClause = rstParams.Conditions == null ? String.Empty :
                                                   GetFilterConditions(rstParams.Conditions, condValToAdd, nnaklExprDict,
                                                                       ref recognCounter,
                                                                       ref countForUncStrValues).Item1;

                            // Adds this branch's filter parameters to the first branch's ones.
                            foreach (KeyValuePair<string, object> cvPair in condValToAdd)
                                condValToAddNN[cvPair.Key] = cvPair.Value;
                            
                            // Cleared again so the third branch starts with an empty dictionary.
                            condValToAdd.Clear();
                            if (conditionsClause.Length > 0)
                            {
                                sb.AppendLine(" and ");
                                sb.AppendLine(conditionsClause);
                            }

                            // Bound here because the parameter is referenced only inside this
                            // branch, twice; it is bound only when the branch exists.
                            DB.AddParamValue( dbCmd, "NN_S_DOC_TYPE", 10100 );

                            // This branch has no SDOCTYPE filter, because it is built only when
                            // SDocType is absent or 10100 and every row it returns reports 10100.
                            if (rstParams.XchgCode.HasValue)
                                sb.Append(" and RI.XCHGCODE = :XCHGCODE");

                            if (rstParams.XChgCodeRev.HasValue)
                                sb.Append(" and RI.XCHGCODE <> :REV_XCHGCODE");

                            // The route filter uses the derived value, so ROUTE 2 selects rows
                            // with nakl_type 1.
                            if (rstParams.Route.HasValue)
                                sb.Append(" and COALESCE(FJ.nakl_type, 0) + 1 = :ROUTE");

                            if ( rstParams.SendStt.HasValue )
                                sb.Append(" and C.SENDSTT = :SENDSTT");

                            if( rstParams.RIStatus.HasValue && rstParams.RIStatus.Value != -1 )
                            {
                                sb.Append( " and rso.RISTTCODE = :RI_STT_CODE " );
                            }

                            if (rstParams.Status.HasValue)
                                sb.Append(" AND C.STATUS = :STATUS ");

                            // NONEMPTY tests the same partner expression the select reports; any
                            // other value is compared with :PEDRPOU.
                            if ( !String.IsNullOrEmpty( rstParams.PtnEDRPOU ) )
                            {
                                if(rstParams.PtnEDRPOU == DFDocMonRstParams.NONEMPTY)
                                    sb.Append(" and ( case when COALESCE(FJ.nakl_type, 0) <> 0\r\n" +
                                      "                    then FJ.EDR_POK\r\n" +
                                      "                    else FJ.FIRM_EDRPOU\r\n" +
                                      "                end ) is not null");
                                else
                                    sb.Append( " and ( case when COALESCE(FJ.nakl_type, 0) <> 0\r\n" +
                                               "                    then FJ.EDR_POK\r\n" +
                                               "                    else FJ.FIRM_EDRPOU\r\n" +
                                               "                end ) = :PEDRPOU" );
                            }
                        }
                    }

                    

                    // This branch reads FJ1201202_MAIN. It is built when the user has outbound
                    // access and SDocType is absent or 10101, and it follows the column layout of
                    // the second branch.
                    if (accessToDocOut)
                    {
                        if (!rstParams.SDocType.HasValue || rstParams.SDocType.Value == 10101)
                        {
                            // DOCSUM adds A1_9, A1_10, A1_11, A1_91 and A2_91, treating nulls as
                            // 0, plus A2_9, or A1_12 plus A1_14 when A2_9 is null. For example,
                            // A1_9 100, A1_10 null, A2_9 null, A1_12 20 and A1_14 null give 120.
                            sb.AppendLine(" union all\r\n" +
                            " select /*rec-fb*/ RI.CARDCODE as CODE,\r\n" +
                            " COALESCE(FJ.nakl_type, 0) + 1 as ROUTE,\r\n" +
                            " case COALESCE(FJ.nakl_type, 0) + 1\r\n" +
                            "   when 1 then 'Вхідний'\r\n" +
                            "   else 'Вихідний'\r\n" +
                            " end as ROUTENAME,\r\n" +
                            " cast( :NNDOD2_S_DOC_TYPE as integer ) as SDOCTYPE,\r\n" +
                            " C.SENDSTT as SENDSTT,\r\n" +
                            " FJ.N15 as DOCDATE,\r\n" +
                            " FJ.N1 as DOCNUM,\r\n" +
                            " ( coalesce(FJ.A1_9,0)\r\n" +
                            "   + coalesce(FJ.A1_10,0)\r\n" +
                            "   + coalesce(FJ.A1_11,0)\r\n" +
                            "   + coalesce(FJ.a2_9,\r\n" +
                            "              (coalesce(FJ.a1_12,0)\r\n" +
                            "              +coalesce(FJ.a1_14,0) ) ) \r\n" +
                            "   + coalesce( FJ.A1_91, 0 ) + coalesce( FJ.A2_91, 0 ) ) as DOCSUM,\r\n" +
                            " case when COALESCE(FJ.nakl_type, 0) <> 0\r\n" +
                            "   then FJ.EDR_POK\r\n" +
                            "   else FJ.FIRM_EDRPOU\r\n" +
                            " end as PTNEDRPOU,\r\n" +
                            " case when COALESCE(FJ.nakl_type, 0) > 0 then  FJ.N3\r\n" +
                            " else FJ.FIRM_NAME\r\n" +
                            " end as PTNNAME,\r\n" +
                            " 'Додаток 2 до податкової накладної' DOCNAME,\r\n" +
                            " rs.NAME as SENDSTTNAME,\r\n" +
                            " RI.XCHGCODE, RI.ISCARD,\r\n" +
                            " C.CRTDATE,\r\n" +
                            " coalesce( (select MAX( J.OPERDATE )\r\n" +
                            "  from CARDJOURNALOPER J\r\n" +
                            "  where J.CARDCODE = RI.CARDCODE),\r\n" +
                            " C.MODDATE ) as LASTOPERDATE,\r\n" +
                            " C.STATUS as STATUS,\r\n" +
                            " FJ.SEND_PERSON as SENDPERSON,\r\n" +
                            " FJ.SEND_DPA as SENDDPA,\r\n" +
                            " coalesce( C.INTRASH, 0 ) INTRASH " );

                            ( xLimConditions, countForDateValues ) = GetXLimInWhenClauses( dateTimeValueToAdd,
                                                                                     "(COALESCE(FJ.NAKL_TYPE, 0) + 1)", "10101",
                                                                                     ref countForDateValues, 10101, rstParams.IdOrg );
                            // Same ERR rule, applied to the deadline expression computed for type
                            // 10101.
                            if( xLimConditions != null )
                            {
                                sb.AppendFormat( ",\n COALESCE( ( CASE WHEN ({0}) >= COALESCE( RI.POINTENTERED, :cur_time ) THEN 0 ELSE 1 END ), 0 ) AS ERR\n", xLimConditions );
                            }
                            else
                            {
                                // As in the second branch, the flag is set on the path without an
                                // expression.
                                haveXLimits = true;
                                sb.AppendLine( ",\n 0 AS ERR" );
                            }

                            // Mirrors the second branch's joins and conditions, with status
                            // mappings and limits for type 10101.
                            sb.AppendLine(
                            " from RDINPROC RI\r\n" +
                            " inner join FJ1201202_MAIN FJ on FJ.CARDCODE = RI.CARDCODE\r\n" +
                            " inner join CARD C on C.CODE = RI.CARDCODE\r\n" +
                            " inner join RISTTORG rso ON rso.IDORG = :IDORG AND ( rso.XCHGCODE is null or rso.XCHGCODE = ri.XCHGCODE )\r\n" +
                            "                                              AND rso.SENDSTT = c.SENDSTT AND ( rso.SDOCTYPE = -1 OR rso.SDOCTYPE = 10101 )\r\n" +
                            " inner join RISTT rs ON rs.CODE = rso.RISTTCODE \r\n" +
                            " left outer join RDDOCXCHGLIM LIM ON ( case LIM.XCHGCODE when -1 then 1 else 2 end ) = (COALESCE(FJ.NAKL_TYPE, 0) + 1)\r\n" +
                            "                                  AND LIM.SDOCTYPE = :NNDOD2_S_DOC_TYPE AND COALESCE(LIM.HASLIMIT, 0) <> 0\r\n" +
                            "                                  AND LIM.IDORG = :IDORG\r\n" +
                            "  where RI.IDORG = :IDORG and FJ.IDORG = :IDORG and RI.ISCARD = 1\r\n" +
                            "     and ( c.INTRASH IS NULL OR c.INTRASH = 0 ) \r\n" +
                            "     and COALESCE( RI.ROUTEEND, 0 ) = 0\r\n" +
                            "          /*rec-ora*/ " );

                            // Deadline filters for this branch, appended only when its expression
                            // exists.
                            if( xLimConditions != null )
                            {
                                if( rstParams.ExpiredNoLongerThan.HasValue )
                                {
                                    sb.AppendFormat( " AND ( ( {0} ) - RI.POINTENTERED <= {1} )\n", xLimConditions, hoursExpLimConst );
                                }

                                if( rstParams.RIStatus.HasValue )
                                {
                                    sb.AppendFormat( " and ( ( case when ( {0} ) - COALESCE(RI.POINTENTERED, :cur_time) > {1} then 1 else 0 end ) = :ISLIMITEXC ) ", xLimConditions, daysZeroConst );
                                }
                            }

                            // Conditions are built once more, this time against dod2ExprDict.
                            conditionsClause = rstParams.Conditions == null ? String.Empty :
                                                   GetFilterConditions(rstParams.Conditions, condValToAdd, dod2ExprDict,
                                                                       ref recognCounter,
                                                                       ref countForUncStrValues).Item1;

                            // Merges this branch's filter values into the combined set; when a
                            // name is already present, the later value wins.
                            foreach (KeyValuePair<string, object> cvPair in condValToAdd)
                                condValToAddNN[cvPair.Key] = cvPair.Value;
                            
                            // Cleared for symmetry with the other branches; nothing reads it after
                            // this point.
                            condValToAdd.Clear();
                            if (conditionsClause.Length > 0)
                            {
                                sb.AppendLine(" and ");
                                sb.AppendLine(conditionsClause);
                            }

                            // Bound for the same reason as NN_S_DOC_TYPE; when SDocType is absent,
                            // both parameters can be present.
                            DB.AddParamValue(dbCmd, "NNDOD2_S_DOC_TYPE", 10101);

                            if (rstParams.XchgCode.HasValue)
                                sb.Append(" and RI.XCHGCODE = :XCHGCODE");

                            if (rstParams.XChgCodeRev.HasValue)
                                sb.Append(" and RI.XCHGCODE <> :REV_XCHGCODE");

                            if (rstParams.Route.HasValue)
                                sb.Append(" and COALESCE(FJ.nakl_type, 0) + 1 = :ROUTE");

                            if ( rstParams.SendStt.HasValue )
                                sb.Append(" and C.SENDSTT = :SENDSTT");

                            if( rstParams.RIStatus.HasValue && rstParams.RIStatus.Value != -1 )
                            {
                                sb.Append( " and rso.RISTTCODE = :RI_STT_CODE " );
                            }

                            if (rstParams.Status.HasValue)
                                sb.Append(" AND C.STATUS = :STATUS ");

                            if ( !String.IsNullOrEmpty( rstParams.PtnEDRPOU ) )
                            {
                                if (rstParams.PtnEDRPOU == DFDocMonRstParams.NONEMPTY)
                                    sb.Append(" and ( case when COALESCE(FJ.nakl_type, 0) <> 0\r\n" +
                                              "                    then FJ.EDR_POK\r\n" +
                                              "                    else FJ.FIRM_EDRPOU\r\n" +
                                              "                end ) is not null");
                                else
                                    sb.Append( " and ( case when COALESCE(FJ.nakl_type, 0) <> 0\r\n" +
                                               "                    then FJ.EDR_POK\r\n" +
                                               "                    else FJ.FIRM_EDRPOU\r\n" +
                                               "                end ) = :PEDRPOU" );
                            }
                        }
                    }

                    // When no flag was set and no ExpiredNoLongerThan was given, an empty table is
                    // returned and the query never runs; the using blocks still dispose the
                    // command and connection.
                    if (!haveXLimits && !rstParams.ExpiredNoLongerThan.HasValue)
                        return new DFDocsDS.GALSARIXDataTable();

                    
                    // Replaces the REC_MAX_COND_* placeholder for the current engine with a
                    // 5000-row cap. Any engine other than Firebird and Oracle gets the LIMIT form.
                    if (DB.DbKind == RDBMS.Firebird)
                    {
                        sb.Replace(REC_MAX_COND_FB, " FIRST 5000 ");
                    }
                    else if (DB.DbKind == RDBMS.Oracle)
                    {
                        sb.Replace(REC_MAX_COND_ORA, " AND ROWNUM < 5000 ");
                    }
                    else
                    {
                        sb.Replace(REC_MAX_COND_PG, " LIMIT 5000 ");
                    }


                    // The text is final here, and every placeholder it references must be bound
                    // below.
                    dbCmd.CommandText = sb.ToString();

                    
                    // IDORG appears in every branch and is always bound. ROUTE, XCHGCODE and the
                    // others are bound under the same conditions that appended them.
                    DB.AddParamValue(dbCmd, "IDORG", rstParams.IdOrg);

                    if (rstParams.Route.HasValue)
                        DB.AddParamValue(dbCmd, "ROUTE", rstParams.Route.Value);

                    if (rstParams.XchgCode.HasValue)
                        DB.AddParamValue(dbCmd, "XCHGCODE", rstParams.XchgCode.Value);

                    if (rstParams.XChgCodeRev.HasValue)
                        DB.AddParamValue(dbCmd, "REV_XCHGCODE", rstParams.XChgCodeRev.Value);

                    // SDOCTYPE is referenced only by the first branch's filter.
                    if (rstParams.SDocType.HasValue)
                        DB.AddParamValue(dbCmd, "SDOCTYPE", rstParams.SDocType.Value);

                    if (rstParams.SendStt.HasValue)
                        DB.AddParamValue(dbCmd, "SENDSTT", rstParams.SendStt.Value);

                    // RIStatus -1 is skipped, matching the filter that is appended only for other
                    // values.
                    if ( rstParams.RIStatus.HasValue && rstParams.RIStatus.Value != -1 )
                    {
                        DB.AddParamValue( dbCmd, "RI_STT_CODE", rstParams.RIStatus.Value );
                    }

                    if (rstParams.Status.HasValue)
                        DB.AddParamValue(dbCmd, "STATUS", rstParams.Status.Value);

                    // Bound for any non-empty partner value, NONEMPTY included.
                    if( !String.IsNullOrEmpty( rstParams.PtnEDRPOU ) )
                        DB.AddParamValue( dbCmd, "PEDRPOU", rstParams.PtnEDRPOU );

                    if( needGrantCondition )
                        DB.AddParamValue( dbCmd, "IDUSER", rstParams.IdUser );

                    // The filter parameters collected from all branches are bound here.
                    foreach( KeyValuePair<string, object> cvPair in condValToAddNN )
                        DB.AddParamValue( dbCmd, cvPair.Key, cvPair.Value );

                    // Date values collected from every GetXLimInWhenClauses call.
                    foreach( KeyValuePair<string, DateTime> pair in dateTimeValueToAdd )
                        DB.AddParamValue( dbCmd, pair.Key, pair.Value );

                    // This check uses the xLimConditions left by the last branch that was built.
                    if( xLimConditions != null && rstParams.ExpiredNoLongerThan.HasValue )
                        DB.AddParamValue( dbCmd, "ExpLTE", rstParams.ExpiredNoLongerThan.Value );

                    // Status -1 binds 1 and any other status binds 0, which selects the side of
                    // the deadline comparison.
                    if (rstParams.RIStatus.HasValue && xLimConditions != null)
                        DB.AddParamValue(dbCmd, "ISLIMITEXC", rstParams.RIStatus.Value == -1 ? 1 : 0 );

                    // Added only when some branch referenced it, through the ERR column or the
                    // status filter.
                    if (dbCmd.CommandText.Contains(":cur_time"))
                        DB.AddParamValue( dbCmd, "cur_time", DateTime.Now );


                    // Any exception from execution or loading is caught. The method then returns
                    // whatever the table holds at that point, and the partner cleanup below still
                    // runs.
                    try
                    {
                        using( DbDataReader dbReader = dbCmd.ExecuteReader() )
                        {
                            table.Load(dbReader);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            // recognCounter stays at -1 unless GetFilterConditions advanced it.
            if ( recognCounter > 0 )
                ClearPartnerData( recognCounter );


            return table;
        }


        /// <summary>
        /// Builds a table of document sets keyed by partner code, basis number and basis date from
        /// RDCMPLPARTS, with one column group per document type found for that key.
        /// </summary>
        public DFDocsDS.CMPLRSTDataTable GetDocCmplRst( DFDocMonRstParams rstParams )
        {
            
            DFDocsDS.CMPLRSTDataTable table = new DFDocsDS.CMPLRSTDataTable();
            using( DbConnection dbConn = DB.NewConnect() )
            {
                using( DbCommand dbCmd = dbConn.CreateCommand() )
                {
                    // The first branch reads FJ1201002_MAIN. Its number joins N2_11, N2_12 and
                    // N2_13 with slashes and skips null parts, so '15', null and '3' give '15/3'.
                    // Its type column is the bound NNDOCTYPE.
                    StringBuilder sb = new StringBuilder();

                    // ============= Для полученных документов =============

                    sb.Append("select FJ.N11,\r\n" +
                              " case\r\n" +
                              "  when N2_12 is null and N2_13 is null then N2_11\r\n" +
                              "  else\r\n" +
                              "      case\r\n" +
                              "          when N2_12 is null then N2_11 || '/' || N2_13\r\n" +
                              "          when N2_13 is null then N2_11 || '/' || N2_12\r\n" +
                              "          else N2_11 || '/' || N2_12 || '/' || N2_13\r\n" +
                              "      end\r\n" +
                              " end,\r\n" +
                              " cast( :NNDOCTYPE as integer ),\r\n" +
                              " RP.PTNEDRPOU, RP.OSN_NUM, RP.OSN_DATE, FJ.CARDCODE\r\n" +
                              "from FJ1201002_MAIN FJ\r\n" +
                              "inner join RDCMPLPARTS RP on RP.PTNEDRPOU = FJ.EDR_POK\r\n" +
                              "                             and RP.OSN_NUM = FJ.N81\r\n" +
                              "                             and RP.OSN_DATE = FJ.N82\r\n" +
                              "where RP.IDORG = :IDORG");
                    // Each union-all branch has its own where clause, so the partner filter is
                    // appended to both branches.
                    if(!String.IsNullOrEmpty(rstParams.PtnEDRPOU))
                        sb.Append( " and RP.PTNEDRPOU = :PTNEDRPOU");
                    // The second branch takes RDCARD rows with their own SDOCTYPE and restricts
                    // them by CARD.IDORG.
                    sb.Append(" union all select RD.DOCDATE, RD.NUM, RD.SDOCTYPE,\r\n" +
                              "       RP.PTNEDRPOU, RP.OSN_NUM, RP.OSN_DATE, RD.CARDCODE\r\n" +
                              "from RDCARD RD\r\n" +
                              "inner join RDCMPLPARTS RP on RP.PTNEDRPOU = RD.PEDRPOU\r\n" +
                              "                             and RP.OSN_NUM = RD.OSN_NUM\r\n" +
                              "                             and RP.OSN_DATE = RD.OSN_DATE\r\n" +
                              "inner join CARD C on C.CODE = RD.CARDCODE\r\n" +
                              "where C.IDORG = :IDORG");
                    if (!String.IsNullOrEmpty(rstParams.PtnEDRPOU))
                        sb.Append( " and RP.PTNEDRPOU = :PTNEDRPOU" );

                    // NNDOCTYPE supplies the fixed type 10100 for every row of the first branch.
                    DB.AddParamValue( dbCmd, "NNDOCTYPE", 10100 );
                    DB.AddParamValue(dbCmd, "IDORG", rstParams.IdOrg);
                    if (!String.IsNullOrEmpty(rstParams.PtnEDRPOU))
                        DB.AddParamValue(dbCmd, "PTNEDRPOU", rstParams.PtnEDRPOU);

                    dbCmd.CommandText = sb.ToString();

                    // Both branches return the same column order, so the positional reads below
                    // apply to either.
                    using( DbDataReader dbReader = dbCmd.ExecuteReader() )
                    {
                        // The previous-key values start as an empty string and MinValue, so the
                        // first record opens a new row.
                        string prevPtnEDRPOU = String.Empty;
                        string prevOSN_NUM = String.Empty;
                        DateTime prevOSN_DATE = DateTime.MinValue;

                        DFDocsDS.CMPLRSTRow row = null;

                        // Only consecutive records with the same key share a row. The query has no
                        // ORDER BY, so records of one key that arrive apart produce separate rows.
                        while( dbReader.Read() )
                        {
                            // The inner join's equality conditions exclude nulls in these three
                            // key columns, so the typed getters always receive values.
                            string ptnEDRPOU = dbReader.GetString( 3 ); // PTNEDRPOU
                            string OSN_NUM = dbReader.GetString( 4 ); // OSN_NUM
                            DateTime OSN_DATE = dbReader.GetDateTime( 5 ); // OSN_DATE
                            // Read as object so that a DBNull passes through to the row via the
                            // indexer.
                            object docDate = dbReader.GetValue( 0 );
                            object docNum = dbReader.GetValue( 1 );

                            long docCode = dbReader.GetInt64( 6 ); // DOCCODE

                            
                            // A key change adds the new row to the table at once; this record and
                            // the following ones with the same key fill it in.
                            if( prevPtnEDRPOU != ptnEDRPOU || prevOSN_NUM != OSN_NUM || prevOSN_DATE != OSN_DATE )
                            {
                                prevPtnEDRPOU = ptnEDRPOU;
                                prevOSN_NUM = OSN_NUM;
                                prevOSN_DATE = OSN_DATE;
                                row = table.NewCMPLRSTRow();
                                table.AddCMPLRSTRow( row );
                            }

                            // The type is the constant 10100 for first-branch records and the
                            // RDCARD SDOCTYPE for the others.
                            int sDocType = dbReader.GetInt32(2);

                            // Types other than these three leave the row unchanged. A later record
                            // of the same type overwrites the earlier code, date and number.
                            switch( sDocType )
                            {
                                case 10103:
                                    row.RFCODE = docCode;
                                    row["RFDATE"] = docDate;
                                    row["RFNUM"] = docNum;
                                    break;
                                case 10100:
                                    row.NNCODE = docCode;
                                    row["NNDATE"] = docDate;
                                    row["NNNUM"] = docNum;
                                    break;
                                case 10104:
                                    row.AKTCODE = docCode;
                                    row["AKTDATE"] = docDate;
                                    row["AKTNUM"] = docNum;
                                    break;
                            }
                        }
                    }
                }
            }

            // A row whose key matched only other types keeps all its type columns unset.
            return table;
        }

        #endregion
    }
    #endregion
}
