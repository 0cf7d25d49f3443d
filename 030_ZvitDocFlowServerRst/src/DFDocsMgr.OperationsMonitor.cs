/*
 * Builds the SQL behind an operations monitor of document flow for one organization, plus related
 * lookups. GetMonOpers joins up to three UNION ALL branches: in-process cards and two invoice
 * tables. It adds the invoice branches only when CheckIsUserCDAdmin or CheckIsDocsAccessible allow
 * them. Each branch's status code is replaced by -1 according to per-route, per-type time limits,
 * which GetXLimInWhenClauses turns into a CASE expression. Time-limit parameters are named TL_PRMn
 * from a counter passed by ref through successive calls, so each call must get the current counter
 * and the same dictionary. GetCntErrSQL and GetReadOnlyExpression return SQL fragments, and
 * GetPartnersInDFPriority lists partner codes by recency.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;

namespace ZvitDocFlowServer.Rst
{
    partial class DFDocsMgr : MarshalByRefObject, ZvitDocFlowInterface.Rst.IDFDocs
    {
        
        /// <summary>
        /// Reads the organization's enabled limits and builds a SQL CASE on routeFld that yields a
        /// cutoff timestamp. Each cutoff is added to prms as TL_PRMn, set to now minus the limit in
        /// hours. Without sDocType, each route's branch is a nested CASE on sDocFld. With sDocType,
        /// each branch is the cutoff for that one type, or DateTime.MinValue when the route has no
        /// row for it. Returns null text when no rows exist, together with the advanced counter.
        /// </summary>
        private ( string xLimDocFld, int newPrmIdx ) GetXLimInWhenClauses( Dictionary<string, DateTime> prms,
                                    string routeFld, string sDocFld, ref int prmIdx, int ? sDocType, long idOrg )
        {
            DataTable xlimTbl = new DataTable();

            // ROUTE maps XCHGCODE -1 to 1 and any other code to 2. Ordering by SDOCTYPE then
            // TIMELIMIT puts the smallest limit first among consecutive rows of one type, and that
            // is the row the duplicate checks below keep.
            ZvData.DB.FillTableNC(xlimTbl, 
                @"SELECT ( CASE XCHGCODE WHEN -1 THEN 1 ELSE 2 END ) AS ROUTE, 
                             SDOCTYPE, TIMELIMIT FROM RDDOCXCHGLIM LIM 
                                WHERE LIM.IDORG = :idOrg AND LIM.HASLIMIT = 1 
                                ORDER BY XCHGCODE, SDOCTYPE, TIMELIMIT ", "idOrg", idOrg);

            // -1 in curRoute and curSdt means nothing has been emitted yet for the route or type.
            int curRoute, curSdt;
            StringBuilder sbXlimCond = new StringBuilder();
            sbXlimCond.AppendFormat( "\nCASE ({0}) \n", routeFld );
            curRoute = curSdt = -1;
            // prevIsEnd is true when no route is open or the open route's THEN already has a
            // value; it starts true so no filler is written before the first route.
            bool prevIsEnd = true;
 
            foreach (DataRow r in xlimTbl.Rows)
            {
                int newRoute = Convert.ToInt32(r["ROUTE"]);
                int newSdt = Convert.ToInt32(r["SDOCTYPE"]);
                int timeLim = r["TIMELIMIT"] == DBNull.Value ? 0 : Convert.ToInt32(r["TIMELIMIT"]);

                if ( newRoute != curRoute )
                {
                    // In nested mode, closes the inner CASE of the previous route before opening
                    // the next WHEN.
                    if (curRoute > -1 && !sDocType.HasValue)
                    {
                        sbXlimCond.AppendLine(" END ");   
                    }

                    curRoute = newRoute;
                    // Resetting curSdt lets the first type of the new route be emitted even if it
                    // equals the previous route's last type.
                    curSdt = -1;

                    // In single-type mode, the previous route found no row for sDocType, so its
                    // THEN would be empty; a MinValue parameter fills it and keeps the SQL valid.
                    if (!prevIsEnd && sDocType.HasValue)
                    {
                        DateTime dtm = DateTime.MinValue;
                        prms.Add(string.Format("TL_PRM{0}", prmIdx), dtm);
                        sbXlimCond.AppendFormat(" CAST( :TL_PRM{1} AS TIMESTAMP )\n", curSdt, prmIdx++);
                    }


                    sbXlimCond.AppendFormat(" WHEN {0} THEN \n ", curRoute);

                    prevIsEnd = false;
                    if (!sDocType.HasValue)
                    {
                        sbXlimCond.AppendFormat("CASE {0} \n", sDocFld);
                    }
                }

                if (sDocType.HasValue)
                {
                    // Only the first row matching sDocType in a route emits a value. curSdt then
                    // holds that type, so later matching rows of the same route, such as other
                    // exchange codes folded into route 2, are skipped.
                    if (newSdt != curSdt && newSdt == sDocType.Value)
                    {
                        curSdt = newSdt;
                        // With a limit of 24, the cutoff is now minus 24 hours; a NULL limit is
                        // read as 0 and gives the current time.
                        DateTime dtm = DateTime.Now.AddHours(-timeLim);
                        prms.Add(string.Format("TL_PRM{0}", prmIdx), dtm);
                        sbXlimCond.AppendFormat( " CAST( :TL_PRM{0} AS TIMESTAMP )\n", prmIdx++ );
                        prevIsEnd = true;
                    }
                }
                else
                {
                    // Consecutive rows of the same type are skipped, keeping the smallest limit. A
                    // type repeated after another type, under a later exchange code of route 2,
                    // gets a second WHEN, and SQL CASE takes the first WHEN that matches.
                    if (newSdt != curSdt)
                    {
                        curSdt = newSdt;

                        DateTime dtm = DateTime.Now.AddHours(-timeLim);
                        prms.Add(string.Format("TL_PRM{0}", prmIdx), dtm);
                        sbXlimCond.AppendFormat(" WHEN {0} THEN CAST( :TL_PRM{1} AS TIMESTAMP )\n", 
                                                                curSdt, prmIdx++);
                    }
                }
            }

            // Same filler as above, for the last route when it had no row for sDocType.
            if (!prevIsEnd && sDocType.HasValue)
            {
                DateTime dtm = DateTime.MinValue;
                prms.Add(string.Format("TL_PRM{0}", prmIdx), dtm);
                sbXlimCond.AppendFormat(" CAST( :TL_PRM{0} AS TIMESTAMP )\n", prmIdx++);
            }

            // Example in nested mode with rows (route 1, type 5, 24 h), (1, 7, 48 h), (2, 5, 12
            // h): CASE (RC.ROUTE) WHEN 1 THEN CASE RC.SDOCTYPE WHEN 5 THEN :TL_PRM0 WHEN 7 THEN
            // :TL_PRM1 END WHEN 2 THEN CASE RC.SDOCTYPE WHEN 5 THEN :TL_PRM2 END END, with the
            // counter returned as 3.
            if (curRoute > -1)
            {
                if (!sDocType.HasValue)
                {
                    sbXlimCond.Append(" END");
                }

                sbXlimCond.Append("\nEND");
                return (xLimDocFld: sbXlimCond.ToString(), newPrmIdx: prmIdx );
            }

            // No limit rows: no parameters were added and the counter is returned unchanged.
            return (xLimDocFld: null, newPrmIdx: prmIdx );
        }

        /// <summary>
        /// Sets nnAcc and d2Acc from the form codes the user may reach, sorting them by
        /// NaklFunction.IsPNForm and IsD2Form. Works on the given transaction when one is passed,
        /// otherwise on the connection.
        /// </summary>
        private void CheckIsDocsAccessible( long idUser, DbConnection conn, DbTransaction tran, out bool nnAcc, out bool d2Acc )
        {
            DbCommand cmd = null;

            try
            {
                // A command made from the transaction runs inside it; a command on a connection
                // that has an open transaction would not be enlisted.
                if (tran == null)
                {
                    cmd = ZvData.DB.GetCommand(conn);
                }
                else
                {
                    cmd = ZvData.DB.GetCommand(tran);
                }

                // On Firebird the accessible codes come from the GETFORMCODEALL procedure; other
                // databases use the inline query.
                if (ZvData.DB.DbKind == ZvitServerData.RDBMS.FireBird)
                {
                    cmd.CommandText = @"select code from GETFORMCODEALL(:id_user)";
                }
                else
                {
                    // Returns forms for which at least one of the user's roles has no
                    // system-template (issystmpl = -1) restriction of kind 1 on the form's group.
                    cmd.CommandText = string.Format(@"select code from form f
                                    where exists( select null from rel_user_role_org rel_uro where 
                                                  iduser = :id_user and not exists( select null from rdaccess racc 
                                                                                        where racc.idrole = rel_uro.idrole 
                                                                                        and racc.charcode = f.grpcode
                                                                                        and racc.issystmpl = -1
                                                                                        and racc.restrictkind = {0} ) )", 1);
                }

                ZvData.DB.AddParamValue( cmd, "id_user", idUser );
                // Both flags start false and any single matching code sets one. If the query
                // throws first, the exception leaves the method and the out values are not used.
                nnAcc = d2Acc = false;

                using (DbDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        if (ZvitInterface.NaklFunction.IsPNForm(dr.GetInt64(0)))
                        {
                            nnAcc = true;
                        }
                        else if (ZvitInterface.NaklFunction.IsD2Form(dr.GetInt64(0)))
                        {
                            d2Acc = true;
                        }
                    }
                }
            }
            finally
            {
                // The command is disposed whether the read succeeds or throws.
                cmd?.Dispose();
            }
        }

        /// <summary>
        /// Treats the user as administrator when userId is 0, when IsOldUser reports true, or when
        /// IUSER.CD is -1. A missing IUSER row makes ExecuteScalar return null. That null passes
        /// the DBNull test and Convert.ToInt64(null) gives 0, so the result is false; a NULL CD is
        /// also false.
        /// </summary>
        private bool CheckIsUserCDAdmin( long userId, DbConnection conn )
        {
            if (userId == 0 || IsOldUser(conn))
            {
                return true;
            }

            using (DbCommand cmd = ZvData.DB.GetCommand( conn ))
            {
                
                cmd.CommandText = "SELECT CD FROM IUSER WHERE RCD = :idUser";
                ZvData.DB.AddParamValue(cmd, "idUser", userId);

                object val = cmd.ExecuteScalar();

                if (val != DBNull.Value)
                {
                    return Convert.ToInt64(val) == -1;
                }

                return false;
            }
        }

        /// <summary>
        /// Same rule as the connection overload but runs within tran; both overloads must be
        /// changed together.
        /// </summary>
        private bool CheckIsUserCDAdmin(long userId, DbTransaction tran )
        {
            if (userId == 0 || IsOldUser(tran))
            {
                return true;
            }

            using (DbCommand cmd = ZvData.DB.GetCommand(tran))
            {

                cmd.CommandText = "SELECT CD FROM IUSER WHERE RCD = :idUser";
                ZvData.DB.AddParamValue(cmd, "idUser", userId);

                object val = cmd.ExecuteScalar();

                if (val != DBNull.Value)
                {
                    return Convert.ToInt64(val) == -1;
                }

                return false;
            }
        }

        /// <summary>
        /// Wraps IsOldUser(DbCommand) with a command made and disposed on the connection.
        /// </summary>
        private bool IsOldUser( DbConnection conn )
        {
            using (DbCommand cmd = ZvData.DB.GetCommand( conn ))
            {
                return IsOldUser(cmd);
            }
        }

        /// <summary>
        /// Same as the connection wrapper, but the command runs inside the given transaction.
        /// </summary>
        private bool IsOldUser(DbTransaction conn)
        {
            using (DbCommand cmd = ZvData.DB.GetCommand(conn))
            {
                return IsOldUser(cmd);
            }
        }

        /// <summary>
        /// Reads OLDUSERS from the first FIRM row and returns true only when it is 0. DBNull gives
        /// false. An empty FIRM table gives null, which converts to 0 and so yields true.
        /// </summary>
        private bool IsOldUser( DbCommand cmd )
        {
            cmd.CommandText = "SELECT OLDUSERS FROM FIRM";

            object val = cmd.ExecuteScalar();

            return val != DBNull.Value && Convert.ToInt32(val) == 0;
        }

        /// <summary>
        /// Lists the forms whose group carries a kind-2 system-template restriction for every role
        /// of the user, and turns them into a select-list fragment named READONLYTMPL.
        /// </summary>
        private string GetReadOnlyExpression( DbConnection conn, long idUser )
        {
            using (DbCommand cmd = ZvData.DB.GetCommand(conn))
            {
                if (ZvData.DB.DbKind == ZvitServerData.RDBMS.FireBird)
                {
                    // Firebird variant: groups the user's kind-2 restrictions by group code and
                    // keeps groups whose count equals the user's role count. A user with no roles
                    // matches nothing.
                    cmd.CommandText =
                            @"
                        select code from form f 
                            inner join (
                                  select racc.charcode
                                  from rdaccess racc inner join  rel_user_role_org rel_uro
                                  on racc.idrole = rel_uro.idrole
                                  where rel_uro.iduser = :id_user and racc.issystmpl = -1
                                  and racc.restrictkind = 2
                                  group by racc.charcode
                                  having count(*) = (select count(*) from rel_user_role_org rel_uro
                                  where rel_uro.iduser = :id_user) ) ch 
                        on ch.charcode = f.grpcode";
                }
                else
                {
                    // Double NOT EXISTS keeps forms for which no role of the user lacks the
                    // restriction. For a user with no role rows this holds for every form.
                    cmd.CommandText =
                            @"select code from form where  
                        not exists ( select null from rel_user_role_org rl where
                        rl.iduser = :id_user
                        and not exists(
                        select null from rdaccess rar where rar.idrole = rl.idrole
                          and rar.charcode = form.grpcode
                          and rar.issystmpl = -1
                          and rar.restrictkind = 2 ) )";
                }

                // The Firebird text uses :id_user twice; a single named parameter serves both.
                ZvData.DB.AddParamValue( cmd, "id_user", idUser );

                using (DbDataReader dr = cmd.ExecuteReader())
                {
                    StringBuilder sb = new StringBuilder();

                    if (dr.Read())
                    {
                        sb.Append(dr.GetInt64(0));

                        do
                        {
                            sb.Append(",");
                            sb.Append(dr.GetInt64(0));
                        }
                        while (dr.Read());

                        // The prefix is inserted after the list is built. The result begins with a
                        // comma so it can follow another column, and it refers to C.FORM, so the
                        // enclosing query must alias its card table as C.
                        sb.Append(@") THEN 1 ELSE 0 END ) AS READONLYTMPL");

                        sb.Insert(0, ",( CASE WHEN C.FORM IN (");

                        return sb.ToString();
                    }
                    else
                    {
                        // When no form is read-only, every row gets READONLYTMPL 0.
                        return ", 0 AS READONLYTMPL";
                    }
                }
            }
        }

        /// <summary>
        /// Counts open documents of idOrg grouped by route, exchange code, status code and document
        /// type, and loads the result into a MONOPERS table. Branches: non-card in-process
        /// documents, FJ1201002_MAIN invoices typed 10100, and FJ1201202_MAIN invoices typed 10101;
        /// the last two appear only when the user may see those form families. Each branch is
        /// filtered through GetFilterConditions with its own expression map.
        /// </summary>
        public ZvitData.V2.DFDocsDS.MONOPERSDataTable GetMonOpers(long idOrg, long idUser, List<List<ZvitDocFlowInterface.Rst.DFCondition>> conditions )
        {
            ZvitData.V2.DFDocsDS.MONOPERSDataTable dt = new ZvitData.V2.DFDocsDS.MONOPERSDataTable();
            MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.DocFlow.IDFDocParams>();
            // xLimPrmIdx numbers TL_PRM parameters across all three branches. lastPrmIdx and
            // dynFilterIdx are passed to GetFilterConditions in turn, and dynFilterIdx stays -1
            // until that method reports an index.
            int xLimPrmIdx = 0;
            int lastPrmIdx = 0;
            int dynFilterIdx = -1;

            // Gathers the cutoff values from every GetXLimInWhenClauses call; it is never cleared,
            // so all of them are bound at the end.
            Dictionary<string, DateTime> dynDtFilterParams = new Dictionary<string, DateTime>();
            Dictionary<string, object> dynFilterParams = new Dictionary<string, object>();

            bool useRestrictVariant = false;

            using (DbConnection conn = ZvData.DB.NewConnect())
            {
                using (DbCommand cmd = ZvData.DB.GetCommand(conn))
                {    
                    StringBuilder sb = new StringBuilder();

                    sb.Append( @"select t.ROUTE, t.XCHGCODE, 
                                 MAX( t.XCHGNAME ) AS XCHGNAME, t.RISTTCODE,
                                 t.SDOCTYPE, MAX( S.NAME ) AS SDOCNAME,
                                 COUNT(*) as CNT ");
                    sb.AppendLine(@" from (
                            select RC.ROUTE,
                                   RI.XCHGCODE as XCHGCODE,
                                   RR.NAME as XCHGNAME, 
                                   RC.SDOCTYPE,
                                   rs.SORTORDER,");

                    // Main branch in nested mode, keyed on the card's own route and document type.
                    var xLimPrmTpl = GetXLimInWhenClauses(dynDtFilterParams, "RC.ROUTE", "RC.SDOCTYPE", ref xLimPrmIdx, null, idOrg);
                    string xLimCond = xLimPrmTpl.xLimDocFld;
                    xLimPrmIdx = xLimPrmTpl.newPrmIdx;

                    if (xLimCond != null)
                    {
                        // Keeps rso.RISTTCODE when the cutoff is earlier than POINTENTERED,
                        // otherwise gives -1; NULL on either side becomes :cur_time. With a 24 h
                        // limit, a point entered 10 h ago keeps its code and one entered 30 h ago
                        // gets -1. A NULL cutoff with a NULL POINTENTERED compares cur_time <
                        // cur_time and gives -1.
                        sb.AppendFormat(@" ( CASE WHEN COALESCE( {0}, :cur_time ) 
                                                < COALESCE( RI.POINTENTERED, :cur_time ) 
                                                THEN rso.RISTTCODE ELSE -1 END ) AS RISTTCODE ", xLimCond);
                    }
                    else
                    {
                        sb.AppendLine(@" rso.RISTTCODE ");
                    }

                    // RISTTORG rows with XCHGCODE NULL or SDOCTYPE -1 match any value, so a card
                    // can join several status rows and is then counted once per row.
                    sb.AppendLine(@"
                            from RDINPROC RI
                            inner join CARD C on C.CODE = RI.CARDCODE
                            inner join RDCARD RC on RC.CARDCODE = RI.CARDCODE
                            inner join RISTTORG rso ON rso.IDORG = :IDORG AND
                                       ( rso.XCHGCODE IS NULL OR rso.XCHGCODE = ri.XCHGCODE ) AND
                                       rso.SENDSTT = c.SENDSTT AND ( rso.SDOCTYPE = -1 OR rso.SDOCTYPE = RC.SDOCTYPE )
                            inner join RISTT rs ON rs.CODE = rso.RISTTCODE        
                            left outer join RDXCHGROUTES RR on RR.CODE = RI.XCHGCODE");
                    sb.AppendLine(@"where RI.IDORG = :IDORG
                                  and RC.IDORG = :IDORG
                                  and RI.ISCARD = 0
                                  and ( c.INTRASH IS NULL OR c.INTRASH = 0 )
                                  and  COALESCE( RI.ROUTEEND, 0 ) = 0
                                  and RC.PARTCODE = :PARTCODE
                                  and RC.CHARCODE NOT IN ('DOGREMSO', 'SOLETTER', 'LETTER', '15', '16', '104', '106', '160', 'Reg_15', 'Reg_16' )
                                  and (RC.ISLASTVER IS NULL or RC.ISLASTVER > 0)");

                    // Filter expressions for this branch come from rtfExprDict.
                    var fltCondTuple = GetFilterConditions(conditions, dynFilterParams, rtfExprDict, ref dynFilterIdx, ref lastPrmIdx );
                    string filterCond = fltCondTuple.filterCond;
                    dynFilterIdx = fltCondTuple.startDynParmIdx;
                    lastPrmIdx = fltCondTuple.nextDynParamIdx;

                    dynFilterParams.Clear();

                    if (filterCond.Length > 0)
                    {
                        sb.AppendLine(" and ");
                        sb.AppendLine(filterCond);
                    }

                    bool bCanNN, bCanD2;
                    bool isAdmin = CheckIsUserCDAdmin( idUser, conn );
                    // Non-administrators see a card only if one of their roles has no kind-1
                    // restriction with issystmpl >= 0 on the card's charcode. The flag makes sure
                    // :USERID is bound later.
                    if ( !isAdmin )
                    {
                        sb.AppendFormat( @" and exists( select null from rel_user_role_org rel_uro where 
                                                  iduser = :USERID and not exists( select null from rdaccess racc where racc.idrole = rel_uro.idrole
                                                                                                                   and rc.charcode = racc.charcode
                                                                                                                   and issystmpl >= 0 
                                                                                                                   and racc.restrictkind = {0} ) )",
                                                                            1 );

                        useRestrictVariant = true;

                        sb.AppendLine();

                        // Decides whether the two invoice branches are added for this user.
                        CheckIsDocsAccessible( idUser, conn, null, out bCanNN, out bCanD2 );
                    }
                    else
                    {
                        // Administrators get both invoice branches without a lookup.
                        bCanNN = bCanD2 = true;
                    }

                    if (bCanNN)
                    {
                        // ROUTE comes from NAKL_TYPE: NULL or 0 gives 1 and 1 gives 2, matching
                        // the route numbers used in the limit CASE. SDOCTYPE is the bound value
                        // 10100.
                        sb.AppendLine(@" union all
                           select
                            (COALESCE(FJ.NAKL_TYPE, 0) + 1) as ROUTE,
                            RI.XCHGCODE as XCHGCODE, RR.NAME as XCHGNAME,
                            cast( :NN_S_DOC_TYPE as integer ) as SDOCTYPE,
                            rs.SORTORDER,");

                        // Single-type mode for 10100, so each route yields one cutoff. The same
                        // dictionary and counter keep the TL_PRM names unique.
                        xLimPrmTpl = GetXLimInWhenClauses(dynDtFilterParams, "( COALESCE(FJ.NAKL_TYPE, 0) + 1 )", "10100", 
                                                                                            ref xLimPrmIdx, 10100, idOrg);
                        xLimCond = xLimPrmTpl.xLimDocFld;
                        xLimPrmIdx = xLimPrmTpl.newPrmIdx;
                

                        if (xLimCond != null)
                        {
                            sb.AppendFormat(@" ( CASE WHEN COALESCE( {0}, :cur_time ) 
                                                    < COALESCE( RI.POINTENTERED, :cur_time ) 
                                                    THEN rso.RISTTCODE ELSE -1 END ) AS RISTTCODE ",
                                                        xLimCond);
                        }
                        else
                        {
                            sb.AppendLine(" rso.RISTTCODE ");
                        }

                        // Uses only card rows of RDINPROC (ISCARD = 1), while the main branch uses
                        // ISCARD = 0.
                        sb.AppendLine(@" from FJ1201002_MAIN FJ
                           inner join CARD C on C.CODE = FJ.CARDCODE
                           inner join RDINPROC RI on RI.CARDCODE = FJ.CARDCODE and RI.ISCARD = 1
                           inner join RISTTORG rso ON rso.IDORG = :IDORG AND
                                      ( rso.XCHGCODE IS NULL OR rso.XCHGCODE = ri.XCHGCODE ) AND
                                      rso.SENDSTT = c.SENDSTT AND ( rso.SDOCTYPE = -1 OR rso.SDOCTYPE = 10100 ) 
                           inner join RISTT rs ON rs.CODE = rso.RISTTCODE
                           left outer join RDXCHGROUTES RR on RR.CODE = RI.XCHGCODE");
                        sb.AppendLine(@"where
                            RI.IDORG = :IDORG
                            and ( c.INTRASH IS NULL OR c.INTRASH = 0 )
                            and COALESCE( RI.ROUTEEND, 0 ) = 0");

                        // Filter expressions for this branch come from nnaklExprDict.
                        fltCondTuple = GetFilterConditions(conditions, dynFilterParams, nnaklExprDict, ref dynFilterIdx, ref lastPrmIdx);
                        filterCond   = fltCondTuple.filterCond;
                        dynFilterIdx = fltCondTuple.startDynParmIdx;
                        lastPrmIdx   = fltCondTuple.nextDynParamIdx;

                        dynFilterParams.Clear();

                        if (filterCond.Length > 0)
                        {
                            sb.AppendLine(" and ");
                            sb.AppendLine(filterCond);
                        }
                    }

                    if (bCanD2)
                    {
                        // Same shape as the 10100 branch, for FJ1201202_MAIN with type 10101.
                        sb.AppendLine(@" union all
                           select
                            (COALESCE(FJ.NAKL_TYPE, 0) + 1) as ROUTE,
                            RI.XCHGCODE as XCHGCODE, RR.NAME as XCHGNAME,
                            cast( :NNDOD2_S_DOC_TYPE as integer ) as SDOCTYPE,
                            rs.SORTORDER,");

                        xLimPrmTpl = GetXLimInWhenClauses(dynDtFilterParams, "( COALESCE(FJ.NAKL_TYPE, 0) + 1 )", "10101", 
                                                                                            ref xLimPrmIdx, 10101, idOrg);
                        xLimCond = xLimPrmTpl.xLimDocFld;
                        xLimPrmIdx = xLimPrmTpl.newPrmIdx;

                        if (xLimCond != null)
                        {
                            sb.AppendFormat(@" ( CASE WHEN COALESCE( {0}, :cur_time ) 
                                                    < COALESCE( RI.POINTENTERED, :cur_time ) 
                                                    THEN rso.RISTTCODE ELSE -1 END ) AS RISTTCODE ",
                                                        xLimCond);
                        }
                        else
                        {
                            sb.AppendLine(" rso.RISTTCODE ");
                        }

                        sb.AppendLine(@" from FJ1201202_MAIN FJ
                           inner join CARD C on C.CODE = FJ.CARDCODE
                           inner join RDINPROC RI on RI.CARDCODE = FJ.CARDCODE and RI.ISCARD = 1
                           inner join RISTTORG rso ON rso.IDORG = :IDORG AND
                                      ( rso.XCHGCODE IS NULL OR rso.XCHGCODE = ri.XCHGCODE ) AND
                                      rso.SENDSTT = c.SENDSTT AND ( rso.SDOCTYPE = -1 OR rso.SDOCTYPE = 10101 )
                           inner join RISTT rs ON rs.CODE = rso.RISTTCODE
                           left outer join RDXCHGROUTES RR on RR.CODE = RI.XCHGCODE");
                        sb.AppendLine(@"where
                            RI.IDORG = :IDORG
                            and ( c.INTRASH IS NULL OR c.INTRASH = 0 )
                            and COALESCE( RI.ROUTEEND, 0 ) = 0 ");

                        // Filter expressions for this branch come from dod2ExprDict.
                        fltCondTuple = GetFilterConditions(conditions, dynFilterParams, dod2ExprDict, ref dynFilterIdx, ref lastPrmIdx);
                        filterCond = fltCondTuple.filterCond;
                        dynFilterIdx = fltCondTuple.startDynParmIdx;
                        lastPrmIdx = fltCondTuple.nextDynParamIdx;


                        if (filterCond.Length > 0)
                        {
                            sb.AppendLine(" and ");
                            sb.AppendLine(filterCond);
                        }
                    }

                    // The inner join to HBSDOC drops rows whose SDOCTYPE has no entry there;
                    // COUNT(*) gives each group's document total.
                    sb.AppendLine( @" ) t
                        inner join HBSDOC S on S.CODE = t.SDOCTYPE
                        group by T.ROUTE, T.XCHGCODE, T.RISTTCODE, T.SDOCTYPE
                        order by T.ROUTE, T.XCHGCODE, T.RISTTCODE, T.SDOCTYPE");

                    cmd.CommandText = sb.ToString();

                    // :cur_time appears only inside the limit expressions. xLimCond holds the
                    // expression from the last branch built.
                    if (xLimCond != null)
                    {
                        ZvData.DB.AddParamValue( cmd, "cur_time", DateTime.Now );
                    }

                    ZvData.DB.AddParamValue( cmd, "IDORG", idOrg );
                    // PARTCODE 7 is referenced only by the main branch's filter.
                    ZvData.DB.AddParamValue( cmd, "PARTCODE", 7 );
                    ZvData.DB.AddParamValue(cmd, "NN_S_DOC_TYPE", 10100 );
                    ZvData.DB.AddParamValue(cmd, "NNDOD2_S_DOC_TYPE", 10101);

                    if (useRestrictVariant)
                    {
                        ZvData.DB.AddParamValue( cmd, "USERID", idUser );
                    }

                    // Binds the filter values left in dynFilterParams, which are those added after
                    // the last Clear.
                    foreach (var f in dynFilterParams)
                    {
                        ZvData.DB.AddParamValue( cmd, f.Key, f.Value );
                    }

                    // Cutoffs are bound with an explicit DateTime type, not inferred from the
                    // value.
                    foreach(var f in dynDtFilterParams)
                    {
                        ZvData.DB.AddParam(cmd, f.Key, DbType.DateTime).Value = f.Value;
                    }

                    try
                    {
                        using (DbDataReader dr = cmd.ExecuteReader())
                        {
                            dt.Load(dr);
                        }
                    }
                    catch
                    {
                    }
                }
            }

            // Runs ClearPartnerData only when GetFilterConditions reported a positive index.
            if (dynFilterIdx > 0)
            {
                ClearPartnerData(dynFilterIdx); 
            }

            return dt;
        }


        /// <summary>
        /// Returns a SQL expression aliased ERR: 1 when the hours from docDate to :CURDATE reach
        /// the limit for the row's route and document type, else 0. Returns null when limits is
        /// null or empty. countMax wraps the expression in max() for use as an aggregate. docDate,
        /// route and docType are spliced in as SQL text, and the caller must bind :CURDATE.
        /// </summary>
        static string GetCntErrSQL(Dictionary<ZvitInterface.RTFDoc.RTFDocRoute, ZvitInterface.DocFlow.DFLimitXhgCodesSDocs> limits ,
                                    string docDate, string route, string docType, string xchgCode, bool countMax)
        {
            StringBuilder sb = new StringBuilder();

            if (limits == null || limits.Count == 0)
            {
                return null;
            }

            // Subtracting the dates gives days; times 24 and truncated gives whole hours, so 1.6
            // days gives 38.
            string expr2 = @" trunc( ( cast( :CURDATE as date ) - cast( {0} as date ) ) * 24 ) ";

            if (countMax)
            {
                sb.AppendLine(" max ");
            }

            sb.AppendLine(" ( ");

            // Firebird computes the same hour count with datediff(hour, docDate, :CURDATE).
            if (ZvData.DB.DbKind == ZvitServerData.RDBMS.FireBird)
            {
                sb.AppendLine(" case ");
                sb.AppendLine(" when datediff( hour,  ");
                sb.AppendFormat( " CAST( {0} AS TIMESTAMP ) \n", docDate );
                sb.AppendLine( " , CAST( :CURDATE AS TIMESTAMP ) ) >= (  " );
            }
            else
            {
                sb.AppendLine(" case when ");
                sb.AppendFormat( expr2, docDate );
                sb.AppendLine(" >= ( "); 
            }

            // Outer CASE on the route expression; each route key is written as its integer value.
            sb.Append(" case ");
            sb.AppendLine(route);

            foreach (var rv in limits)
            {
                sb.Append(" when ");
                sb.Append((int)rv.Key);
                sb.AppendLine(" then ");

                sb.Append(" ( case ");
                sb.AppendLine(docType);

                // For route sertRdoc2Rdoc the limit is read under exchange code Rdoc; other routes
                // use the __Nothing key.
                ZvitInterface.DocFlow.DFXchgCode chscScNot = rv.Key == ZvitInterface.RTFDoc.RTFDocRoute.sertRdoc2Rdoc ?
                                              ZvitInterface.DocFlow.DFXchgCode.Rdoc : ZvitInterface.DocFlow.DFXchgCode.__Nothing;

                foreach( var rv2 in rv.Value )
                {
                    sb.Append(" when ");
                    sb.Append((int)rv2.Key);
                    sb.AppendLine(" then ");

                    int val;

                    // A missing limit becomes -2000000000, so any non-null hour count reaches it
                    // and ERR is 1. The else branches use the same value for unlisted routes and
                    // types.
                    if( !rv2.Value.TryGetValue( chscScNot, out val ) )
                    {
                        val = -2000000000;
                    }

                    sb.AppendFormat(" {0} ", val);
                }

                sb.AppendLine(" else -2000000000 ");
                sb.AppendLine(" end ) ");
            }

            sb.AppendLine(" else -2000000000 ");
            sb.AppendLine(" end ) then 1 ");

            // A NULL comparison, for example when docDate is NULL, falls through to 0.
            sb.AppendLine(" else 0 ");
            sb.AppendLine(" end ");
            sb.AppendLine(" ) as ERR ");

            return sb.ToString();
        }

        /// <summary>
        /// Returns the distinct partner codes of idOrg's in-process documents, newest first by each
        /// partner's latest document date. Cards take pedrpou on route 2 and psndedrpou otherwise.
        /// Invoices take edr_pok when NAKL_TYPE is above 0 and firm_edrpou otherwise; the 10101
        /// table dates by N15, falling back to N12.
        /// </summary>
        public string[] GetPartnersInDFPriority( long idOrg )
        {
            string sql = @"select t.pedrpou from (
                    select  ( case rc.route when 2 then rc.pedrpou else rc.psndedrpou end ) as pedrpou, rc.docdate as docdate
                    from rdcard rc, rdinproc ri where rc.cardcode = ri.cardcode
                                            and ri.idorg = :idOrg
                    union all

                    select ( case when coalesce( fj.nakl_type, 0 ) > 0 then fj.edr_pok else fj.firm_edrpou end ) as pedrpou, fj.n11 as docdate
                    from fj1201002_main fj, rdinproc ri where fj.cardcode = ri.cardcode
                                            and ri.idorg = :idOrg 
                    union all

                    select ( case when coalesce( fj.nakl_type, 0 ) > 0 then fj.edr_pok else fj.firm_edrpou end ) as pedrpou, COALESCE( FJ.N15, FJ.N12 ) as docdate
                    from fj1201202_main fj, rdinproc ri where fj.cardcode = ri.cardcode
                                            and ri.idorg = :idOrg 
                                            
                    ) t 
                    /*cond*/
                    group by t.pedrpou order by max(t.docdate) desc";

            // The placeholder becomes a length test, using char_length except on Oracle, where
            // length is used. It drops empty and NULL codes, so GetString below never reads a
            // NULL.
            if (ZvData.DB.DbKind != ZvitServerData.RDBMS.Oracle)
            {
                sql = sql.Replace("/*cond*/", "\nwhere char_length(t.pedrpou) > 0");
            }
            else
            {
                sql = sql.Replace("/*cond*/", "\nwhere length(t.pedrpou) > 0");
            }

            List<string> pedrpous = new List<string>();

            using (DbConnection conn = ZvData.DB.NewConnect())
            {
                using (DbCommand cmd = ZvData.DB.GetCommand(conn))
                {
                    cmd.CommandText = sql;
                    ZvData.DB.AddParamValue(cmd, "idOrg", idOrg);

                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            pedrpous.Add(dr.GetString(0));
                        }
                    }
                }
            }

            return pedrpous.ToArray();
        }
    }
}
