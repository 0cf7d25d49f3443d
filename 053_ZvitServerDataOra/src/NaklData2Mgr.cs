/*
 * Keeps the register rows in FJ1201501_TAB1 and FJ1201501_TAB2 in step with a document card and
 * its main row in FJ1201002_MAIN or FJ1201202_MAIN. UpdateNakl reads the card and picks one UPDATE
 * text. The choice depends on the form family, on the main row's NAKL_TYPE (1 targets TAB2, any
 * other value TAB1) and on where the card's period date falls among a chain of cutoffs. It then
 * runs that text, recomputes the row total and refreshes the NREZ column from partner data.
 * AddNakl finds or creates the register card for the same organization, period and portion,
 * appends a numbered line, stores the line's code in the main row and then calls UpdateNakl to
 * fill that line.
 */
using System;

using System.Linq;
using System.Text;

using ZvitServerData;
using ZvitInterface;
using ZvitData;
using Devart.Data.Oracle;
using System.Data;
using System.Data.Common;
using MELVILIA.Config;

namespace ZvitServerDataOra
{
    /// <summary>
    /// Holds no state. Each public method opens and disposes its own connection from
    /// DBConnect.NewConnect, so calls depend on one another only through the rows they leave in the
    /// database.
    /// </summary>
    public class NaklData2Mgr : INaklData2
    {
        /// <summary>
        /// Copies values from the card's main row into every register row whose NaklCode equals
        /// CardCode and returns 1 once its statements have run. It returns 0 without writing when
        /// CARD has no row with that code, when NaklFunction.IsNaklForm rejects the form, or when
        /// the form's main table has no row for the card. The steps run in a fixed order on one
        /// connection: the chosen UPDATE, the total recomputation, the optional N13 fill, then the
        /// NREZ refresh. AddNakl calls it last, but it can also be called on its own to refresh
        /// lines that already exist.
        /// </summary>
        public int UpdateNakl(long CardCode)
        {
            using (OracleConnection MyConnection = DBConnect.NewConnect())
            {
                // Only the first row read is used. FORM, IDORG and PERDATE are read with typed
                // getters and no null checks, so these columns must hold values for any card
                // passed here.
                OracleCommand MyCommand = new OracleCommand("select FORM, IDORG, PERDATE from CARD where CARD.CODE = :CardCode", MyConnection);
                // Every statement in this method refers to the card through the placeholder
                // :CardCode, and each command binds CardCode under that same name.
                MyCommand.Parameters.Add("CardCode", CardCode);
                OracleDataReader MyReader = MyCommand.ExecuteReader();
                // An unknown card code ends the call with 0 before any update is issued.
                if ( !MyReader.Read())
                {
                    return 0;
                }
                int CardForm = MyReader.GetInt32(0);
                long IDORG = MyReader.GetInt64(1);
                DateTime perDate = MyReader.GetDateTime(2);
                // The reader and its command are released before the next command runs on the same
                // connection. The three values just read are all the method needs from CARD.
                MyReader.Close();
                MyReader.Dispose();
                MyReader = null;
                MyCommand.Dispose();
                MyCommand = null;

                // Forms that NaklFunction.IsNaklForm does not accept are left untouched and
                // reported with 0.
                if (!NaklFunction.IsNaklForm(CardForm))
                {
                    return 0;
                }

                // PRKInd stays null unless the main row is found. This lets the method tell an
                // absent main row (return 0) apart from a row whose NAKL_TYPE simply defaulted.
                // GalsaRixType starts at 0 and changes only if the main row is read. Later it
                // joins perDate in choosing the statement variant, where a value of 14 or more
                // selects the same text as a period at or after Date01032013.
                object PRKInd = null;
                int GalsaRixType = 0;

                // The variable is used first for the main-row lookup inside the using block and is
                // then assigned again for the main UPDATE, the total recomputation and finally the
                // NREZ refresh.
                OracleCommand SelectCommand;
                // UPDstm receives the main UPDATE text and UPDNRZstm the NREZ refresh text. Both
                // are assembled only from literal SQL fragments, and CardCode and IDORG reach
                // Oracle as bind parameters.
                string UPDstm, UPDNRZstm;


                // The main table is chosen by IsPNForm alone: PN forms read FJ1201002_MAIN and
                // every other accepted form reads FJ1201202_MAIN. ROWNUM < 2 limits the read to
                // one row. NVL turns a stored NULL NAKL_TYPE into 1 and a NULL RSTTYPE into 0, so
                // a main row with both columns empty still yields prk 1 and GalsaRixType 0.
                using( SelectCommand = new OracleCommand( NaklFunction.IsPNForm(CardForm) ?
                    "select NVL(PN.NAKL_TYPE,1), NVL(PN.RSTTYPE, 0) from FJ1201002_MAIN PN where PN.CARDCODE  = :CardCode AND ROWNUM < 2 " :
                    "select NVL(PN.NAKL_TYPE,1), NVL(PN.RSTTYPE, 0) from FJ1201202_MAIN PN where PN.CARDCODE  = :CardCode AND ROWNUM < 2 ", MyConnection ) )
                {
                    SelectCommand.Parameters.Add("CardCode", CardCode);
                    using (OracleDataReader SelectReader = SelectCommand.ExecuteReader())
                    {
                        // When the query returns no row, PRKInd stays null and the method ends
                        // just below with 0.
                        if (SelectReader.Read())
                        {
                            if (!SelectReader.IsDBNull(0))
                            {
                                // Boxing the value into PRKInd is what marks the main row as
                                // found; because NVL replaced any NULL, a found row always reaches
                                // this line.
                                PRKInd = SelectReader.GetInt32(0);
                            }
                            if (!SelectReader.IsDBNull(1))
                            {
                                GalsaRixType = SelectReader.GetInt32(1);
                            }
                        }
                    }
                }
                // PRKInd is null here only when the main row is absent, and nothing has been
                // written at this point.
                if (PRKInd == null)
                {
                    return 0;
                }

                // prk chooses the target table for the rest of the method: 1 updates
                // FJ1201501_TAB2, and every other value, such as 0 or 2, falls to the
                // FJ1201501_TAB1 branch. The same value later picks which total is recomputed. It
                // also gates the N13 fill, which runs only when prk is exactly 0.
                int prk = Convert.ToInt32(PRKInd);

                // Both texts start empty. Each prk branch below assigns UPDNRZstm, while UPDstm is
                // assigned only inside the PN and D2 form checks.
                UPDstm = "";
                UPDNRZstm = "";

                if (prk == 1)
                {
                    // For each TAB2 row of this card, the statement looks for a partner in a
                    // partner group owned by IDORG whose INDTAXNUM equals the row's TAB2_A5, and
                    // takes the first match's NREZ. NVL keeps the current TAB2_NREZ when no
                    // partner matches. Every TAB2 text below rewrites TAB2_A5 from the main row,
                    // and this statement runs after them, so the lookup sees the refreshed value.
                    UPDNRZstm = @"update FJ1201501_TAB2 T2 set 
                        T2.TAB2_NREZ = NVL( 
                          ( select HBPARTNER.NREZ 
                              from HBPARTNERGRP, HBPARTNER 
                             where HBPARTNERGRP.IDORG = :IDORG 
                               and HBPARTNER.IDPARTNERGRP = HBPARTNERGRP.CODE 
                               and HBPARTNER.INDTAXNUM = T2.TAB2_A5
                               and ROWNUM < 2 ) 
                          ,T2.TAB2_NREZ ) 
                    where T2.NAKLCODE = :CardCode  ";

                    // The PN variants are tested newest cutoff first, and the first true test
                    // wins. A period at or after Date01122014 takes the first text even though it
                    // would also pass every later test. Each text pulls every column through its
                    // own scalar subquery on FJ1201002_MAIN keyed by :CardCode, so that table must
                    // hold at most one row per CardCode; Oracle rejects a scalar subquery that
                    // returns several rows.
                    if (NaklFunction.IsPNForm(CardForm))//PN
                    {
                        // Several columns are shared by the variants. NAKLREG becomes 1 when
                        // SEND_DPA is 12 and NULL otherwise, and TAB2_CX becomes 1 only when N2_12
                        // is 2. TAB2_WMDTYPE_STR takes one fixed marker when N19 is 0 or NULL and
                        // the other for any other value. TAB2_ABLDEPT and TAB2_ABLEDRPOU are
                        // copied from ORG for the main row's IDORG only when the register card's
                        // IDORG differs from it. When the two organizations match, the subquery
                        // finds no row and both columns become NULL.
                        if ( perDate >= NaklFunction.Date01122014 )
                        {
                            // PZOB routes the amount a5_10 into exactly one column: PZOB 11 puts
                            // it in TAB2_A13, PZOB 1 in TAB2_A14, and any other PZOB in TAB2_A10,
                            // which is zeroed for 11 and 1. PZOB 11 also zeroes TAB2_A11. TAB2_A8
                            // reads A6_8 (with '.' swapped for ',' and cast to number) only when
                            // N2_12 is 7, and A6_7 otherwise. TAB2_LGOT is the largest TAB1_A9 of
                            // the card's FJ1201002_TAB1 rows when PZOB is 2. Oracle evaluates
                            // every SET expression against the row as it stood before the
                            // statement, so TAB2_A6 here adds up the old values.
                            UPDstm = @" update FJ1201501_TAB2 T2 set
                            T2.PZOB = ( select PN.PZOB      from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                            T2.TAB2_TP = ( select PN.N14    from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                            T2.TAB2_A2 = ( select PN.n11    from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                            T2.TAB2_A3 = ( select replace(PN.n2_1,' ','')   from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                            T2.TAB2_A3I = ( select PN.n2_1i from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                            T2.TAB2_A4 = ( select PN.n3     from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                            T2.TAB2_A5 = ( select PN.n4     from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                            T2.TAB2_A7 = ( select PN.a5_7   from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                            T2.TAB2_A8 = ( select case coalesce(PN.N2_12, 0) when 7 then cast(replace(PN.A6_8,'.',',') as number) else PN.A6_7 end from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                            T2.TAB2_A9 = ( select PN.a5_8   from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 

                            T2.TAB2_A10 = ( select 
                               CASE PN.PZOB 
                                   WHEN 11  THEN 0 
                                   WHEN 1  THEN 0 
                                   ELSE PN.a5_10 
                               END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 

                            T2.TAB2_A11 = ( select 
                               CASE PN.PZOB 
                                   WHEN 11  THEN 0 
                                   ELSE PN.a5_9 
                               END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                            
                            T2.TAB2_A13 = ( select 
                               CASE PN.PZOB 
                                   WHEN 11  THEN PN.a5_10 
                                   ELSE 0 
                               END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 

                            T2.TAB2_A71 = (select PN.a5_71   from FJ1201002_MAIN PN where PN.CardCode = :CardCode),
                            T2.TAB2_A81 = (select PN.a6_71   from FJ1201002_MAIN PN where PN.CardCode = :CardCode),
                            T2.TAB2_A14 = (select 
                                CASE PN.PZOB 
                                   WHEN 1  THEN  PN.a5_10  
                                   ELSE 0
                                END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 

                            T2.NAKLREG = ( select 
                                CASE PN.SEND_DPA
                                    WHEN 12 THEN 1
                                    ELSE NULL
                                END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 

                            T2.TAB2_WMDTYPE_STR = (select case coalesce(PN.N19, 0) when 0 then 'ПНП' else 'ПНЕ' end from FJ1201002_MAIN PN where PN.CardCode = :CardCode),
                            T2.TAB2_A6 = COALESCE(TAB2_A7,0) + COALESCE(TAB2_A8,0) + COALESCE(TAB2_A9,0) + COALESCE(TAB2_A10,0) + COALESCE(TAB2_A11,0) + COALESCE(TAB2_A13,0) +
                                            COALESCE(TAB2_A71,0) + COALESCE(TAB2_A81,0) + COALESCE(TAB2_A14,0),
                            T2.TAB2_CX = ( select CASE PN.N2_12 WHEN 2 THEN 1 ELSE 0 END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                            T2.TAB2_ABLDEPT = ( SELECT ORG.DEPT FROM ORG, CARD CT2, FJ1201002_MAIN PN WHERE ORG.CODE = PN.IDORG AND T2.CARDCODE = CT2.CODE AND CT2.IDORG <> PN.IDORG AND PN.CardCode = :CardCode ),
                            T2.TAB2_ABLEDRPOU = ( SELECT ORG.EDRPOU FROM ORG, CARD CT2, FJ1201002_MAIN PN WHERE ORG.CODE = PN.IDORG AND T2.CARDCODE = CT2.CODE AND CT2.IDORG <> PN.IDORG AND PN.CardCode = :CardCode ), 
                            
                            T2.TAB2_LGOT = ( select 
                                CASE PN.PZOB
                                    WHEN 2 THEN ( select max(TAB1_A9) from FJ1201002_TAB1 PN_TAB1 where PN_TAB1.CardCode = :CardCode )
                                    ELSE NULL
                                END from FJ1201002_MAIN PN where PN.CardCode = :CardCode )

                            where T2.NaklCode = :CardCode ";
                        }
                        else if ((perDate >= NaklFunction.Date01032013) || (GalsaRixType >= 14))
                        {
                            // This text is taken for PN periods before Date01122014 that are at or
                            // after Date01032013, or for any earlier period when GalsaRixType is
                            // 14 or more. Placeholder {0} adds the N19-based TAB2_WMDTYPE_STR only
                            // from Date01032014, and {1} adds TAB2_A31 only from Date01042014.
                            // Each fragment ends with its own comma, so an empty string keeps the
                            // SET list well formed. Compared with the newest text, PZOB 1 does not
                            // zero TAB2_A10, and TAB2_A71, TAB2_A81 and TAB2_A14 are not set.
                            UPDstm = string.Format(@" update FJ1201501_TAB2 T2 set
                           T2.PZOB = ( select PN.PZOB      from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                           T2.TAB2_TP = ( select PN.N14    from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                           T2.TAB2_A2 = ( select PN.n11    from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                           T2.TAB2_A3 = ( select replace(PN.n2_1,' ',null)   from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                           T2.TAB2_A3I = ( select PN.n2_1i from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                           T2.TAB2_A4 = ( select PN.n3     from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                           T2.TAB2_A5 = ( select PN.n4     from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                           T2.TAB2_A7 = ( select PN.a5_7   from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                           T2.TAB2_A8 = ( select case coalesce(PN.N2_12, 0) when 7 then cast(replace(PN.A6_8,'.',',') as number) else PN.A6_7 end from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                           T2.TAB2_A9 = ( select PN.a5_8   from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                           
                           T2.NAKLREG = ( select 
                                CASE PN.SEND_DPA
                                    WHEN 12 THEN 1
                                    ELSE NULL
                                END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ),

                           T2.TAB2_A10 = ( select 
                               CASE PN.PZOB 
                                   WHEN 11  THEN 0 
                                   ELSE PN.a5_10 
                               END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 

                           T2.TAB2_A11 = ( select 
                               CASE PN.PZOB 
                                   WHEN 11 THEN 0 
                                   ELSE PN.a5_9 
                               END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 

                           T2.TAB2_A13 = ( select 
                               CASE PN.PZOB 
                                   WHEN 11 THEN PN.a5_10 
                                   ELSE 0 
                               END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 

                           {0}

                           {1}

                           T2.TAB2_A6 = NVL(TAB2_A7,0) + NVL(TAB2_A8,0) + NVL(TAB2_A9,0) + NVL(TAB2_A10,0) + NVL(TAB2_A11,0) + NVL(TAB2_A13, 0)
                           where T2.NaklCode = :CardCode ",
                            perDate >= NaklFunction.Date01032014 ? @"T2.TAB2_WMDTYPE_STR = (select case coalesce(PN.N19, 0) when 0 then 'ПНП' else 'ПНЕ' end from FJ1201002_MAIN PN where PN.CardCode = :CardCode)," : "",
                            perDate >= NaklFunction.Date01042014 ? @"T2.TAB2_A31=(select case coalesce(PN.N2_12,0) when 7 then 7 else null end from FJ1201002_MAIN PN where PN.CardCode = :CardCode )," : "");
                        }
                        else if (perDate >= new DateTime(2011, 03, 01))
                        {
                            // This text is used for PN periods from the fixed cutoff in the
                            // condition just above up to Date01032013, when GalsaRixType is below
                            // 14. PZOB 11 moves a5_10 into TAB2_A11 instead of TAB2_A13, TAB2_A8
                            // is always a6_7, and TAB2_TP is not set. TAB2_WMDTYPE_STR is a fixed
                            // prefix alone when N14 is NULL or the letter X, and the prefix
                            // followed by N14 otherwise.
                            UPDstm = @" update FJ1201501_TAB2 T2 set
                           T2.PZOB = ( select PN.PZOB      from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                           T2.TAB2_A2 = ( select PN.n11    from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                           T2.TAB2_A3 = ( select replace(PN.n2_1,' ',null)   from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                           T2.TAB2_A3I = ( select PN.n2_1i from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                           T2.TAB2_A4 = ( select PN.n3     from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                           T2.TAB2_A5 = ( select PN.n4     from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                           T2.TAB2_A7 = ( select PN.a5_7   from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                           T2.TAB2_A8 = ( select PN.a6_7   from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                           T2.TAB2_A9 = ( select PN.a5_8   from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                           
                           T2.NAKLREG = ( select 
                                CASE PN.SEND_DPA
                                    WHEN 12 THEN 1
                                    ELSE NULL
                                END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ),

                           T2.TAB2_A10 = ( select 
                               CASE PN.PZOB 
                                   WHEN 11  THEN 0 
                                   ELSE PN.a5_10 
                               END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 

                           T2.TAB2_A11 = ( select 
                               CASE PN.PZOB 
                                   WHEN 11 THEN PN.a5_10 
                                   ELSE PN.a5_9 
                               END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 

                           T2.TAB2_WMDTYPE_STR = (select case coalesce(PN.N14, 'X') when 'X' then 'ПН' else 'ПН' || PN.N14 end from FJ1201002_MAIN PN where PN.CardCode = :CardCode),

                           T2.TAB2_A6 = NVL(TAB2_A7,0) + NVL(TAB2_A8,0) + NVL(TAB2_A9,0) + NVL(TAB2_A10,0) + NVL(TAB2_A11,0) + NVL(TAB2_A13, 0)
                           where T2.NaklCode = :CardCode ";
                        }
                        else
                        {
                            // This is the PN fallback for periods before that cutoff, and it
                            // copies amounts one to one. a5_10 goes to TAB2_A10 and a5_9 to
                            // TAB2_A11 whatever PZOB holds, and TAB2_A6 sums A7 to A11 only. No
                            // PZOB routing is applied, and neither TAB2_TP nor TAB2_A13 is set.
                            UPDstm = @" update FJ1201501_TAB2 T2 set 
                            T2.PZOB = ( select PN.PZOB      from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                            T2.TAB2_A2 = ( select PN.n11    from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                            T2.TAB2_A3 = ( select replace(PN.n2_1,' ','')   from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                            T2.TAB2_A3I = ( select PN.n2_1i from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                            T2.TAB2_A4 = ( select PN.n3     from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                            T2.TAB2_A5 = ( select PN.n4     from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                            T2.TAB2_A7 = ( select PN.a5_7   from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                            T2.TAB2_A8 = ( select PN.a6_7   from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                            T2.TAB2_A9 = ( select PN.a5_8   from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                            T2.TAB2_A10 = ( select PN.a5_10 from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                            T2.TAB2_A11 = ( select PN.a5_9  from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                            T2.TAB2_A6 = NVL(TAB2_A7,0) + NVL(TAB2_A8,0) + NVL(TAB2_A9,0) + NVL(TAB2_A10,0) + NVL(TAB2_A11,0),
                            T2.NAKLREG = ( select 
                                CASE PN.SEND_DPA
                                    WHEN 12 THEN 1
                                    ELSE NULL
                                END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ),
                            T2.TAB2_WMDTYPE_STR = (select case coalesce(PN.N14, 'X') when 'X' then 'ПН' else 'ПН' || PN.N14 end from FJ1201002_MAIN PN where PN.CardCode = :CardCode)
                         where T2.NaklCode = :CardCode ";
                        }
                    }
                    else if (NaklFunction.IsD2Form(CardForm))//РK
                    {
                        // For D2 forms under prk 1 there are two texts, split at Date01122014.
                        // Both read FJ1201202_MAIN through alias DN2 and sum several amounts from
                        // the card's FJ1201202_TAB1 rows. Grouped subqueries that join
                        // FJ1201202_TAB1 return no row when the card has no detail rows, so those
                        // columns become NULL rather than 0. Both texts set TAB2_KOR to 1 and copy
                        // N2, N2_1 and N13 into the TAB2_D1 columns. TAB2_D1_PID gets the first
                        // detail row's TAB1_A21, or its TAB1_A2 when that is NULL.
                        if ( perDate >= NaklFunction.Date01122014 )
                        {
                            // PZOB becomes NULL when DN2.PZOB is 0 or NULL and either A1_10 or
                            // A1_11 is non-zero; otherwise a NULL PZOB defaults to 5. TAB2_A8 is
                            // A2_9 plus the sums of tab1_a12 and tab1_a14, rounded to 2 places;
                            // for example, 100.004 plus sums of 20 and 0.001 gives 120.01. PZOB 81
                            // zeroes TAB2_A9 and TAB2_A10, puts A1_10 plus A1_101 into TAB2_A11
                            // and puts A1_11 into TAB2_A14. PZOB 7, 71 and 83 put the rounded
                            // tab1_a11 sum into TAB2_A14.
                            UPDstm = @" update FJ1201501_TAB2 T2 set 
                           T2.PZOB = ( 
                              select 
                                    CASE
                                       WHEN COALESCE(DN2.PZOB, 0) = 0 AND COALESCE(DN2.A1_10, 0) <> 0 THEN NULL
                                       WHEN COALESCE(DN2.PZOB, 0) = 0 AND COALESCE(DN2.A1_11, 0) <> 0 THEN NULL
                                       ELSE COALESCE(DN2.PZOB, 5)
                                    END
                              from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                           T2.TAB2_TP = ( select DN2.N18 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                           T2.TAB2_A2 = ( select DN2.N15 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                           T2.TAB2_A3 = ( select replace(DN2.N1,' ', '') from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                           T2.TAB2_A3I = ( select DN2.N1I from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                           T2.TAB2_A4 = ( select DN2.N3 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                           T2.TAB2_A5 = ( select DN2.N4 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                           T2.TAB2_A7 = ( select DN2.A1_9 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                           T2.TAB2_A8 = ( select ROUND(COALESCE(DN2.A2_9,0) + COALESCE(sum(T1.tab1_a12),0) + COALESCE(sum(T1.tab1_a14),0),2) from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PZOB, DN2.A2_9 ), 
                           T2.TAB2_A9 = ( select 
                               CASE DN2.PZOB 
                                   WHEN 81 THEN 0 
                                   ELSE DN2.A1_10  
                               END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PZOB, DN2.A1_10 ), 
                           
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
                                     where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode 
                                      group by DN2.PZOB, DN2.A1_11 ), 
                           
                            T2.TAB2_A11 = ( select 
                               CASE DN2.PZOB 
                                   WHEN 81 THEN COALESCE(DN2.A1_10, 0) + COALESCE(DN2.A1_101, 0) 
                                   ELSE 0 
                               END from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 

                           T2.TAB2_KOR = 1,
                           T2.TAB2_D1_DKOR = (select DN2.N2 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode),
                           T2.TAB2_D1_NUM = (select DN2.N2_1 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode),
                           T2.TAB2_D1_DOTR = (select DN2.N13 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode),
                           T2.TAB2_D1_PID = (select COALESCE(T1.TAB1_A21, T1.TAB1_A2) from FJ1201202_TAB1 T1 where T1.CardCode = :CardCode and rownum < 2),
                           
                           T2.TAB2_A71 = (select 
                               CASE  
                                   WHEN DN2.PZOB = 5 THEN DN2.A1_91 
                                   WHEN DN2.PZOB = 6 THEN DN2.A1_91 
                                   WHEN DN2.PZOB = 9 THEN DN2.A1_91 
                                   WHEN DN2.PZOB = 51 THEN ROUND(sum(T1.tab1_a91),2)
                                   WHEN DN2.PZOB = 61 THEN ROUND(sum(T1.tab1_a91),2)
                                   WHEN DN2.PZOB = 61 THEN ROUND(sum(T1.tab1_a91),2)
                                   WHEN COALESCE(DN2.A1_91, 0) <> 0 THEN DN2.A1_91                                        
                                   ELSE 0 
                               END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 
                                    where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode 
                                    group by DN2.PZOB, DN2.A1_91),
                           
                           T2.TAB2_A81 = (select 
                               CASE  
                                   WHEN DN2.PZOB = 5 THEN ROUND(COALESCE(DN2.A2_91, 0),2)
                                   WHEN DN2.PZOB = 6 THEN DN2.A2_91
                                   WHEN DN2.PZOB = 9 THEN DN2.A2_91
                                   WHEN DN2.PZOB = 51 THEN ROUND(COALESCE(DN2.A2_91, 0),2)
                                   WHEN DN2.PZOB = 61 THEN ROUND(COALESCE(DN2.A2_91, 0),2)
                                   WHEN COALESCE(DN2.A2_91, 0) <> 0 THEN DN2.A2_91                                        
                                   ELSE 0 
                               END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 
                                   where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode 
                                    group by DN2.PZOB, DN2.A2_91),
                           
                           T2.TAB2_A14 = (select 
                               CASE DN2.PZOB 
                                   WHEN 7 THEN ROUND(sum(T1.tab1_a11),2)
                                   WHEN 81 THEN DN2.A1_11 
                                   WHEN 71 THEN ROUND(sum(T1.tab1_a11),2)
                                   WHEN 83 THEN ROUND(sum(T1.tab1_a11),2)
                                   ELSE 0 
                               END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PZOB, DN2.A1_11),
                           
                           T2.TAB2_A6 = COALESCE(TAB2_A7,0) + COALESCE(TAB2_A8,0) + COALESCE(TAB2_A9,0) + COALESCE(TAB2_A10,0) + COALESCE(TAB2_A11,0) + COALESCE(TAB2_A13, 0)
                                            + COALESCE(TAB2_A71,0) + COALESCE(TAB2_A81,0) + COALESCE(TAB2_A14,0), 
                           T2.TAB2_WMDTYPE_STR = (select case coalesce(DN2.N14, 0) when 0 then 'РКП' else 'РКЕ' end from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode),
                           T2.TAB2_CX = (select CASE DN2.N1_12 WHEN 2 THEN 1 ELSE 0 END from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode), 

                           T2.NAKLREG = ( select 
                                CASE DN2.SEND_DPA
                                    WHEN 12 THEN 1
                                    ELSE NULL
                                END from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ),
                            T2.TAB2_ABLDEPT = ( SELECT ORG.DEPT FROM ORG, CARD CT2, FJ1201202_MAIN DN2 WHERE ORG.CODE = DN2.IDORG AND T2.CARDCODE = CT2.CODE AND CT2.IDORG <> DN2.IDORG AND DN2.CardCode = :CardCode ),
                            T2.TAB2_ABLEDRPOU = ( SELECT ORG.EDRPOU FROM ORG, CARD CT2, FJ1201202_MAIN DN2 WHERE ORG.CODE = DN2.IDORG AND T2.CARDCODE = CT2.CODE AND CT2.IDORG <> DN2.IDORG AND DN2.CardCode = :CardCode )                                   
                            where T2.NaklCode = :CardCode ";
                        }
                        else
                        {
                            // This older D2 text is used for prk 1 before Date01122014. A NULL
                            // PZOB falls back to 5, and TAB2_A7, A9 and A10 are the rounded sums
                            // of tab1_a9, tab1_a10 and tab1_a11. {0} uses the same period and
                            // GalsaRixType test as the PN variants. When that test passes, the
                            // N14-based marker is added only from Date01032014; when it fails,
                            // TAB2_WMDTYPE becomes 6 with the fixed 'PK' marker. {1} adds TAB2_A31
                            // from Date01042014, set to 7 when N1_12 is 7 and NULL otherwise.
                            UPDstm = string.Format(@" update FJ1201501_TAB2 T2 set 
                           T2.PZOB = NVL(( select DN2.PZOB from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ),5), 
                           T2.TAB2_TP = ( select DN2.N18 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                           T2.TAB2_A2 = ( select DN2.N15 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                           T2.TAB2_A3 = ( select replace(DN2.N1,' ',null) from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                           T2.TAB2_A3I = ( select DN2.N1I from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                           T2.TAB2_A4 = ( select DN2.N3 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                           T2.TAB2_A5 = ( select DN2.N4 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                           T2.TAB2_A7 = ( select ROUND(sum(T1.tab1_a9),2) from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PZOB ), 
                           T2.TAB2_A8 = ( select ROUND(NVL(DN2.A2_9,0) + NVL(sum(T1.tab1_a12),0) + NVL(sum(T1.tab1_a14),0),2) from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PZOB, DN2.A2_9 ), 
                           T2.TAB2_A9 = ( select ROUND(sum(T1.tab1_a10),2) from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PZOB ), 
                           T2.TAB2_A10 = ( select ROUND(sum(T1.tab1_a11),2) from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PZOB ), 
                           T2.TAB2_A6 = NVL(TAB2_A7,0) + NVL(TAB2_A8,0) + NVL(TAB2_A9,0) + NVL(TAB2_A10,0) + NVL(TAB2_A11,0) + NVL(TAB2_A13,0), 
                           T2.TAB2_KOR = 1,
                           T2.TAB2_D1_DKOR = (select DN2.N2 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode),
                           T2.TAB2_D1_NUM = (select DN2.N2_1 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode),
                           T2.TAB2_D1_DOTR = (select DN2.N13 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode),
                           T2.TAB2_D1_PID = (select COALESCE(T1.TAB1_A21, T1.TAB1_A2) from FJ1201202_TAB1 T1 where T1.CardCode = :CardCode and rownum < 2 ),
                           {0}
                           {1}
                           T2.NAKLREG = ( select 
                                CASE DN2.SEND_DPA
                                    WHEN 12 THEN 1
                                    ELSE NULL
                                END from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ) 
                       where T2.NaklCode = :CardCode ",
                               (perDate >= NaklFunction.Date01032013) ||
                               (GalsaRixType >= 14)
                               ? (perDate >= NaklFunction.Date01032014 ? @"T2.TAB2_WMDTYPE_STR = (select case coalesce(DN2.N14, 0) when 0 then 'РКП' else 'РКЕ' end from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode)," : "")
                               : "T2.TAB2_WMDTYPE = 6, T2.TAB2_WMDTYPE_STR = 'PK',",
                               perDate >= NaklFunction.Date01042014 ? "T2.TAB2_A31 = (select case coalesce(DN2.N1_12,0) when 7 then 7 else null end from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode)," : "");
                        }
                    }
                }
                else
                {
                    // This is the same partner lookup as in the TAB2 case, matched on TAB1_A5 and
                    // written to TAB1_NREZ. The current value is kept when no partner in IDORG's
                    // groups carries that tax number. Every TAB1 text below rewrites TAB1_A5 from
                    // FIRM_INN, and this statement runs after them, so it matches the refreshed
                    // tax number.
                    UPDNRZstm = @"update FJ1201501_TAB1 T1 set 
                      T1.TAB1_NREZ = NVL( 
                      ( select HBPARTNER.NREZ 
                          from HBPARTNERGRP, HBPARTNER 
                         where HBPARTNERGRP.IDOrg = :IDORG 
                           and HBPARTNER.IDPARTNERGRP = HBPARTNERGRP.CODE 
                           and HBPARTNER.INDTAXNUM = T1.TAB1_A5 
                           and ROWNUM < 2 ) 
                      ,T1.TAB1_NREZ ) 
                    where T1.NaklCode = :CardCode ";

                    // PN forms under any prk other than 1 pick one of three texts by period,
                    // newest first. The main row's PKRED decides which TAB1 amount columns receive
                    // a5_7, a5_8, a5_10 or the second-set values. The WHERE lists on the
                    // subqueries decide when a column is cleared: a subquery whose list excludes
                    // the current PKRED finds no row, and that column becomes NULL.
                    if (NaklFunction.IsPNForm(CardForm))//PN
                    {
                        // From this cutoff on, string.Format completes the text. {0} is the
                        // N19-based TAB1_WMDTYPE_STR from Date01032014 when the period is at or
                        // after Date01032013 or GalsaRixType is 14 or more, and it is empty
                        // between those two cutoffs. Otherwise {0} is the N14-based marker used by
                        // the older texts. {1} adds TAB1_A31 from Date01042014. Wherever this text
                        // picks a first-set amount, N2_12 equal to 7 swaps A5_7 for A5_8 and A6_7
                        // for A6_8 (converted with '.' replaced by ',').
                        if (perDate >= new DateTime(2011, 03, 01))
                        {
                            // PKRED 112 and 113 scale the chosen amount by N17 percent in TAB1_A7
                            // and TAB1_A8, with an N17 of 0 or NULL counted as 100. For example,
                            // A5_7 of 250 with N17 of 40 gives ROUND(250 * 0.4, 2) = 100. TAB1_A9
                            // and A10 take the N18 share for 112, where a NULL N18 leaves them
                            // NULL. TAB1_A13 and A14 take the N18 share for 113, where a NULL N18
                            // counts as 0. TAB1_ZAGSTT becomes 3 when SEND_DPA is 12 and otherwise
                            // keeps its value. TAB1_D2 is 0 when N11 is NULL or on or after the
                            // literal cutoff, and 1 otherwise.
                            UPDstm = string.Format(@" update FJ1201501_TAB1 T1 set 
                T1.TAB1_DTVN = ( select SEND_DPA_DATE from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                T1.TAB1_ZAGSTT = ( select CASE WHEN PN.SEND_DPA = 12 THEN 3 ELSE T1.TAB1_ZAGSTT END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                T1.TAB1_KM = ( select PN.N24 from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                T1.TAB1_DTVP = ( select PN.N11 from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                T1.PKRED = ( select PN.PKRED from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                T1.TAB1_A2 = ( select CARD.CRTDATE from CARD where CARD.Code = :CardCode ), 
                T1.TAB1_A3 = ( select replace(PN.N2_1,' ',null) from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                T1.TAB1_A4 = ( select PN.FIRM_NAME from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                T1.TAB1_A5 = ( select PN.FIRM_INN from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 

                T1.TAB1_A7 = ( select 
                    CASE PN.PKRED 
                        WHEN 2   THEN NVL(PN.A5_8,0) + NVL(PN.A5_10,0) 
                        WHEN 4   THEN case coalesce(PN.N2_12,0) when 7 then PN.A5_8 else PN.A5_7 end
                        WHEN 5   THEN PN.A5_10 
                        WHEN 6   THEN case coalesce(pn.N2_12,0) when 7 then PN.A5_8 else PN.A5_7 end
                        WHEN 7   THEN COALESCE(PN.A5_10,0) + COALESCE(PN.A5_7,0) 
                        WHEN 14  THEN PN.A5_7 
                        WHEN 11  THEN 0 
                        WHEN 15  THEN PN.A5_7 
                        WHEN 20  THEN PN.A5_7 
                        WHEN 31  THEN 0 
                        WHEN 81  THEN 0 
                        WHEN 91  THEN 0 
                        WHEN 112 THEN ROUND((case coalesce(PN.N2_12,0) when 7 then PN.A5_8 else PN.A5_7 end) * ((CASE COALESCE(PN.N17,0) WHEN 0 THEN 100 ELSE PN.N17 END) / 100),2) 
                        WHEN 113 THEN ROUND((case coalesce(PN.N2_12,0) when 7 then PN.A5_8 else PN.A5_7 end) * ((CASE COALESCE(PN.N17,0) WHEN 0 THEN 100 ELSE PN.N17 END) / 100),2) 
                        ELSE case coalesce(PN.N2_12,0) when 7 then PN.A5_8 else PN.A5_7 end
                    END from FJ1201002_MAIN PN where ( PN.PKRED IN ( 2, 4, 5, 6, 7, 14, 15, 20, 112, 11, 31, 81, 91, 113 ) OR PN.PKRED is null ) AND PN.CardCode = :CardCode ), 

                T1.TAB1_A8 = ( select 
                    CASE PN.PKRED 
                        WHEN 4   THEN case coalesce(PN.N2_12,0) when 7 then cast(replace(PN.A6_8,'.',',') as number) else PN.A6_7 end
                        WHEN 6   THEN case coalesce(PN.N2_12,0) when 7 then cast(replace(PN.A6_8,'.',',') as number) else PN.A6_7 end
                        WHEN 7   THEN PN.A6_7 
                        WHEN 14  THEN PN.A6_7 
                        WHEN 15  THEN PN.A6_7 
                        WHEN 20  THEN PN.A6_7 
                        WHEN 112 THEN ROUND((case coalesce(PN.N2_12,0) when 7 then cast(replace(PN.A6_8,'.',',') as number) else PN.A6_7 end) * ((CASE COALESCE(PN.N17,0) WHEN 0 THEN 100 ELSE PN.N17 END) / 100),2)
                        WHEN 11  THEN 0 
                        WHEN 31  THEN 0 
                        WHEN 81  THEN 0 
                        WHEN 91  THEN 0 
                        WHEN 113 THEN ROUND((case coalesce(PN.N2_12,0) when 7 then cast(replace(PN.A6_8,'.',',') as number) else PN.A6_7 end) * ((CASE COALESCE(PN.N17,0) WHEN 0 THEN 100 ELSE PN.N17 END) / 100),2) 
                        ELSE case coalesce(PN.N2_12,0) when 7 then cast(replace(PN.A6_8,'.',',') as number) else PN.A6_7 end
                    END from FJ1201002_MAIN PN where ( PN.PKRED IN ( 4, 6, 7, 14, 15, 20, 112, 11, 31, 81, 91, 113 ) OR PN.PKRED is null ) AND PN.CardCode = :CardCode ), 

                T1.TAB1_A9 = ( select 
                    CASE PN.PKRED 
                        WHEN 1  THEN case coalesce(PN.N2_12,0) when 7 then PN.A5_8 else PN.A5_7 end
                        WHEN 3  THEN NVL(PN.A5_10,0) 
                        WHEN 8  THEN case coalesce(PN.N2_12,0) when 7 then PN.A5_8 else PN.A5_7 end
                        WHEN 9  THEN PN.A5_10 
                        WHEN 10 THEN case coalesce(PN.N2_12,0) when 7 then PN.A5_8 else PN.A5_7 end
                        WHEN 112 THEN ROUND((case coalesce(PN.N2_12,0) when 7 then PN.A5_8 else PN.A5_7 end) * (PN.N18 / 100),2) 
                    END from FJ1201002_MAIN PN where PN.PKRED IN ( 1, 3, 8, 9, 10, 112, 11, 31, 81, 91, 113 ) AND PN.CardCode = :CardCode ), 

                T1.TAB1_A10 = ( select 
                    CASE PN.PKRED 
                        WHEN 1 THEN case coalesce(PN.N2_12,0) when 7 then cast(replace(PN.A6_8,'.',',') as number) else PN.A6_7 end
                        WHEN 8 THEN case coalesce(PN.N2_12,0) when 7 then cast(replace(PN.A6_8,'.',',') as number) else PN.A6_7 end
                        WHEN 10 THEN case coalesce(PN.N2_12,0) when 7 then cast(replace(PN.A6_8,'.',',') as number) else PN.A6_7 end
                        WHEN 112 THEN ROUND((case coalesce(PN.N2_12,0) when 7 then cast(replace(PN.A6_8,'.',',') as number) else PN.A6_7 end) * (PN.N18 / 100),2) 
                    END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 

                T1.TAB1_A11 = ( select CASE PN.PKRED WHEN 111 THEN case coalesce(PN.N2_12,0) when 7 then PN.A5_8 else PN.A5_7 end WHEN 121 THEN COALESCE(PN.A5_8,0) + COALESCE(PN.A5_10,0) END from FJ1201002_MAIN PN where PN.PKRED IN ( 111, 121 ) AND PN.CardCode = :CardCode ), 
                T1.TAB1_A12 = ( select CASE PN.PKRED WHEN 111 THEN case coalesce(PN.N2_12,0) when 7 then cast(replace(PN.A6_8,'.',',') as number) else PN.A6_7 end END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 

                T1.TAB1_A13 = ( select 
                    CASE PN.PKRED 
                        WHEN 122 THEN PN.A5_8 + PN.A5_10 
                        WHEN 11  THEN case coalesce(PN.N2_12,0) when 7 then PN.A5_8 else PN.A5_7 end 
                        WHEN 31  THEN PN.A5_8 + PN.A5_10 
                        WHEN 81  THEN case coalesce(PN.N2_12,0) when 7 then PN.A5_8 else PN.A5_7 end
                        WHEN 91  THEN PN.A5_10 
                        WHEN 113 THEN ROUND((case coalesce(PN.N2_12,0) when 7 then PN.A5_8 else PN.A5_7 end) * (COALESCE(PN.N18,0) / 100),2) 
                    END from FJ1201002_MAIN PN where PN.PKRED IN ( 112, 122, 11, 31, 81, 91, 113 ) AND PN.CardCode = :CardCode ), 
                T1.TAB1_A14 = ( select 
                    CASE PN.PKRED 
                        WHEN 11  THEN case coalesce(PN.N2_12,0) when 7 then cast(replace(PN.A6_8,'.',',') as number) else PN.A6_7 end
                        WHEN 31  THEN 0 
                        WHEN 81  THEN case coalesce(PN.N2_12,0) when 7 then cast(replace(PN.A6_8,'.',',') as number) else PN.A6_7 end
                        WHEN 91  THEN 0 
                        WHEN 113 THEN ROUND((case coalesce(PN.N2_12,0) when 7 then cast(replace(PN.A6_8,'.',',') as number) else PN.A6_7 end) * (COALESCE(PN.N18,0) / 100),2) 
                    END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 

                T1.TAB1_A71 = (select 
                    CASE PN.PKRED 
                        WHEN 4   THEN PN.A5_71
                        WHEN 20  THEN PN.A5_71
                        WHEN 112 THEN ROUND( PN.A5_71 * (COALESCE(PN.N17,0) / 100),2)
                        WHEN 21  THEN COALESCE(PN.A5_8,0) + COALESCE(PN.A5_10,0)
                        ELSE PN.A5_71 
                    END from FJ1201002_MAIN PN where ( PN.PKRED IN ( 4, 20, 112, 21 ) OR PN.PKRED is null ) AND PN.CardCode = :CardCode),
                
                T1.TAB1_A81 = (select 
                    CASE PN.PKRED 
                        WHEN 4   THEN PN.A6_71
                        WHEN 20  THEN PN.A6_71
                        WHEN 112 THEN ROUND( PN.A6_71 * (COALESCE(PN.N17,0) / 100),2)
                        ELSE PN.A6_71 
                    END from FJ1201002_MAIN PN where ( PN.PKRED IN ( 4, 20, 112 ) OR PN.PKRED is null ) AND PN.CardCode = :CardCode),
                
                T1.TAB1_A91 = (select 
                    CASE PN.PKRED 
                        WHEN 1   THEN PN.A5_71
                        WHEN 8   THEN PN.A5_71
                        WHEN 112 THEN ROUND( PN.A5_71 * (COALESCE(PN.N18,0) / 100),2)
                        ELSE 0 
                    END from FJ1201002_MAIN PN where ( PN.PKRED IN ( 1,8,112 ) ) AND PN.CardCode = :CardCode),

                T1.TAB1_A101 = (select 
                    CASE PN.PKRED 
                        WHEN 1   THEN PN.A6_71
                        WHEN 8   THEN PN.A6_71
                        WHEN 112 THEN ROUND( PN.A6_71 * (COALESCE(PN.N18,0) / 100),2)
                        ELSE 0
                    END from FJ1201002_MAIN PN where ( PN.PKRED IN ( 1,8,112 ) ) AND PN.CardCode = :CardCode),

                T1.TAB1_A111 = (select 
                    CASE PN.PKRED 
                        WHEN 111   THEN PN.A5_71
                        ELSE 0 
                    END from FJ1201002_MAIN PN where ( PN.PKRED IN ( 111 ) ) AND PN.CardCode = :CardCode),

                T1.TAB1_A121 = (select 
                    CASE PN.PKRED 
                        WHEN 111   THEN PN.A6_71
                        ELSE 0
                    END from FJ1201002_MAIN PN where ( PN.PKRED IN ( 111 ) ) AND PN.CardCode = :CardCode),

                T1.TAB1_A72 = (select 
                    CASE PN.PKRED 
                        WHEN 20 THEN PN.A5_8  
                        WHEN 22 THEN COALESCE(PN.A5_8,0) + COALESCE(PN.A5_10,0)
                        WHEN 3 THEN COALESCE(PN.A5_8,0) 
                        ELSE 0
                    END from FJ1201002_MAIN PN where PN.CardCode = :CardCode),                    

                T1.TAB1_CX = ( select CASE PN.N2_12 WHEN 2 THEN 1 ELSE 0 END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 

                T1.TAB1_A61 = (select PN.N17 from FJ1201002_MAIN PN where ( PN.PKRED IN ( 112, 113 ) ) AND PN.CardCode = :CardCode),                    
                T1.TAB1_ABLDEPT = ( SELECT ORG.DEPT FROM ORG, CARD CT1, FJ1201002_MAIN PN WHERE ORG.CODE = PN.IDORG AND T1.CARDCODE = CT1.CODE AND CT1.IDORG <> PN.IDORG AND PN.CardCode = :CardCode ),
                T1.TAB1_ABLEDRPOU = ( SELECT ORG.EDRPOU FROM ORG, CARD CT1, FJ1201002_MAIN PN WHERE ORG.CODE = PN.IDORG AND T1.CARDCODE = CT1.CODE AND CT1.IDORG <> PN.IDORG AND PN.CardCode = :CardCode ),                             
                {0}
                
                {1}

                T1.TAB1_A6 = NVL(TAB1_A7,0) + NVL(TAB1_A8,0) + NVL(TAB1_A9,0) + NVL(TAB1_A10,0) + NVL(TAB1_A11,0) + NVL(TAB1_A12,0) + NVL(TAB1_A13,0) + NVL(TAB1_A14,0),
                T1.TAB1_D2 = ( select ( CASE WHEN PN.N11 >= TO_DATE( '01.07.2015', 'DD.MM.YYYY' ) OR PN.N11 IS NULL THEN 0 ELSE 1 END ) from FJ1201002_MAIN PN where PN.CardCode = :CardCode )
                where T1.NaklCode = :CardCode ",
                            perDate >= NaklFunction.Date01032013 || GalsaRixType >= 14
                            ? perDate >= NaklFunction.Date01032014 ? "T1.TAB1_WMDTYPE_STR = (select case coalesce(PN.N19, 0) when 0 then 'ПНП' else 'ПНЕ' end from FJ1201002_MAIN PN where PN.CardCode = :CardCode)," : ""
                            : @"T1.TAB1_WMDTYPE_STR = (select case coalesce(PN.N14, 'X') when 'X' then 'ПН' else 'ПН' || PN.N14 end from FJ1201002_MAIN PN where PN.CardCode = :CardCode),",
                            perDate >= NaklFunction.Date01042014 ? "T1.TAB1_A31 = (select case coalesce(PN.N2_12,0) when 7 then 7 else null end from FJ1201002_MAIN PN where PN.CardCode = :CardCode)," : "");
                        }
                        else if (perDate > new DateTime(2009, 12, 31))
                        {
                            // This text is used for PN periods after the earlier fixed cutoff and
                            // before the one above. PKRED still routes the amounts, but there is
                            // no N2_12 swap, no N17 or N18 share and no second-set column, and
                            // TAB1_A2 comes from N11 instead of CARD.CRTDATE. PKRED 112 appears in
                            // the lists for A7, A8 and A9 but has no WHEN of its own. So A7 and A8
                            // take the ELSE values, A9 becomes NULL, and A13 and A14 take A5_7 and
                            // A6_7.
                            UPDstm = @" update FJ1201501_TAB1 T1 set 
                T1.TAB1_DTVP = ( select PN.N11 from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                T1.PKRED = ( select PN.PKRED from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                T1.TAB1_A2 = ( select PN.N11 from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                T1.TAB1_A3 = ( select replace(PN.N2_1,' ',null) from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                T1.TAB1_A4 = ( select PN.FIRM_NAME from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                T1.TAB1_A5 = ( select PN.FIRM_INN from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 

                T1.TAB1_A7 = ( select 
                    CASE PN.PKRED 
                        WHEN 2   THEN NVL(PN.A5_8,0) + NVL(PN.A5_10,0) 
                        WHEN 4   THEN PN.A5_7 
                        WHEN 5   THEN PN.A5_10 
                        WHEN 6   THEN PN.A5_7 
                        WHEN 7   THEN NVL(PN.A5_10,0) + NVL(PN.A5_7,0) 
                        WHEN 14  THEN PN.A5_7 
                        WHEN 15  THEN PN.A5_7 
                        ELSE PN.A5_7 
                    END from FJ1201002_MAIN PN where ( PN.PKRED IN ( 2, 4, 5, 6, 7, 14, 15, 112 ) OR PN.PKRED is null ) AND PN.CardCode = :CardCode ), 

                T1.TAB1_A8 = ( select 
                    CASE PN.PKRED 
                        WHEN 4   THEN PN.A6_7 
                        WHEN 6   THEN PN.A6_7 
                        WHEN 7   THEN PN.A6_7 
                        WHEN 14  THEN PN.A6_7 
                        WHEN 15  THEN PN.A6_7 
                        ELSE PN.A6_7 
                    END from FJ1201002_MAIN PN where ( PN.PKRED IN ( 4, 6, 7, 14, 15, 112 ) OR PN.PKRED is null ) AND PN.CardCode = :CardCode ), 

                T1.TAB1_A9 = ( select 
                    CASE PN.PKRED 
                        WHEN 1  THEN PN.A5_7 
                        WHEN 3  THEN NVL(PN.A5_8,0) + NVL(PN.A5_10,0) 
                        WHEN 8  THEN PN.A5_7 
                        WHEN 9  THEN PN.A5_10 
                        WHEN 10 THEN PN.A5_7 
                    END from FJ1201002_MAIN PN where PN.PKRED IN ( 1, 3, 8, 9, 10, 112 ) AND PN.CardCode = :CardCode ), 

                T1.TAB1_A10 = ( select 
                    CASE PN.PKRED 
                        WHEN 1 THEN PN.A6_7 
                        WHEN 8 THEN PN.A6_7 
                        WHEN 10 THEN PN.A6_7 
                    END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 

                T1.TAB1_A11 = ( select CASE PN.PKRED WHEN 111 THEN PN.A5_7 WHEN 121 THEN NVL(PN.A5_8,0) + NVL(PN.A5_10,0) END from FJ1201002_MAIN PN where PN.PKRED IN ( 111, 121 ) AND PN.CardCode = :CardCode ), 
                T1.TAB1_A12 = ( select CASE PN.PKRED WHEN 111 THEN PN.A6_7 END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                T1.TAB1_A13 = ( select CASE PN.PKRED WHEN 112 THEN PN.A5_7 WHEN 122 THEN PN.A5_8 + PN.A5_10 END from FJ1201002_MAIN PN where PN.PKRED IN ( 112, 122 ) AND PN.CardCode = :CardCode ), 
                T1.TAB1_A14 = ( select CASE PN.PKRED WHEN 112 THEN PN.A6_7 END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                T1.TAB1_WMDTYPE_STR = (select case coalesce(PN.N14, 'X') when 'X' then 'ПН' else 'ПН' || PN.N14 end from FJ1201002_MAIN PN where PN.CardCode = :CardCode),
                T1.TAB1_A6 = NVL(TAB1_A7,0) + NVL(TAB1_A8,0) + NVL(TAB1_A9,0) + NVL(TAB1_A10,0) + NVL(TAB1_A11,0) + NVL(TAB1_A12,0) + NVL(TAB1_A13,0) + NVL(TAB1_A14,0) 
             where T1.NaklCode = :CardCode ";
                        }
                        else
                        {
                            // This is the PN fallback for the oldest periods. It routes PKRED like
                            // the previous text but leaves 112 out of the A7 to A9 lists and does
                            // not set TAB1_DTVP. For PKRED 2 it adds A5_8 and A5_10 without NVL,
                            // so A5_8 of 10 with a NULL A5_10 makes TAB1_A7 NULL, where the newer
                            // texts give 10.
                            UPDstm = @" update FJ1201501_TAB1 T1 set 
                T1.PKRED = ( select PN.PKRED from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                T1.TAB1_A2 = ( select PN.N11 from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                T1.TAB1_A3 = ( select replace(PN.N2_1,' ',null) from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                T1.TAB1_A4 = ( select PN.FIRM_NAME from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                T1.TAB1_A5 = ( select PN.FIRM_INN from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                T1.TAB1_A7 = ( select CASE PN.PKRED WHEN 7 THEN NVL(PN.A5_10,0) + NVL(PN.A5_7,0) WHEN 5 THEN PN.A5_10 WHEN 2 THEN PN.A5_8 + PN.A5_10 WHEN 4 THEN PN.A5_7 WHEN 6 THEN PN.A5_7 WHEN 14 THEN PN.A5_7 WHEN 15 THEN PN.A5_7 ELSE PN.A5_7 END from FJ1201002_MAIN PN where ( PN.PKRED IN ( 2, 5, 7, 4, 6, 14, 15 ) OR PN.PKRED is null ) AND PN.CardCode = :CardCode ), 
                T1.TAB1_A8 = ( select CASE PN.PKRED WHEN 7 THEN PN.A6_7 WHEN 4 THEN PN.A6_7 WHEN 6 THEN PN.A6_7 WHEN 14 THEN PN.A6_7 WHEN 15 THEN PN.A6_7 ELSE PN.A6_7 END from FJ1201002_MAIN PN where ( PN.PKRED IN ( 7, 4, 6, 14, 15 ) OR PN.PKRED is null ) AND PN.CardCode = :CardCode ), 
                T1.TAB1_A9 = ( select CASE PN.PKRED WHEN 1 THEN PN.A5_7 WHEN 8 THEN PN.A5_7 WHEN 10 THEN PN.A5_7 WHEN 3 THEN NVL(PN.A5_8,0) + NVL(PN.A5_10,0) WHEN 9 THEN PN.A5_10 END from FJ1201002_MAIN PN where PN.PKRED IN ( 1, 8, 10, 3, 9 ) AND PN.CardCode = :CardCode ), 
                T1.TAB1_A10 = ( select CASE PN.PKRED WHEN 1 THEN PN.A6_7 WHEN 8 THEN PN.A6_7 WHEN 10 THEN PN.A6_7 END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                T1.TAB1_A11 = ( select CASE PN.PKRED WHEN 111 THEN PN.A5_7 WHEN 121 THEN PN.A5_8 + PN.A5_10 END from FJ1201002_MAIN PN where PN.PKRED IN ( 111, 121 ) AND PN.CardCode = :CardCode ), 
                T1.TAB1_A12 = ( select CASE PN.PKRED WHEN 111 THEN PN.A6_7 END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                T1.TAB1_A13 = ( select CASE PN.PKRED WHEN 112 THEN PN.A5_7 WHEN 122 THEN PN.A5_8 + PN.A5_10 END from FJ1201002_MAIN PN where PN.PKRED IN ( 112, 122 ) AND PN.CardCode = :CardCode ), 
                T1.TAB1_A14 = ( select CASE PN.PKRED WHEN 112 THEN PN.A6_7 END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                T1.TAB1_WMDTYPE_STR = (select case coalesce(PN.N14, 'X') when 'X' then 'ПН' else 'ПН' || PN.N14 end from FJ1201002_MAIN PN where PN.CardCode = :CardCode),
                T1.TAB1_A6 = NVL(TAB1_A7,0) + NVL(TAB1_A8,0) + NVL(TAB1_A9,0) + NVL(TAB1_A10,0) + NVL(TAB1_A11,0) + NVL(TAB1_A12,0) + NVL(TAB1_A13,0) + NVL(TAB1_A14,0) 
             where T1.NaklCode = :CardCode ";
                        }
                    }
                    else if (NaklFunction.IsD2Form(CardForm))//Д2
                    {
                        // D2 forms under any prk other than 1 choose among five texts by period,
                        // newest first, all reading the main row through alias DN2. Inside the
                        // grouped subqueries the alias T1 names FJ1201202_TAB1 and hides the outer
                        // FJ1201501_TAB1 alias. So an expression such as sum(T1.tab1_a11) totals
                        // the card's source detail rows, not the register row. A card without
                        // detail rows makes those subqueries return nothing, and the columns they
                        // set become NULL.
                        if(perDate >= NaklFunction.Date01122014)
                        {
                           // A NULL PKRED defaults to 13, and TAB1_A2 comes from CARD.CRTDATE.
                           // PKRED 132 scales A1_9 and A2_9 by N19 percent into A7 and A8, and by
                           // N20 percent into A9 and A10, each with 0 or NULL counted as 100. For
                           // example, A1_9 of 300 with N19 of 25 and a NULL N20 gives A7 of 75 and
                           // A9 of 300. PKRED 133 fills A9 and A10 only when A1_10 and A1_11 are
                           // both 0 or NULL. TAB1_A6 sums sixteen amount columns, using their
                           // values from before this statement.
                           UPDstm = string.Format(@" update FJ1201501_TAB1 T1 set 
                                 T1.TAB1_DTVN = ( select SEND_DPA_DATE from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                                 T1.TAB1_ZAGSTT = ( select CASE WHEN DN2.SEND_DPA = 12 THEN 3 ELSE T1.TAB1_ZAGSTT END from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                                 T1.PKRED = COALESCE((select DN2.PKRED from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 13), 
                                 T1.TAB1_A2 = ( select CARD.CRTDATE from CARD where CARD.Code = :CardCode ), 
                                 T1.TAB1_A3 = ( select replace(DN2.N1,' ','') from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                                 T1.TAB1_A4 = ( select DN2.FIRM_NAME from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                                 T1.TAB1_A5 = ( select DN2.FIRM_INN from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 

                                 T1.TAB1_A7 = ( select 
                                     CASE DN2.PKRED 
                                         WHEN 2   THEN ROUND(COALESCE(sum(T1.tab1_a10),0) + COALESCE(sum(T1.tab1_a11),0),2)  
                                         WHEN 5   THEN ROUND(sum(T1.tab1_a11),2) 
                                         WHEN 6   THEN DN2.A1_9 
                                         WHEN 7   THEN ROUND(sum(T1.tab1_a11),2) 
                                         WHEN 13  THEN DN2.A1_9 
                                         WHEN 14  THEN ROUND(sum(T1.tab1_a9),2) 
                                         WHEN 15  THEN DN2.A1_9 
                                         WHEN 131 THEN ROUND(COALESCE(DN2.a1_10,0) + COALESCE(DN2.a1_11,0),2)
                                         WHEN 132 THEN ROUND(DN2.A1_9 * ((CASE COALESCE(DN2.N19,0) WHEN 0 THEN 100 ELSE DN2.N19 END) / 100),2)
                                     END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and DN2.CardCode = :CardCode group by DN2.PKRED, DN2.a1_9, DN2.N19, DN2.a1_10, DN2.a1_11 ), 

                                 T1.TAB1_A8 = ( select 
                                     CASE DN2.PKRED 
                                         WHEN 6   THEN DN2.A2_9 
                                         WHEN 13  THEN ROUND(COALESCE(DN2.A2_9,0) + COALESCE(sum(T1.tab1_a13),0) + COALESCE(sum(T1.tab1_a15),0),2) 
                                         WHEN 14  THEN ROUND(COALESCE(DN2.A2_9,0) + COALESCE(sum(T1.tab1_a13),0) + COALESCE(sum(T1.tab1_a15),0),2) 
                                         WHEN 15  THEN DN2.A2_9 
                                         WHEN 132 THEN ROUND(DN2.a2_9 * ((CASE COALESCE(DN2.N19,0) WHEN 0 THEN 100 ELSE DN2.N19 END) / 100),2) 
                                     END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PKRED, DN2.A2_9, DN2.N19 ), 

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
                                     END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PKRED, DN2.a1_9, DN2.N20, DN2.a1_11, DN2.A1_10 ), 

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
                                     END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PKRED, DN2.a2_9, DN2.N20, DN2.a1_11, DN2.A1_10), 

                                 T1.TAB1_A11 = ( select CASE DN2.PKRED WHEN 121 THEN ROUND(COALESCE(sum(T1.tab1_a10),0) + COALESCE(sum(T1.tab1_a11),0),2) END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PKRED ), 
                                 
                                 T1.TAB1_A13 = ( select 
                                    CASE DN2.PKRED 
                                        WHEN 122 THEN ROUND(COALESCE(sum(T1.tab1_a10),0) + COALESCE(sum(T1.tab1_a11),0),2) 
                                        WHEN 134 THEN ROUND(COALESCE(sum(T1.tab1_a9),0),2) 
                                    END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PKRED ), 

                                 T1.TAB1_A14 = ( select 
                                    CASE DN2.PKRED 
                                        WHEN 134 THEN ROUND(COALESCE(DN2.A2_9,0),2) 
                                    END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PKRED, DN2.A2_9 ), 

                                 T1.TAB1_A71 = ( select 
                                     CASE DN2.PKRED 
                                         WHEN 13  THEN DN2.A1_91 
                                         WHEN 14  THEN ROUND(COALESCE(sum(T1.tab1_a91),0),2)
                                         WHEN 15  THEN DN2.A1_91 
                                         WHEN 130 THEN ROUND(COALESCE(sum(T1.tab1_a10),0)+COALESCE(sum(T1.tab1_a11),0),2)
                                         WHEN 132 THEN ROUND(COALESCE(sum(T1.tab1_a91),0)*((CASE COALESCE(DN2.N19,0) WHEN 0 THEN 100 ELSE DN2.N19 END) / 100),2)
                                     END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and DN2.CardCode = :CardCode group by DN2.PKRED,DN2.N19,DN2.A1_91 ), 

                                 T1.TAB1_A81 = ( select 
                                     CASE DN2.PKRED 
                                         WHEN 13  THEN ROUND(COALESCE(DN2.A2_91,0),2) 
                                         WHEN 14  THEN ROUND(COALESCE(DN2.A2_91,0),2) 
                                         WHEN 15  THEN DN2.A2_91 
                                         WHEN 132  THEN ROUND(COALESCE(DN2.A2_91,0)*((CASE COALESCE(DN2.N19,0) WHEN 0 THEN 100 ELSE DN2.N19 END) / 100),2) 
                                     END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and DN2.CardCode = :CardCode group by DN2.PKRED, DN2.A2_91,DN2.N19 ), 

                                 T1.TAB1_A91 = ( select 
                                     CASE DN2.PKRED 
                                         WHEN 133   THEN ROUND(sum(T1.tab1_a91),2) 
                                         WHEN 132   THEN ROUND(sum(T1.tab1_a91)*((CASE COALESCE(DN2.N20,0) WHEN 0 THEN 100 ELSE DN2.N20 END) / 100),2) 
                                     END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and DN2.CardCode = :CardCode group by DN2.PKRED,DN2.N20 ), 

                                 T1.TAB1_A101 = ( select 
                                     CASE DN2.PKRED 
                                         WHEN 133   THEN DN2.A2_91
                                         WHEN 132   THEN ROUND(DN2.A2_91*((CASE COALESCE(DN2.N20,0) WHEN 0 THEN 100 ELSE DN2.N20 END) / 100),2)
                                     END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and DN2.CardCode = :CardCode group by DN2.PKRED, DN2.A2_91,DN2.N20 ), 

                                 T1.TAB1_A72 = ( select 
                                     CASE DN2.PKRED 
                                         WHEN 14  THEN DN2.A1_10  
                                         WHEN 15  THEN DN2.A1_10  
                                         WHEN 135 THEN ROUND(COALESCE(sum(T1.tab1_a10),0) + COALESCE(sum(T1.tab1_a11),0),2) 
                                     END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and DN2.CardCode = :CardCode group by DN2.PKRED, DN2.A1_10 ), 

                                 T1.TAB1_A61 = ( select DN2.N19 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode and DN2.PKRED IN (132) ), 

                                 T1.TAB1_A6 = COALESCE(TAB1_A7,0) + COALESCE(TAB1_A8,0) + COALESCE(TAB1_A9,0) + COALESCE(TAB1_A10,0) + COALESCE(TAB1_A11,0) + COALESCE(TAB1_A12,0) + COALESCE(TAB1_A13,0) + COALESCE(TAB1_A14,0) + 
                                                COALESCE(TAB1_A71,0) + COALESCE(TAB1_A81,0) + COALESCE(TAB1_A91,0) + COALESCE(TAB1_A101,0) + COALESCE(TAB1_A111,0) + COALESCE(TAB1_A121,0) + COALESCE(TAB1_A72,0) + COALESCE(TAB1_A82,0), 
                                 T1.TAB1_DTVP = ( select DN2.N15 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                                 T1.TAB1_KOR = 1,
                                 T1.TAB1_D1_DKOR = (select DN2.N2 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode),
                                 T1.TAB1_D1_NUM = (select DN2.N2_1 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode),
                                 T1.TAB1_D1_PID = (select COALESCE(T1.TAB1_A21, T1.TAB1_A2) from FJ1201202_TAB1 T1 where T1.CardCode = :CardCode and rownum < 2),
                                 T1.TAB1_WMDTYPE_STR = (select case coalesce(DN2.N14, 0) when 0 then 'РКП' else 'РКЕ' end from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode),
                                 T1.TAB1_CX = (select CASE DN2.N1_12 WHEN 2 THEN 1 ELSE 0 END from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode), 
                                 T1.TAB1_ABLDEPT = ( SELECT ORG.DEPT FROM ORG, CARD CT1, FJ1201202_MAIN DN2 WHERE ORG.CODE = DN2.IDORG AND T1.CARDCODE = CT1.CODE AND CT1.IDORG <> DN2.IDORG AND DN2.CardCode = :CardCode ),
                                 T1.TAB1_ABLEDRPOU = ( SELECT ORG.EDRPOU FROM ORG, CARD CT1, FJ1201202_MAIN DN2 WHERE ORG.CODE = DN2.IDORG AND T1.CARDCODE = CT1.CODE AND CT1.IDORG <> DN2.IDORG AND DN2.CardCode = :CardCode )                                        
                                 where T1.NaklCode = :CardCode " );
                        }
                        else if (perDate >= new DateTime(2011, 03, 01))
                        {
                            // This text is used for D2 periods from the fixed cutoff in the
                            // condition above up to Date01122014, with PKRED defaulting to 13. For
                            // PKRED 132, A7 and A8 scale by N19 with 0 or NULL counted as 100,
                            // while A9 and A10 scale by N20 as stored, so a NULL N20 leaves them
                            // NULL. PKRED 131 puts A1_10 in A7, and puts A1_11 in A9 unless A1_11
                            // is 0 or NULL, in which case A9 gets A1_9. N1_12 equal to 7 swaps
                            // A1_9 for A1_10 in the 132 and 133 cases. Each placeholder fragment
                            // starts with a comma because it follows TAB1_D1_PID.
                            UPDstm = string.Format(@" update FJ1201501_TAB1 T1 set 
                 T1.PKRED = NVL((select DN2.PKRED from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 13), 
                 T1.TAB1_A2 = ( select DN2.N13 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                 T1.TAB1_A3 = ( select replace(DN2.N1,' ',null) from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                 T1.TAB1_A4 = ( select DN2.FIRM_NAME from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                 T1.TAB1_A5 = ( select DN2.FIRM_INN from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 

                 T1.TAB1_A7 = ( select 
                     CASE DN2.PKRED 
                         WHEN 2   THEN ROUND(NVL(sum(T1.tab1_a10),0) + NVL(sum(T1.tab1_a11),0),2) 
                         WHEN 5   THEN ROUND(sum(T1.tab1_a11),2) 
                         WHEN 7   THEN ROUND(sum(T1.tab1_a11),2) 
                         WHEN 13  THEN ROUND(NVL(sum(T1.tab1_a9),0) + NVL(sum(T1.tab1_a10),0),2) 
                         WHEN 14  THEN ROUND(sum(T1.tab1_a9),2) 
                         WHEN 15  THEN ROUND(sum(T1.tab1_a9),2) 
                         WHEN 131 THEN DN2.a1_10 
                         WHEN 132 THEN ROUND((case coalesce(DN2.N1_12,0) when 7 then DN2.a1_10 else DN2.A1_9 end ) * ((CASE COALESCE(DN2.N19,0) WHEN 0 THEN 100 ELSE DN2.N19 END) / 100),2) 
                     END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and DN2.CardCode = :CardCode group by DN2.PKRED, DN2.a1_9, DN2.N19, DN2.a1_10, DN2.N1_12 ), 

                 T1.TAB1_A8 = ( select 
                     CASE DN2.PKRED 
                         WHEN 13  THEN ROUND(NVL(DN2.A2_9,0) + NVL(sum(T1.tab1_a13),0) + NVL(sum(T1.tab1_a15),0),2) 
                         WHEN 14  THEN ROUND(NVL(DN2.A2_9,0) + NVL(sum(T1.tab1_a13),0) + NVL(sum(T1.tab1_a15),0),2) 
                         WHEN 15  THEN ROUND(NVL(DN2.A2_9,0) + NVL(sum(T1.tab1_a13),0) + NVL(sum(T1.tab1_a15),0),2) 
                         WHEN 132 THEN ROUND(DN2.a2_9 * ((CASE COALESCE(DN2.N19,0) WHEN 0 THEN 100 ELSE DN2.N19 END) / 100),2) 
                     END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PKRED, DN2.A2_9, DN2.N19 ), 

                 T1.TAB1_A9 = ( select 
                     CASE DN2.PKRED 
                         WHEN 3 THEN ROUND(NVL(sum(T1.tab1_a10),0) + NVL(sum(T1.tab1_a11),0),2) 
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
                     END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PKRED, DN2.a1_9, DN2.N20, DN2.a1_11, DN2.a1_10, DN2.N1_12 ), 

                 T1.TAB1_A10 = ( select 
                     CASE DN2.PKRED 
                         WHEN 3 THEN ROUND(NVL(sum(T1.tab1_a10),0) + NVL(sum(T1.tab1_a11),0),2) 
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
                     END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PKRED, DN2.a2_9, DN2.N20, DN2.a1_11, DN2.a1_10, DN2.N1_12 ), 

                 T1.TAB1_A11 = ( select CASE DN2.PKRED WHEN 121 THEN ROUND(NVL(sum(T1.tab1_a10),0) + NVL(sum(T1.tab1_a11),0),2) END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PKRED ), 
                 T1.TAB1_A13 = ( select CASE DN2.PKRED WHEN 122 THEN ROUND(NVL(sum(T1.tab1_a10),0) + NVL(sum(T1.tab1_a11),0),2) END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PKRED ), 
                 T1.TAB1_A6 = NVL(TAB1_A7,0) + NVL(TAB1_A8,0) + NVL(TAB1_A9,0) + NVL(TAB1_A10,0) + NVL(TAB1_A11,0) + NVL(TAB1_A12,0) + NVL(TAB1_A13,0) + NVL(TAB1_A14,0), 
                 T1.TAB1_DTVP = ( select DN2.N15 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                 T1.TAB1_KOR = 1,
                 T1.TAB1_D1_DKOR = (select DN2.N2 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode),
                 T1.TAB1_D1_NUM = (select DN2.N2_1 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode),
                 T1.TAB1_D1_PID = (select COALESCE(T1.TAB1_A21, T1.TAB1_A2) from FJ1201202_TAB1 T1 where T1.CardCode = :CardCode and rownum < 2) 
                 {0}
                 {1}
                 where T1.NaklCode = :CardCode ",
                            (perDate >= NaklFunction.Date01032013) ||
                            (GalsaRixType >= 14)
                            ? (perDate >= NaklFunction.Date01032014 ? ",T1.TAB1_WMDTYPE_STR = (select case coalesce(DN2.N14, 0) when 0 then 'РКП' else 'РКЕ' end from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode)" : "") : ", T1.TAB1_WMDTYPE = 6 ,T1.TAB1_WMDTYPE_STR = 'PK' ",
                            perDate >= NaklFunction.Date01042014  ? ", T1.TAB1_A31 = (select case coalesce(DN2.N1_12,0) when 7 then 7 else null end from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode) " : "");
                        }
                        else if (perDate > new DateTime(2009, 12, 31))
                        {
                            // This text is used for D2 periods after the earlier fixed cutoff. It
                            // keeps the same routing but drops the 131 and 133 cases, the N1_12
                            // swap and the D1 columns, and it always writes TAB1_WMDTYPE 6 with
                            // the fixed 'PK' marker. Here PKRED 13 puts the rounded tab1_a11 sum
                            // into TAB1_A10, where the newer text writes 0.
                            UPDstm = @" update FJ1201501_TAB1 T1 set 
                 T1.PKRED = NVL((select DN2.PKRED from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 13), 
                 T1.TAB1_A2 = ( select DN2.N13 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                 T1.TAB1_A3 = ( select replace(DN2.N1,' ',null) from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                 T1.TAB1_A4 = ( select DN2.FIRM_NAME from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                 T1.TAB1_A5 = ( select DN2.FIRM_INN from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 

                 T1.TAB1_A7 = ( select 
                     CASE DN2.PKRED 
                         WHEN 2   THEN ROUND(NVL(sum(T1.tab1_a10),0) + NVL(sum(T1.tab1_a11),0),2) 
                         WHEN 5   THEN ROUND(sum(T1.tab1_a11),2) 
                         WHEN 7   THEN ROUND(sum(T1.tab1_a11),2) 
                         WHEN 13  THEN ROUND(NVL(sum(T1.tab1_a9),0) + NVL(sum(T1.tab1_a10),0),2) 
                         WHEN 14  THEN ROUND(sum(T1.tab1_a9),2) 
                         WHEN 15  THEN ROUND(sum(T1.tab1_a9),2) 
                         WHEN 132 THEN ROUND(DN2.a1_9 * ((CASE NVL(DN2.N19,0) WHEN 0 THEN 100 ELSE DN2.N19 END) / 100),2) 
                     END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and DN2.CardCode = :CardCode group by DN2.PKRED, DN2.a1_9, DN2.N19 ), 

                 T1.TAB1_A8 = ( select 
                     CASE DN2.PKRED 
                         WHEN 13  THEN ROUND(NVL(DN2.A2_9,0) + NVL(sum(T1.tab1_a13),0) + NVL(sum(T1.tab1_a15),0),2) 
                         WHEN 14  THEN ROUND(NVL(DN2.A2_9,0) + NVL(sum(T1.tab1_a13),0) + NVL(sum(T1.tab1_a15),0),2) 
                         WHEN 15  THEN ROUND(NVL(DN2.A2_9,0) + NVL(sum(T1.tab1_a13),0) + NVL(sum(T1.tab1_a15),0),2) 
                         WHEN 132 THEN ROUND(DN2.a2_9 * ((CASE NVL(DN2.N19,0) WHEN 0 THEN 100 ELSE DN2.N19 END) / 100),2) 
                     END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PKRED, DN2.A2_9, DN2.N19 ), 

                 T1.TAB1_A9 = ( select 
                     CASE DN2.PKRED 
                         WHEN 3 THEN ROUND(NVL(sum(T1.tab1_a10),0) + NVL(sum(T1.tab1_a11),0),2) 
                         WHEN 9 THEN ROUND(sum(T1.tab1_a11),2) 
                         WHEN 13 THEN ROUND(sum(T1.tab1_a11),2) 
                         WHEN 132 THEN ROUND(DN2.a1_9 * (DN2.N20 / 100),2) 
                     END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PKRED, DN2.a1_9, DN2.N20 ), 

                 T1.TAB1_A10 = ( select 
                     CASE DN2.PKRED 
                         WHEN 3 THEN ROUND(NVL(sum(T1.tab1_a10),0) + NVL(sum(T1.tab1_a11),0),2) 
                         WHEN 9 THEN ROUND(sum(T1.tab1_a11),2) 
                         WHEN 13 THEN ROUND(sum(T1.tab1_a11),2) 
                         WHEN 132 THEN ROUND(DN2.a2_9 * (DN2.N20 / 100),2) 
                     END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PKRED, DN2.a2_9, DN2.N20 ), 

                 T1.TAB1_A11 = ( select CASE DN2.PKRED WHEN 121 THEN ROUND(NVL(sum(T1.tab1_a10),0) + NVL(sum(T1.tab1_a11),0),2) END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PKRED ), 
                 T1.TAB1_A13 = ( select CASE DN2.PKRED WHEN 122 THEN ROUND(NVL(sum(T1.tab1_a10),0) + NVL(sum(T1.tab1_a11),0),2) END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PKRED ), 
                 T1.TAB1_A6 = NVL(TAB1_A7,0) + NVL(TAB1_A8,0) + NVL(TAB1_A9,0) + NVL(TAB1_A10,0) + NVL(TAB1_A11,0) + NVL(TAB1_A12,0) + NVL(TAB1_A13,0) + NVL(TAB1_A14,0), 
                 T1.TAB1_DTVP = ( select DN2.N15 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                 T1.TAB1_KOR = 1 , 
                 T1.TAB1_WMDTYPE = 6 ,
                 T1.TAB1_WMDTYPE_STR = 'PK' 
             where T1.NaklCode = :CardCode ";
                        }
                        else if (perDate > new DateTime(2007, 08, 31)) 
                        {
                            // In the two oldest D2 ranges PKRED is copied as stored, with no
                            // default of 13. A NULL PKRED therefore matches no WHEN, and A7, A8,
                            // A9, A11 and A13 all become NULL. This text differs from the fallback
                            // below in two ways: it takes TAB1_A2 from N13 and handles PKRED 15 in
                            // A7 and A8. The fallback takes TAB1_A2 from N15 and has no case for
                            // 15.
                            UPDstm = @" update FJ1201501_TAB1 T1 set 
                 T1.PKRED = ( select DN2.PKRED from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                 T1.TAB1_A2 = ( select DN2.N13 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                 T1.TAB1_A3 = ( select replace(DN2.N1,' ',null) from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                 T1.TAB1_A4 = ( select DN2.FIRM_NAME from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                 T1.TAB1_A5 = ( select DN2.FIRM_INN from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                 T1.TAB1_A7 = ( select CASE DN2.PKRED WHEN 2 THEN ROUND(NVL(sum(T1.tab1_a10),0) + NVL(sum(T1.tab1_a11),0),2) WHEN 5 THEN ROUND(sum(T1.tab1_a11),2) WHEN 7 THEN ROUND(sum(T1.tab1_a11),2) WHEN 13 THEN ROUND(sum(T1.tab1_a9),2) WHEN 14 THEN ROUND(sum(T1.tab1_a9),2) WHEN 15 THEN ROUND(sum(T1.tab1_a9),2) END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and DN2.CardCode = :CardCode group by DN2.PKRED ), 
                 T1.TAB1_A8 = ( select CASE DN2.PKRED WHEN 13 THEN ROUND(NVL(sum(T1.tab1_a13),0) + NVL(sum(T1.tab1_a15),0),2) WHEN 14 THEN ROUND(NVL(sum(T1.tab1_a13),0) + NVL(sum(T1.tab1_a15),0),2) WHEN 15 THEN ROUND(NVL(sum(T1.tab1_a13),0) + NVL(sum(T1.tab1_a15),0),2) END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PKRED ), 
                 T1.TAB1_A9 = ( select CASE DN2.PKRED WHEN 3 THEN ROUND(NVL(sum(T1.tab1_a10),0) + NVL(sum(T1.tab1_a11),0),2) WHEN 9 THEN ROUND(sum(T1.tab1_a11),2) END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PKRED ), 
                 T1.TAB1_A11 = ( select CASE DN2.PKRED WHEN 121 THEN ROUND(NVL(sum(T1.tab1_a10),0) + NVL(sum(T1.tab1_a11),0),2) END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PKRED ), 
                 T1.TAB1_A13 = ( select CASE DN2.PKRED WHEN 122 THEN ROUND(NVL(sum(T1.tab1_a10),0) + NVL(sum(T1.tab1_a11),0),2) END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PKRED ), 
                 T1.TAB1_A6 = NVL(TAB1_A7,0) + NVL(TAB1_A8,0) + NVL(TAB1_A9,0) + NVL(TAB1_A10,0) + NVL(TAB1_A11,0) + NVL(TAB1_A12,0) + NVL(TAB1_A13,0) + NVL(TAB1_A14,0), 
                 T1.TAB1_KOR = 1 
             where T1.NaklCode = :CardCode ";
                        }
                        else
                        {
                            // In this text and the one above, TAB1_A8 is only the rounded sum of
                            // the detail columns tab1_a13 and tab1_a15. The newer D2 texts also
                            // add the main row's A2_9 to that sum.
                            UPDstm = @" update FJ1201501_TAB1 T1 set 
                 T1.PKRED = ( select DN2.PKRED from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                 T1.TAB1_A2 = ( select DN2.N15 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                 T1.TAB1_A3 = ( select replace(DN2.N1,' ',null) from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                 T1.TAB1_A4 = ( select DN2.FIRM_NAME from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                 T1.TAB1_A5 = ( select DN2.FIRM_INN from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                 T1.TAB1_A7 = ( select CASE DN2.PKRED WHEN 2 THEN ROUND(NVL(sum(T1.tab1_a10),0) + NVL(sum(T1.tab1_a11),0),2) WHEN 5 THEN ROUND(sum(T1.tab1_a11),2) WHEN 7 THEN ROUND(sum(T1.tab1_a11),2) WHEN 13 THEN ROUND(sum(T1.tab1_a9),2) WHEN 14 THEN ROUND(sum(T1.tab1_a9),2) END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and DN2.CardCode = :CardCode group by DN2.PKRED ), 
                 T1.TAB1_A8 = ( select CASE DN2.PKRED WHEN 13 THEN ROUND(NVL(sum(T1.tab1_a13),0) + NVL(sum(T1.tab1_a15),0),2) WHEN 14 THEN ROUND(NVL(sum(T1.tab1_a13),0) + NVL(sum(T1.tab1_a15),0),2) END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PKRED ), 
                 T1.TAB1_A9 = ( select CASE DN2.PKRED WHEN 3 THEN ROUND(NVL(sum(T1.tab1_a10),0) + NVL(sum(T1.tab1_a11),0),2) WHEN 9 THEN ROUND(sum(T1.tab1_a11),2) END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PKRED ), 
                 T1.TAB1_A11 = ( select CASE DN2.PKRED WHEN 121 THEN ROUND(NVL(sum(T1.tab1_a10),0) + NVL(sum(T1.tab1_a11),0),2) END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PKRED ), 
                 T1.TAB1_A13 = ( select CASE DN2.PKRED WHEN 122 THEN ROUND(NVL(sum(T1.tab1_a10),0) + NVL(sum(T1.tab1_a11),0),2) END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PKRED ), 
                 T1.TAB1_A6 = NVL(TAB1_A7,0) + NVL(TAB1_A8,0) + NVL(TAB1_A9,0) + NVL(TAB1_A10,0) + NVL(TAB1_A11,0) + NVL(TAB1_A12,0) + NVL(TAB1_A13,0) + NVL(TAB1_A14,0), 
                 T1.TAB1_KOR = 1 
             where T1.NaklCode = :CardCode ";
                        }
                    }
                }

                // The chosen text is run with CardCode as its only parameter, and every occurrence
                // of :CardCode in the text takes that value.
                SelectCommand = new OracleCommand(UPDstm, MyConnection);
                // The total statements below reuse this command and its CardCode parameter,
                // changing only the command text.
                SelectCommand.Parameters.Add("CardCode", CardCode);

                // The affected-row count is ignored. When no register row has NaklCode equal to
                // CardCode, nothing changes and the method still returns 1.
                SelectCommand.ExecuteNonQuery();

                // The totals are recomputed in a separate statement because the SET lists above
                // computed TAB2_A6 or TAB1_A6 from the columns' old values. Run now, the sum reads
                // the amounts just written. For example, a TAB2 row whose A7 went from 0 to 100
                // and A8 from 0 to 20, with every other amount empty, still holds the old total
                // after the first statement and holds 120 after this one.
                if (prk == 1)
                {
                    // The TAB2 total adds nine columns, with NVL counting NULL as 0.
                    SelectCommand.CommandText = @" update FJ1201501_TAB2 set
                                            TAB2_A6 = NVL(TAB2_A7,0) + NVL(TAB2_A8,0) + NVL(TAB2_A9,0) + NVL(TAB2_A10,0) + NVL(TAB2_A11,0) + NVL(TAB2_A13,0) +
                                                        NVL(TAB2_A71,0) + NVL(TAB2_A81,0) + NVL(TAB2_A14,0)
                                            where NaklCode = :CardCode ";
                    SelectCommand.ExecuteNonQuery();
                }
                else
                {
                    // The TAB1 total adds all sixteen amount columns, including the second-set
                    // columns that only the newest PN and D2 texts write.
                    SelectCommand.CommandText = @" update FJ1201501_TAB1 set 
                                            TAB1_A6 = NVL(TAB1_A7,0) + NVL(TAB1_A8,0) + NVL(TAB1_A9,0) + NVL(TAB1_A10,0) + NVL(TAB1_A11,0) + NVL(TAB1_A12,0) + NVL(TAB1_A13,0) + NVL(TAB1_A14,0) +
                                                        NVL(TAB1_A71,0) + NVL(TAB1_A81,0) + NVL(TAB1_A91,0) + NVL(TAB1_A101,0) + NVL(TAB1_A111,0) + NVL(TAB1_A121,0) + NVL(TAB1_A72,0) + NVL(TAB1_A82,0)
                                            where NaklCode = :CardCode ";
                    SelectCommand.ExecuteNonQuery();
                }
                SelectCommand.Dispose();
                SelectCommand = null;

                OracleCommand MyUpdCommand;

                // The fill runs only when prk is exactly 0 and the form is D2. N13 keeps any
                // stored value. Otherwise it takes the latest operdate, cast to a date, of the
                // card's cardjournaloper rows with opertype 14, and stays NULL when there are
                // none. The TAB1 texts that copy N13 into TAB1_A2 have already run, so they saw
                // the value from before this fill, and a later UpdateNakl call sees the filled
                // one.
                if ((prk == 0)&&(NaklFunction.IsD2Form(CardForm)))//РK
                {
                    MyUpdCommand = new OracleCommand(@"UPDATE FJ1201202_MAIN M 
                         SET M.N13 = NVL(M.N13,(select cast(max(cjo.operdate) as date) from cardjournaloper cjo where cjo.cardcode = M.CARDCODE and cjo.opertype = 14)) 
                       WHERE M.CARDCODE = :CardCode ", MyConnection);
                    // The command lives only for this block and is disposed right after the
                    // update.
                    MyUpdCommand.Parameters.Add("CardCode", CardCode);
                    MyUpdCommand.ExecuteNonQuery();
                    MyUpdCommand.Dispose();
                    MyUpdCommand = null;
                }


                // The NREZ refresh runs last and binds both CardCode and IDORG. IDORG confines the
                // partner search to groups of the card's own organization.
                SelectCommand = new OracleCommand(UPDNRZstm, MyConnection);
                SelectCommand.Parameters.Add("CardCode", CardCode);
                SelectCommand.Parameters.Add("IDORG", IDORG);
                SelectCommand.ExecuteNonQuery();
                SelectCommand.Dispose();
                SelectCommand = null;
            }

            // A return of 1 means the statements were issued, not that any register row changed.
            return 1;
        }

        /// <summary>
        /// Adds a register line for document card CardCode and then fills it through UpdateNakl. An
        /// rstCardCode of 0 asks the method to find, or else create, the register card for the same
        /// organization, period and portion; a non-zero value is used as given. isCurFirmJur feeds
        /// NaklFunction's choice of register type and form code. CurFirmDept is stored in TAB1_DEPT
        /// when not empty, and PortionRNN.PortionNum selects or marks the portion. Returns 0 when
        /// the card is not found or when UpdateNakl returns 0, and 1 otherwise.
        /// </summary>
        public int AddNakl(long CardCode, long rstCardCode, bool isCurFirmJur, string CurFirmDept, RNNPortionVal PortionRNN)
        {
            // This connection is closed before the final UpdateNakl call, which opens its own.
            using (OracleConnection MyConnection = DBConnect.NewConnect())
            {
                // One query reads the card together with NAKL_TYPE and RSTTYPE from whichever main
                // table has a row, trying n before d. NVL supplies 1 and 0 when neither table has
                // a value. So a card without any main row still yields NaklType 1, a TAB2 line is
                // added for it, and UpdateNakl later returns 0.
                OracleCommand MyCommand = new OracleCommand(@"
                select
                    c.FORM,
                    c.IDORG,
                    c.PERDATE,
                    c.PERTYPE,
                    NVL(NVL(n.NAKL_TYPE, d.NAKL_TYPE),1) NAKL_TYPE,
                    NVL(NVL(n.RSTTYPE, d.RSTTYPE),0) RSTTYPE
                from
                    CARD c
                    left join FJ1201002_MAIN n on n.CARDCODE = c.CODE
                    left join FJ1201202_MAIN d on d.CARDCODE = c.CODE
                where
                    c.CODE = :CardCode
                ", MyConnection);
                MyCommand.Parameters.Add("CardCode", CardCode);
                OracleDataReader MyReader = MyCommand.ExecuteReader();
                // When CARD has no row, the call ends with 0 before anything is written.
                if (!MyReader.Read())
                {
                    return 0;
                }
                // CardForm decides the main table, the line's NAKLTYPE and its markers, while
                // perDate, PerType and IDORG identify the register card.
                int CardForm = MyReader.GetInt32(0);
                long IDORG = MyReader.GetInt64(1);
                DateTime perDate = MyReader.GetDateTime(2);
                int PerType = MyReader.GetInt32(3);
                int NaklType = MyReader.GetInt32(4);
                // GalsaRixType starts as the main row's RSTTYPE. It can be replaced by an existing
                // register's type or by the type of a newly created register.
                int GalsaRixType = MyReader.GetInt32(5);
                MyReader.Close();
                MyReader.Dispose();
                MyReader = null;
                MyCommand.Dispose();
                MyCommand = null;

                // When no register card is supplied, the lookup below searches existing register
                // cards that share this card's period date, period type and organization.
                if (rstCardCode == 0)
                {
                    // MyCommand is reused for the lookup and disposed with this using block; it is
                    // assigned again only for the RSTCODE update near the end.
                    using (MyCommand = MyConnection.CreateCommand())
                    {
                        StringBuilder sqlCmd = new StringBuilder();
                        StringBuilder RstTypes = new StringBuilder();
                        // The accepted register types come from NaklFunction.GetLstRstTypesByCur
                        // for the card's GalsaRixType and firm kind. They are joined with ", "
                        // between them and pasted into the IN clause. Each value is an integer
                        // cast from the enum, so only digits and separators enter the SQL text.
                        foreach (NaklRstTypeInfo CurRstInfo in NaklFunction.GetLstRstTypesByCur((NaklGalsaRixType)GalsaRixType, isCurFirmJur, false))
                        {
                            if (RstTypes.Length > 0)
                            {
                                RstTypes.Append(", ");
                            }
                            RstTypes.Append((int)CurRstInfo.RstType);
                        }
                        // A candidate register card needs one of the listed form codes and a
                        // FJ1201501_MAIN row with an accepted RSTTYPE. Its portion must equal
                        // PortionRNN.PortionNum, with a NULL HNP counting as portion 1. Its
                        // DELETED flag must be other than 1 and its MOVETYPE 0 or NULL. For
                        // example, a register with a NULL HNP is found for portion 1 and skipped
                        // for portion 2.
                        sqlCmd.Append(@"select CRD.Code, RST.RSTTYPE 
                          from  Card CRD, FJ1201501_MAIN RST 
                         where CRD.PerDate = :PerDate 
                           AND CRD.PerType = :PerType 
                           AND CRD.IDOrg = :IDORG 
                           AND CRD.Code = RST.CardCode 
                           AND CRD.Form IN (2654, 4311, 4762, 4763, 4764, 4765, 4766, 5059, 5842, 5869, 5865, 5868, 
                                            5969, 6321, 6322, 6323, 6324, 6325, 6712, 6721, 6719, 6720, 6722,
                                            9023, 9025, 9026, 9027, 9024, 10405, 10406, 10407, 10408, 10409,
                                            11249, 11251, 11252, 11253, 11250 )
                           AND RST.RSTTYPE IN ( ");
                        sqlCmd.Append(RstTypes);
                        sqlCmd.Append(" ) AND COALESCE(RST.HNP, 1) = :PORTIONRNN");
                        sqlCmd.Append(" AND ( CRD.DELETED <> 1 or CRD.DELETED is null ) ");
                        sqlCmd.Append(" AND COALESCE(CRD.MOVETYPE, 0) = 0 ");
                        MyCommand.CommandText = sqlCmd.ToString();
                        MyCommand.Parameters.Add("PerType", PerType);
                        MyCommand.Parameters.Add("PerDate", perDate);
                        MyCommand.Parameters.Add("IDORG", IDORG);
                        MyCommand.Parameters.Add("PORTIONRNN", PortionRNN.PortionNum);
                        using (OracleDataReader SelectReader = MyCommand.ExecuteReader())
                        {
                            // Only the first matching register is used. Its own register type
                            // replaces GalsaRixType, and that value drives the row markers inserted
                            // below.
                            if (SelectReader.Read())
                            {
                                if (!SelectReader.IsDBNull(0))
                                {
                                    rstCardCode = SelectReader.GetInt64(0);
                                }
                                if (!SelectReader.IsDBNull(1))
                                {
                                    GalsaRixType = SelectReader.GetInt32(1);
                                }
                            }
                        }
                    }
                }

                // rstCardCode is still 0 only when none was supplied and the lookup found none; a
                // new register card is then created.
                if (rstCardCode == 0)
                {
                    // The new card gets the latest form code for the register type, period and
                    // firm kind. It also takes this card's period, period type and organization,
                    // which are the values the lookup above filters on.
                    decimal FormCode = NaklFunction.GetNaklRstFormCodeLast((NaklGalsaRixType)GalsaRixType, perDate, isCurFirmJur);
                    DocCrtParam CrtParam = new DocCrtParam();
                    CrtParam.FormCode = FormCode;
                    CrtParam.PerType = (EPeriodType)PerType;
                    CrtParam.PerDate = perDate;
                    CrtParam.IDOrg = IDORG;
                    CrtParam.Flags = 0x1;
                    CrtParam.CtrlSum = -1;
                    RepDataMgr MyRepDataMgr = new RepDataMgr();
                    // CreateDocument returns the new card's code, and that code becomes the
                    // register for the line inserted below.
                    rstCardCode = MyRepDataMgr.CreateDocument(CrtParam);
                    // GalsaRixType becomes the type that NaklFunction.GetLastRstType returns. That
                    // value goes into the new FJ1201501_MAIN row and also drives the marker checks
                    // for the inserted line.
                    GalsaRixType = (int)NaklFunction.GetLastRstType((NaklGalsaRixType)GalsaRixType, perDate, isCurFirmJur).RstType;
                    using( OracleCommand MyInsCommand = DBConnect.CreateCommand( MyConnection ) )
                    {
                        // The register's main row starts with RECNO 0 and with HNP set to the
                        // portion number, which later lookups compare against PORTIONRNN.
                        MyInsCommand.CommandText = "INSERT INTO FJ1201501_MAIN (CARDCODE, RSTTYPE, RECNO, HNP) VALUES (:CARDCODE, :RSTTYPE, :RECNO, :HNP)";
                        MyInsCommand.Parameters.AddWithValue("CARDCODE", rstCardCode);
                        MyInsCommand.Parameters.AddWithValue("RSTTYPE", GalsaRixType);
                        MyInsCommand.Parameters.AddWithValue("RECNO", 0);
                        MyInsCommand.Parameters.AddWithValue("HNP", PortionRNN.PortionNum);
                        MyInsCommand.ExecuteNonQuery();
                    }
                }
                else
                {
                    // For an existing register, ReSetSendStt is called on it when the environment
                    // supplies an INakl object; when GetObject returns null the step is skipped.
                    INakl MyInfo = MELVILIAEnvironment.GetObject<ZvitInterface.INakl>();
                    if (MyInfo != null)
                    {
                        MyInfo.ReSetSendStt(rstCardCode);
                    }    
                }

                // Finds the highest line number already in the register: NaklType 1 reads TAB2_A1
                // of FJ1201501_TAB2, and any other value reads TAB1_A1 of FJ1201501_TAB1. The
                // TRANSLATE test keeps only values made of digits, spaces, signs and dots, so a
                // line number such as 12a is skipped instead of breaking the cast. MAX returns
                // NULL when no row qualifies.
                OracleCommand LastRecnoCmd = new OracleCommand(string.Format(@"SELECT MAX(cast({1} as number)) FROM {0} WHERE CARDCODE = :cardcode AND LENGTH(TRIM(TRANSLATE({1}, ' +-.0123456789',' '))) IS NULL", NaklType == 1 ? "FJ1201501_TAB2" : "FJ1201501_TAB1", NaklType == 1 ? "TAB2_A1" : "TAB1_A1"), MyConnection);
                LastRecnoCmd.Parameters.AddWithValue("cardcode", rstCardCode);
                object LastRecno = LastRecnoCmd.ExecuteScalar();
                LastRecnoCmd.Dispose();

                // newTabCode stays 0 unless an insert hands back a code, and only a non-zero code
                // is written to the main row.
                long newTabCode = 0;

                // NaklType 0 adds a TAB1 line and NaklType 1 a TAB2 line. Any other value inserts
                // nothing, yet UpdateNakl still runs at the end.
                if (NaklType == 0)
                {
                    using (OracleCommand MyInsCommand = DBConnect.CreateCommand(MyConnection))
                    {
                        StringBuilder sqlCmd = new StringBuilder();
                        StringBuilder sqlValues = new StringBuilder();
                        // The column list and the VALUES list grow in step. Any optional column
                        // appended below must be appended to both, with its parameter added under
                        // the same name.
                        sqlCmd.Append("INSERT INTO FJ1201501_TAB1 (CARDCODE, NAKLCODE ");
                        sqlValues.Append(":CARDCODE, :NAKLCODE");
                        MyInsCommand.Parameters.AddWithValue("CARDCODE", rstCardCode);
                        MyInsCommand.Parameters.AddWithValue("NAKLCODE", CardCode);
                        // TAB1_DEPT is included only when CurFirmDept is neither null nor empty;
                        // otherwise the column is left out of the insert.
                        if (!string.IsNullOrEmpty(CurFirmDept))
                        {
                            sqlCmd.Append(", TAB1_DEPT");
                            sqlValues.Append(", :TAB1_DEPT");
                            MyInsCommand.Parameters.AddWithValue("TAB1_DEPT", CurFirmDept);
                        }
                        sqlCmd.Append(", TAB1_A1");
                        sqlValues.Append(", :TAB1_A1");
                        sqlCmd.Append(", RECNO");
                        sqlValues.Append(", :RECNO");
                        if (LastRecno != null && LastRecno != DBNull.Value)
                        {
                            MyInsCommand.Parameters.AddWithValue("TAB1_A1", Convert.ToInt64(LastRecno) + 1);
                            MyInsCommand.Parameters.AddWithValue("RECNO", Convert.ToInt64(LastRecno) + 1);
                        }
                        else
                        {
                            MyInsCommand.Parameters.AddWithValue("TAB1_A1", 1);
                            MyInsCommand.Parameters.AddWithValue("RECNO", 1);
                        }
                        sqlCmd.Append(", NAKLTYPE");
                        sqlValues.Append(", :NAKLTYPE");
                        // PN forms mark the line with NAKLTYPE 1 and all other forms with 2. The
                        // literal marker string is stored only while GalsaRixType is below 14;
                        // from 14 up the column is left out of the insert.
                        if (NaklFunction.IsPNForm(CardForm))
                        {
                            MyInsCommand.Parameters.AddWithValue("NAKLTYPE", 1);
                            if( GalsaRixType < 14)
                            {
                                sqlCmd.Append(", TAB1_WMDTYPE_STR");
                                sqlValues.Append(", :TAB1_WMDTYPE_STR");
                                MyInsCommand.Parameters.AddWithValue("TAB1_WMDTYPE_STR", "ПН");
                            }
                        }
                        else
                        {
                            // Below 14, a non-PN line also gets PKRED 13, the same value the D2
                            // TAB1 texts in UpdateNakl use when the main row's PKRED is NULL.
                            MyInsCommand.Parameters.AddWithValue("NAKLTYPE", 2);
                            if (GalsaRixType < 14)
                            {
                                sqlCmd.Append(", TAB1_WMDTYPE_STR");
                                sqlValues.Append(", :TAB1_WMDTYPE_STR");
                                MyInsCommand.Parameters.AddWithValue("TAB1_WMDTYPE_STR", "РК");
                                sqlCmd.Append(", PKRED");
                                sqlValues.Append(", :PKRED");
                                MyInsCommand.Parameters.AddWithValue("PKRED", 13);
                            }
                        }
                        sqlCmd.Append(") VALUES (");
                        sqlCmd.Append(sqlValues);
                        // RETURNING CODE INTO :CODE hands back the code Oracle assigned to the new
                        // line, through the output parameter added next.
                        sqlCmd.Append(") RETURNING CODE INTO :CODE");
                        MyInsCommand.Parameters.Add("CODE", OracleDbType.Int64).Direction = ParameterDirection.Output;

                        if (sqlCmd.Length > 0)
                        {
                            MyInsCommand.CommandText = sqlCmd.ToString();
                            // The returned code is read only when the insert reports at least one
                            // row; a NULL output leaves newTabCode at 0.
                            if (MyInsCommand.ExecuteNonQuery() > 0)
                            {
                                object val = ((OracleParameter)MyInsCommand.Parameters["CODE"]).Value;
                                if (val != null && val != DBNull.Value)
                                {
                                    newTabCode = Convert.ToInt64(val);
                                }
                            }
                        }
                        sqlCmd.Length = 0;
                        sqlValues.Length = 0;
                    }
                }
                if (NaklType == 1)
                {
                    using (OracleCommand MyInsCommand = DBConnect.CreateCommand(MyConnection))
                    {
                        StringBuilder sqlCmd = new StringBuilder();
                        StringBuilder sqlValues = new StringBuilder();
                        // Built the same way as the TAB1 insert, but with no department column.
                        sqlCmd.Append("INSERT INTO FJ1201501_TAB2 (CARDCODE, NAKLCODE ");
                        sqlValues.Append(":CARDCODE, :NAKLCODE");
                        MyInsCommand.Parameters.AddWithValue("CARDCODE", rstCardCode);
                        MyInsCommand.Parameters.AddWithValue("NAKLCODE", CardCode);
                        sqlCmd.Append(", TAB2_A1");
                        sqlValues.Append(", :TAB2_A1");
                        sqlCmd.Append(", RECNO");
                        sqlValues.Append(", :RECNO");
                        // The line number rule matches the TAB1 case, with TAB2_A1 and RECNO both
                        // set to the maximum plus one, or 1 for an empty register.
                        if (LastRecno != null && LastRecno != DBNull.Value)
                        {
                            MyInsCommand.Parameters.AddWithValue("TAB2_A1", Convert.ToInt64(LastRecno) + 1);
                            MyInsCommand.Parameters.AddWithValue("RECNO", Convert.ToInt64(LastRecno) + 1);
                        }
                        else
                        {
                            MyInsCommand.Parameters.AddWithValue("TAB2_A1", 1);
                            MyInsCommand.Parameters.AddWithValue("RECNO", 1);
                        }
                        sqlCmd.Append(", NAKLTYPE");
                        sqlValues.Append(", :NAKLTYPE");
                        if (NaklFunction.IsPNForm(CardForm))
                        {
                            MyInsCommand.Parameters.AddWithValue("NAKLTYPE", 1);
                            if( GalsaRixType < 14)
                            {
                                sqlCmd.Append(", TAB2_WMDTYPE_STR");
                                sqlValues.Append(", :TAB2_WMDTYPE_STR");
                                MyInsCommand.Parameters.AddWithValue("TAB2_WMDTYPE_STR", "ПН");
                            }
                        }
                        else
                        {
                            // Below 14, a non-PN TAB2 line gets PZOB 5. That matches the value
                            // both D2 TAB2 texts in UpdateNakl fall back to when the main row's
                            // PZOB is NULL.
                            MyInsCommand.Parameters.AddWithValue("NAKLTYPE", 2);
                            if (GalsaRixType < 14)
                            {
                                sqlCmd.Append(", TAB2_WMDTYPE_STR");
                                sqlValues.Append(", :TAB2_WMDTYPE_STR");
                                MyInsCommand.Parameters.AddWithValue("TAB2_WMDTYPE_STR", "РК");
                                sqlCmd.Append(", PZOB");
                                sqlValues.Append(", :PZOB");
                                MyInsCommand.Parameters.AddWithValue("PZOB", 5);
                            }
                        }
                        sqlCmd.Append(") VALUES (");
                        sqlCmd.Append(sqlValues);
                        sqlCmd.Append(") RETURNING CODE INTO :CODE");
                        MyInsCommand.Parameters.Add("CODE", OracleDbType.Int64).Direction = ParameterDirection.Output;

                        if (sqlCmd.Length > 0)
                        {
                            MyInsCommand.CommandText = sqlCmd.ToString();
                            if (MyInsCommand.ExecuteNonQuery() > 0)
                            {
                                object val = ((OracleParameter)MyInsCommand.Parameters["CODE"]).Value;
                                if (val != null && val != DBNull.Value)
                                {
                                    newTabCode = Convert.ToInt64(val);
                                }
                            }
                        }
                        sqlCmd.Length = 0;
                        sqlValues.Length = 0;
                    }
                }

                // The new line's code is stored in RSTCODE of the card's main row: FJ1201002_MAIN
                // for PN forms and FJ1201202_MAIN otherwise. Only these two literal table names
                // are concatenated into the SQL, and when the card has no main row the update
                // changes nothing.
                if (newTabCode != 0)
                {
                    string UPDstm = NaklFunction.IsPNForm(CardForm) ? "FJ1201002_MAIN" : "FJ1201202_MAIN";
                    MyCommand = new OracleCommand(@"
                    UPDATE " + UPDstm + @" NM SET NM.RSTCODE = :RstLineCode 
                     WHERE NM.CARDCODE = :CardCode
                    ", MyConnection);
                    MyCommand.Parameters.Add("RstLineCode", newTabCode);
                    MyCommand.Parameters.Add("CardCode", CardCode);
                    MyCommand.ExecuteNonQuery();
                    MyCommand.Dispose();
                    MyCommand = null;
                }
            }

            // UpdateNakl opens its own connection and fills the new line from the main row. Its 0
            // is passed through, so a card whose form UpdateNakl rejects, or whose main row is
            // absent, reports 0 here even though a line was inserted.
            int ret = UpdateNakl(CardCode);

            if (ret == 0)
            {
                return ret;
            }

            return 1;
        }
    }
}
