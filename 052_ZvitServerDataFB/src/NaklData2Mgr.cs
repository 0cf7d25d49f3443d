/*
 * Links a nakl card to an rst card and keeps that card's line in FJ1201501_TAB1 or FJ1201501_TAB2
 * in step with the nakl's header row, which is FJ1201002_MAIN for PN forms and FJ1201202_MAIN for
 * D2 forms. AddNakl reads the nakl card and uses a given rst card, a matching one, or a new one.
 * It inserts the next numbered line pointing back at the nakl, writes that line's key into the
 * nakl's RSTCODE, and then calls UpdateNakl. UpdateNakl picks one UPDATE by line table, form
 * family and period date, runs it, recomputes the line total in a second statement, and finally
 * refreshes NREZ from HBPartner. Each method opens its own connection and returns 1 on success or
 * 0 when its input rows can't be used.
 */
using System;
using System.Data.Common;
using System.Text;



using FirebirdSql.Data.FirebirdClient;

using MELVILIA.Config;

using ZvitInterface;
using ZvitServerData;

namespace ZvitServerDataFB
{
  /// <summary>
  /// Holds no fields, so every call works only through the database and the connection it opens
  /// itself.
  /// </summary>
  public class NaklData2Mgr : INaklData2
  {
    /// <summary>
    /// Rewrites every FJ1201501 line whose NaklCode is CardCode from the nakl's current header
    /// data. It returns 0 without writing when the card is missing, its form isn't a nakl form, or
    /// no main row exists for it. Otherwise it runs four steps in this order: the field copy, the
    /// total recomputation, the optional N13 fill and the NREZ refresh. It then returns 1. The
    /// WHERE clauses match only on NaklCode, so lines of this nakl on more than one rst card are
    /// all rewritten.
    /// </summary>
    public int UpdateNakl( long CardCode )
    {
      // The using block disposes the connection on every exit, including the early returns of 0
      // inside it.
      using ( FbConnection conn = DBConnect.NewConnect() )
      {
        // FORM decides the form family, idorg scopes the NREZ lookup at the end, and perdate
        // selects which version of the field-copy UPDATE is used.
        FbCommand cmd = new FbCommand( @"select FORM, idorg, perdate from card where card.code = @CardCode", conn );
        cmd.Parameters.Add( "CardCode", CardCode );
        FbDataReader rd = cmd.ExecuteReader();

        if ( !rd.Read() )
          return 0;
        // These reads don't test for NULL, so the card row must have FORM, idorg and perdate set.
        int FormCode = rd.GetInt32( 0 );
        long IDORG = rd.GetInt64( 1 );
        DateTime peDate = rd.GetDateTime( 2 );

        // The first reader and command are released before the next command runs on the same
        // connection.
        rd.Close(); rd.Dispose(); rd = null;
        cmd.Dispose(); cmd = null;

        // Only forms that NaklFunction.IsNaklForm accepts go on; any other form returns 0 with
        // nothing written.
        if ( !NaklFunction.IsNaklForm( FormCode ) )
          return 0;

        object format = null;
        // DnType holds RSTTYPE and is used only beside the date cutoffs: a value of 14 or more
        // selects the newer field-copy versions even for older periods.
        int DnType = 0;

        // The main table queried here is the same one that later supplies the field values:
        // FJ1201002_MAIN when IsPNForm accepts the form, FJ1201202_MAIN otherwise. coalesce turns
        // a NULL NAKL_TYPE into 1 and a NULL RSTTYPE into 0.
        using ( cmd = new FbCommand( NaklFunction.IsPNForm( FormCode )
                                         ? @"select first 1 coalesce(PN.NAKL_TYPE,1), COALESCE(PN.RSTTYPE, 0) from FJ1201002_MAIN PN where PN.CardCode  = @CardCode "
                                         : @"select first 1 coalesce(PN.NAKL_TYPE,1), COALESCE(PN.RSTTYPE, 0) from FJ1201202_MAIN PN where PN.CardCode  = @CardCode ", conn ) )
        {
          cmd.Parameters.Add( "CardCode", CardCode );
          using ( FbDataReader rd2 = cmd.ExecuteReader() )
          {
            // With no main row, format stays null and the method returns 0 below. first 1 keeps a
            // single row if there are several.
            if ( rd2.Read() )
            {
              if ( !rd2.IsDBNull( 0 ) )
                format = rd2.GetInt32( 0 );

              if ( !rd2.IsDBNull( 1 ) )
                DnType = rd2.GetInt32( 1 );
            }

          }

        }

        if ( format == null )
          return 0;

        // FormatType 1 targets FJ1201501_TAB2, and every other value, including 0, targets
        // FJ1201501_TAB1. The same value later picks the total recomputation, and only 0 enables
        // the N13 fill.
        int FormatType = Convert.ToInt32( format );

        // Both strings are assigned only in the PN and D2 branches below: QueryNrez by line table,
        // and QueryPn by line table, form family and period.
        string QueryPn = "";
        string QueryNrez = "";

        if ( FormatType == 1 )
        {
          // Sets TAB2_NREZ to the NREZ of the first HBPartner whose IndTaxNum equals the line's
          // TAB2_A5, looking only in partner groups of the card's organisation. COALESCE keeps the
          // current value when no partner matches. There is no ORDER BY, so first 1 makes no fixed
          // choice among several matching partners. This statement runs last, after QueryPn has
          // written TAB2_A5.
          QueryNrez = @"update FJ1201501_TAB2 T2 set 
                        T2.TAB2_NREZ = COALESCE( 
                          ( select first 1 HBPartner.NREZ 
                              from HBPartnerGrp, HBPartner 
                             where HBPartnerGrp.IDOrg = @IDORG 
                               and HBPartner.IDPartnerGrp = HBPartnerGrp.Code 
                               and HBPartner.IndTaxNum = T2.TAB2_A5 ) 
                          ,T2.TAB2_NREZ ) 
                    where T2.NaklCode = @CardCode  ";

          // PN branch: the header comes from FJ1201002_MAIN, aliased PN. The cutoffs are tested
          // newest first, so each period date lands in exactly one version.
          if ( NaklFunction.IsPNForm( FormCode ) )
          {
            // Every assignment in these versions is a scalar subquery on the card's main row. A
            // missing row yields NULL, and more than one row makes Firebird reject the statement
            // as a multiple-row singleton select. The main table must therefore hold at most one
            // row per CardCode.
            if ( peDate >= NaklFunction.Date01122014 )
            {
              // Newest PN version. PZOB decides where a5_10 goes. PZOB 11 puts it in TAB2_A13 and
              // zeroes TAB2_A10 and TAB2_A11. PZOB 1 puts it in TAB2_A14 and zeroes TAB2_A10. Any
              // other PZOB keeps it in TAB2_A10, with a5_9 in TAB2_A11. When N2_12 is 7, TAB2_A8
              // is read from the text column A6_8 with the comma replaced by a point, so '12,50'
              // becomes 12.5. NAKLREG is 1 only when SEND_DPA is 12. TAB2_ABLDEPT and
              // TAB2_ABLEDRPOU get the nakl organisation's DEPT and EDRPOU only when the rst
              // card's organisation differs, else NULL.
              QueryPn = @" update FJ1201501_TAB2 T2 set
                            T2.PZOB = ( select PN.PZOB      from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                            T2.TAB2_TP = ( select PN.N14    from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                            T2.TAB2_A2 = ( select PN.n11    from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                            T2.TAB2_A3 = ( select replace(PN.n2_1,' ','')   from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                            T2.TAB2_A3I = ( select PN.n2_1i from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                            T2.TAB2_A4 = ( select PN.n3     from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                            T2.TAB2_A5 = ( select PN.n4     from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                            T2.TAB2_A7 = ( select PN.a5_7   from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                            T2.TAB2_A8 = ( select case coalesce(PN.N2_12, 0) when 7 then cast(replace(PN.A6_8,',','.') as double precision) else PN.A6_7 end from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                            T2.TAB2_A9 = ( select PN.a5_8   from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 

                            T2.TAB2_A10 = ( select 
                               CASE PN.PZOB 
                                   WHEN 11  THEN 0 
                                   WHEN 1  THEN 0 
                                   ELSE PN.a5_10 
                               END from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 

                            T2.TAB2_A11 = ( select 
                               CASE PN.PZOB 
                                   WHEN 11  THEN 0 
                                   ELSE PN.a5_9 
                               END from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                            
                            T2.TAB2_A13 = ( select 
                               CASE PN.PZOB 
                                   WHEN 11  THEN PN.a5_10 
                                   ELSE 0 
                               END from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 

                            T2.TAB2_A71 = (select PN.a5_71   from FJ1201002_MAIN PN where PN.CardCode = @CardCode),
                            T2.TAB2_A81 = (select PN.a6_71   from FJ1201002_MAIN PN where PN.CardCode = @CardCode),
                            T2.TAB2_A14 = (select 
                                CASE PN.PZOB 
                                   WHEN 1  THEN  PN.a5_10  
                                   ELSE 0
                                END from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 

                            T2.NAKLREG = ( select 
                                CASE PN.SEND_DPA
                                    WHEN 12 THEN 1
                                    ELSE NULL
                                END from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 

                            T2.TAB2_WMDTYPE_STR = (select case coalesce(PN.N19, 0) when 0 then 'ПНП' else 'ПНЕ' end from FJ1201002_MAIN PN where PN.CardCode = @CardCode),
                            T2.TAB2_A6 = COALESCE(TAB2_A7,0) + COALESCE(TAB2_A8,0) + COALESCE(TAB2_A9,0) + COALESCE(TAB2_A10,0) + COALESCE(TAB2_A11,0) + COALESCE(TAB2_A13,0) +
                                            COALESCE(TAB2_A71,0) + COALESCE(TAB2_A81,0) + COALESCE(TAB2_A14,0),
                            T2.TAB2_CX = ( select CASE PN.N2_12 WHEN 2 THEN 1 ELSE 0 END from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                            T2.TAB2_ABLDEPT = ( SELECT ORG.DEPT FROM ORG, CARD CT2, FJ1201002_MAIN PN WHERE ORG.CODE = PN.IDORG AND T2.CARDCODE = CT2.CODE AND CT2.IDORG <> PN.IDORG AND PN.CardCode = @CardCode ),
                            T2.TAB2_ABLEDRPOU = ( SELECT ORG.EDRPOU FROM ORG, CARD CT2, FJ1201002_MAIN PN WHERE ORG.CODE = PN.IDORG AND T2.CARDCODE = CT2.CODE AND CT2.IDORG <> PN.IDORG AND PN.CardCode = @CardCode ),
                            
                            T2.TAB2_LGOT = ( select 
                                CASE PN.PZOB
                                    WHEN 2 THEN ( select max(TAB1_A9) from FJ1201002_TAB1 PN_TAB1 where PN_TAB1.CardCode = @CardCode )
                                    ELSE NULL
                                END from FJ1201002_MAIN PN where PN.CardCode = @CardCode )

                            where T2.NaklCode = @CardCode ";
            }
            else if ( peDate >= NaklFunction.Date01032013
              || DnType >= 14 )
            {
              // Middle PN version. It is used for periods from the middle cutoff up to the newest,
              // and for older periods when DnType is 14 or more. PZOB 11 moves a5_10 into
              // TAB2_A13; TAB2_A71, A81 and A14 aren't written. {0} adds the TAB2_WMDTYPE_STR
              // assignment and {1} adds the TAB2_A31 assignment, each only once peDate reaches its
              // own cutoff, otherwise an empty string. Both fragments end with a comma, so TAB2_A6
              // still follows a separator. Any literal brace added to this SQL must be doubled,
              // since String.Format parses the whole text.
              QueryPn = String.Format( @" update FJ1201501_TAB2 T2 set
                           T2.PZOB = ( select PN.PZOB      from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                           T2.TAB2_TP = ( select PN.N14    from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                           T2.TAB2_A2 = ( select PN.n11    from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                           T2.TAB2_A3 = ( select replace(PN.n2_1,' ','')   from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                           T2.TAB2_A3I = ( select PN.n2_1i from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                           T2.TAB2_A4 = ( select PN.n3     from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                           T2.TAB2_A5 = ( select PN.n4     from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                           T2.TAB2_A7 = ( select PN.a5_7   from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                           T2.TAB2_A8 = ( select case coalesce(PN.N2_12, 0) when 7 then cast(replace(PN.A6_8,',','.') as double precision) else PN.A6_7 end from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                           T2.TAB2_A9 = ( select PN.a5_8   from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 

                           T2.TAB2_A10 = ( select 
                               CASE PN.PZOB 
                                   WHEN 11  THEN 0 
                                   ELSE PN.a5_10 
                               END from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 

                           T2.TAB2_A11 = ( select 
                               CASE PN.PZOB 
                                   WHEN 11  THEN 0 
                                   ELSE PN.a5_9 
                               END from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                            
                            T2.TAB2_A13 = ( select 
                               CASE PN.PZOB 
                                   WHEN 11  THEN PN.a5_10 
                                   ELSE 0 
                               END from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 

                           T2.NAKLREG = ( select 
                                CASE PN.SEND_DPA
                                    WHEN 12 THEN 1
                                    ELSE NULL
                                END from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 

                           {0}

                           {1}

                           T2.TAB2_A6 = COALESCE(TAB2_A7,0) + COALESCE(TAB2_A8,0) + COALESCE(TAB2_A9,0) + COALESCE(TAB2_A10,0) + COALESCE(TAB2_A11,0) + COALESCE(TAB2_A13,0)
                         where T2.NaklCode = @CardCode ",
                                             peDate >= NaklFunction.Date01032014 ? @"T2.TAB2_WMDTYPE_STR = (select case coalesce(PN.N19, 0) when 0 then 'ПНП' else 'ПНЕ' end from FJ1201002_MAIN PN where PN.CardCode = @CardCode)," : "",
                                             peDate >= NaklFunction.Date01042014 ? @"T2.TAB2_A31=(select case coalesce(PN.N2_12,0) when 7 then 7 else null end from FJ1201002_MAIN PN where PN.CardCode = @CardCode )," : "" );
            }
            else if ( peDate >= new DateTime( 2011, 3, 1 ) )
            {
              // PN version from the hard-coded DateTime cutoff up to the middle one, when DnType
              // is below 14. Here PZOB 11 sends a5_10 into TAB2_A11 instead of a5_9. TAB2_A13 and
              // TAB2_TP aren't written and keep their values. TAB2_WMDTYPE_STR is 'ПН' followed by
              // N14 when N14 is non-empty, so N14 '2' gives 'ПН2'.
              QueryPn = @" update FJ1201501_TAB2 T2 set
                           T2.PZOB = ( select PN.PZOB      from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                           T2.TAB2_A2 = ( select PN.n11    from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                           T2.TAB2_A3 = ( select replace(PN.n2_1,' ','')   from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                           T2.TAB2_A3I = ( select PN.n2_1i from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                           T2.TAB2_A4 = ( select PN.n3     from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                           T2.TAB2_A5 = ( select PN.n4     from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                           T2.TAB2_A7 = ( select PN.a5_7   from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                           T2.TAB2_A8 = ( select PN.a6_7   from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                           T2.TAB2_A9 = ( select PN.a5_8   from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 

                           T2.TAB2_A10 = ( select 
                               CASE PN.PZOB 
                                   WHEN 11  THEN 0 
                                   ELSE PN.a5_10 
                               END from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 

                           T2.TAB2_A11 = ( select 
                               CASE PN.PZOB 
                                   WHEN 11  THEN PN.a5_10 
                                   ELSE PN.a5_9 
                               END from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 

                           T2.NAKLREG = ( select 
                                CASE PN.SEND_DPA
                                    WHEN 12 THEN 1
                                    ELSE NULL
                                END from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 

                           T2.TAB2_WMDTYPE_STR = (select case coalesce(PN.N14, '') when '' then 'ПН' else 'ПН' || PN.N14 end from FJ1201002_MAIN PN where PN.CardCode = @CardCode),

                           T2.TAB2_A6 = COALESCE(TAB2_A7,0) + COALESCE(TAB2_A8,0) + COALESCE(TAB2_A9,0) + COALESCE(TAB2_A10,0) + COALESCE(TAB2_A11,0) + COALESCE(TAB2_A13,0)
                         where T2.NaklCode = @CardCode ";
            }
            else
            {
              // Oldest PN version. Every column is copied straight from the main row with no PZOB
              // case, so a5_10 always lands in TAB2_A10 and a5_9 in TAB2_A11.
              QueryPn = @" update FJ1201501_TAB2 T2 set 
                            T2.PZOB = ( select PN.PZOB      from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                            T2.TAB2_A2 = ( select PN.n11    from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                            T2.TAB2_A3 = ( select replace(PN.n2_1,' ','')   from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                            T2.TAB2_A3I = ( select PN.n2_1i from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                            T2.TAB2_A4 = ( select PN.n3     from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                            T2.TAB2_A5 = ( select PN.n4     from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                            T2.TAB2_A7 = ( select PN.a5_7   from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                            T2.TAB2_A8 = ( select PN.a6_7   from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                            T2.TAB2_A9 = ( select PN.a5_8   from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                            T2.TAB2_A10 = ( select PN.a5_10 from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                            T2.TAB2_A11 = ( select PN.a5_9  from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                            T2.TAB2_A6 = COALESCE(TAB2_A7,0) + COALESCE(TAB2_A8,0) + COALESCE(TAB2_A9,0) + COALESCE(TAB2_A10,0) + COALESCE(TAB2_A11,0) + COALESCE(TAB2_A13, 0),
                            T2.NAKLREG = ( select 
                                CASE PN.SEND_DPA
                                    WHEN 12 THEN 1
                                    ELSE NULL
                                END from FJ1201002_MAIN PN where PN.CardCode = @CardCode ),
                            T2.TAB2_WMDTYPE_STR = (select case coalesce(PN.N14, '') when '' then 'ПН' else 'ПН' || PN.N14 end from FJ1201002_MAIN PN where PN.CardCode = @CardCode)  
                         where T2.NaklCode = @CardCode ";
            }
          }
          else if ( NaklFunction.IsD2Form( FormCode ) )
          {
            // D2 branch: the header comes from FJ1201202_MAIN, aliased DN2. Several assignments
            // join it with FJ1201202_TAB1 and group by DN2 columns so that sums over the D2 lines
            // can sit beside header values. When the card has no FJ1201202_TAB1 rows the join is
            // empty and those columns become NULL.
            if ( peDate >= NaklFunction.Date01122014 )
            {
              // Newest D2 version. PZOB becomes NULL when the stored PZOB is 0 or NULL but A1_10
              // or A1_11 is non-zero; otherwise a NULL PZOB defaults to 5. For example, PZOB NULL
              // with A1_10 and A1_11 both 0 gives 5, while PZOB 0 with both 0 stays 0. PZOB 81
              // puts A1_10 plus A1_101 in TAB2_A11 and A1_11 in TAB2_A14. TAB2_KOR is always 1.
              // Inside the TAB2_D1_PID subquery, T1 means FJ1201202_TAB1, and first 1 takes
              // TAB1_A21, else TAB1_A2, from any one D2 line.
              QueryPn = @" update FJ1201501_TAB2 T2 set 
                           T2.PZOB = ( 
                              select 
                                    CASE
                                       WHEN COALESCE(DN2.PZOB, 0) = 0 AND COALESCE(DN2.A1_10, 0) <> 0 THEN NULL
                                       WHEN COALESCE(DN2.PZOB, 0) = 0 AND COALESCE(DN2.A1_11, 0) <> 0 THEN NULL
                                       ELSE COALESCE(DN2.PZOB, 5)
                                    END
                              from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode ), 
                           T2.TAB2_TP = ( select DN2.N18 from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode ), 
                           T2.TAB2_A2 = ( select DN2.N15 from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode ), 
                           T2.TAB2_A3 = ( select replace(DN2.N1,' ', '') from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode ), 
                           T2.TAB2_A3I = ( select DN2.N1I from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode ), 
                           T2.TAB2_A4 = ( select DN2.N3 from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode ), 
                           T2.TAB2_A5 = ( select DN2.N4 from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode ), 
                           T2.TAB2_A7 = ( select DN2.A1_9 from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode group by DN2.PZOB, DN2.A1_9 ), 
                           T2.TAB2_A8 = ( select ROUND(COALESCE(DN2.A2_9,0) + COALESCE(sum(T1.tab1_a12),0) + COALESCE(sum(T1.tab1_a14),0),2) from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = @CardCode group by DN2.PZOB, DN2.A2_9 ), 
                           T2.TAB2_A9 = ( select 
                               CASE DN2.PZOB 
                                   WHEN 81 THEN 0 
                                   ELSE DN2.A1_10  
                               END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = @CardCode group by DN2.PZOB, DN2.A1_10 ), 
                           
                           T2.TAB2_A10 = ( select 
                                CASE 
                                    WHEN DN2.PZOB = 6 THEN DN2.A1_11 
                                    WHEN DN2.PZOB = 8 THEN DN2.A1_11   
                                    WHEN DN2.PZOB = 61 THEN DN2.A1_11 
                                    WHEN DN2.PZOB = 81 THEN 0 
                                    WHEN DN2.PZOB = 82 THEN DN2.A1_11 
                                    WHEN DN2.PZOB = 83 THEN 0  
                                    WHEN COALESCE(DN2.A1_11, 0) <> 0 THEN DN2.A1_11 
                                    ELSE 0
                                END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 
                                     where DN2.CardCode = T1.CardCode and T1.CardCode = @CardCode 
                                      group by DN2.PZOB, DN2.A1_11 ), 
                           
                            T2.TAB2_A11 = ( select 
                               CASE DN2.PZOB 
                                   WHEN 81 THEN COALESCE(DN2.A1_10, 0) + COALESCE(DN2.A1_101, 0) 
                                   ELSE 0 
                               END from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode ), 

                           T2.TAB2_KOR = 1,
                           T2.TAB2_D1_DKOR = (select DN2.N2 from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode),
                           T2.TAB2_D1_NUM = (select DN2.N2_1 from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode),
                           T2.TAB2_D1_DOTR = (select DN2.N13 from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode),
                           T2.TAB2_D1_PID = (select first 1 COALESCE(T1.TAB1_A21, T1.TAB1_A2) from FJ1201202_TAB1 T1 where T1.CardCode = @CardCode),
                           
                           T2.TAB2_A71 = (select 
                               CASE  
                                   WHEN DN2.PZOB = 5 THEN DN2.A1_91 
                                   WHEN DN2.PZOB = 6 THEN DN2.A1_91 
                                   WHEN DN2.PZOB = 9 THEN DN2.A1_91 
                                   WHEN DN2.PZOB = 51 THEN ROUND(sum(T1.tab1_a91),2)
                                   WHEN DN2.PZOB = 61 THEN ROUND(sum(T1.tab1_a91),2)
                                   WHEN COALESCE(DN2.A1_91, 0) <> 0 THEN DN2.A1_91                                        
                                   ELSE 0 
                               END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 
                                    where DN2.CardCode = T1.CardCode and T1.CardCode = @CardCode 
                                    group by DN2.PZOB, DN2.A1_91),
                           
                           T2.TAB2_A81 = (select 
                               CASE  
                                   WHEN DN2.PZOB = 5 THEN ROUND(COALESCE(DN2.A2_91, 0),2)
                                   WHEN DN2.PZOB = 6 THEN ROUND(COALESCE(DN2.A2_91, 0),2)
                                   WHEN DN2.PZOB = 9 THEN ROUND(COALESCE(DN2.A2_91, 0),2)
                                   WHEN DN2.PZOB = 51 THEN ROUND(COALESCE(DN2.A2_91, 0),2)
                                   WHEN DN2.PZOB = 61 THEN ROUND(COALESCE(DN2.A2_91, 0),2)
                                   WHEN COALESCE(DN2.A2_91, 0) <> 0 THEN DN2.A2_91                                        
                                   ELSE 0 
                               END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 
                                   where DN2.CardCode = T1.CardCode and T1.CardCode = @CardCode 
                                    group by DN2.PZOB, DN2.A2_91),
                           
                           T2.TAB2_A14 = (select 
                               CASE DN2.PZOB 
                                   WHEN 7 THEN ROUND(sum(T1.tab1_a11),2)
                                   WHEN 81 THEN DN2.A1_11 
                                   WHEN 71 THEN ROUND(sum(T1.tab1_a11),2)
                                   WHEN 83 THEN ROUND(sum(T1.tab1_a11),2)
                                   ELSE 0 
                               END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = @CardCode group by DN2.PZOB, DN2.A1_11),
                           
                           T2.TAB2_A6 = COALESCE(TAB2_A7,0) + COALESCE(TAB2_A8,0) + COALESCE(TAB2_A9,0) + COALESCE(TAB2_A10,0) + COALESCE(TAB2_A11,0) + COALESCE(TAB2_A13, 0)
                                            + COALESCE(TAB2_A71,0) + COALESCE(TAB2_A81,0) + COALESCE(TAB2_A14,0), 
                           T2.TAB2_WMDTYPE_STR = (select case coalesce(DN2.N14, 0) when 0 then 'РКП' else 'РКЕ' end from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode),
                           T2.TAB2_CX = (select CASE DN2.N1_12 WHEN 2 THEN 1 ELSE 0 END from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode),

                           T2.NAKLREG = ( select 
                                CASE DN2.SEND_DPA
                                    WHEN 12 THEN 1
                                    ELSE NULL
                                END from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode ),
                            T2.TAB2_ABLDEPT = ( SELECT ORG.DEPT FROM ORG, CARD CT2, FJ1201202_MAIN DN2 WHERE ORG.CODE = DN2.IDORG AND T2.CARDCODE = CT2.CODE AND CT2.IDORG <> DN2.IDORG AND DN2.CardCode = @CardCode ),
                            T2.TAB2_ABLEDRPOU = ( SELECT ORG.EDRPOU FROM ORG, CARD CT2, FJ1201202_MAIN DN2 WHERE ORG.CODE = DN2.IDORG AND T2.CARDCODE = CT2.CODE AND CT2.IDORG <> DN2.IDORG AND DN2.CardCode = @CardCode )
                            where T2.NaklCode = @CardCode ";
            }
            else
            {
              // D2 version for every period before the newest cutoff. TAB2_A7, A9 and A10 are sums
              // over the D2 lines rounded to two places. TAB2_A8 adds the header A2_9 to the sums
              // of tab1_a12 and tab1_a14, so 10.00 plus 3.00 and NULL gives 13.00. {0} is nested.
              // If the period reaches the middle cutoff or DnType is 14 or more, it adds
              // TAB2_WMDTYPE_STR only past the next cutoff and nothing before it. Otherwise it
              // sets TAB2_WMDTYPE to 6 and TAB2_WMDTYPE_STR to 'PK'.
              QueryPn = String.Format( @" update FJ1201501_TAB2 T2 set 
                           T2.PZOB = COALESCE(( select DN2.PZOB from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode ),5), 
                           T2.TAB2_TP = ( select DN2.N18 from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode ), 
                           T2.TAB2_A2 = ( select DN2.N15 from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode ), 
                           T2.TAB2_A3 = ( select replace(DN2.N1,' ', '') from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode ), 
                           T2.TAB2_A3I = ( select DN2.N1I from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode ), 
                           T2.TAB2_A4 = ( select DN2.N3 from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode ), 
                           T2.TAB2_A5 = ( select DN2.N4 from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode ), 
                           T2.TAB2_A7 = ( select ROUND(sum(T1.tab1_a9),2) from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = @CardCode group by DN2.PZOB ), 
                           T2.TAB2_A8 = ( select ROUND(COALESCE(DN2.A2_9,0) + COALESCE(sum(T1.tab1_a12),0) + COALESCE(sum(T1.tab1_a14),0),2) from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = @CardCode group by DN2.PZOB, DN2.A2_9 ), 
                           T2.TAB2_A9 = ( select ROUND(sum(T1.tab1_a10),2) from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = @CardCode group by DN2.PZOB ), 
                           T2.TAB2_A10 = ( select ROUND(sum(T1.tab1_a11),2) from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = @CardCode group by DN2.PZOB ), 
                           T2.TAB2_A6 = COALESCE(TAB2_A7,0) + COALESCE(TAB2_A8,0) + COALESCE(TAB2_A9,0) + COALESCE(TAB2_A10,0) + COALESCE(TAB2_A11,0) + COALESCE(TAB2_A13, 0), 
                           T2.TAB2_KOR = 1,
                           T2.TAB2_D1_DKOR = (select DN2.N2 from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode),
                           T2.TAB2_D1_NUM = (select DN2.N2_1 from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode),
                           T2.TAB2_D1_DOTR = (select DN2.N13 from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode),
                           T2.TAB2_D1_PID = (select first 1 COALESCE(T1.TAB1_A21, T1.TAB1_A2) from FJ1201202_TAB1 T1 where T1.CardCode = @CardCode),
                           {0}
                           {1}
                           T2.NAKLREG = ( select 
                                CASE DN2.SEND_DPA
                                    WHEN 12 THEN 1
                                    ELSE NULL
                                END from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode )  
                            where T2.NaklCode = @CardCode ",
                                             peDate >= NaklFunction.Date01032013
                                               || DnType >= 14 ? peDate >= NaklFunction.Date01032014 ? @"T2.TAB2_WMDTYPE_STR = (select case coalesce(DN2.N14, 0) when 0 then 'РКП' else 'РКЕ' end from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode)," : "" : @" T2.TAB2_WMDTYPE = 6, T2.TAB2_WMDTYPE_STR = 'PK', ",
                                             peDate >= NaklFunction.Date01042014 ? @"T2.TAB2_A31 = (select case coalesce(DN2.N1_12,0) when 7 then 7 else null end from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode)," : "" );
            }
          }
        }
        else
        {
          // TAB1 version of the NREZ refresh, used for any FormatType other than 1. It matches
          // HBPartner.IndTaxNum against TAB1_A5 and keeps TAB1_NREZ when nothing matches.
          QueryNrez = @"update FJ1201501_TAB1 T1 set 
                      T1.TAB1_NREZ = COALESCE( 
                      ( select first 1 HBPartner.NREZ 
                          from HBPartnerGrp, HBPartner 
                         where HBPartnerGrp.IDOrg = @IDORG 
                           and HBPartner.IDPartnerGrp = HBPartnerGrp.Code 
                           and HBPartner.IndTaxNum = T1.TAB1_A5 ) 
                      ,T1.TAB1_NREZ ) 
                    where T1.NaklCode = @CardCode ";

          // PN lines in TAB1 are driven by PKRED rather than PZOB. Each amount column has its own
          // CASE on PKRED and often its own PKRED filter in the subquery's WHERE.
          if ( NaklFunction.IsPNForm( FormCode ) )
          {
            // Single PN TAB1 version from the hard-coded DateTime cutoff onward. Only {0} and {1}
            // vary with the later cutoffs. {0} is nested. If the period reaches the middle cutoff
            // or DnType is 14 or more, it writes the N19-based TAB1_WMDTYPE_STR only past the next
            // cutoff. Otherwise it writes 'ПН' followed by N14.
            if ( peDate >= new DateTime( 2011, 3, 1 ) )
            {
              // When PKRED isn't in a subquery's IN list, no row returns and the column becomes
              // NULL, which TAB1_A6 counts as 0; for example, PKRED 3 leaves TAB1_A7 NULL. A NULL
              // PKRED matches no WHEN, so it passes the OR-is-null filter and takes ELSE. PKRED
              // values in an IN list without a WHEN, such as 11 in TAB1_A9, also give NULL. For
              // PKRED 112 and 113, TAB1_A7 is scaled by N17 percent with 0 treated as 100, so N17
              // 0 keeps the full amount. TAB1_ZAGSTT becomes 3 when SEND_DPA is 12, else it keeps
              // its value.
              QueryPn = String.Format( @" update FJ1201501_TAB1 T1 set 
                T1.TAB1_DTVN = ( select SEND_DPA_DATE from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                T1.TAB1_ZAGSTT = ( select CASE WHEN PN.SEND_DPA = 12 THEN 3 ELSE T1.TAB1_ZAGSTT END from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                T1.TAB1_KM = ( select PN.N24 from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                T1.TAB1_DTVP = ( select PN.N11 from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                T1.PKRED = ( select PN.PKRED from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                T1.TAB1_A2 = ( select CARD.CRTDATE from CARD where CARD.Code = @CardCode ), 
                T1.TAB1_A3 = ( select replace(PN.N2_1,' ', '') from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                T1.TAB1_A4 = ( select PN.FIRM_NAME from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                T1.TAB1_A5 = ( select PN.FIRM_INN from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 

                T1.TAB1_A7 = ( select 
                    CASE PN.PKRED 
                        WHEN 2   THEN COALESCE(PN.A5_8,0) + COALESCE(PN.A5_10,0) 
                        WHEN 4   THEN case coalesce(PN.N2_12,0) when 7 then PN.A5_8 else PN.A5_7 end
                        WHEN 5   THEN PN.A5_10 
                        WHEN 6   THEN case coalesce(pn.N2_12,0) when 7 then PN.A5_8 else PN.A5_7 end
                        WHEN 7   THEN COALESCE(PN.A5_10,0) + COALESCE(PN.A5_7,0) 
                        WHEN 11  THEN 0 
                        WHEN 14  THEN PN.A5_7 
                        WHEN 15  THEN PN.A5_7 
                        WHEN 20  THEN PN.A5_7 
                        WHEN 31  THEN 0 
                        WHEN 81  THEN 0 
                        WHEN 91  THEN 0 
                        WHEN 112 THEN ROUND((case coalesce(PN.N2_12,0) when 7 then PN.A5_8 else PN.A5_7 end) * ((CASE COALESCE(PN.N17,0) WHEN 0 THEN 100 ELSE PN.N17 END) / 100),2) 
                        WHEN 113 THEN ROUND((case coalesce(PN.N2_12,0) when 7 then PN.A5_8 else PN.A5_7 end) * ((CASE COALESCE(PN.N17,0) WHEN 0 THEN 100 ELSE PN.N17 END) / 100),2) 
                        ELSE case coalesce(PN.N2_12,0) when 7 then PN.A5_8 else PN.A5_7 end
                    END from FJ1201002_MAIN PN where ( PN.PKRED IN ( 2, 4, 5, 6, 7, 14, 15, 20, 112, 11, 31, 81, 91, 113 ) OR PN.PKRED is null ) AND PN.CardCode = @CardCode ), 

                T1.TAB1_A8 = ( select 
                    CASE PN.PKRED 
                        WHEN 4   THEN case coalesce(PN.N2_12,0) when 7 then cast(replace(PN.A6_8,',','.') as double precision) else PN.A6_7 end
                        WHEN 6   THEN case coalesce(PN.N2_12,0) when 7 then cast(replace(PN.A6_8,',','.') as double precision) else PN.A6_7 end
                        WHEN 7   THEN PN.A6_7 
                        WHEN 11  THEN 0 
                        WHEN 14  THEN PN.A6_7 
                        WHEN 15  THEN PN.A6_7 
                        WHEN 20  THEN PN.A6_7 
                        WHEN 31  THEN 0 
                        WHEN 81  THEN 0 
                        WHEN 91  THEN 0 
                        WHEN 112 THEN ROUND((case coalesce(PN.N2_12,0) when 7 then cast(replace(PN.A6_8,',','.') as double precision) else PN.A6_7 end) * ((CASE COALESCE(PN.N17,0) WHEN 0 THEN 100 ELSE PN.N17 END) / 100),2)
                        WHEN 113 THEN ROUND((case coalesce(PN.N2_12,0) when 7 then cast(replace(PN.A6_8,',','.') as double precision) else PN.A6_7 end) * ((CASE COALESCE(PN.N17,0) WHEN 0 THEN 100 ELSE PN.N17 END) / 100),2) 
                        ELSE case coalesce(PN.N2_12,0) when 7 then cast(replace(PN.A6_8,',','.') as double precision) else PN.A6_7 end
                    END from FJ1201002_MAIN PN where ( PN.PKRED IN ( 4, 6, 7, 14, 15, 20, 112, 11, 31, 81, 91, 113 ) OR PN.PKRED is null ) AND PN.CardCode = @CardCode ), 

                T1.TAB1_A9 = ( select 
                    CASE PN.PKRED 
                        WHEN 1  THEN case coalesce(PN.N2_12,0) when 7 then PN.A5_8 else PN.A5_7 end
                        WHEN 3  THEN COALESCE(PN.A5_10,0) 
                        WHEN 8  THEN case coalesce(PN.N2_12,0) when 7 then PN.A5_8 else PN.A5_7 end
                        WHEN 9  THEN PN.A5_10 
                        WHEN 10 THEN case coalesce(PN.N2_12,0) when 7 then PN.A5_8 else PN.A5_7 end
                        WHEN 112 THEN ROUND((case coalesce(PN.N2_12,0) 
                        when 7 then PN.A5_8 else PN.A5_7 end) * (PN.N18 / 100),2) 
                    END from FJ1201002_MAIN PN where PN.PKRED IN ( 1, 3, 8, 9, 10, 112, 11, 31, 81, 91, 113 ) AND PN.CardCode = @CardCode ), 

                T1.TAB1_A10 = ( select 
                    CASE PN.PKRED 
                        WHEN 1 THEN case coalesce(PN.N2_12,0) when 7 then cast(replace(PN.A6_8,',','.') as double precision) else PN.A6_7 end
                        WHEN 8 THEN case coalesce(PN.N2_12,0) when 7 then cast(replace(PN.A6_8,',','.') as double precision) else PN.A6_7 end
                        WHEN 10 THEN case coalesce(PN.N2_12,0) when 7 then cast(replace(PN.A6_8,',','.') as double precision) else PN.A6_7 end
                        WHEN 112 THEN ROUND((case coalesce(PN.N2_12,0) when 7 then cast(replace(PN.A6_8,',','.') as double precision) else PN.A6_7 end) * (PN.N18 / 100),2) 
                    END from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 

                T1.TAB1_A11 = ( select CASE PN.PKRED WHEN 111 THEN case coalesce(PN.N2_12,0) when 7 then PN.A5_8 else PN.A5_7 end WHEN 121 THEN COALESCE(PN.A5_8,0) + COALESCE(PN.A5_10,0) END from FJ1201002_MAIN PN where PN.PKRED IN ( 111, 121 ) AND PN.CardCode = @CardCode ), 
                T1.TAB1_A12 = ( select CASE PN.PKRED WHEN 111 THEN case coalesce(PN.N2_12,0) when 7 then cast(replace(PN.A6_8,',','.') as double precision) else PN.A6_7 end END from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 

                T1.TAB1_A13 = ( select 
                    CASE PN.PKRED 
                        WHEN 122 THEN COALESCE(PN.A5_8,0) + COALESCE(PN.A5_10,0)
                        WHEN 11  THEN case coalesce(PN.N2_12,0) when 7 then PN.A5_8 else PN.A5_7 end 
                        WHEN 31  THEN COALESCE(PN.A5_8,0) + COALESCE(PN.A5_10,0)
                        WHEN 81  THEN case coalesce(PN.N2_12,0) when 7 then PN.A5_8 else PN.A5_7 end
                        WHEN 91  THEN PN.A5_10 
                        WHEN 113 THEN ROUND((case coalesce(PN.N2_12,0) when 7 then PN.A5_8 else PN.A5_7 end) * (COALESCE(PN.N18,0) / 100),2)
                    END from FJ1201002_MAIN PN where PN.PKRED IN ( 112, 122, 11, 31, 81, 91, 113 ) AND PN.CardCode = @CardCode ), 
                T1.TAB1_A14 = ( select 
                    CASE PN.PKRED 
                        WHEN 11  THEN case coalesce(PN.N2_12,0) when 7 then cast(replace(PN.A6_8,',','.') as double precision) else PN.A6_7 end
                        WHEN 31  THEN 0 
                        WHEN 81  THEN case coalesce(PN.N2_12,0) when 7 then cast(replace(PN.A6_8,',','.') as double precision) else PN.A6_7 end
                        WHEN 91  THEN 0 
                        WHEN 113 THEN ROUND((case coalesce(PN.N2_12,0) when 7 then cast(replace(PN.A6_8,',','.') as double precision) else PN.A6_7 end) * (COALESCE(PN.N18,0) / 100),2)
                    END from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 

                T1.TAB1_A71 = (select 
                    CASE PN.PKRED 
                        WHEN 4   THEN PN.A5_71
                        WHEN 20  THEN PN.A5_71
                        WHEN 21  THEN COALESCE(PN.A5_8,0) + COALESCE(PN.A5_10,0)
                        WHEN 112 THEN ROUND( PN.A5_71 * (COALESCE(PN.N17,0) / 100),2)
                        ELSE PN.A5_71 
                    END from FJ1201002_MAIN PN where ( PN.PKRED IN ( 4, 20, 112, 21 ) OR PN.PKRED is null ) AND PN.CardCode = @CardCode),
                
                T1.TAB1_A81 = (select 
                    CASE PN.PKRED 
                        WHEN 4   THEN PN.A6_71
                        WHEN 20  THEN PN.A6_71
                        WHEN 112 THEN ROUND( PN.A6_71 * (COALESCE(PN.N17,0) / 100),2)
                        ELSE PN.A6_71 
                    END from FJ1201002_MAIN PN where ( PN.PKRED IN ( 4, 20, 112 ) OR PN.PKRED is null ) AND PN.CardCode = @CardCode),
                
                T1.TAB1_A91 = (select 
                    CASE PN.PKRED 
                        WHEN 1   THEN PN.A5_71
                        WHEN 8   THEN PN.A5_71
                        WHEN 112 THEN ROUND( PN.A5_71 * (COALESCE(PN.N18,0) / 100),2)
                        ELSE 0 
                    END from FJ1201002_MAIN PN where ( PN.PKRED IN ( 1,8,112 ) ) AND PN.CardCode = @CardCode),

                T1.TAB1_A101 = (select 
                    CASE PN.PKRED 
                        WHEN 1   THEN PN.A6_71
                        WHEN 8   THEN PN.A6_71
                        WHEN 112 THEN ROUND( PN.A6_71 * (COALESCE(PN.N18,0) / 100),2)
                        ELSE 0
                    END from FJ1201002_MAIN PN where ( PN.PKRED IN ( 1,8,112 ) ) AND PN.CardCode = @CardCode),

                T1.TAB1_A111 = (select 
                    CASE PN.PKRED 
                        WHEN 111   THEN PN.A5_71
                        ELSE 0 
                    END from FJ1201002_MAIN PN where ( PN.PKRED IN ( 111 ) ) AND PN.CardCode = @CardCode),

                T1.TAB1_A121 = (select 
                    CASE PN.PKRED 
                        WHEN 111   THEN PN.A6_71
                        ELSE 0
                    END from FJ1201002_MAIN PN where ( PN.PKRED IN ( 111 ) ) AND PN.CardCode = @CardCode),

                T1.TAB1_A72 = (select 
                    CASE PN.PKRED 
                        WHEN 3 THEN COALESCE(PN.A5_8,0) 
                        WHEN 20 THEN PN.A5_8 
                        WHEN 22    THEN COALESCE(PN.A5_8,0) + COALESCE(PN.A5_10,0)
                        ELSE 0
                    END from FJ1201002_MAIN PN where PN.CardCode = @CardCode),  

                T1.TAB1_CX = ( select CASE PN.N2_12 WHEN 2 THEN 1 ELSE 0 END from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 

                T1.TAB1_A61 = (select PN.N17 from FJ1201002_MAIN PN where ( PN.PKRED IN ( 112, 113 ) ) AND PN.CardCode = @CardCode),                    
                T1.TAB1_ABLDEPT = ( SELECT ORG.DEPT FROM ORG, CARD CT1, FJ1201002_MAIN PN WHERE ORG.CODE = PN.IDORG AND T1.CARDCODE = CT1.CODE AND CT1.IDORG <> PN.IDORG AND PN.CardCode = @CardCode ),
                T1.TAB1_ABLEDRPOU = ( SELECT ORG.EDRPOU FROM ORG, CARD CT1, FJ1201002_MAIN PN WHERE ORG.CODE = PN.IDORG AND T1.CARDCODE = CT1.CODE AND CT1.IDORG <> PN.IDORG AND PN.CardCode = @CardCode ),
                {0}

                {1}

                T1.TAB1_A6 = COALESCE(TAB1_A7,0) + COALESCE(TAB1_A8,0) + COALESCE(TAB1_A9,0) + COALESCE(TAB1_A10,0) + COALESCE(TAB1_A11,0) + COALESCE(TAB1_A12,0) + COALESCE(TAB1_A13,0) + COALESCE(TAB1_A14,0) +
                             COALESCE(TAB1_A71,0) + COALESCE(TAB1_A81,0) + COALESCE(TAB1_A91,0) + COALESCE(TAB1_A101,0) + COALESCE(TAB1_A111,0) + COALESCE(TAB1_A121,0) + COALESCE(TAB1_A72,0) + COALESCE(TAB1_A82,0),
                T1.TAB1_D2 = ( select ( CASE WHEN PN.N11 >= DATE '01.07.2015' OR PN.N11 IS NULL THEN 0 ELSE 1 END ) from FJ1201002_MAIN PN where PN.CardCode = @CardCode )
                where T1.NaklCode = @CardCode ",
                    peDate >= NaklFunction.Date01032013
                      || DnType >= 14 ?
                          peDate >= NaklFunction.Date01032014 ? @"T1.TAB1_WMDTYPE_STR = (select case coalesce(PN.N19, 0) when 0 then 'ПНП' else 'ПНЕ' end from FJ1201002_MAIN PN where PN.CardCode = @CardCode)," : "" : @"T1.TAB1_WMDTYPE_STR = (select case coalesce(PN.N14, '') when '' then 'ПН' else 'ПН' || PN.N14 end from FJ1201002_MAIN PN where PN.CardCode = @CardCode),",
                    peDate >= NaklFunction.Date01042014 ? @"T1.TAB1_A31 = (select case coalesce(PN.N2_12,0) when 7 then 7 else null end from FJ1201002_MAIN PN where PN.CardCode = @CardCode)," : "" );
            }
            else if ( peDate > new DateTime( 2009, 12, 31 ) )
            {
              // PN TAB1 version between the two hard-coded DateTime cutoffs. It has fewer PKRED
              // cases and no N2_12 handling. TAB1_A2 comes from N11, and TAB1_A6 sums only A7 to
              // A14. PKRED 112 is in the TAB1_A7 and TAB1_A9 filters without a WHEN of its own: it
              // falls to ELSE A5_7 in TAB1_A7 and to NULL in TAB1_A9. For PKRED 122, TAB1_A13 adds
              // A5_8 and A5_10 without COALESCE, so a NULL in either makes it NULL.
              QueryPn = @" update FJ1201501_TAB1 T1 set 
                T1.TAB1_DTVP = ( select PN.N11 from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                T1.PKRED = ( select PN.PKRED from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                T1.TAB1_A2 = ( select PN.N11 from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                T1.TAB1_A3 = ( select replace(PN.N2_1,' ','') from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                T1.TAB1_A4 = ( select PN.FIRM_NAME from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                T1.TAB1_A5 = ( select PN.FIRM_INN from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 

                T1.TAB1_A7 = ( select 
                    CASE PN.PKRED 
                        WHEN 2   THEN COALESCE(PN.A5_8,0) + COALESCE(PN.A5_10,0) 
                        WHEN 4   THEN PN.A5_7 
                        WHEN 5   THEN PN.A5_10 
                        WHEN 6   THEN PN.A5_7 
                        WHEN 7   THEN COALESCE(PN.A5_10,0) + COALESCE(PN.A5_7,0) 
                        WHEN 14  THEN PN.A5_7 
                        WHEN 15  THEN PN.A5_7 
                        ELSE PN.A5_7 
                    END from FJ1201002_MAIN PN where ( PN.PKRED IN ( 2, 4, 5, 6, 7, 14, 15, 112 ) OR PN.PKRED is null ) AND PN.CardCode = @CardCode ), 

                T1.TAB1_A8 = ( select 
                    CASE PN.PKRED 
                        WHEN 4   THEN PN.A6_7 
                        WHEN 6   THEN PN.A6_7 
                        WHEN 7   THEN PN.A6_7 
                        WHEN 14  THEN PN.A6_7 
                        WHEN 15  THEN PN.A6_7 
                        ELSE PN.A6_7 
                    END from FJ1201002_MAIN PN where ( PN.PKRED IN ( 4, 6, 7, 14, 15, 112 ) OR PN.PKRED is null ) AND PN.CardCode = @CardCode ), 

                T1.TAB1_A9 = ( select 
                    CASE PN.PKRED 
                        WHEN 1  THEN PN.A5_7 
                        WHEN 3  THEN COALESCE(PN.A5_8,0) + COALESCE(PN.A5_10,0) 
                        WHEN 8  THEN PN.A5_7 
                        WHEN 9  THEN PN.A5_10 
                        WHEN 10 THEN PN.A5_7 
                    END from FJ1201002_MAIN PN where PN.PKRED IN ( 1, 3, 8, 9, 10, 112 ) AND PN.CardCode = @CardCode ), 

                T1.TAB1_A10 = ( select 
                    CASE PN.PKRED 
                        WHEN 1 THEN PN.A6_7 
                        WHEN 8 THEN PN.A6_7 
                        WHEN 10 THEN PN.A6_7 
                    END from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 

                T1.TAB1_A11 = ( select CASE PN.PKRED WHEN 111 THEN PN.A5_7 WHEN 121 THEN COALESCE(PN.A5_8,0) + COALESCE(PN.A5_10,0) END from FJ1201002_MAIN PN where PN.PKRED IN ( 111, 121 ) AND PN.CardCode = @CardCode ), 
                T1.TAB1_A12 = ( select CASE PN.PKRED WHEN 111 THEN PN.A6_7 END from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                T1.TAB1_A13 = ( select CASE PN.PKRED WHEN 112 THEN PN.A5_7 WHEN 122 THEN PN.A5_8 + PN.A5_10 END from FJ1201002_MAIN PN where PN.PKRED IN ( 112, 122 ) AND PN.CardCode = @CardCode ), 
                T1.TAB1_A14 = ( select CASE PN.PKRED WHEN 112 THEN PN.A6_7 END from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                T1.TAB1_WMDTYPE_STR = (select case coalesce(PN.N14, '') when '' then 'ПН' else 'ПН' || PN.N14 end from FJ1201002_MAIN PN where PN.CardCode = @CardCode),
                T1.TAB1_A6 = COALESCE(TAB1_A7,0) + COALESCE(TAB1_A8,0) + COALESCE(TAB1_A9,0) + COALESCE(TAB1_A10,0) + COALESCE(TAB1_A11,0) + COALESCE(TAB1_A12,0) + COALESCE(TAB1_A13,0) + COALESCE(TAB1_A14,0) 
             where T1.NaklCode = @CardCode ";
            }
            else
            {
              // Oldest PN TAB1 version, with the same columns as the previous one except
              // TAB1_DTVP. For PKRED 2, 121 and 122 it adds A5_8 and A5_10 without COALESCE, so a
              // NULL part makes the sum NULL. PKRED 7 and 3 wrap each part in COALESCE.
              QueryPn = @" update FJ1201501_TAB1 T1 set 
                T1.PKRED = ( select PN.PKRED from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                T1.TAB1_A2 = ( select PN.N11 from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                T1.TAB1_A3 = ( select replace(PN.N2_1,' ','') from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                T1.TAB1_A4 = ( select PN.FIRM_NAME from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                T1.TAB1_A5 = ( select PN.FIRM_INN from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                T1.TAB1_A7 = ( select CASE PN.PKRED WHEN 7 THEN COALESCE(PN.A5_10,0) + COALESCE(PN.A5_7,0) WHEN 5 THEN PN.A5_10 WHEN 2 THEN PN.A5_8 + PN.A5_10 WHEN 4 THEN PN.A5_7 WHEN 6 THEN PN.A5_7 WHEN 14 THEN PN.A5_7 WHEN 15 THEN PN.A5_7 ELSE PN.A5_7 END from FJ1201002_MAIN PN where ( PN.PKRED IN ( 2, 5, 7, 4, 6, 14, 15 ) OR PN.PKRED is null ) AND PN.CardCode = @CardCode ), 
                T1.TAB1_A8 = ( select CASE PN.PKRED WHEN 7 THEN PN.A6_7 WHEN 4 THEN PN.A6_7 WHEN 6 THEN PN.A6_7 WHEN 14 THEN PN.A6_7 WHEN 15 THEN PN.A6_7 ELSE PN.A6_7 END from FJ1201002_MAIN PN where ( PN.PKRED IN ( 7, 4, 6, 14, 15 ) OR PN.PKRED is null ) AND PN.CardCode = @CardCode ), 
                T1.TAB1_A9 = ( select CASE PN.PKRED WHEN 1 THEN PN.A5_7 WHEN 8 THEN PN.A5_7 WHEN 10 THEN PN.A5_7 WHEN 3 THEN COALESCE(PN.A5_8,0) + COALESCE(PN.A5_10,0) WHEN 9 THEN PN.A5_10 END from FJ1201002_MAIN PN where PN.PKRED IN ( 1, 8, 10, 3, 9 ) AND PN.CardCode = @CardCode ), 
                T1.TAB1_A10 = ( select CASE PN.PKRED WHEN 1 THEN PN.A6_7 WHEN 8 THEN PN.A6_7 WHEN 10 THEN PN.A6_7 END from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                T1.TAB1_A11 = ( select CASE PN.PKRED WHEN 111 THEN PN.A5_7 WHEN 121 THEN PN.A5_8 + PN.A5_10 END from FJ1201002_MAIN PN where PN.PKRED IN ( 111, 121 ) AND PN.CardCode = @CardCode ), 
                T1.TAB1_A12 = ( select CASE PN.PKRED WHEN 111 THEN PN.A6_7 END from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                T1.TAB1_A13 = ( select CASE PN.PKRED WHEN 112 THEN PN.A5_7 WHEN 122 THEN PN.A5_8 + PN.A5_10 END from FJ1201002_MAIN PN where PN.PKRED IN ( 112, 122 ) AND PN.CardCode = @CardCode ), 
                T1.TAB1_A14 = ( select CASE PN.PKRED WHEN 112 THEN PN.A6_7 END from FJ1201002_MAIN PN where PN.CardCode = @CardCode ), 
                T1.TAB1_WMDTYPE_STR = (select case coalesce(PN.N14, '') when '' then 'ПН' else 'ПН' || PN.N14 end from FJ1201002_MAIN PN where PN.CardCode = @CardCode),
                T1.TAB1_A6 = COALESCE(TAB1_A7,0) + COALESCE(TAB1_A8,0) + COALESCE(TAB1_A9,0) + COALESCE(TAB1_A10,0) + COALESCE(TAB1_A11,0) + COALESCE(TAB1_A12,0) + COALESCE(TAB1_A13,0) + COALESCE(TAB1_A14,0) 
             where T1.NaklCode = @CardCode ";
            }
          }
          else if ( NaklFunction.IsD2Form( FormCode ) )
          {
            // D2 TAB1 versions. Inside their subqueries the alias T1 names FJ1201202_TAB1, the D2
            // lines, and hides the outer FJ1201501_TAB1 T1. So sum(T1.tab1_a10) sums D2 line
            // amounts, not the row being updated. TAB1_KOR is always 1. PKRED falls back to 13
            // when the main row has none, except in the two oldest versions.
            if ( peDate >= NaklFunction.Date01122014 )
            {
              // Newest D2 TAB1 version. For PKRED 132, TAB1_A7, A8, A71 and A81 are scaled by N19
              // percent and TAB1_A9, A10, A91 and A101 by N20 percent, each with 0 treated as 100.
              // For PKRED 133, TAB1_A9 and TAB1_A10 carry A1_9 and A2_9 only when A1_10 and A1_11
              // are both zero or NULL, else NULL. TAB1_A61 keeps N19 only for PKRED 132. TAB1_A2
              // is the card's CRTDATE.
              QueryPn = @" update FJ1201501_TAB1 T1 set 
                                 T1.TAB1_DTVN = ( select SEND_DPA_DATE from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode ), 
                                 T1.TAB1_ZAGSTT = ( select CASE WHEN DN2.SEND_DPA = 12 THEN 3 ELSE T1.TAB1_ZAGSTT END from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode ), 
                                 T1.PKRED = COALESCE((select DN2.PKRED from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode ), 13), 
                                 T1.TAB1_A2 = ( select CARD.CRTDATE from CARD where CARD.Code = @CardCode ), 
                                 T1.TAB1_A3 = ( select replace(DN2.N1,' ','') from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode ), 
                                 T1.TAB1_A4 = ( select DN2.FIRM_NAME from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode ), 
                                 T1.TAB1_A5 = ( select DN2.FIRM_INN from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode ), 

                                 T1.TAB1_A7 = ( select 
                                     CASE DN2.PKRED 
                                         WHEN 2   THEN ROUND(COALESCE(sum(T1.tab1_a10),0) + COALESCE(sum(T1.tab1_a11),0),2)  
                                         WHEN 5   THEN ROUND(sum(T1.tab1_a11),2) 
                                         WHEN 6   THEN DN2.A1_9 
                                         WHEN 7   THEN ROUND(sum(T1.tab1_a11),2) 
                                         WHEN 13  THEN DN2.A1_9 
                                         WHEN 14  THEN DN2.A1_9 
                                         WHEN 15  THEN DN2.A1_9 
                                         WHEN 131 THEN ROUND(COALESCE(DN2.a1_10,0) + COALESCE(DN2.a1_11,0),2)
                                         WHEN 132 THEN ROUND(DN2.A1_9 * ((CASE COALESCE(DN2.N19,0) WHEN 0 THEN 100 ELSE DN2.N19 END) / 100),2)
                                     END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and DN2.CardCode = @CardCode group by DN2.PKRED, DN2.a1_9, DN2.N19, DN2.a1_10, DN2.a1_11 ), 

                                 T1.TAB1_A8 = ( select 
                                     CASE DN2.PKRED 
                                         WHEN 6   THEN DN2.A2_9 
                                         WHEN 13  THEN ROUND(COALESCE(DN2.A2_9,0) + COALESCE(sum(T1.tab1_a13),0) + COALESCE(sum(T1.tab1_a15),0),2) 
                                         WHEN 14  THEN ROUND(COALESCE(DN2.A2_9,0) + COALESCE(sum(T1.tab1_a13),0) + COALESCE(sum(T1.tab1_a15),0),2) 
                                         WHEN 15  THEN DN2.A2_9 
                                         WHEN 132 THEN ROUND(DN2.a2_9 * ((CASE COALESCE(DN2.N19,0) WHEN 0 THEN 100 ELSE DN2.N19 END) / 100),2) 
                                     END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = @CardCode group by DN2.PKRED, DN2.A2_9, DN2.N19 ), 

                                 T1.TAB1_A9 = ( select 
                                     CASE DN2.PKRED 
                                         WHEN 3 THEN ROUND(COALESCE(sum(T1.tab1_a10),0) + COALESCE(sum(T1.tab1_a11),0),2) 
                                         WHEN 9 THEN ROUND(sum(T1.tab1_a11),2) 
                                         WHEN 13 THEN ROUND(sum(T1.tab1_a11),2) 
                                         WHEN 14 THEN DN2.A1_11 
                                         WHEN 132 THEN ROUND(DN2.A1_9 * (CASE COALESCE(DN2.N20,0) WHEN 0 THEN 100 ELSE DN2.N20 END / 100),2) 
                                         WHEN 133 THEN 
                                                    case when COALESCE(DN2.A1_10,0)=0 AND COALESCE(DN2.A1_11,0)=0 THEN DN2.A1_9
                                                            ELSE NULL
                                                    end
                                         WHEN 136 THEN ROUND(COALESCE(sum(T1.tab1_a10),0) + COALESCE(sum(T1.tab1_a11),0),2) 
                                     END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = @CardCode group by DN2.PKRED, DN2.a1_9, DN2.N20, DN2.a1_11, DN2.A1_10 ), 

                                 T1.TAB1_A10 = ( select 
                                     CASE DN2.PKRED 
                                         WHEN 3 THEN ROUND(COALESCE(sum(T1.tab1_a10),0) + COALESCE(sum(T1.tab1_a11),0),2) 
                                         WHEN 9 THEN ROUND(sum(T1.tab1_a11),2) 
                                         WHEN 13 THEN 0 
                                         WHEN 132 THEN ROUND(DN2.a2_9 * (CASE COALESCE(DN2.N20,0) WHEN 0 THEN 100 ELSE DN2.N20 END / 100),2) 
                                         WHEN 133 THEN 
                                                    case when COALESCE(DN2.A1_10,0)=0 AND COALESCE(DN2.A1_11,0)=0 THEN DN2.A2_9
                                                            ELSE NULL
                                                    end
                                     END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = @CardCode group by DN2.PKRED, DN2.a2_9, DN2.N20, DN2.a1_11, DN2.A1_10), 

                                 T1.TAB1_A11 = ( select CASE DN2.PKRED WHEN 121 THEN ROUND(COALESCE(sum(T1.tab1_a10),0) + COALESCE(sum(T1.tab1_a11),0),2) END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = @CardCode group by DN2.PKRED ), 
                                 
                                 T1.TAB1_A13 = ( select 
                                    CASE DN2.PKRED 
                                        WHEN 122 THEN ROUND(COALESCE(sum(T1.tab1_a10),0) + COALESCE(sum(T1.tab1_a11),0),2) 
                                        WHEN 134 THEN ROUND(COALESCE(sum(T1.tab1_a9),0),2) 
                                    END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = @CardCode group by DN2.PKRED ), 

                                 T1.TAB1_A14 = ( select 
                                    CASE DN2.PKRED 
                                        WHEN 134 THEN ROUND(COALESCE(DN2.A2_9,0),2) 
                                    END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = @CardCode group by DN2.PKRED, DN2.A2_9 ), 

                                 T1.TAB1_A71 = ( select 
                                     CASE DN2.PKRED 
                                         WHEN 13  THEN DN2.A1_91 
                                         WHEN 14  THEN ROUND(COALESCE(sum(T1.tab1_a91),0),2)
                                         WHEN 15  THEN DN2.A1_91 
                                         WHEN 130 THEN ROUND(COALESCE(sum(T1.tab1_a10),0)+COALESCE(sum(T1.tab1_a11),0),2)
                                         WHEN 132 THEN ROUND(COALESCE(sum(T1.tab1_a91),0)*((CASE COALESCE(DN2.N19,0) WHEN 0 THEN 100 ELSE DN2.N19 END) / 100),2)
                                     END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and DN2.CardCode = @CardCode group by DN2.PKRED,DN2.N19,DN2.A1_91 ), 

                                 T1.TAB1_A81 = ( select 
                                     CASE DN2.PKRED 
                                         WHEN 13  THEN ROUND(COALESCE(DN2.A2_91,0),2) 
                                         WHEN 14  THEN ROUND(COALESCE(DN2.A2_91,0),2) 
                                         WHEN 15 THEN DN2.A2_91  
                                         WHEN 132  THEN ROUND(COALESCE(DN2.A2_91,0)*((CASE COALESCE(DN2.N19,0) WHEN 0 THEN 100 ELSE DN2.N19 END) / 100),2) 
                                     END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and DN2.CardCode = @CardCode group by DN2.PKRED, DN2.A2_91,DN2.N19 ), 

                                 T1.TAB1_A91 = ( select 
                                     CASE DN2.PKRED 
                                         WHEN 133   THEN ROUND(sum(T1.tab1_a91),2) 
                                         WHEN 132   THEN ROUND(sum(T1.tab1_a91)*((CASE COALESCE(DN2.N20,0) WHEN 0 THEN 100 ELSE DN2.N20 END) / 100),2) 
                                     END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and DN2.CardCode = @CardCode group by DN2.PKRED,DN2.N20 ), 

                                 T1.TAB1_A101 = ( select 
                                     CASE DN2.PKRED 
                                         WHEN 133   THEN DN2.A2_91
                                         WHEN 132   THEN ROUND(DN2.A2_91*((CASE COALESCE(DN2.N20,0) WHEN 0 THEN 100 ELSE DN2.N20 END) / 100),2)
                                     END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and DN2.CardCode = @CardCode group by DN2.PKRED, DN2.A2_91,DN2.N20 ), 

                                 T1.TAB1_A72 = ( select 
                                     CASE DN2.PKRED 
                                         WHEN 14  THEN DN2.A1_10 
                                         WHEN 15  THEN DN2.A1_10 
                                         WHEN 135 THEN ROUND(COALESCE(sum(T1.tab1_a10),0) + COALESCE(sum(T1.tab1_a11),0),2) 
                                     END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and DN2.CardCode = @CardCode group by DN2.PKRED, DN2.A1_10 ), 

                                 T1.TAB1_A61 = ( select DN2.N19 from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode and DN2.PKRED IN (132) ), 

                                 T1.TAB1_A6 = COALESCE(TAB1_A7,0) + COALESCE(TAB1_A8,0) + COALESCE(TAB1_A9,0) + COALESCE(TAB1_A10,0) + COALESCE(TAB1_A11,0) + COALESCE(TAB1_A12,0) + COALESCE(TAB1_A13,0) + COALESCE(TAB1_A14,0) + 
                                                COALESCE(TAB1_A71,0) + COALESCE(TAB1_A81,0) + COALESCE(TAB1_A91,0) + COALESCE(TAB1_A101,0) + COALESCE(TAB1_A111,0) + COALESCE(TAB1_A121,0) + COALESCE(TAB1_A72,0) + COALESCE(TAB1_A82,0), 
                                 T1.TAB1_DTVP = ( select DN2.N15 from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode ), 
                                 T1.TAB1_KOR = 1,
                                 T1.TAB1_D1_DKOR = (select DN2.N2 from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode),
                                 T1.TAB1_D1_NUM = (select DN2.N2_1 from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode),
                                 T1.TAB1_D1_PID = (select first 1 COALESCE(T1.TAB1_A21, T1.TAB1_A2) from FJ1201202_TAB1 T1 where T1.CardCode = @CardCode),
                                 T1.TAB1_WMDTYPE_STR = (select case coalesce(DN2.N14, 0) when 0 then 'РКП' else 'РКЕ' end from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode),
                                 T1.TAB1_CX = (select CASE DN2.N1_12 WHEN 2 THEN 1 ELSE 0 END from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode),
                                 T1.TAB1_ABLDEPT = ( SELECT ORG.DEPT FROM ORG, CARD CT1, FJ1201202_MAIN DN2 WHERE ORG.CODE = DN2.IDORG AND T1.CARDCODE = CT1.CODE AND CT1.IDORG <> DN2.IDORG AND DN2.CardCode = @CardCode ),
                                 T1.TAB1_ABLEDRPOU = ( SELECT ORG.EDRPOU FROM ORG, CARD CT1, FJ1201202_MAIN DN2 WHERE ORG.CODE = DN2.IDORG AND T1.CARDCODE = CT1.CODE AND CT1.IDORG <> DN2.IDORG AND DN2.CardCode = @CardCode )
                                 where T1.NaklCode = @CardCode ";
            }
            else if ( peDate >= new DateTime( 2011, 3, 1 ) )
            {
              // D2 TAB1 version from the hard-coded DateTime cutoff up to the newest. N1_12 7
              // switches PKRED 132 and 133 to A1_10. For PKRED 131, TAB1_A9 is A1_11 unless that
              // is NULL or 0, in which case it is A1_9. Each GROUP BY lists the DN2 columns the
              // CASE reads outside an aggregate, as Firebird requires. {0} and {1} start with a
              // comma because they follow TAB1_D1_PID, which has none. {0} nests like the TAB2 D2
              // version, with TAB1_WMDTYPE 6 and 'PK' for older periods.
              QueryPn = String.Format( @" update FJ1201501_TAB1 T1 set 
                 T1.PKRED = COALESCE((select DN2.PKRED from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode ), 13), 
                 T1.TAB1_A2 = ( select DN2.N13 from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode ), 
                 T1.TAB1_A3 = ( select replace(DN2.N1,' ','') from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode ), 
                 T1.TAB1_A4 = ( select DN2.FIRM_NAME from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode ), 
                 T1.TAB1_A5 = ( select DN2.FIRM_INN from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode ), 

                 T1.TAB1_A7 = ( select 
                     CASE DN2.PKRED 
                         WHEN 2   THEN ROUND(COALESCE(sum(T1.tab1_a10),0) + COALESCE(sum(T1.tab1_a11),0),2)  
                         WHEN 5   THEN ROUND(sum(T1.tab1_a11),2) 
                         WHEN 7   THEN ROUND(sum(T1.tab1_a11),2) 
                         WHEN 13  THEN ROUND(COALESCE(sum(T1.tab1_a9),0) + COALESCE(sum(T1.tab1_a10),0),2) 
                         WHEN 14  THEN ROUND(sum(T1.tab1_a9),2) 
                         WHEN 15  THEN ROUND(sum(T1.tab1_a9),2) 
                         WHEN 131 THEN DN2.a1_10 
                         WHEN 132 THEN ROUND((case coalesce(DN2.N1_12,0) when 7 then DN2.a1_10 else DN2.A1_9 end ) * ((CASE COALESCE(DN2.N19,0) WHEN 0 THEN 100 ELSE DN2.N19 END) / 100),2) 
                     END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and DN2.CardCode = @CardCode group by DN2.PKRED, DN2.a1_9, DN2.N19, DN2.a1_10, DN2.N1_12 ), 

                 T1.TAB1_A8 = ( select 
                     CASE DN2.PKRED 
                         WHEN 13  THEN ROUND(COALESCE(DN2.A2_9,0) + COALESCE(sum(T1.tab1_a13),0) + COALESCE(sum(T1.tab1_a15),0),2) 
                         WHEN 14  THEN ROUND(COALESCE(DN2.A2_9,0) + COALESCE(sum(T1.tab1_a13),0) + COALESCE(sum(T1.tab1_a15),0),2) 
                         WHEN 15  THEN ROUND(COALESCE(DN2.A2_9,0) + COALESCE(sum(T1.tab1_a13),0) + COALESCE(sum(T1.tab1_a15),0),2) 
                         WHEN 132 THEN ROUND(DN2.a2_9 * ((CASE COALESCE(DN2.N19,0) WHEN 0 THEN 100 ELSE DN2.N19 END) / 100),2) 
                     END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = @CardCode group by DN2.PKRED, DN2.A2_9, DN2.N19 ), 

                 T1.TAB1_A9 = ( select 
                     CASE DN2.PKRED 
                         WHEN 3 THEN ROUND(COALESCE(sum(T1.tab1_a10),0) + COALESCE(sum(T1.tab1_a11),0),2) 
                         WHEN 9 THEN ROUND(sum(T1.tab1_a11),2) 
                         WHEN 13 THEN ROUND(sum(T1.tab1_a11),2) 
                         WHEN 131 THEN
                                    case
                                        WHEN DN2.a1_11 IS NULL THEN DN2.a1_9
                                        WHEN DN2.a1_11 = 0 THEN DN2.a1_9
                                        else DN2.a1_11
                                    end
                         WHEN 132 THEN ROUND((case coalesce(DN2.N1_12,0) when 7 then DN2.a1_10 else DN2.A1_9 end) * (DN2.N20 / 100),2) 
                         WHEN 133 THEN 
                                    case coalesce(DN2.N1_12,0) when 7 then 
                                             DN2.A1_10 
                                    else case when COALESCE(DN2.A1_10,0)=0 AND COALESCE(DN2.A1_11,0)=0 THEN DN2.A1_9
                                            ELSE NULL
                                         end
                                    end
                     END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = @CardCode group by DN2.PKRED, DN2.a1_9, DN2.N20, DN2.a1_11, DN2.A1_10, DN2.N1_12 ), 

                 T1.TAB1_A10 = ( select 
                     CASE DN2.PKRED 
                         WHEN 3 THEN ROUND(COALESCE(sum(T1.tab1_a10),0) + COALESCE(sum(T1.tab1_a11),0),2) 
                         WHEN 9 THEN ROUND(sum(T1.tab1_a11),2) 
                         WHEN 13 THEN 0 
                         WHEN 131 THEN DN2.a2_9
                         WHEN 132 THEN ROUND(DN2.a2_9 * (DN2.N20 / 100),2) 
                         WHEN 133 THEN 
                                    case coalesce(DN2.N1_12,0) when 7 then 
                                             DN2.A2_9 
                                    else 
                                        case when COALESCE(DN2.A1_10,0)=0 AND COALESCE(DN2.A1_11,0)=0 THEN DN2.A2_9
                                            ELSE NULL
                                        end
                                    end
                     END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = @CardCode group by DN2.PKRED, DN2.a2_9, DN2.N20, DN2.a1_11, DN2.A1_10, DN2.N1_12 ), 

                 T1.TAB1_A11 = ( select CASE DN2.PKRED WHEN 121 THEN ROUND(COALESCE(sum(T1.tab1_a10),0) + COALESCE(sum(T1.tab1_a11),0),2) END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = @CardCode group by DN2.PKRED ), 
                 T1.TAB1_A13 = ( select CASE DN2.PKRED WHEN 122 THEN ROUND(COALESCE(sum(T1.tab1_a10),0) + COALESCE(sum(T1.tab1_a11),0),2) END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = @CardCode group by DN2.PKRED ), 
                 T1.TAB1_A6 = COALESCE(TAB1_A7,0) + COALESCE(TAB1_A8,0) + COALESCE(TAB1_A9,0) + COALESCE(TAB1_A10,0) + COALESCE(TAB1_A11,0) + COALESCE(TAB1_A12,0) + COALESCE(TAB1_A13,0) + COALESCE(TAB1_A14,0), 
                 T1.TAB1_DTVP = ( select DN2.N15 from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode ), 
                 T1.TAB1_KOR = 1,
                 T1.TAB1_D1_DKOR = (select DN2.N2 from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode),
                 T1.TAB1_D1_NUM = (select DN2.N2_1 from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode),
                 T1.TAB1_D1_PID = (select first 1 COALESCE(T1.TAB1_A21, T1.TAB1_A2) from FJ1201202_TAB1 T1 where T1.CardCode = @CardCode)
                 {0}
                 {1}
                 where T1.NaklCode = @CardCode ", peDate >= NaklFunction.Date01032013
                    || DnType >= 14
                    ? peDate >= NaklFunction.Date01032014 ? @",T1.TAB1_WMDTYPE_STR = (select case coalesce(DN2.N14, 0) when 0 then 'РКП' else 'РКЕ' end from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode)" : "" : @",T1.TAB1_WMDTYPE = 6, T1.TAB1_WMDTYPE_STR = 'PK' ",
                                              peDate >= NaklFunction.Date01042014 ? @", T1.TAB1_A31 = (select case coalesce(DN2.N1_12,0) when 7 then 7 else null end from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode) " : "" );
            }
            else if ( peDate > new DateTime( 2009, 12, 31 ) )
            {
              // D2 TAB1 version between the two hard-coded cutoffs. It always writes TAB1_WMDTYPE
              // 6 and TAB1_WMDTYPE_STR 'PK'. For PKRED 132 it scales by N19 percent with 0 treated
              // as 100. It also scales by N20 percent without that fallback, so a NULL N20 makes
              // TAB1_A9 and TAB1_A10 NULL.
              QueryPn = @" update FJ1201501_TAB1 T1 set 
                 T1.PKRED = COALESCE((select DN2.PKRED from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode ), 13), 
                 T1.TAB1_A2 = ( select DN2.N13 from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode ), 
                 T1.TAB1_A3 = ( select replace(DN2.N1,' ','') from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode ), 
                 T1.TAB1_A4 = ( select DN2.FIRM_NAME from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode ), 
                 T1.TAB1_A5 = ( select DN2.FIRM_INN from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode ), 

                 T1.TAB1_A7 = ( select 
                     CASE DN2.PKRED 
                         WHEN 2   THEN ROUND(COALESCE(sum(T1.tab1_a10),0) + COALESCE(sum(T1.tab1_a11),0),2) 
                         WHEN 5   THEN ROUND(sum(T1.tab1_a11),2) 
                         WHEN 7   THEN ROUND(sum(T1.tab1_a11),2) 
                         WHEN 13  THEN ROUND(COALESCE(sum(T1.tab1_a9),0) + COALESCE(sum(T1.tab1_a10),0),2) 
                         WHEN 14  THEN ROUND(sum(T1.tab1_a9),2) 
                         WHEN 15  THEN ROUND(sum(T1.tab1_a9),2) 
                         WHEN 132 THEN ROUND(DN2.a1_9 * ((CASE COALESCE(DN2.N19,0) WHEN 0 THEN 100 ELSE DN2.N19 END) / 100),2) 
                     END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and DN2.CardCode = @CardCode group by DN2.PKRED, DN2.a1_9, DN2.N19 ), 

                 T1.TAB1_A8 = ( select 
                     CASE DN2.PKRED 
                         WHEN 13  THEN ROUND(COALESCE(DN2.A2_9,0) + COALESCE(sum(T1.tab1_a13),0) + COALESCE(sum(T1.tab1_a15),0),2) 
                         WHEN 14  THEN ROUND(COALESCE(DN2.A2_9,0) + COALESCE(sum(T1.tab1_a13),0) + COALESCE(sum(T1.tab1_a15),0),2) 
                         WHEN 15  THEN ROUND(COALESCE(DN2.A2_9,0) + COALESCE(sum(T1.tab1_a13),0) + COALESCE(sum(T1.tab1_a15),0),2) 
                         WHEN 132 THEN ROUND(DN2.a2_9 * ((CASE COALESCE(DN2.N19,0) WHEN 0 THEN 100 ELSE DN2.N19 END) / 100),2) 
                     END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = @CardCode group by DN2.PKRED, DN2.A2_9, DN2.N19 ), 

                 T1.TAB1_A9 = ( select 
                     CASE DN2.PKRED 
                         WHEN 3 THEN ROUND(COALESCE(sum(T1.tab1_a10),0) + COALESCE(sum(T1.tab1_a11),0),2) 
                         WHEN 9 THEN ROUND(sum(T1.tab1_a11),2) 
                         WHEN 13 THEN ROUND(sum(T1.tab1_a11),2) 
                         WHEN 132 THEN ROUND(DN2.a1_9 * (DN2.N20 / 100),2) 
                     END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = @CardCode group by DN2.PKRED, DN2.a1_9, DN2.N20 ), 

                 T1.TAB1_A10 = ( select 
                     CASE DN2.PKRED 
                         WHEN 3 THEN ROUND(COALESCE(sum(T1.tab1_a10),0) + COALESCE(sum(T1.tab1_a11),0),2) 
                         WHEN 9 THEN ROUND(sum(T1.tab1_a11),2) 
                         WHEN 13 THEN ROUND(sum(T1.tab1_a11),2) 
                         WHEN 132 THEN ROUND(DN2.a2_9 * (DN2.N20 / 100),2) 
                     END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = @CardCode group by DN2.PKRED, DN2.a2_9, DN2.N20 ), 

                 T1.TAB1_A11 = ( select CASE DN2.PKRED WHEN 121 THEN ROUND(COALESCE(sum(T1.tab1_a10),0) + COALESCE(sum(T1.tab1_a11),0),2) END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = @CardCode group by DN2.PKRED ), 
                 T1.TAB1_A13 = ( select CASE DN2.PKRED WHEN 122 THEN ROUND(COALESCE(sum(T1.tab1_a10),0) + COALESCE(sum(T1.tab1_a11),0),2) END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = @CardCode group by DN2.PKRED ), 
                 T1.TAB1_A6 = COALESCE(TAB1_A7,0) + COALESCE(TAB1_A8,0) + COALESCE(TAB1_A9,0) + COALESCE(TAB1_A10,0) + COALESCE(TAB1_A11,0) + COALESCE(TAB1_A12,0) + COALESCE(TAB1_A13,0) + COALESCE(TAB1_A14,0), 
                 T1.TAB1_DTVP = ( select DN2.N15 from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode ), 
                 T1.TAB1_KOR = 1 , 
                 T1.TAB1_WMDTYPE = 6 ,
                 T1.TAB1_WMDTYPE_STR = 'PK' 
             where T1.NaklCode = @CardCode ";
            }
            else if ( peDate > new DateTime( 2007, 8, 31 ) )
            {
              // Older D2 TAB1 version. PKRED is copied without the fallback to 13, so a NULL PKRED
              // matches no WHEN and every CASE column becomes NULL. TAB1_A8 sums only tab1_a13 and
              // tab1_a15 of the D2 lines, without A2_9.
              QueryPn = @" update FJ1201501_TAB1 T1 set 
                 T1.PKRED = ( select DN2.PKRED from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode ), 
                 T1.TAB1_A2 = ( select DN2.N13 from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode ), 
                 T1.TAB1_A3 = ( select replace(DN2.N1,' ','') from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode ), 
                 T1.TAB1_A4 = ( select DN2.FIRM_NAME from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode ), 
                 T1.TAB1_A5 = ( select DN2.FIRM_INN from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode ), 
                 T1.TAB1_A7 = ( select CASE DN2.PKRED WHEN 2 THEN ROUND(COALESCE(sum(T1.tab1_a10),0) + COALESCE(sum(T1.tab1_a11),0),2) WHEN 5 THEN ROUND(sum(T1.tab1_a11),2) WHEN 7 THEN ROUND(sum(T1.tab1_a11),2) WHEN 13 THEN ROUND(sum(T1.tab1_a9),2) WHEN 14 THEN ROUND(sum(T1.tab1_a9),2) WHEN 15 THEN ROUND(sum(T1.tab1_a9),2) END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and DN2.CardCode = @CardCode group by DN2.PKRED ), 
                 T1.TAB1_A8 = ( select CASE DN2.PKRED WHEN 13 THEN ROUND(COALESCE(sum(T1.tab1_a13),0) + COALESCE(sum(T1.tab1_a15),0),2) WHEN 14 THEN ROUND(COALESCE(sum(T1.tab1_a13),0) + COALESCE(sum(T1.tab1_a15),0),2) WHEN 15 THEN ROUND(COALESCE(sum(T1.tab1_a13),0) + COALESCE(sum(T1.tab1_a15),0),2) END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = @CardCode group by DN2.PKRED ), 
                 T1.TAB1_A9 = ( select CASE DN2.PKRED WHEN 3 THEN ROUND(COALESCE(sum(T1.tab1_a10),0) + COALESCE(sum(T1.tab1_a11),0),2) WHEN 9 THEN ROUND(sum(T1.tab1_a11),2) END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = @CardCode group by DN2.PKRED ), 
                 T1.TAB1_A11 = ( select CASE DN2.PKRED WHEN 121 THEN ROUND(COALESCE(sum(T1.tab1_a10),0) + COALESCE(sum(T1.tab1_a11),0),2) END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = @CardCode group by DN2.PKRED ), 
                 T1.TAB1_A13 = ( select CASE DN2.PKRED WHEN 122 THEN ROUND(COALESCE(sum(T1.tab1_a10),0) + COALESCE(sum(T1.tab1_a11),0),2) END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = @CardCode group by DN2.PKRED ), 
                 T1.TAB1_A6 = COALESCE(TAB1_A7,0) + COALESCE(TAB1_A8,0) + COALESCE(TAB1_A9,0) + COALESCE(TAB1_A10,0) + COALESCE(TAB1_A11,0) + COALESCE(TAB1_A12,0) + COALESCE(TAB1_A13,0) + COALESCE(TAB1_A14,0), 
                 T1.TAB1_KOR = 1 
             where T1.NaklCode = @CardCode ";
            }
            else
            {
              // Oldest D2 TAB1 version. TAB1_A2 comes from N15 rather than N13. PKRED 15 has no
              // WHEN, so its TAB1_A7 and TAB1_A8 come out NULL.
              QueryPn = @" update FJ1201501_TAB1 T1 set 
                 T1.PKRED = ( select DN2.PKRED from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode ), 
                 T1.TAB1_A2 = ( select DN2.N15 from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode ), 
                 T1.TAB1_A3 = ( select replace(DN2.N1,' ','') from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode ), 
                 T1.TAB1_A4 = ( select DN2.FIRM_NAME from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode ), 
                 T1.TAB1_A5 = ( select DN2.FIRM_INN from FJ1201202_MAIN DN2 where DN2.CardCode = @CardCode ), 
                 T1.TAB1_A7 = ( select CASE DN2.PKRED WHEN 2 THEN ROUND(COALESCE(sum(T1.tab1_a10),0) + COALESCE(sum(T1.tab1_a11),0),2) WHEN 5 THEN ROUND(sum(T1.tab1_a11),2) WHEN 7 THEN ROUND(sum(T1.tab1_a11),2) WHEN 13 THEN ROUND(sum(T1.tab1_a9),2) WHEN 14 THEN ROUND(sum(T1.tab1_a9),2) END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and DN2.CardCode = @CardCode group by DN2.PKRED ), 
                 T1.TAB1_A8 = ( select CASE DN2.PKRED WHEN 13 THEN ROUND(COALESCE(sum(T1.tab1_a13),0) + COALESCE(sum(T1.tab1_a15),0),2) WHEN 14 THEN ROUND(COALESCE(sum(T1.tab1_a13),0) + COALESCE(sum(T1.tab1_a15),0),2) END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = @CardCode group by DN2.PKRED ), 
                 T1.TAB1_A9 = ( select CASE DN2.PKRED WHEN 3 THEN ROUND(COALESCE(sum(T1.tab1_a10),0) + COALESCE(sum(T1.tab1_a11),0),2) WHEN 9 THEN ROUND(sum(T1.tab1_a11),2) END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = @CardCode group by DN2.PKRED ), 
                 T1.TAB1_A11 = ( select CASE DN2.PKRED WHEN 121 THEN ROUND(COALESCE(sum(T1.tab1_a10),0) + COALESCE(sum(T1.tab1_a11),0),2) END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = @CardCode group by DN2.PKRED ), 
                 T1.TAB1_A13 = ( select CASE DN2.PKRED WHEN 122 THEN ROUND(COALESCE(sum(T1.tab1_a10),0) + COALESCE(sum(T1.tab1_a11),0),2) END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = @CardCode group by DN2.PKRED ), 
                 T1.TAB1_A6 = COALESCE(TAB1_A7,0) + COALESCE(TAB1_A8,0) + COALESCE(TAB1_A9,0) + COALESCE(TAB1_A10,0) + COALESCE(TAB1_A11,0) + COALESCE(TAB1_A12,0) + COALESCE(TAB1_A13,0) + COALESCE(TAB1_A14,0), 
                 T1.TAB1_KOR = 1 
             where T1.NaklCode = @CardCode ";
            }
          }
        }

        // Only @CardCode is bound, because no field-copy version refers to @IDORG. Every version
        // filters on NaklCode, so lines of other nakls are untouched.
        cmd = new FbCommand( QueryPn, conn );
        cmd.Parameters.Add( "@CardCode", CardCode );
        cmd.ExecuteNonQuery();

        // The total is recomputed in a separate statement after the field copy, so it adds the
        // values just written. For example, A7 100, A8 20 and the rest NULL give 120. The inline
        // A6 assignments don't cover every column this sum covers. Whether a SET expression sees
        // values assigned earlier in the same statement depends on the server's evaluation rules.
        if ( FormatType == 1 )
        {
          // Changing CommandText keeps the command's parameters, so @CardCode from the field copy
          // is still bound.
          cmd.CommandText = @" update FJ1201501_TAB2 set
                                            TAB2_A6 = COALESCE(TAB2_A7,0) + COALESCE(TAB2_A8,0) + COALESCE(TAB2_A9,0) + COALESCE(TAB2_A10,0) + COALESCE(TAB2_A11,0) + COALESCE(TAB2_A13,0) +
                                                        COALESCE(TAB2_A71,0) + COALESCE(TAB2_A81,0) + COALESCE(TAB2_A14,0)
                                            where NaklCode = @CardCode ";
          cmd.ExecuteNonQuery();
        }
        else
        {
          // TAB1 total over all sixteen amount columns, each NULL counted as 0.
          cmd.CommandText = @" update FJ1201501_TAB1 set 
                                            TAB1_A6 = COALESCE(TAB1_A7,0) + COALESCE(TAB1_A8,0) + COALESCE(TAB1_A9,0) + COALESCE(TAB1_A10,0) + COALESCE(TAB1_A11,0) + COALESCE(TAB1_A12,0) + COALESCE(TAB1_A13,0) + COALESCE(TAB1_A14,0) +
                                                        COALESCE(TAB1_A71,0) + COALESCE(TAB1_A81,0) + COALESCE(TAB1_A91,0) + COALESCE(TAB1_A101,0) + COALESCE(TAB1_A111,0) + COALESCE(TAB1_A121,0) + COALESCE(TAB1_A72,0) + COALESCE(TAB1_A82,0)
                                            where NaklCode = @CardCode ";
          cmd.ExecuteNonQuery();
        }

        cmd.Dispose(); cmd = null;

        // Only D2 lines in TAB1, where FormatType is exactly 0, get this fill. A NULL N13 in the
        // D2 main row is set to the date part of the card's cardjournaloper row with opertype 14
        // and the highest code; an existing N13 is kept. It runs after QueryPn, so versions that
        // copy N13 into TAB1_A2 see N13 as it was before this fill.
        if ( FormatType == 0
          && NaklFunction.IsD2Form( FormCode ) )
        {
          cmd = new FbCommand( @"UPDATE FJ1201202_MAIN M 
                         SET M.N13 = COALESCE(M.N13,(select first 1 cast(cjo.operdate as date) from cardjournaloper cjo where cjo.cardcode = @CardCode and cjo.opertype = 14 order by cjo.code desc)) 
                       WHERE M.CardCode = @CardCode ", conn );


          cmd.Parameters.Add( "@CardCode", CardCode );
          cmd.ExecuteNonQuery();
          cmd.Dispose();
          cmd = null;
        }

        // The NREZ refresh runs last because it matches on the A5 tax number that QueryPn has just
        // written. @IDORG is the card's organisation read at the start.
        cmd = new FbCommand( QueryNrez, conn );
        cmd.Parameters.Add( "@CardCode", CardCode );
        cmd.Parameters.Add( "@IDORG", IDORG );
        cmd.ExecuteNonQuery();
        cmd.Dispose(); cmd = null;
        
      }

      // Reached only when every statement ran; a failing statement throws out of the method rather
      // than returning 0.
      return 1;

    }

    /// <summary>
    /// Attaches the nakl card CardCode as a line of an rst card and fills it. An rstCardCode of 0
    /// means find a matching rst card or create one; any other value is used as given. isCurFirmJur
    /// goes to the NaklFunction calls that choose rst types and the form code. CurFirmDept is
    /// stored on TAB1 lines when non-empty. PortionRNN.PortionNum must match the rst card's HNP.
    /// Returns 0 when the card is missing or UpdateNakl returns 0, else 1.
    /// </summary>
    public int AddNakl( long CardCode, long rstCardCode, bool isCurFirmJur, string CurFirmDept, RNNPortionVal PortionRNN )
    {
      using ( FbConnection conn = DBConnect.NewConnect() )
      {
        // One query reads the card and, through left joins to both main tables, its nakl_type and
        // rsttype. The PN row wins over the D2 row. With neither present, nakl_type is 1 and
        // rsttype 0, so the card is still processed.
        FbCommand cmd = new FbCommand( @"
                select
                    c.form,
                    c.idorg,
                    c.perdate,
                    c.pertype,
                    coalesce(coalesce(n.nakl_type, d.nakl_type),1) nakl_type,
                    coalesce(coalesce(n.rsttype, d.rsttype),0) rsttype
                from
                    card c
                    left join fj1201002_main n on n.cardcode = c.code
                    left join fj1201202_main d on d.cardcode = c.code
                where
                    c.code = @CardCode
                ", conn);
        cmd.Parameters.Add( "@CardCode", CardCode );
        FbDataReader rd = cmd.ExecuteReader();

        if ( !rd.Read() )
          return 0;

        // These reads don't allow NULL. piPerType and pdPeDate are the period keys for both the
        // rst card search and its creation.
        int piFormCode = rd.GetInt32(0);
        long pIDORG = rd.GetInt64(1);
        DateTime pdPeDate = rd.GetDateTime(2);
        int piPerType = rd.GetInt32(3);
        int nakl_type = rd.GetInt32(4);
        int rsttype = rd.GetInt32(5);

        rd.Close(); rd.Dispose(); rd = null;
        cmd.Dispose(); cmd = null;

        // Searches for an rst card with the same period, period type and organisation. Its form
        // must be in the fixed list, and its RSTTYPE must be one that GetLstRstTypesByCur accepts
        // for the nakl's rsttype.
        if ( rstCardCode == 0 )
        {
          cmd = conn.CreateCommand();

          StringBuilder sbWhere = new StringBuilder();
          StringBuilder sbInExp = new StringBuilder();

          // The accepted types go into the SQL as integer literals joined by ', ', so values 3 and
          // 7 would give '3, 7'. Only these enum integers are written into the text; the other
          // values stay parameters.
          foreach (NaklRstTypeInfo rstinfo in NaklFunction.GetLstRstTypesByCur( (NaklGalsaRixType)rsttype, isCurFirmJur, false ))
          {
            if (sbInExp.Length > 0)
              sbInExp.Append(", ");
            sbInExp.Append((int)rstinfo.RstType);
          }

          // The form codes are fixed literals: a card whose form isn't listed is never found here,
          // and a new rst card is created instead.
          sbWhere.Append(
                   @"select CRD.Code, RST.RSTTYPE 
                          from  Card CRD, FJ1201501_MAIN RST 
                         where CRD.PerDate = @PerDate 
                           AND CRD.PerType = @PerType 
                           AND CRD.IDOrg = @IDORG 
                           AND CRD.Code = RST.CardCode 
                           AND CRD.Form IN (2654, 4311, 4762, 4763, 4764, 4765, 4766, 5059, 5842, 5869, 5865, 5868, 
                                            5969, 6321, 6322, 6323, 6324, 6325, 6712, 6721, 6719, 6720, 6722,
                                            9023, 9025, 9026, 9027, 9024, 10405, 10406, 10407, 10408, 10409,
                                            11249, 11251, 11252, 11253, 11250 )
                           AND RST.RSTTYPE IN ( ");
          sbWhere.Append(sbInExp);
          // A NULL HNP counts as portion 1, so such a card matches only PortionNum 1.
          sbWhere.Append(@" ) AND COALESCE(RST.HNP, 1) = @PORTIONRNN");
          // Cards with DELETED 1 or a non-zero MOVETYPE are skipped; NULL counts as not deleted
          // and as MOVETYPE 0.
          sbWhere.Append(" AND ( CRD.DELETED <> 1 or CRD.DELETED is null ) ");
          sbWhere.Append(" AND COALESCE(CRD.MOVETYPE, 0) = 0 ");

          cmd.CommandText = sbWhere.ToString();

          cmd.Parameters.Add( "PerType", piPerType );
          cmd.Parameters.Add( "PerDate", pdPeDate );
          cmd.Parameters.Add( "IDORG", pIDORG );
          cmd.Parameters.Add( "PORTIONRNN", PortionRNN.PortionNum );

          rd = cmd.ExecuteReader();

          // Only the first row is used, and with no ORDER BY the server decides which of several
          // matching cards that is. Its RSTTYPE replaces the nakl's rsttype, which later decides
          // whether the type-string column is written.
          if ( rd.Read() )
          {
            if (!rd.IsDBNull(0))
              rstCardCode = rd.GetInt64(0);

            if (!rd.IsDBNull(1))
              rsttype = rd.GetInt32(1);
          }
          rd.Close(); rd.Dispose(); rd = null;

          cmd.Dispose(); cmd = null;
        }

        // No rst card was given or found, so one is created through RepDataMgr.CreateDocument. Its
        // form code is the one GetNaklRstFormCodeLast picks for the rsttype, period and
        // isCurFirmJur. Its FJ1201501_MAIN row is then added.
        if ( rstCardCode == 0 )
        {
          decimal decCode = NaklFunction.GetNaklRstFormCodeLast((NaklGalsaRixType)rsttype, pdPeDate, isCurFirmJur);
          DocCrtParam info = new DocCrtParam();
          info.FormCode = decCode;
          info.PerType = (EPeriodType)piPerType;
          info.PerDate = pdPeDate;
          info.IDOrg = pIDORG;
          info.Flags = 1;
          info.CtrlSum = -1;

          RepDataMgr mgr = new RepDataMgr();

          // CreateDocument returns the new card's code, which keys both the header row inserted
          // below and the line.
          rstCardCode = mgr.CreateDocument( info );

          // rsttype becomes the last rst type for the nakl's type and period before it is stored.
          // This new value is also the one compared with RstTypeTN when the line is inserted.
          rsttype = (int)NaklFunction.GetLastRstType((NaklGalsaRixType)rsttype, pdPeDate, isCurFirmJur).RstType;

          using (FbCommand cmd1 = DBConnect.CreateCommand(conn))
          {
              // The header starts at RECNO 0 and records the portion in HNP. The search above
              // matches on HNP, so later nakls of the same period and portion reuse this card.
              cmd1.CommandText = "INSERT INTO FJ1201501_MAIN (CARDCODE, RSTTYPE, RECNO, HNP) VALUES (@CARDCODE, @RSTTYPE, @RECNO, @HNP)";

              cmd1.Parameters.AddWithValue("CARDCODE", rstCardCode);
              cmd1.Parameters.AddWithValue("RSTTYPE", rsttype);
              cmd1.Parameters.AddWithValue("RECNO", 0);
              cmd1.Parameters.AddWithValue("HNP", PortionRNN.PortionNum);

              cmd1.ExecuteNonQuery();
          }
        }
        else
        {
          // An existing rst card gets ReSetSendStt through the INakl object from
          // MELVILIAEnvironment; when no object is returned the step is skipped.
          INakl obj = MELVILIAEnvironment.GetObject<INakl>();
          if (obj != null)
              obj.ReSetSendStt(rstCardCode);
        }
        
        cmd = new FbCommand(String.Format( @"SELECT MAX((SELECT I FROM DIGITS_ONLY(T.{1}))) FROM {0} T WHERE T.CARDCODE = @cardcode", 
            nakl_type == 1 ? "FJ1201501_TAB2" : "FJ1201501_TAB1", 
            nakl_type == 1 ? "TAB2_A1" : "TAB1_A1" ), conn)
        {
          Parameters = { 
            { "cardcode", rstCardCode } 
          }
        };
        
        // With no lines on the card yet, MAX yields NULL and the new line is numbered 1 below.
        object maxtab12a1 = cmd.ExecuteScalar();
        cmd.Dispose();
            
        // code stays 0 when nakl_type is neither 0 nor 1. Then no line is inserted and RSTCODE
        // isn't set, but UpdateNakl still runs.
        long code = 0;
        if ( nakl_type == 0 )
        {

          using ( FbCommand cmd1 = DBConnect.CreateCommand(conn) )
          {
            StringBuilder sbColumns = new StringBuilder();
            StringBuilder sbValues = new StringBuilder();

            // The key is taken from generator GEN_FJ1201501_TAB1_ID before the insert, so the same
            // number can be written into RSTCODE afterwards.
            code = Convert.ToInt64( DBConnect.Gen_Id( conn, "GEN_FJ1201501_TAB1_ID" ) );

            // The INSERT is built from two parallel builders, one for column names and one for
            // placeholders. Every optional column must be appended to both in the same order, or
            // the column and value lists fall out of step.
            sbColumns.Append( @"INSERT INTO FJ1201501_TAB1 (CODE, CARDCODE, NAKLCODE " );
            sbValues.Append( "@CODE, @CARDCODE, @NAKLCODE" );

            cmd1.Parameters.AddWithValue("CODE", code);
            cmd1.Parameters.AddWithValue("CARDCODE", rstCardCode);
            cmd1.Parameters.AddWithValue("NAKLCODE", CardCode);
            
            // TAB1_DEPT is left out of the INSERT entirely when CurFirmDept is null or empty.
            if (!String.IsNullOrEmpty( CurFirmDept ))
            {
              sbColumns.Append(@", TAB1_DEPT");
              sbValues.Append(", @TAB1_DEPT");
              cmd1.Parameters.AddWithValue("TAB1_DEPT", CurFirmDept);
            }

            sbColumns.Append(@", TAB1_A1");
            sbValues.Append(", @TAB1_A1");

            sbColumns.Append(@", RECNO");
            sbValues.Append(", @RECNO");

            // TAB1_A1 and RECNO both take the next number after the highest existing one, so a
            // highest value of 7 gives 8 and an empty card gives 1.
            if (maxtab12a1 != null && maxtab12a1 != DBNull.Value)
            {
                cmd1.Parameters.AddWithValue("TAB1_A1", Convert.ToInt64( maxtab12a1 ) + 1);
                cmd1.Parameters.AddWithValue("RECNO", Convert.ToInt64(maxtab12a1) + 1);
            }
            else
            {
                cmd1.Parameters.AddWithValue("TAB1_A1", 1);
                cmd1.Parameters.AddWithValue("RECNO", 1);
            }

            sbColumns.Append( ", NAKLTYPE" );
            sbValues.Append( ", @NAKLTYPE" );

            // NAKLTYPE is 1 for PN forms and 2 for the rest. The type string is written only when
            // rsttype is below RstTypeTN.
            if ( NaklFunction.IsPNForm(piFormCode) )
            {
                cmd1.Parameters.AddWithValue( "NAKLTYPE", 1 );
                if (rsttype < (int)NaklGalsaRixType.RstTypeTN)
                {
                    sbColumns.Append(@", TAB1_WMDTYPE_STR");
                    sbValues.Append(", @TAB1_WMDTYPE_STR");
                    cmd1.Parameters.AddWithValue("TAB1_WMDTYPE_STR", "ПН");
                }
            }
            else
            {
                cmd1.Parameters.AddWithValue("NAKLTYPE", 2);
                if (rsttype < (int)NaklGalsaRixType.RstTypeTN)
                {
                    sbColumns.Append(@", TAB1_WMDTYPE_STR");
                    sbValues.Append(", @TAB1_WMDTYPE_STR");
                    cmd1.Parameters.AddWithValue("TAB1_WMDTYPE_STR", "РК");

                    // Non-PN lines start with PKRED 13, the value the newer D2 TAB1 versions of
                    // UpdateNakl fall back to when the main row has no PKRED.
                    sbColumns.Append(@", PKRED");
                    sbValues.Append(", @PKRED");
                    cmd1.Parameters.AddWithValue("PKRED", 13);
                }
            }

            // Closes the column list and appends the placeholders, giving INSERT INTO
            // FJ1201501_TAB1 (CODE, CARDCODE, NAKLCODE, ...) VALUES (@CODE, @CARDCODE, @NAKLCODE,
            // ...).
            sbColumns.Append( @") VALUES (" );
            sbColumns.Append( sbValues );
            sbColumns.Append( @") " );

            if ( sbColumns.Length > 0 )
            {
              cmd1.CommandText = sbColumns.ToString();
              cmd1.ExecuteNonQuery();
            }

            sbColumns.Length = 0;
            sbValues.Length = 0;

          }
        }
        else if (nakl_type == 1)
        {
          // TAB2 version for nakl_type 1. It follows the same numbering and NAKLTYPE rules but has
          // no department column. Non-PN lines start with PZOB 5 instead of PKRED 13, the default
          // PZOB of the D2 TAB2 versions.
          using ( FbCommand cmd1 = DBConnect.CreateCommand(conn) )
          {
            StringBuilder sbColumns = new StringBuilder();
            StringBuilder sbValues = new StringBuilder();

            // The key comes from the TAB2 generator and is later written into RSTCODE.
            code = Convert.ToInt64( DBConnect.Gen_Id( conn, "GEN_FJ1201501_TAB2_ID" ) );

            sbColumns.Append( @"INSERT INTO FJ1201501_TAB2 (CODE, CARDCODE, NAKLCODE " );
            sbValues.Append( "@CODE, @CARDCODE, @NAKLCODE" );

            cmd1.Parameters.AddWithValue("CARDCODE", rstCardCode);
            cmd1.Parameters.AddWithValue("NAKLCODE", CardCode);
            cmd1.Parameters.AddWithValue("CODE", code);

            sbColumns.Append(@", TAB2_A1");
            sbValues.Append(", @TAB2_A1");

            sbColumns.Append(@", RECNO");
            sbValues.Append(", @RECNO");

            // Same numbering as for TAB1: the highest existing number plus one, or 1 on an empty
            // card.
            if (maxtab12a1 != null && maxtab12a1 != DBNull.Value)
            {
                cmd1.Parameters.AddWithValue("TAB2_A1", Convert.ToInt64( maxtab12a1 ) + 1);
                cmd1.Parameters.AddWithValue("RECNO", Convert.ToInt64(maxtab12a1) + 1);
            }
            else
            {
                cmd1.Parameters.AddWithValue("TAB2_A1", 1);
                cmd1.Parameters.AddWithValue("RECNO", 1);
            }

            sbColumns.Append( ", NAKLTYPE" );
            sbValues.Append( ", @NAKLTYPE" );

            if (NaklFunction.IsPNForm(piFormCode))
            {
                cmd1.Parameters.AddWithValue("NAKLTYPE", 1);
                if (rsttype < (int)NaklGalsaRixType.RstTypeTN)
                {
                    sbColumns.Append(@", TAB2_WMDTYPE_STR");
                    sbValues.Append(", @TAB2_WMDTYPE_STR");
                    cmd1.Parameters.AddWithValue("TAB2_WMDTYPE_STR", "ПН");
                }
            }
            else
            {
                cmd1.Parameters.AddWithValue("NAKLTYPE", 2);
                if (rsttype < (int)NaklGalsaRixType.RstTypeTN)
                {
                    sbColumns.Append(@", TAB2_WMDTYPE_STR");
                    sbValues.Append(", @TAB2_WMDTYPE_STR");
                    cmd1.Parameters.AddWithValue("TAB2_WMDTYPE_STR", "РК");

                    sbColumns.Append(@", PZOB");
                    sbValues.Append(", @PZOB");
                    cmd1.Parameters.AddWithValue("PZOB", 5);
                }
            }

            sbColumns.Append(@") VALUES (");
            sbColumns.Append(sbValues);
            sbColumns.Append(@") ");

            if ( sbColumns.Length > 0 )
            {
              cmd1.CommandText = sbColumns.ToString();
              cmd1.ExecuteNonQuery();
            }

            sbColumns.Length = 0;
            sbValues.Length = 0;

          }
        }

        // Writes the new line's key into RSTCODE of the nakl's main row: FJ1201002_MAIN for PN
        // forms, FJ1201202_MAIN otherwise.
        if ( code != 0 )
        {
          string tablename = NaklFunction.IsPNForm( piFormCode ) ? @"FJ1201002_MAIN" : @"FJ1201202_MAIN";

          cmd = new FbCommand(@"
                    UPDATE " + tablename + @" NM SET NM.RSTCODE = @RstLineCode 
                     WHERE NM.CardCode = @CardCode
                    ", conn);
          cmd.Parameters.Add("RstLineCode", code);
          cmd.Parameters.Add( "CardCode",CardCode );
          cmd.ExecuteNonQuery();

          cmd.Dispose();
          cmd = null;
        }

      }

      //обновляем nakl
      int result = UpdateNakl(CardCode);
      // UpdateNakl opens its own connection and fills the new line, found by NaklCode, from the
      // nakl's header. Its 0, meaning the card, form or main row couldn't be used, is passed on.
      if (result == 0)
          return result;

      return 1;
    }
  }
}
