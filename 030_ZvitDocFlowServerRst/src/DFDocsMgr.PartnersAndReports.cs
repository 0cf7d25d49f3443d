/*
 * Builds and runs SQL queries behind a document-flow monitor and its statistics reports, and loads
 * each result into a typed DataTable. Every method opens its own connection. GetMonPtns is the
 * only one that writes: it fills the temporary table TMP_PARTNER inside a transaction, joins the
 * main select to it, then empties it before committing. Its select joins card rows from RDCARD
 * with rows from two tables, FJ1201002_MAIN and FJ1201202_MAIN, through UNION ALL. The report
 * methods combine the same three sources, each filtered by its own date column. The SQL text is
 * assembled per database kind (Oracle, DB2, Postgre) before parameters are bound.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using ZvData;
using MELVILIA.Config;

using ZvitInterface.DocFlow;
using ZvitInterface.RTFDoc;
using System.Text;
using DS = ZvitData.V2;

namespace ZvitDocFlowServer.Rst
{
    internal partial class DFDocsMgr : MarshalByRefObject, ZvitDocFlowInterface.Rst.IDFDocs
    {
        /// <summary>
        /// Returns per-partner counts of documents still in processing for one organisation,
        /// grouped by route, partner code and document type, each with an error count. A non-null,
        /// non-empty partners array limits the result to those partner codes; a null or empty array
        /// applies no partner filter. A failure during the select or the cleanup is swallowed, and
        /// whatever the table holds is returned.
        /// </summary>
        public DS.DFDocsDS.PTNOPERSDataTable GetMonPtns( long idOrg, long idUser, string[] partners )
        {
            DS.DFDocsDS.PTNOPERSDataTable ptnst = new DS.DFDocsDS.PTNOPERSDataTable();

            // The parameter service supplies the per-route limits passed to GetCntErrSQL, which
            // builds the ERR column expression.
            IDFDocParams dfparams = MELVILIAEnvironment.GetObject<IDFDocParams>();
            // sbIns stays empty unless partners were inserted, and its length later decides
            // whether the TMP_PARTNER join is added.
            StringBuilder sbIns = new StringBuilder();

            using ( DbConnection conn = DB.NewConnect() )
            {
                // The partner insert, the select and the cleanup delete all run in this one
                // transaction, so the select sees the inserted rows and the delete removes them
                // before the commit.
                DbTransaction tr = DB.BeginTrans( conn );

                if ( partners != null && partners.Length > 0 )
                {
                    using ( DbCommand comm = DB.GetCommand( tr ) )
                    {
                        // Oracle takes a multi-row INSERT ALL; for {"A","B"} the text becomes
                        // INSERT ALL INTO TMP_PARTNER(EDRPOU) VALUES('A') INTO TMP_PARTNER(EDRPOU)
                        // VALUES('B') SELECT * FROM DUAL.
                        if ( DB.DbKind == ZvitServerData.RDBMS.Oracle )
                        {
                            sbIns.AppendLine( "INSERT ALL" );

                            foreach ( string t in partners )
                                sbIns.AppendFormat( " INTO TMP_PARTNER(EDRPOU) VALUES('{0}') ", t?.Replace( "'", "''" ) );

                            sbIns.AppendLine( "SELECT * FROM DUAL" );
                        }
                        else
                        {
                            // Other databases get a single INSERT ... SELECT whose rows are joined
                            // with UNION ALL, e.g. SELECT 'A' FROM DUAL UNION ALL SELECT 'B' FROM
                            // DUAL.
                            sbIns.AppendLine( "INSERT INTO TMP_PARTNER(EDRPOU) " );

                            for ( int i = 0; i < partners.Length; i++ )
                            {
                                sbIns.AppendFormat( "SELECT '{0}' FROM DUAL", partners[i]?.Replace( "'", "''" ) );

                                // The separator is left off after the last element so the
                                // statement does not end in a dangling UNION ALL.
                                if ( i < partners.Length - 1 )
                                    sbIns.Append( " UNION ALL " );
                            }

                            sbIns.Append( ";" );
                        }   


                        // The statement is executed only when at least one partner was given;
                        // otherwise TMP_PARTNER is neither filled nor joined.
                        comm.CommandText = sbIns.ToString();
                        // An insert failure rolls back the transaction and is passed to the
                        // caller. With the partner join in place, only partners whose rows
                        // actually reached TMP_PARTNER can match.
                        try { comm.ExecuteNonQuery(); } catch( Exception ) { tr.Rollback(); throw; }
                    }
                }


                using ( DbCommand comm = DB.GetCommand( tr ) )
                {
                    StringBuilder strCmd = new StringBuilder();
                    // The limits are keyed by route; each GetCntErrSQL call below receives the
                    // whole dictionary.
                    Dictionary<RTFDocRoute, DFLimitXhgCodesSDocs> arrLimits = dfparams.GetLimits( idOrg );

                    #region SELECT-выборка
                    // The outer select takes the document type name from HBSDOC through alias S,
                    // which is joined after the derived table t is closed.
                    strCmd.Append( @"select ROUTE, SDOCTYPE,
                                S.NAME as SDOCNAME,
                                PEDRPOU as PTNEDRPOU, PNAME as PTNNAME, CNT, ERR" );
                    // For ROUTE above 1 the partner is the document's PEDRPOU and PNAME; for route
                    // 1 or lower the sender code PSNDEDRPOU is used and the name is a single
                    // space.
                    strCmd.AppendLine( @" from (
                            select R.ROUTE, 
                                    case when R.ROUTE > 1
                                        then R.PEDRPOU
                                        else R.PSNDEDRPOU
                                    end as PEDRPOU, 
                                    R.SDOCTYPE AS SDOCTYPE,
                                    case when R.ROUTE > 1
                                        then R.PNAME
                                        else ' '
                                    end as PNAME,
                                   count(*) as CNT, " );

                    // The arguments name the date, route, document type and exchange code
                    // expressions of this branch. An empty result means no ERR expression applies,
                    // and the constant max(0) keeps the column present with value 0 so all UNION
                    // ALL branches have the same shape.
                    string strExpCntErr = GetCntErrSQL( arrLimits, "R.DOCDATE", "R.ROUTE", "R.SDOCTYPE", "I.XCHGCODE", true );

                    if ( String.IsNullOrEmpty( strExpCntErr ) )
                        strCmd.AppendLine( " max( 0 ) as ERR " );
                    else
                    {
                        strCmd.AppendLine( strExpCntErr );

                        // ЗАПОЛНЯЕМ ПАРАМЕТРЫ ТЕКУЩЕЙ ДАТОЙ
                        if ( comm.Parameters.IndexOf( "CURDATE" ) < 0 )
                            DB.AddParamValue( comm, "CURDATE", DateTime.Now );
                    }

                    // strAccess holds the form-access clause and stays empty for administrators,
                    // who therefore see every form.
                    string strAccess = String.Empty;
                    bool isCommonAccess = false, isCorpAccess = false;

                    // For other users, a form passes only if at least one of the user's roles has
                    // no rdaccess row with restrictkind 1 for the document's CHARCODE.
                    if ( !CheckIsUserCDAdmin( idUser, tr ) )
                    {
                        // Нужно ли выводить в монитор документы по формам c ограничениями доступа
                        strAccess = String.Format( @" and exists( select null from rel_user_role_org rel_uro where 
                                                  iduser = :USERID and not exists( select null from rdaccess racc where racc.idrole = rel_uro.idrole
                                                                                                                   and r.charcode = racc.charcode
                                                                                                                   and racc.issystmpl >= 0 
                                                                                                                   and racc.restrictkind = {0} ) )",
                                                     1 );

                        // The two out flags decide whether the FJ1201002_MAIN and FJ1201202_MAIN
                        // branches are appended; administrators get both.
                        CheckIsDocsAccessible( idUser, conn, tr, out isCommonAccess, out isCorpAccess );
                    }
                    else
                        isCommonAccess = isCorpAccess = true;

                    // Only open processing rows qualify: non-card RDINPROC entries whose ROUTEEND
                    // is 0 or null, cards not in the trash, and the last version of each document.
                    // The listed CHARCODE values are excluded, and rows without a PEDRPOU are
                    // skipped.
                    strCmd.AppendLine( @"
                            from RDINPROC I
                            inner join CARD C on C.CODE = I.CARDCODE
                            inner join RDCARD R on R.CARDCODE = I.CARDCODE
                            left outer join RDXCHGROUTES RR on RR.CODE = I.XCHGCODE
                            where I.IDORG = :IDORG
                                  and I.ISCARD = 0
                                  and ( c.INTRASH IS NULL OR c.INTRASH = 0 )
                                  and COALESCE( I.ROUTEEND, 0 ) = 0
                                  and R.IDORG = :IDORG
                                  and R.PARTCODE = :PARTCODE
                                  and R.CHARCODE NOT IN ('DOGREMSO', 'SOLETTER', 'LETTER')
                                  and (R.ISLASTVER IS NULL or R.ISLASTVER > 0)
                                  and R.PEDRPOU is not null
                                  /*form-acc*/
                            group by R.ROUTE, 
                                     case when R.ROUTE > 1
                                        then R.PEDRPOU
                                        else R.PSNDEDRPOU
                                     end,
                                     R.SDOCTYPE,
                                     case when R.ROUTE > 1
                                        then R.PNAME
                                        else ' '
                                     end" );

                    // The marker is replaced with the access clause; for administrators it is
                    // replaced with nothing and the WHERE clause is unchanged.
                    strCmd.Replace( "/*form-acc*/", strAccess );

                    #region НК
                    if ( isCommonAccess )
                    {
                        // In this branch ROUTE is NAKL_TYPE + 1, so a null or 0 NAKL_TYPE gives
                        // route 1 and NAKL_TYPE 1 gives route 2. When XCHGCODE is 1, a fixed
                        // partner code and name are used. Otherwise the partner code is EDR_POK
                        // for a non-zero NAKL_TYPE and FIRM_EDRPOU for zero.
                        strCmd.AppendLine( @" union all
                           select
                            (COALESCE(FJ.NAKL_TYPE, 0) + 1) as ROUTE,
                            case RI.XCHGCODE
                                when 1 then '19355711'
                                else case when COALESCE(FJ.nakl_type, 0) <> 0
                                        then FJ.EDR_POK
                                        else FJ.FIRM_EDRPOU
                                     end
                            end as PEDRPOU,
                            cast( :NN_S_DOC_TYPE as integer ) as SDOCTYPE,
                            case RI.XCHGCODE
                              when 1 then 'Державна податкова служба'
                              else FJ.N3
                            end as PNAME,
                            count( * ) as CNT, " );

                        // Here the document date is FJ.N11 and the document type is the bound
                        // :NN_S_DOC_TYPE, so limits are matched against that constant type.
                        strExpCntErr = GetCntErrSQL( arrLimits, "FJ.N11", $"(COALESCE(FJ.NAKL_TYPE, 0) + 1)", ":NN_S_DOC_TYPE", "RI.XCHGCODE", true );

                        if ( String.IsNullOrEmpty( strExpCntErr ) )
                            strCmd.AppendLine( " max( 0 ) as ERR " );
                        else
                        {
                            strCmd.AppendLine( strExpCntErr );

                            if ( comm.Parameters.IndexOf( "CURDATE" ) < 0 )
                                DB.AddParamValue( comm, "CURDATE", DateTime.Now );
                        }

                        // Only rows with ISCARD = 1 are joined from RDINPROC here, unlike the card
                        // branch above, which uses ISCARD = 0 rows.
                        strCmd.AppendLine( @" 
                            from FJ1201002_MAIN FJ
                           inner join CARD C on C.CODE = FJ.CARDCODE
                           inner join RDINPROC RI on RI.CARDCODE = FJ.CARDCODE and RI.ISCARD = 1
                           left outer join RDXCHGROUTES RR on RR.CODE = RI.XCHGCODE
                           where
                            C.IDORG = :IDORG
                            and ( c.INTRASH IS NULL OR c.INTRASH = 0 )
                            and COALESCE( RI.ROUTEEND, 0 ) = 0
                            and ( case when COALESCE(FJ.nakl_type, 0) <> 0
                                     then FJ.EDR_POK
                                     else FJ.FIRM_EDRPOU
                                  end ) is not null
                            group by (COALESCE(FJ.NAKL_TYPE, 0) + 1),
                                     case RI.XCHGCODE
                                        when 1 then '19355711'
                                        else case when COALESCE(FJ.nakl_type, 0) <> 0
                                                then FJ.EDR_POK
                                                else FJ.FIRM_EDRPOU
                                             end
                                     end,
                                     cast( :NN_S_DOC_TYPE as integer ),
                                     case RI.XCHGCODE
                                        when 1 then 'Державна податкова служба'
                                        else FJ.N3
                                     end" );
                    }
                    #endregion НК

                    #region ДПА
                    // This branch mirrors the previous one over FJ1201202_MAIN. It dates rows by
                    // FJ.N15 and uses the :NNDOD2_S_DOC_TYPE type code.
                    if ( isCorpAccess )
                    {
                        strCmd.AppendLine( @" union all
                           select
                            (COALESCE(FJ.NAKL_TYPE, 0) + 1) as ROUTE,
                            case RI.XCHGCODE
                                when 1 then '19355711'
                                else case when COALESCE(FJ.nakl_type, 0) <> 0
                                        then FJ.EDR_POK
                                        else FJ.FIRM_EDRPOU
                                     end
                            end as PEDRPOU,
                            cast( :NNDOD2_S_DOC_TYPE as integer ) as SDOCTYPE,
                            case RI.XCHGCODE
                              when 1 then 'Державна податкова служба'
                              else FJ.N3
                            end as PNAME,
                            count( * ) as CNT, " );

                        strExpCntErr = GetCntErrSQL( arrLimits, "FJ.N15", $"(COALESCE(FJ.NAKL_TYPE, 0) + 1)", ":NNDOD2_S_DOC_TYPE", "RI.XCHGCODE", true );

                        if ( String.IsNullOrEmpty( strExpCntErr ) )
                            strCmd.AppendLine( " max( 0 ) as ERR " );
                        else
                        {
                            strCmd.AppendLine( strExpCntErr );

                            if ( comm.Parameters.IndexOf( "CURDATE" ) < 0 )
                                DB.AddParamValue( comm, "CURDATE", DateTime.Now );
                        }

                        strCmd.AppendLine( @" 
                            from FJ1201202_MAIN FJ
                           inner join CARD C on C.CODE = FJ.CARDCODE
                           inner join RDINPROC RI on RI.CARDCODE = FJ.CARDCODE and RI.ISCARD = 1
                           left outer join RDXCHGROUTES RR on RR.CODE = RI.XCHGCODE
                           where
                            C.IDORG = :IDORG
                            and ( c.INTRASH IS NULL OR c.INTRASH = 0 )
                            and COALESCE( RI.ROUTEEND, 0 ) = 0
                            and ( case when COALESCE(FJ.nakl_type, 0) <> 0
                                     then FJ.EDR_POK
                                     else FJ.FIRM_EDRPOU
                                  end ) is not null
                            group by (COALESCE(FJ.NAKL_TYPE, 0) + 1),
                                     case RI.XCHGCODE
                                        when 1 then '19355711'
                                        else case when COALESCE(FJ.nakl_type, 0) <> 0
                                                then FJ.EDR_POK
                                                else FJ.FIRM_EDRPOU
                                             end
                                     end,
                                     cast( :NNDOD2_S_DOC_TYPE as integer ),
                                     case RI.XCHGCODE
                                        when 1 then 'Державна податкова служба'
                                        else FJ.N3
                                     end" );
                    }
                    #endregion ДПА

                    // The inner join to HBSDOC drops any grouped row whose SDOCTYPE has no HBSDOC
                    // entry.
                    strCmd.AppendLine( @" ) t
                        inner join HBSDOC S on S.CODE = t.SDOCTYPE");

                    // Partner filtering is a join against TMP_PARTNER, so only groups whose
                    // partner code equals an inserted code remain.
                    if( sbIns.Length > 0 )
                        strCmd.AppendLine( $"inner join TMP_PARTNER on t.PEDRPOU = TMP_PARTNER.EDRPOU " );

                    strCmd.AppendLine( "order by ROUTE, PEDRPOU, SDOCTYPE " );
                    #endregion SELECT-выборка

                    comm.CommandText = strCmd.ToString();

                    // IDORG is referenced several times in the text but bound once by name.
                    DB.AddParamValue( comm, "IDORG", idOrg );
                    // PARTCODE filters RDCARD.PARTCODE in the card branch only.
                    DB.AddParamValue( comm, "PARTCODE", 7 );
                    // These two values are the SDOCTYPE codes emitted by the two FJ branches. They
                    // are also passed to GetCntErrSQL through the parameter names.
                    DB.AddParamValue( comm, "NN_S_DOC_TYPE", 10100 );
                    DB.AddParamValue( comm, "NNDOD2_S_DOC_TYPE", 10101 );
                    // USERID is bound only when the access clause that references it is in the
                    // text.
                    if ( strAccess.Length > 0 )
                        DB.AddParamValue( comm, "USERID", idUser );
                    try
                    {
                        // Load is called after all parameters are bound; rows read before a
                        // failure may remain in the table that is returned.
                        using ( DbDataReader rdr = comm.ExecuteReader() )
                            ptnst.Load( rdr );

                        // очищаем контрагентов
                        comm.CommandText = "DELETE FROM TMP_PARTNER";
                        // The delete has no parameters, so the select's bindings are cleared
                        // before the command is reused.
                        comm.Parameters.Clear();
                        comm.ExecuteNonQuery();

                        // Committing after the delete leaves TMP_PARTNER empty for the next call
                        // on any connection that shares it.
                        tr.Commit();
                    }
                    catch ( Exception )
                    {
                        // Rolling back also undoes the partner insert, so TMP_PARTNER is left
                        // empty on this path as well.
                        tr.Rollback();
                        return ptnst;
                    }
                    finally
                    {
                        // The transaction is disposed here because it is not wrapped in a using
                        // block.
                        tr.Dispose();
                    }
                }
            }

            return ptnst;
        }

        /// <summary>
        /// Returns document counts for one organisation from RDCARD, FJ1201002_MAIN and
        /// FJ1201202_MAIN, split by status group (RSTSTT), route, day and month. In day mode the
        /// range is startDate inclusive to endDate exclusive. Otherwise it runs one year from
        /// startDate and endDate is ignored. A query failure returns the table as it stands instead
        /// of throwing.
        /// </summary>
        public DS.DFDocsDS.RSTCOUNTDataTable GetMonthReportData( DateTime startDate, DateTime endDate, long idOrg, bool isModeByDay )
        {
            DS.DFDocsDS.RSTCOUNTDataTable repdata = new DS.DFDocsDS.RSTCOUNTDataTable();
            using ( DbConnection conn = DB.NewConnect() )
            {
                using ( DbCommand comm = DB.GetCommand( conn ) )
                {
                    // RSTSTT groups SENDSTT values: 20 gives 1; 10, 16 and 4 give 2; any other
                    // value, null included, gives 3. For example, a card with SENDSTT 16 is
                    // counted under RSTSTT 2.
                    StringBuilder cmd = new StringBuilder( @"
                        SELECT SUM( t.CNT ) AS CNT, t.RSTSTT, t.ROUTE, t.PDAY, t.PMONTH FROM (
                            select count(*) as CNT,
                                  ( case c.SENDSTT
                                            when 20 then 1
                                            when 10 then 2
                                            when 16 then 2
                                            when 4 then 2
                                            else 3 end ) as RSTSTT,
                                  RC.ROUTE AS ROUTE,
                                  EXTRACT( DAY FROM RC.DOCDATE ) AS PDAY,
                                  EXTRACT( MONTH FROM RC.DOCDATE ) AS PMONTH 
                             from RDCARD RC inner join CARD c on c.code = rc.cardcode where
                                c.IDORG = :IDORG " );

                    cmd.AppendLine( " AND RC.DOCDATE >= :STARTDATE " );

                    // Outside day mode, the upper bound is startDate plus one year in the syntax
                    // of each database. If DbKind is none of the three listed kinds, no upper
                    // bound is appended.
                    if ( isModeByDay )
                        cmd.AppendLine( " AND RC.DOCDATE < :ENDDATE " );
                    else
                    {
                        if ( DB.DbKind == ZvitServerData.RDBMS.DB2 )
                            cmd.AppendLine( " AND RC.DOCDATE < DATEADD( YEAR, 1, :STARTDATE ) " );
                        else if ( DB.DbKind == ZvitServerData.RDBMS.Oracle )
                            cmd.AppendLine( " AND RC.DOCDATE < add_months( :STARTDATE, 12 ) " );
                        else if ( DB.DbKind == ZvitServerData.RDBMS.Postgre )
                            cmd.AppendLine( " AND RC.DOCDATE < :STARTDATE + interval '1 year' " );
                    }

                    // The inner grouping is by full DOCDATE, so several inner rows can share a
                    // day; the outer SUM combines them.
                    cmd.AppendLine( " group by c.SENDSTT, RC.ROUTE, RC.DOCDATE " );

                    
                    // For the FJ tables, SEND_PERSON 6 or 12 gives 1. SEND_PERSON 5 or 3, or
                    // SEND_DPA 11, gives 2. Anything else gives 3. The first matching WHEN wins,
                    // so SEND_PERSON 6 with SEND_DPA 11 is 1.
                    cmd.AppendLine( @" union all
                            select count(*) CNT,
                                (   case
                                        when fj.send_person = 6 or fj.send_person = 12 then 1
                                        when fj.send_person = 5 or fj.send_person = 3 or fj.send_dpa = 11 then 2
                                        else 3
                                    end ) as RSTSTT,
                                  ( COALESCE( FJ.NAKL_TYPE, 0 ) + 1 ) AS ROUTE,
                                 EXTRACT( DAY FROM FJ.N11 ) AS PDAY,
                                 EXTRACT( MONTH FROM FJ.N11 ) AS PMONTH
                             from FJ1201002_MAIN FJ INNER JOIN CARD C ON C.CODE = FJ.CARDCODE
                              where c.IDORG = :IDORG " );

                    // This branch is dated by FJ.N11, and the next branch by FJ.N15, with the same
                    // range rules as the RDCARD branch.
                    cmd.AppendLine( " AND FJ.N11 >= :STARTDATE " );

                    if ( isModeByDay )
                        cmd.AppendLine( " AND FJ.N11 < :ENDDATE " );
                    else
                    {
                        if ( DB.DbKind == ZvitServerData.RDBMS.DB2 )
                            cmd.AppendLine( " AND FJ.N11 < DATEADD( YEAR, 1, :STARTDATE ) " );
                        else if ( DB.DbKind == ZvitServerData.RDBMS.Oracle )
                            cmd.AppendLine( " AND FJ.N11 < add_months( :STARTDATE, 12 ) " );
                        else if ( DB.DbKind == ZvitServerData.RDBMS.Postgre )
                            cmd.AppendLine( " AND FJ.N11 < :STARTDATE + interval '1 year' " );
                    }

                    // Grouping uses the raw columns behind the RSTSTT and ROUTE expressions, so
                    // rows with equal results may appear separately until the outer SUM merges
                    // them.
                    cmd.AppendLine( " group by FJ.SEND_PERSON, FJ.SEND_DPA, FJ.NAKL_TYPE, FJ.N11 " );

                    
                    cmd.AppendLine( @" union all
                            select count(*) CNT,
                                  ( case
                                            when fj.send_person = 6 or fj.send_person = 12 then 1
                                            when fj.send_person = 5 or fj.send_person = 3 or fj.send_dpa = 11 then 2
                                            else 3
                                    end ) as RSTSTT,
                                    ( COALESCE( FJ.NAKL_TYPE, 0 ) + 1 ) AS ROUTE,
                                    EXTRACT( DAY FROM FJ.N15 ) AS PDAY,
                                    EXTRACT( MONTH FROM FJ.N15 ) AS PMONTH
                                from FJ1201202_MAIN FJ INNER JOIN CARD C ON C.CODE = FJ.CARDCODE
                                where c.IDORG = :IDORG " );

                    cmd.AppendLine( " AND FJ.N15 >= :STARTDATE " );

                    if ( isModeByDay )
                        cmd.AppendLine( " AND FJ.N15 < :ENDDATE " );
                    else
                    {
                        if ( DB.DbKind == ZvitServerData.RDBMS.DB2 )
                            cmd.AppendLine( " AND FJ.N15 < DATEADD( YEAR, 1, :STARTDATE ) " );
                        else if ( DB.DbKind == ZvitServerData.RDBMS.Oracle )
                            cmd.AppendLine( " AND FJ.N15 < add_months( :STARTDATE, 12 ) " );
                        else if ( DB.DbKind == ZvitServerData.RDBMS.Postgre )
                            cmd.AppendLine( " AND FJ.N15 < :STARTDATE + interval '1 year' " );
                    }

                    cmd.AppendLine( " group by FJ.SEND_PERSON, FJ.SEND_DPA, FJ.NAKL_TYPE, FJ.N15 " );



                    // The chosen column is followed by RSTSTT, ROUTE, PDAY and PMONTH in both
                    // modes, so every outer row is split by both day and month.
                    cmd.AppendLine( $" ) t GROUP BY {( isModeByDay ? "PDAY" : "PMONTH" )}" );

                    cmd.AppendLine( ", t.RSTSTT, t.ROUTE, t.PDAY, t.PMONTH " );

                    comm.CommandText = cmd.ToString();

                    // STARTDATE is bound in both modes; ENDDATE only in day mode, where the text
                    // refers to it.
                    DB.AddParamValue( comm, "STARTDATE", startDate );
                    DB.AddParamValue( comm, "IDORG", idOrg );

                    if ( isModeByDay )
                        DB.AddParamValue( comm, "ENDDATE", endDate );

                    try
                    {
                        using ( DbDataReader rdr = comm.ExecuteReader() )
                            repdata.Load( rdr );
                    }
                    catch ( Exception )
                    {
                        // On any exception the method returns the table as it stands, possibly
                        // empty, so callers cannot tell a failure from no data.
                        return repdata;
                    }
                }
            }

            return repdata;
        }

        /// <summary>
        /// Returns document counts for one organisation between startDate and endDate, inclusive of
        /// the whole end day. Counts are grouped by document type, a derived processing STATE,
        /// whether an open processing row exists, whether the time limit is exceeded, and route.
        /// Unlike the other report, exceptions from the query propagate to the caller.
        /// </summary>
        public DS.DFDocsDS.REPCOUNTSDataTable GetPeriodReportData( long idOrg, DateTime startDate, DateTime endDate )
        {
            DS.DFDocsDS.REPCOUNTSDataTable repdata = new DS.DFDocsDS.REPCOUNTSDataTable();
            using ( DbConnection conn = DB.NewConnect() )
            {
                using ( DbCommand comm = DB.GetCommand( conn ) )
                {
                    string proc_interval;
                    // proc_interval is the number of whole hours from i.pointentered to :cur_time.
                    // The non-DB2 form subtracts the two dates in days and multiplies by 24; for
                    // example, 1.5 days becomes 36 hours, and ERR is 1 if that exceeds
                    // lim.timelimit.
                    if ( DB.DbKind == ZvitServerData.RDBMS.DB2 )
                        proc_interval = " datediff( hour from i.pointentered to :cur_time )";
                    else
                        proc_interval = " trunc( ( cast( :cur_time as date ) - cast( i.pointentered as date ) ) * 24 ) ";

                    // ERR is 0 when no RDDOCXCHGLIM row matches the left join, because comparing
                    // with a null timelimit is not true. STATE for RDCARD rows depends on route.
                    // On route 1, an open RDINPROC row gives 1; otherwise SENDSTT 20 gives 2,
                    // SENDSTT 10 or 16 gives 3, and anything else gives 1. On other routes, no
                    // open RDINPROC row gives 10. Route-2 cards with SENDSTT 14 are reported as
                    // route 1. In the FJ branches, a NAKL_TYPE of 0 whose SENDSTT matches none of
                    // the listed values produces a null STATE, because that CASE has no ELSE.
                    comm.CommandText = (@"select count(*) as CNT, t.SDOCTYPE, t.STATE, t.ISINPROC, t.ERR, t.ROUTE from (
                        select 
                            (case rc.route
                                when 1 then
                                    case when i.cardcode is not null then 1
                                        else case c.sendstt
                                            when 20 then 2
                                            when 10 then 3
                                            when 16 then 3
                                            else 1
                                        end
                                    end
                                else case
                                        when not exists(select * from rdinproc ri where ri.cardcode = c.code and coalesce(ri.routeend, 0)=0) then 10
                                        when ( c.sendstt >= 0 and c.sendstt <= 3 ) 
                                                or c.sendstt = 12 or c.sendstt = 24 or 
                                                ( c.sendstt >= 38 and c.sendstt <= 42 ) then 7
                                        when c.sendstt = 20 then 2
                                        when c.sendstt = 10 or c.sendstt = 16 then 3
                                        when c.sendstt = 4 or c.sendstt = 19 or c.sendstt = 6 then 5
                                        else 1
                                        end
                                end) as STATE,
                                (case when i.xchgcode is not null then 1 else 0 end ) AS ISINPROC,
                                (case when /*proc_interval*/ > lim.timelimit then 1 else 0 end ) AS ERR,
                                rc.sdoctype as SDOCTYPE,
                                ( CASE WHEN rc.ROUTE = 2 AND c.SENDSTT = 14 THEN 1 else COALESCE(RC.ROUTE, 1) end ) AS ROUTE
    
                            from RDCARD rc inner join CARD c on RC.CARDCODE = c.code
                            left join RDINPROC i on i.cardcode = rc.cardcode and COALESCE( i.routeend, 0 ) = 0
                            left join RDDOCXCHGLIM lim
                                on i.xchgcode = lim.xchgcode
                                    and rc.sdoctype = lim.sdoctype
                                    and coalesce(lim.haslimit, 0) <> 0
                                    and lim.idorg = :idOrg
                            where rc.idorg = :idOrg and
                                  rc.docdate >= :STARTDATE and 
                                  rc.docdate < :ENDDATE and 
                                  coalesce( c.INTRASH, 0 ) = 0 and
                                  (rc.ISLASTVER IS NULL or rc.ISLASTVER > 0) and 
                                  rc.CHARCODE NOT IN ('DOGREMSO', 'SOLETTER', 'LETTER', '15', '16', '104', '106', '160', 'Reg_15', 'Reg_16')
                        union all
                        select
                            (case COALESCE(fj.nakl_type, 0)
                                when 0 then
                                    case
                                        when i.cardcode is not null or c.sendstt = 14
                                            or c.sendstt >= 0 and c.sendstt <= 3 then 1
                                        when c.sendstt = 20 or c.sendstt = 15  then 2
                                        when c.sendstt = 10 or c.sendstt  = 16 then 3
                                    end
                                else
                                    case    when not exists(select * from rdinproc ri where ri.cardcode = c.code and coalesce(ri.routeend, 0) = 0) then 10
                                            when fj.send_person = 3 or fj.send_person = 4 then 5
                                            when fj.send_dpa = 9 or fj.send_dpa = 10 then 4                                           
                                            when fj.send_person = 5 and ( fj.send_dpa is null or i.xchgmode = 1 ) then 3
                                            when fj.send_dpa = 11 and ( fj.send_person is null or i.xchgmode = 0 ) then 6
                                            when ( c.sendstt >= 0 and c.sendstt <= 3 ) 
                                                   or c.sendstt = 12 or c.sendstt = 24 or 
                                                   ( c.sendstt >= 38 and c.sendstt <= 42 ) then
                                                            case i.xchgcode
                                                                when 0 then 7
                                                                when 1 then 8
                                                                else 7
                                                            end
                                    end
                                end) as STATE,
                            (case when i.xchgcode is not null then 1 else 0 end ) AS ISINPROC,
                            (case when /*proc_interval*/ > lim.timelimit then 1 else 0 end ) AS ERR,
                            cast(:NNSDOC as integer ) as SDOCTYPE,
                            (COALESCE(FJ.NAKL_TYPE, 0)+1) AS ROUTE
                            from FJ1201002_MAIN fj inner join CARD c on fj.cardcode = c.code
                            left join RDINPROC i on i.cardcode = fj.cardcode and coalesce(i.routeend, 0) = 0
                            left join RDDOCXCHGLIM lim
                                on i.xchgcode = lim.xchgcode
                                    and :NNSDOC = lim.sdoctype
                                    and coalesce(lim.haslimit, 0) <> 0
                                    and lim.idorg = :idOrg
                            where fj.idorg = :idOrg and fj.n11 >= :STARTDATE and fj.n11 < :ENDDATE and coalesce( c.INTRASH, 0 ) = 0 
                        union all
                        select
                            (case COALESCE(fj.nakl_type, 0)
                                when 0 then
                                    case
                                        when i.cardcode is not null or c.sendstt = 14 or c.sendstt >= 0 and c.sendstt <= 3 then 1
                                        when c.sendstt = 20 or c.sendstt = 15  then 2
                                        when c.sendstt = 10 or c.sendstt  = 16 then 3
                                    end
                                else
                                    case 
                                            when not exists(select * from rdinproc ri where ri.cardcode = c.code and coalesce(ri.routeend, 0) = 0) then 10
                                            when fj.send_person = 3 or fj.send_person = 4 then 5
                                            when fj.send_dpa = 9 or fj.send_dpa = 10 then 4
                                            when fj.send_person = 5 and ( fj.send_dpa is null or i.xchgmode = 1 ) then 3
                                            when fj.send_dpa = 11 and ( fj.send_person is null or i.xchgmode = 0  ) then 6
                                            when ( c.sendstt >= 0 and c.sendstt <= 3 ) 
                                                    or c.sendstt = 12 or c.sendstt = 24 or
                                                    ( c.sendstt >= 38 and c.sendstt <= 42 ) then
                                                                case i.xchgcode
                                                                    when 0 then 7
                                                                    when 1 then 8
                                                                    else 7
                                                                end
                                    end
                                end) as STATE,
                            (case when i.xchgcode is not null then 1 else 0 end ) AS ISINPROC,
                            (case when /*proc_interval*/ > lim.timelimit then 1 else 0 end ) AS ERR,
                            cast(:DOD2SDOC as integer) as SDOCTYPE,
                            (COALESCE(FJ.NAKL_TYPE, 0)+1) AS ROUTE
                            from FJ1201202_MAIN fj inner join CARD c on fj.cardcode = c.code
                            left join RDINPROC i on i.cardcode = fj.cardcode and coalesce(i.routeend, 0) = 0
                            left join RDDOCXCHGLIM lim
                                on i.xchgcode = lim.xchgcode
                                    and :DOD2SDOC = lim.sdoctype
                                    and coalesce(lim.haslimit, 0) <> 0
                                    and lim.idorg = :idOrg
                            where fj.idorg = :idOrg and fj.n15 >= :STARTDATE and fj.n15 < :ENDDATE and coalesce( c.INTRASH, 0 ) = 0 
                        ) t group by t.SDOCTYPE, t.STATE, t.ISINPROC, t.ERR, t.ROUTE").Replace("/*proc_interval*/", proc_interval);

                    // These are the constant SDOCTYPE values reported by the two FJ branches. The
                    // same parameters also select the matching RDDOCXCHGLIM rows.
                    DB.AddParamValue( comm, "NNSDOC", 10100 );
                    DB.AddParamValue( comm, "DOD2SDOC", 10101 );
                    DB.AddParamValue( comm, "idOrg", idOrg );
                    DB.AddParamValue( comm, "STARTDATE", startDate );
                    // Adding a day makes the exclusive bound the start of the day after endDate,
                    // so documents dated at any time on endDate are counted.
                    DB.AddParamValue( comm, "ENDDATE", endDate.AddDays( 1 ) );
                    // cur_time is the server clock when the command is built. Every row's elapsed
                    // hours are measured against that one instant.
                    DB.AddParamValue( comm, "cur_time", DateTime.Now );

                    using ( DbDataReader rdr = comm.ExecuteReader() )
                        repdata.Load( rdr );
                }
            }

            return repdata;
        }

        /// <summary>
        /// Returns the distinct partner codes listed in RDCMPLPARTS for one organisation, each with
        /// the partner name from HBPARTNER. The name is matched through the organisation's partner
        /// group, and the code is compared with HP.NUM.
        /// </summary>
        public DS.DFDocsDS.PTNOPERSDataTable GetMonCmplPtns( long idOrg, long idUser )
        {
            DS.DFDocsDS.PTNOPERSDataTable ptncomp = new DS.DFDocsDS.PTNOPERSDataTable();
            using ( DbConnection conn = DB.NewConnect() )
            {
                // The command comes from the connection directly with no transaction, since this
                // method only reads.
                using ( DbCommand comm = conn.CreateCommand() )
                {
                    // DISTINCT removes duplicates that arise when a partner code appears in
                    // several RDCMPLPARTS rows or matches in more than one group. Codes with no
                    // HBPARTNER entry are dropped by the inner join.
                    comm.CommandText = @"select distinct RP.PTNEDRPOU PTNEDRPOU, HP.NAME PTNNAME
                          from RDCMPLPARTS RP
                          left outer join HBPARTNERGRP HG on HG.IDORG = RP.IDORG
                          inner join HBPARTNER HP on HP.IDPARTNERGRP = hg.CODE and HP.NUM = RP.PTNEDRPOU
                          where RP.IDORG = :IDORG";
                    DB.AddParamValue( comm, "IDORG", idOrg );

                    using ( DbDataReader rdr = comm.ExecuteReader() )
                        ptncomp.Load( rdr );
                }
            }

            return ptncomp;
        }
    }
}
