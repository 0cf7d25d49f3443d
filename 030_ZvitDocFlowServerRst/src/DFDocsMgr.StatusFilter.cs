/*
 * Turns the status groups of a registry search into a SQL condition fragment, and also supplies a
 * cached lookup of document status descriptions and a summary query for completed registries of
 * one organisation. GetStatusesFilter builds one parenthesised condition per status group in a
 * reused buffer, joins the groups with OR and puts AND in front of the whole, so the result can
 * follow an existing WHERE clause that uses the aliases C, RC and FJ. The isForPrimary flag
 * switches between two forms: primary mode checks send statuses per document type through a CASE
 * expression and leaves out the person-status, unregistered and exchange-code conditions, while
 * the other mode writes those. GetGalsaRixSummaries fills a parameter object, passes it to
 * GetGalsaRix and keeps only the summaries part of its result.
 */
using NPOI.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZvData;
using ZvitInterface;
using ZvitInterface.DocFlow;
using ZvitInterface.RTFDoc;
using ZvitServerData;
using ZvitDocFlowInterface;
using ZvitDocFlowInterface.Rst;
using MELVILIA.Config;
using MELVILIA;

namespace ZvitDocFlowServer.Rst
{
    partial class DFDocsMgr : MarshalByRefObject
        , IDFDocs
    {
        #region Doc - Rst

        /// <summary>
        /// Returns null when there are no groups, but an empty string when groups exist and none of
        /// them produced text, so callers see two different "no filter" values. Every value is
        /// written as the integer cast of its enum, so the SQL depends on the enum numbering.
        /// </summary>
        private string GetStatusesFilter( DFDocSeekRstParams rstParams, bool isForPrimary)
        {
            if( rstParams.StatusGroups == null 
                || rstParams.StatusGroups.Count == 0 )
            {
                return null;
            }

            StringBuilder sb = new StringBuilder();
            StringBuilder sbIndex = new StringBuilder();

            foreach( DFStatusGroup stg in rstParams.StatusGroups )
            {
                // In primary mode a group that names any of these four invoice statuses is dropped
                // entirely and adds nothing to the OR list.
                if( isForPrimary && stg.NaklStatuses != null 
                    && ( stg.NaklStatuses.Contains( NaklStatus.NeedToProlong )
                    || stg.NaklStatuses.Contains( NaklStatus.NeedToSign )
                    || stg.NaklStatuses.Contains( NaklStatus.ProlongationSended )
                    || stg.NaklStatuses.Contains( NaklStatus.UnregisteredInDpa ) ) )
                {
                    continue;
                }

                if( stg.DocTypeStatuses != null && stg.DocTypeStatuses.Count > 0 )
                {
                    if( isForPrimary )
                    {
                        // Writes one WHEN branch per concrete document type, in the dictionary's
                        // enumeration order; SdUnknown is handled after the loop as a
                        // type-independent test, and SdNakl is not used in primary mode. Types
                        // with an empty status list are skipped, so they never open the CASE.
                        foreach( var kv in stg.DocTypeStatuses )
                        {
                            if( kv.Key == SDoc.SdUnknown || kv.Key == SDoc.SdNakl )
                            {
                                continue;
                            }

                            if( kv.Value.Count == 0 )
                            {
                                continue;
                            }

                            // Only the first branch written opens the CASE, so an empty sbIndex
                            // here means no branch has been emitted yet for this group.
                            if( sbIndex.Length == 0 )
                            {
                                sbIndex.Append( " ( CASE " );
                            }

                            StringBuilder sbDocTypeStt = 
                                new StringBuilder( " C.SENDSTT IN ( " );

                            for (int i = 0; i < kv.Value.Count; i++)
                            {
                                if( i > 0 )
                                {
                                    sbDocTypeStt.Append(",");
                                }
                                sbDocTypeStt.Append( (int)kv.Value[i] );
                            }
                            sbDocTypeStt.Append( ") " );
                            
                            // Example: a type that casts to 5 with statuses casting to 1 and 2
                            // adds "WHEN RC.SDOCTYPE = 5 AND  C.SENDSTT IN ( 1,2)  THEN 1".
                            sbIndex.AppendFormat( "WHEN RC.SDOCTYPE = {0} AND {1} THEN 1 \n", (int)kv.Key, sbDocTypeStt );
                        }

                        List<DocSendStt> lstZdocStt;
                        // An SdUnknown entry becomes a second send-status test that applies to
                        // every type and is ANDed after the CASE. The open CASE is closed with
                        // ELSE 0 END first, so rows of a listed type must pass both tests, and
                        // rows of unlisted types fail the CASE.
                        if (stg.DocTypeStatuses.TryGetValue(SDoc.SdUnknown, out lstZdocStt))
                        {
                            StringBuilder sbDocTypeStt =
                              new StringBuilder(" C.SENDSTT IN ( ");

                            for (int i = 0; i < lstZdocStt.Count; i++)
                            {
                                if (i > 0)
                                {
                                    sbDocTypeStt.Append(",");
                                }
                                sbDocTypeStt.Append((int)lstZdocStt[i]);
                            }
                            sbDocTypeStt.Append(")");

                            if (sbIndex.Length > 0)
                            {
                                sbIndex.Append( "ELSE 0 END" );
                                sbIndex.Append( ") = 1 AND " );
                            }
                            sbIndex.AppendFormat("( CASE WHEN {0} THEN 1 ELSE 0 END ", sbDocTypeStt);
                            sbIndex.Append(" ) = 1 \n");
                        }
                        else if( sbIndex.Length == 0 )
                        {
                            // With neither typed branches nor an SdUnknown entry, the group still
                            // gets the literal " NULL = NULL " text, so sbIndex is no longer empty
                            // and later conditions are joined to it with AND.
                            sbIndex.Append(" NULL = NULL ");
                        }
                        else
                        {
                            // Closes the CASE opened above; a row whose type has no branch falls
                            // to ELSE 0 and is excluded by the "= 1" test.
                            sbIndex.Append( "ELSE 0 END" );
                            sbIndex.Append( ") = 1\n" );
                        }
                    }
                    else
                    {
                        // Outside primary mode only one list is used: the SdNakl list, or the
                        // SdUnknown list when there is no SdNakl key. The other document types are
                        // ignored.
                        List<DocSendStt> lstDocSendStt;

                        if( !stg.DocTypeStatuses.TryGetValue( SDoc.SdNakl, out lstDocSendStt ) )
                        {
                            stg.DocTypeStatuses.TryGetValue(SDoc.SdUnknown, out lstDocSendStt);
                        }

                        if( lstDocSendStt == null || lstDocSendStt.Count == 0 )
                        {
                            sbIndex.Append(" NULL = NULL ");
                        }
                        else
                        {
                            sbIndex.Append(" C.SENDSTT IN ( ");
                            for (int i = 0; i < lstDocSendStt.Count; i++)
                            {
                                if (i > 0)
                                {
                                    sbIndex.Append(",");
                                }
                                sbIndex.Append((int)lstDocSendStt[i]);
                            }
                            sbIndex.Append(") ");
                        }
                    }
                }                

                // " AND " is added before STATUS when the doc-type part already wrote text.
                if( stg.Statuses != null && stg.Statuses.Count > 0 )
                // in the zdoc
                {
                    if( sbIndex.Length > 0 )
                    {
                        sbIndex.Append( " AND " );
                    }
                    // AppendLine puts a line break after the opening parenthesis, and the values
                    // follow as a comma list; statuses casting to 3 and 4 give " C.STATUS IN ( ",
                    // a newline, then "3,4)".
                    sbIndex.AppendLine( " C.STATUS IN ( " );

                    for( int i = 0; i < stg.Statuses.Count; i++ )
                    {
                        if( i > 0 )
                        {
                            sbIndex.Append(",");
                        }
                        sbIndex.Append( (int)stg.Statuses[i] );
                    }
                    sbIndex.Append( ")" );
                }

                if( stg.SendStts != null && stg.SendStts.Count > 0 )
                // in the zdoc
                {
                    if( sbIndex.Length > 0 )
                    {
                        sbIndex.Append( " AND " );
                    }
                    // Same shape as the STATUS list but on C.SENDSTT. It is ANDed even when a
                    // doc-type part already tested C.SENDSTT, so both tests must hold.
                    sbIndex.AppendLine( " C.SENDSTT IN ( " );

                    for( int i = 0; i < stg.SendStts.Count; i++ )
                    {
                        if( i > 0 )
                        {
                            sbIndex.Append(",");
                        }
                        sbIndex.Append( (int)stg.SendStts[i] );
                    }
                    sbIndex.Append( ")" );
                }

                // Invoice statuses are split into two lists in one pass: the four person statuses
                // go to FJ.SEND_PERSON and every other value goes to FJ.SEND_DPA. Each builder
                // writes its opening text on its first value and a comma before each later one;
                // the closing parenthesis is added only when the list is written.
                StringBuilder sbPersonNaklStt = new StringBuilder();
                StringBuilder sbDpaNaklStt = new StringBuilder();

                if( stg.NaklStatuses != null && stg.NaklStatuses.Count > 0 )
                {
                    for( int i=0; i < stg.NaklStatuses.Count; i++ )
                    {
                        NaklStatus s = stg.NaklStatuses[i];

                        bool isPersonStatus = 
                            s == NaklStatus.InPersonPrimarySended
                            || s == NaklStatus.InPersonSigned
                            || s == NaklStatus.PersonPrimarySended
                            || s == NaklStatus.PersonSigned;
                        
                        if( isPersonStatus )
                        {
                            if( sbPersonNaklStt.Length == 0 )
                            {
                                sbPersonNaklStt.Append( " FJ.SEND_PERSON IN ( " );
                            }
                            else
                            {
                                sbPersonNaklStt.Append( "," );
                            }
                        }
                        else if( sbDpaNaklStt.Length == 0 )
                        {
                            sbDpaNaklStt.Append( " FJ.SEND_DPA IN ( " );
                        }
                        else
                        {
                            sbDpaNaklStt.Append( "," );
                        }
                        (
                          isPersonStatus ? 
                          sbPersonNaklStt : sbDpaNaklStt
                        ).Append( (int)stg.NaklStatuses[i] );
                    }

                    // Outside primary mode a person list replaces the group's condition with
                    // "(person list OR ( COALESCE( FJ.NAKL_TYPE, 0 ) = 0 AND earlier conditions )
                    // )". The earlier conditions then apply only to rows whose NAKL_TYPE is 0 or
                    // null.
                    if (sbPersonNaklStt.Length > 0 && !isForPrimary)
                    {
                        string strIndex = sbIndex.ToString();
                        sbIndex.Length = 0;

                        // With no earlier conditions the person list is written alone, without the
                        // OR branch.
                        if (strIndex.Length > 0)
                        {
                            sbIndex.Append("(");
                        }

                        sbPersonNaklStt.Append(")");
                        sbIndex.Append(sbPersonNaklStt);

                        if (strIndex.Length > 0)
                        {
                            sbIndex.AppendFormat(" OR ( COALESCE( FJ.NAKL_TYPE, 0 ) = 0 AND {0} ) ", strIndex);
                            sbIndex.Append(")");
                        }
                    }

                    // The DPA list is ANDed after any person wrapping, so it limits both branches
                    // of that OR.
                    if( sbDpaNaklStt.Length > 0 )
                    {
                        if( sbIndex.Length > 0 )
                        {
                            sbIndex.Append( " AND " );
                        }
                        sbDpaNaklStt.Append(")");

                        sbIndex.Append( sbDpaNaklStt );
                    }
                }

                // Applies only outside primary mode. COALESCE turns a null FJ.SEND_DPA into 0, so
                // those rows pass the "<> 12" test instead of being dropped by a null comparison.
                if (!isForPrimary && stg.UnregisteredInDpa) /// ДДПА - незареестрований документ
                {
                    if (sbIndex.Length > 0)
                    {
                        sbIndex.Append(" AND ");
                    }

                    sbIndex.AppendFormat( " COALESCE( FJ.SEND_DPA, 0 ) <> {0}", 12 );
                }

                // The exchange-code test is a correlated EXISTS: a row passes when at least one
                // RDINPROC record for its card (RI.CARDCODE = C.CODE) has a matching exchange
                // code.
                if ( !isForPrimary && stg.XCode != null )
                {
                    // Begins with " AND " only when some earlier condition has already been
                    // written for the group.
                    if( sbIndex.Length > 0 )
                    {
                        sbIndex.Append( " AND " );
                    }
                    sbIndex.Append( " EXISTS ( SELECT null FROM RDINPROC RI WHERE RI.CARDCODE = C.CODE AND " );

                    if ( stg.XCode.Value == DFXchgCode.ExchangeSended )
                    {
                        sbIndex.Append( string.Format( "RI.XCHGCODE = {0}", (int)DFXchgCode.ExchangeSended ) );
                    }
                    else if ( stg.XCode.Value == DFXchgCode.SendErr || stg.XCode.Value == DFXchgCode.MailOnModeration )
                    {
                        // SendErr and MailOnModeration are treated as one choice: selecting either
                        // one matches records that have either code.
                        sbIndex.AppendFormat( "(RI.XCHGCODE = {0} OR RI.XCHGCODE = {1})", (int)DFXchgCode.SendErr, (int)DFXchgCode.MailOnModeration );
                    }

                    sbIndex.Append( " )" );
                }

                // Each group is wrapped in its own parentheses, so the AND terms inside it bind
                // before the OR between groups.
                if (sbIndex.Length > 0)
                {
                    sbIndex.Insert( 0, " (" );
                    sbIndex.Append(")");
                }

                // A group that produced no text is left out of the OR list instead of adding an
                // empty operand.
                if (sbIndex.Length > 0)
                {
                    if( sb.Length > 0 )
                    {
                        sb.Append(" OR ");
                    }
                    sb.Append(sbIndex);
                }

                // The buffer is shared by all iterations and must be cleared here. Otherwise the
                // next group would start with this group's text, and its first condition would be
                // prefixed with AND.
                sbIndex.Length = 0;
            }

            // Example: two groups yielding A and B give " AND (  (A) OR  (B))", ready to follow an
            // existing WHERE condition.
            if (sb.Length > 0)
            {
                sb.Insert( 0, " AND ( ");
                sb.Append(")");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Status descriptions keyed by integer status, fetched from the IRTFs service on first
        /// read and reused while the cached field stays non-null.
        /// </summary>
        private Dictionary<int, RDStatusDescr> StatusNames
        {
            get
            {
                if (_StatusNames == null)
                {
                    // Получаем описание статусов документов
                    IRTFs iRTF = MELVILIAEnvironment.GetObject<ZvitInterface.RTFDoc.IRTFs>();

                    _StatusNames = iRTF.StatusNames;
                }
                return _StatusNames;
            }
        }

        /// <summary>
        /// Summaries for completed registries (RstStt Done) of one organisation in an optional date
        /// range, leaving out items in the trash and physical archives; null dates are passed on
        /// unchanged.
        /// </summary>
        public DFRstSummaries GetGalsaRixSummaries( DateTime? dateFrom, DateTime? dateTo, long idOrg )
        {
            DFDocSeekRstParams rstParams 
                = new DFDocSeekRstParams() {
                    DateFrom = dateFrom,
                    DateTo = dateTo,
                    IdOrg = idOrg,
                    ReturnReader = false,
                    RstStt = DFStatusRst.Done,
                    InTrash = false,
                    IncludePhysicalArchives = false,
                };
            DFRstSummaries summaries = new DFRstSummaries();

            Dictionary<long, RDStatusGroup> stGroup;
            // The ref argument needs a definitely assigned value, hence the new instance above.
            // Only Item2 of the returned tuple is kept as the result.
            summaries = GetGalsaRix( rstParams, ref summaries, out stGroup ).Item2;

            return summaries;
        }

        #endregion
    }
}
