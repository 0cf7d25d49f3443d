/*
 * Copies figures from a tax invoice or correction card into a register form and adds invoices to
 * that register. AddNakl reads the invoice card, finds a register card for the same organisation,
 * period and portion or creates one, and appends a numbered row to the register's first or second
 * table. It then stores that row's code back on the invoice and calls UpdateNakl on a fresh
 * connection. UpdateNakl picks one UPDATE statement by invoice kind, target table and period date,
 * fills the row from the invoice tables, recomputes the row total and refreshes the non-resident
 * flag from the partner directory.
 */
using System;
using System.Text;
using System.Data;
using Npgsql;
using ZvitServerData;
using ZvitInterface;
using ZvitData;
using System.Linq;
using MELVILIA.Config;

namespace ZvitServerDataPg
{
    /// <summary>
    /// Each public method opens its own connection through DBConnect.NewConnect and disposes it on
    /// return, so the two methods share no state beyond the database. AddNakl depends on UpdateNakl
    /// running after its insert, because the row it creates holds only keys, numbering and a few
    /// defaults until UpdateNakl copies the invoice figures into it.
    /// </summary>
    public class NaklData2Mgr : INaklData2
    {
        /// <summary>
        /// Refreshes every register row whose NAKLCODE equals CardCode, whichever register card it
        /// belongs to, from the invoice data. Returns 0 without writing when the card is missing,
        /// its form is not an invoice form, or the invoice main table has no row for it; returns 1
        /// once all statements ran. Database errors are not caught and reach the caller. The
        /// invoice's NAKL_TYPE picks the table: 1 selects FJ1201501_TAB2 with TAB2_* columns, any
        /// other value FJ1201501_TAB1 with TAB1_* columns.
        /// </summary>
        public int UpdateNakl(Int64 CardCode)
        {
            // Holds the 0 returned by each early exit; the completed path returns the literal 1
            // instead.
            int nErr = 0;
            // One connection serves every statement below, so each reader must be closed before
            // the next command runs on it; the using block disposes the connection on every return
            // path, the early ones included.
            using (NpgsqlConnection cn = DBConnect.NewConnect())
            {
                NpgsqlCommand cmdIsNakl; 
                NpgsqlDataReader drIsNakl;
                string lsQuery = "";

                // Reads form number, organisation and period date of the card. The organisation
                // later scopes the partner lookup for the non-resident flag, and the period date
                // chooses the column mapping. A NULL in any of these columns makes the typed
                // getters below throw.
                cmdIsNakl = new NpgsqlCommand("select FORM, IDORG, PERDATE from CARD where CARD.CODE = :CardCode", cn);
                cmdIsNakl.Parameters.AddWithValue("CardCode", CardCode);
                drIsNakl = cmdIsNakl.ExecuteReader();
                // No card with this code: nothing to update, so 0 is returned.
                if (!drIsNakl.Read())
                {
                    return nErr;
                }

                // Column positions follow the select list: 0 form, 1 organisation, 2 period date.
                int nForm = drIsNakl.GetInt32(0);
                Int64 nIDOrg = drIsNakl.GetInt64(1);
                DateTime dtPerDate = drIsNakl.GetDateTime(2);

                // The reader and command variables are reused for the next query; Npgsql allows
                // one open reader per connection, so this reader has to be closed before the next
                // ExecuteReader on cn.
                drIsNakl.Close();
                drIsNakl.Dispose();
                drIsNakl = null;

                cmdIsNakl.Dispose();
                cmdIsNakl = null;

                // Cards whose form NaklFunction.IsNaklForm rejects leave every register untouched
                // and return 0.
                if (!NaklFunction.IsNaklForm(nForm))
                    return nErr;

                // oNaklType stays null when the invoice main table has no row for the card, which
                // is how the check further down tells a missing row from a real type. nRSTType
                // defaults to 0 and only feeds the date-or-type tests that choose mappings and
                // optional clauses.
                object oNaklType = null;
                int nRSTType = 0;

                //Определяем признак "Виды ПН/РК"

                lsQuery = NaklFunction.IsPNForm(nForm) ?
                    "select coalesce(PN.NAKL_TYPE,1), coalesce(PN.RSTTYPE, 0) from FJ1201002_MAIN PN where PN.CARDCODE  = :CardCode limit 1 " :
                    "select coalesce(PN.NAKL_TYPE,1), coalesce(PN.RSTTYPE, 0) from FJ1201202_MAIN PN where PN.CARDCODE  = :CardCode limit 1 ";

                // The text chosen above reads FJ1201002_MAIN for forms IsPNForm accepts and
                // FJ1201202_MAIN for all others. Both columns are wrapped in coalesce, so a NULL
                // NAKL_TYPE reads as 1 and a NULL RSTTYPE as 0; the IsDBNull checks below matter
                // only if that SQL changes. limit 1 keeps a single row if the card has several.
                using (cmdIsNakl = new NpgsqlCommand(lsQuery, cn))
                {

                    cmdIsNakl.Parameters.AddWithValue("CardCode", CardCode);
                    using (drIsNakl = cmdIsNakl.ExecuteReader())
                    {
                        // No row means oNaklType stays null and the method returns 0 below.
                        if (drIsNakl.Read())
                        {
                            if (!drIsNakl.IsDBNull(0))
                                oNaklType = drIsNakl.GetInt32(0);
                            if (!drIsNakl.IsDBNull(1))
                                nRSTType = drIsNakl.GetInt32(1);
                        }
                    }
                }

                // Without a main row there is nothing to copy from, so 0 is returned before any
                // UPDATE is built.
                if (oNaklType == null)
                    return nErr;

                // From here nNaklType 1 selects the second register table, and every other value,
                // 0 included, selects the first.
                Int32 nNaklType = System.Convert.ToInt32(oNaklType);
                lsQuery = "";
                String lsUpdRSTWhere = "";

                // Type 1 invoices are written to FJ1201501_TAB2 and the non-resident refresh
                // targets TAB2_NREZ; the else branch handles all other types against
                // FJ1201501_TAB1.
                if (nNaklType == 1)
                {
                    // Prepared here but run last, after the main update and the A6 recalculation.
                    // For each TAB2 row of this invoice it copies NREZ from one partner (limit 1,
                    // no order) in the organisation's partner groups whose tax number equals the
                    // row's TAB2_A5. If no partner matches, the subquery is NULL and coalesce
                    // keeps the current TAB2_NREZ. Every TAB2 mapping below sets TAB2_A5, so
                    // running this afterwards matches on the freshly copied tax number.
                    lsUpdRSTWhere = @"update FJ1201501_TAB2 T2 set 
                        TAB2_NREZ = coalesce( 
                          ( select HBPARTNER.NREZ 
                              from HBPARTNERGRP, HBPARTNER 
                             where HBPARTNERGRP.IDORG = :IDORG 
                               and HBPARTNER.IDPARTNERGRP = HBPARTNERGRP.CODE 
                               and HBPARTNER.INDTAXNUM = T2.TAB2_A5
                               limit 1 ) 
                          ,T2.TAB2_NREZ ) 
                    where T2.NAKLCODE = :CardCode  ";

                    // Tested ahead of the general IsPNForm branch, so a form that both tests
                    // accept gets this fixed mapping rather than one of the dated ones.
                    if (NaklFunction.IsExpProvisionPNForm(nForm))
                    {  /* Експедиторське: Додаткове за актом ПН */

                        // Type code and tax number are fixed literals; dates, number and amounts
                        // come from FJ1201002_MAIN. Each column is its own scalar subquery on the
                        // same card, so the card needs at most one main row, or PostgreSQL raises
                        // a multi-row subquery error; with no main row the value is NULL. replace
                        // strips spaces from the number, e.g. '12 34' becomes '1234'. TAB2_A6 is
                        // not set here; the follow-up statement after execution computes it.
                        lsQuery = @" update FJ1201501_TAB2 T2 set
                        TAB2_TP = '22', 
                        TAB2_A2 = (select PN.n11 from FJ1201002_MAIN PN where PN.CardCode = :CardCode), 
                        TAB2_A3 = (select replace(PN.n2_1::varchar,' ','') from FJ1201002_MAIN PN where PN.CardCode = :CardCode), 
                        TAB2_A4 = (select PN.n3 from FJ1201002_MAIN PN where PN.CardCode = :CardCode), 
                        TAB2_A5 = '300000000000', 
                        TAB2_A7 = (select PN.a5_7 from FJ1201002_MAIN PN where PN.CardCode = :CardCode), 
                        TAB2_A8 = (select PN.a6_7 from FJ1201002_MAIN PN where PN.CardCode = :CardCode),

                        TAB2_A11 = (select PN.a5_9 from FJ1201002_MAIN PN where PN.CardCode = :CardCode), 
                            
                        TAB2_A73 = (select PN.a5_72 from FJ1201002_MAIN PN where PN.CardCode = :CardCode),
                        TAB2_A83 = (select PN.a6_72 from FJ1201002_MAIN PN where PN.CardCode = :CardCode),

                        TAB2_CUSTDECDTR = (select PN.CUSTDECDTR from FJ1201002_MAIN PN where PN.CardCode = :CardCode),

                        TAB2_WMDTYPE_STR = 'ПНЕ'

                        where T2.NaklCode = :CardCode ";

                    }
                    else if (NaklFunction.IsPNForm(nForm))
                    {
                        // The period date selects one of four PN mappings, tested in the order
                        // written: Date01122014, then Date01032013 or a register type of 14 and
                        // above, then a hard-coded cutoff, then the oldest layout; the first true
                        // test wins. The first mapping also sets TAB2_CX to 1 when N2_12 is 2 and
                        // TAB2_Z to 1 when N27 is 1 or 2, otherwise 0 for both.
                        if (dtPerDate >= NaklFunction.Date01122014)
                        {
                            // PZOB decides where a5_10 and a5_9 land. With PZOB 11, A10 and A11
                            // become 0 and a5_10 moves to A13. With PZOB 1, A10 becomes 0, a5_10
                            // moves to A14 and A11 keeps a5_9. Any other code keeps a5_10 in A10
                            // and a5_9 in A11. When N2_12 is 7, A8 comes from the text column A6_8
                            // with commas turned into dots, e.g. '12,50' becomes numeric 12.50,
                            // instead of A6_7. TAB2_LGOT takes the largest TAB1_A9 of the invoice
                            // lines only when PZOB is 2.
                            lsQuery = @" update FJ1201501_TAB2 T2 set
                            PZOB = ( select PN.PZOB      from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                            TAB2_TP = ( select PN.N14    from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                            TAB2_A2 = ( select PN.n11    from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                            TAB2_A3 = ( select replace(PN.n2_1::varchar,' ','')   from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                            TAB2_A3I = ( select PN.n2_1i from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                            TAB2_A4 = ( select PN.n3     from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                            TAB2_A5 = ( select PN.n4     from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                            TAB2_A7 = ( select PN.a5_7   from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                            TAB2_A8 = ( select case coalesce(PN.N2_12, 0) when 7 then cast(replace(PN.A6_8::varchar,',','.') as numeric) else PN.A6_7 end from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                            TAB2_A9 = ( select PN.a5_8   from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 

                            TAB2_A10 = ( select 
                               CASE PN.PZOB 
                                   WHEN 11  THEN 0 
                                   WHEN 1  THEN 0 
                                   ELSE PN.a5_10 
                               END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 

                            TAB2_A11 = ( select 
                               CASE PN.PZOB 
                                   WHEN 11  THEN 0 
                                   ELSE PN.a5_9 
                               END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                            
                            TAB2_A13 = ( select 
                               CASE PN.PZOB 
                                   WHEN 11  THEN PN.a5_10 
                                   ELSE 0 
                               END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 

                            TAB2_A71 = (select PN.a5_71   from FJ1201002_MAIN PN where PN.CardCode = :CardCode),
                            TAB2_A81 = (select PN.a6_71   from FJ1201002_MAIN PN where PN.CardCode = :CardCode),

                            TAB2_A73 = (select PN.a5_72   from FJ1201002_MAIN PN where PN.CardCode = :CardCode),
                            TAB2_A83 = (select PN.a6_72   from FJ1201002_MAIN PN where PN.CardCode = :CardCode),

                            TAB2_A14 = (select 
                                CASE PN.PZOB 
                                   WHEN 1  THEN  PN.a5_10  
                                   ELSE 0
                                END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 

                            NAKLREG = ( select 
                                CASE PN.SEND_DPA
                                    WHEN 12 THEN 1
                                    ELSE NULL
                                END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 

                            TAB2_WMDTYPE_STR = (select case coalesce(PN.N19, 0) when 0 then 'ПНП' else 'ПНЕ' end from FJ1201002_MAIN PN where PN.CardCode = :CardCode),
                            TAB2_A6 = COALESCE(TAB2_A7,0) + COALESCE(TAB2_A8,0) + COALESCE(TAB2_A9,0) + COALESCE(TAB2_A10,0) + COALESCE(TAB2_A11,0) + COALESCE(TAB2_A13,0) +
                                            COALESCE(TAB2_A71,0) + COALESCE(TAB2_A81,0) + COALESCE(TAB2_A73,0) + COALESCE(TAB2_A83,0) + COALESCE(TAB2_A14,0),
                            TAB2_CX = ( select CASE PN.N2_12 WHEN 2 THEN 1 ELSE 0 END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                            TAB2_Z = ( select CASE PN.N27 WHEN 1 THEN 1 WHEN 2 THEN 1 ELSE 0 END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                            TAB2_ABLDEPT = ( SELECT ORG.DEPT FROM ORG, CARD CT2, FJ1201002_MAIN PN WHERE ORG.CODE = PN.IDORG AND T2.CARDCODE = CT2.CODE AND CT2.IDORG <> PN.IDORG AND PN.CardCode = :CardCode ),
                            TAB2_ABLEDRPOU = ( SELECT ORG.EDRPOU FROM ORG, CARD CT2, FJ1201002_MAIN PN WHERE ORG.CODE = PN.IDORG AND T2.CARDCODE = CT2.CODE AND CT2.IDORG <> PN.IDORG AND PN.CardCode = :CardCode ), 
                            
                            TAB2_LGOT = ( select 
                                CASE PN.PZOB
                                    WHEN 2 THEN ( select max(TAB1_A9) from FJ1201002_TAB1 PN_TAB1 where PN_TAB1.CardCode = :CardCode )
                                    ELSE NULL
                                END from FJ1201002_MAIN PN where PN.CardCode = :CardCode )

                            where T2.NaklCode = :CardCode ";

                        }
                        else if (dtPerDate >= NaklFunction.Date01032013 || nRSTType >= 14)
                        {
                            // Built with string.Format. {0} adds the N19-based TAB2_WMDTYPE_STR
                            // only when the period date is at or after Date01032014, and {1} adds
                            // TAB2_A31 = 7 when N2_12 is 7 and the date is at or after
                            // Date01042014; otherwise each slot becomes an empty string. Each
                            // fragment ends in its own comma because TAB2_A6 follows it, so a new
                            // fragment must keep that trailing comma. Any literal brace added to
                            // this SQL must be doubled for string.Format.
                            lsQuery = string.Format(@" update FJ1201501_TAB2 T2 set
                           PZOB = ( select PN.PZOB      from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                           TAB2_TP = ( select PN.N14    from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                           TAB2_A2 = ( select PN.n11    from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                           TAB2_A3 = ( select replace(PN.n2_1::varchar,' ', '')   from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                           TAB2_A3I = ( select PN.n2_1i from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                           TAB2_A4 = ( select PN.n3     from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                           TAB2_A5 = ( select PN.n4     from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                           TAB2_A7 = ( select PN.a5_7   from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                           TAB2_A8 = ( select case coalesce(PN.N2_12, 0) when 7 then cast(replace(PN.A6_8::varchar,',','.') as numeric) else PN.A6_7 end from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                           TAB2_A9 = ( select PN.a5_8   from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                           
                           NAKLREG = ( select 
                                CASE PN.SEND_DPA
                                    WHEN 12 THEN 1
                                    ELSE NULL
                                END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ),

                           TAB2_A10 = ( select 
                               CASE PN.PZOB 
                                   WHEN 11  THEN 0 
                                   ELSE PN.a5_10 
                               END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 

                           TAB2_A11 = ( select 
                               CASE PN.PZOB 
                                   WHEN 11 THEN 0 
                                   ELSE PN.a5_9 
                               END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 

                           TAB2_A13 = ( select 
                               CASE PN.PZOB 
                                   WHEN 11 THEN PN.a5_10 
                                   ELSE 0 
                               END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 

                           {0}

                           {1}

                           TAB2_A6 = coalesce(TAB2_A7,0) + coalesce(TAB2_A8,0) + coalesce(TAB2_A9,0) + coalesce(TAB2_A10,0) + coalesce(TAB2_A11,0) + coalesce(TAB2_A13, 0)
                           where T2.NaklCode = :CardCode ",
                        (dtPerDate >= NaklFunction.Date01032014)? @"TAB2_WMDTYPE_STR = (select case coalesce(PN.N19, 0) when 0 then 'ПНП' else 'ПНЕ' end from FJ1201002_MAIN PN where PN.CardCode = :CardCode)," : "",
                        (dtPerDate >= NaklFunction.Date01042014)? "TAB2_A31=(select case coalesce(PN.N2_12,0) when 7 then 7 else null end from FJ1201002_MAIN PN where PN.CardCode = :CardCode )," : 
                        "");
                        }
                        else if (dtPerDate >= new DateTime(2011,03,01))
                        {
                            // This mapping sets no TAB2_TP and no TAB2_A13. With PZOB 11 it moves
                            // a5_10 into A11, where the newer mappings move it to A13, and sets
                            // A10 to 0. The label is built from N14: NULL gives the bare prefix,
                            // any other value is appended to it. The A6 sum still lists TAB2_A13,
                            // which this mapping leaves as stored.
                            lsQuery = @" update FJ1201501_TAB2 T2 set
                           PZOB = ( select PN.PZOB      from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                           TAB2_A2 = ( select PN.n11    from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                           TAB2_A3 = ( select replace(PN.n2_1::varchar,' ', '')   from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                           TAB2_A3I = ( select PN.n2_1i from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                           TAB2_A4 = ( select PN.n3     from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                           TAB2_A5 = ( select PN.n4     from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                           TAB2_A7 = ( select PN.a5_7   from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                           TAB2_A8 = ( select PN.a6_7   from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                           TAB2_A9 = ( select PN.a5_8   from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                           
                           NAKLREG = ( select 
                                CASE PN.SEND_DPA
                                    WHEN 12 THEN 1
                                    ELSE NULL
                                END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ),

                           TAB2_A10 = ( select 
                               CASE PN.PZOB 
                                   WHEN 11  THEN 0 
                                   ELSE PN.a5_10 
                               END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 

                           TAB2_A11 = ( select 
                               CASE PN.PZOB 
                                   WHEN 11 THEN PN.a5_10 
                                   ELSE PN.a5_9 
                               END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 

                           TAB2_WMDTYPE_STR = (select case coalesce(PN.N14, 'X') when 'X' then 'ПН' else 'ПН' || PN.N14 end from FJ1201002_MAIN PN where PN.CardCode = :CardCode),

                           TAB2_A6 = coalesce(TAB2_A7,0) + coalesce(TAB2_A8,0) + coalesce(TAB2_A9,0) + coalesce(TAB2_A10,0) + coalesce(TAB2_A11,0) + coalesce(TAB2_A13, 0)
                           where T2.NaklCode = :CardCode ";
                        }
                        else
                        {
                            // Used when no earlier date test passes. Every amount is copied
                            // straight across with no PZOB-dependent split. NAKLREG is 1 when
                            // SEND_DPA is 12 and NULL otherwise, as in every PN and correction
                            // mapping for the second table except the two forwarding ones.
                            lsQuery = @" update FJ1201501_TAB2 T2 set 
                            PZOB = ( select PN.PZOB      from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                            TAB2_A2 = ( select PN.n11    from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                            TAB2_A3 = ( select replace(PN.n2_1::varchar,' ','')   from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                            TAB2_A3I = ( select PN.n2_1i from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                            TAB2_A4 = ( select PN.n3     from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                            TAB2_A5 = ( select PN.n4     from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                            TAB2_A7 = ( select PN.a5_7   from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                            TAB2_A8 = ( select PN.a6_7   from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                            TAB2_A9 = ( select PN.a5_8   from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                            TAB2_A10 = ( select PN.a5_10 from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                            TAB2_A11 = ( select PN.a5_9  from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                            TAB2_A6 = coalesce(TAB2_A7,0) + coalesce(TAB2_A8,0) + coalesce(TAB2_A9,0) + coalesce(TAB2_A10,0) + coalesce(TAB2_A11,0),
                            NAKLREG = ( select 
                                CASE PN.SEND_DPA
                                    WHEN 12 THEN 1
                                    ELSE NULL
                                END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ),
                            TAB2_WMDTYPE_STR = (select case coalesce(PN.N14, 'X') when 'X' then 'ПН' else 'ПН' || PN.N14 end from FJ1201002_MAIN PN where PN.CardCode = :CardCode)
                         where T2.NaklCode = :CardCode ";
                        }
                    }

                    else if (NaklFunction.IsExpProvisionDod2Form(nForm))
                    {  /* Экспедиторское: Додаткове за коригувальною РКр (ДР2) */

                        // Correction card mapping read from FJ1201202_MAIN with fixed type and tax
                        // number literals. TAB2_KOR is set to 1 here and in both correction
                        // mappings below. TAB2_D1_PID takes TAB1_A21 from whichever detail row the
                        // database returns first, since limit 1 has no order. The group by on A7
                        // and A8 groups the single main row by its own columns, so the subquery
                        // returns that row's value unchanged.
                        lsQuery = @" update FJ1201501_TAB2 T2 set 
                        TAB2_TP = '22', 
                        TAB2_A2 = (select DN2.N15 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode), 
                        TAB2_A3 = (select replace(DN2.N1,' ', '') from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode),
                        TAB2_A4 = (select DN2.N3 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode), 
                        TAB2_A5 = '300000000000', 
                        TAB2_A7 = (select DN2.A1_9 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode group by DN2.PZOB, DN2.A1_9), 
                        TAB2_A8 = (select DN2.A2_9 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode group by DN2.PZOB, DN2.A2_9),

                        TAB2_A11 = (select DN2.A1_101 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode),

                        TAB2_KOR = 1,
                        TAB2_D1_DKOR = (select DN2.N2 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode),
                        TAB2_D1_NUM = (select DN2.N2_1 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode),
                        TAB2_D1_PID = (select T1.TAB1_A21 from FJ1201202_TAB1 T1 where T1.CardCode = :CardCode limit 1),

                        TAB2_A73 = (select DN2.A1_93 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode), 
                        TAB2_A83 = (select DN2.A2_93 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode),

                        TAB2_CUSTDECDTR = (select DN2.CUSTDECDTR from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode),

                        TAB2_WMDTYPE_STR = 'РКЕ'
                       
                        where T2.NaklCode = :CardCode ";
                    }

                    else if (NaklFunction.IsD2Form(nForm))
                    {
                        // In the newest correction mapping, TAB2_A10 takes A1_11 for PZOB 6, 8, 61
                        // and 82, 0 for 81 and 83, and otherwise A1_11 when it is non-zero. PZOB
                        // 81 instead puts A1_10 plus A1_101 into A11, with NULLs as 0, and A1_11
                        // into A14. All earlier dates share one string.Format mapping whose
                        // optional clauses depend on Date01032013, the register type, Date01032014
                        // and Date01042014.
                        if (dtPerDate >= NaklFunction.Date01122014)
                        {
                            // PZOB is left NULL when the card has a NULL or 0 PZOB but a non-zero
                            // A1_10 or A1_11; otherwise a missing PZOB becomes 5. For example,
                            // PZOB NULL with A1_10 and A1_11 both 0 gives 5, while PZOB NULL with
                            // A1_10 12.5 gives NULL. Columns that join FJ1201202_MAIN with
                            // FJ1201202_TAB1 sum the card's detail lines and group by the main
                            // columns they use, so they return one row. A card with no detail
                            // lines makes those joins empty and the columns NULL.
                            lsQuery = @" update FJ1201501_TAB2 T2 set 
                           PZOB = ( 
                              select 
                                    CASE
                                       WHEN COALESCE(DN2.PZOB, 0) = 0 AND COALESCE(DN2.A1_10, 0) <> 0 THEN NULL
                                       WHEN COALESCE(DN2.PZOB, 0) = 0 AND COALESCE(DN2.A1_11, 0) <> 0 THEN NULL
                                       ELSE COALESCE(DN2.PZOB, 5)
                                    END
                              from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                           TAB2_TP = ( select DN2.N18 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                           TAB2_A2 = ( select DN2.N15 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                           TAB2_A3 = ( select replace(DN2.N1::varchar,' ', '') from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                           TAB2_A3I = ( select DN2.N1I from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                           TAB2_A4 = ( select DN2.N3 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                           TAB2_A5 = ( select DN2.N4 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                           TAB2_A7 = ( select DN2.A1_9 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                           TAB2_A8 = ( select ROUND(COALESCE(DN2.A2_9,0) + COALESCE(sum(T1.tab1_a12),0) + COALESCE(sum(T1.tab1_a14),0),2) from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PZOB, DN2.A2_9 ), 
                           TAB2_A9 = ( select 
                               CASE DN2.PZOB 
                                   WHEN 81 THEN 0 
                                   ELSE DN2.A1_10  
                               END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PZOB, DN2.A1_10 ), 
                           
                           TAB2_A10 = ( select 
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
                           
                            TAB2_A11 = ( select 
                               CASE DN2.PZOB 
                                   WHEN 81 THEN COALESCE(DN2.A1_10, 0) + COALESCE(DN2.A1_101, 0) 
                                   ELSE 0 
                               END from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 

                            TAB2_LGOT = ( select 
                                CASE DN2.PZOB
                                    WHEN 2 THEN ( select max(T1.TAB1_A012) from FJ1201202_TAB1 T1 where T1.CardCode = :CardCode )
                                    ELSE NULL
                                END from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ),

                           TAB2_KOR = 1,
                           TAB2_D1_DKOR = (select DN2.N2 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode),
                           TAB2_D1_NUM = (select DN2.N2_1 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode),
                           TAB2_D1_DOTR = (select DN2.N13 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode),
                           TAB2_D1_PID = (select COALESCE(T1.TAB1_A21, T1.TAB1_A2) from FJ1201202_TAB1 T1 where T1.CardCode = :CardCode limit 1),
                           
                           TAB2_A71 = (select 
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
                           
                           TAB2_A81 = (select 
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
                           
                           TAB2_A73 = (select DN2.A1_93 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode),
                           TAB2_A83 = (select DN2.A2_93 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode),

                           TAB2_A14 = (select 
                               CASE DN2.PZOB 
                                   WHEN 7 THEN ROUND(sum(T1.tab1_a11),2)
                                   WHEN 81 THEN DN2.A1_11 
                                   WHEN 71 THEN ROUND(sum(T1.tab1_a11),2)
                                   WHEN 83 THEN ROUND(sum(T1.tab1_a11),2)
                                   ELSE 0 
                               END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PZOB, DN2.A1_11),
                           
                           TAB2_A6 = COALESCE(TAB2_A7,0) + COALESCE(TAB2_A8,0) + COALESCE(TAB2_A9,0) + COALESCE(TAB2_A10,0) + COALESCE(TAB2_A11,0) + COALESCE(TAB2_A13, 0)
                                            + COALESCE(TAB2_A71,0) + COALESCE(TAB2_A81,0) + COALESCE(TAB2_A14,0), 
                           TAB2_WMDTYPE_STR = (select case coalesce(DN2.N14, 0) when 0 then 'РКП' else 'РКЕ' end from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode),
                           TAB2_CX = (select CASE DN2.N1_12 WHEN 2 THEN 1 ELSE 0 END from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode), 
                           TAB2_Z = (select CASE DN2.N30 WHEN 1 THEN 1 WHEN 2 THEN 1 ELSE 0 END from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode),

                           NAKLREG = ( select 
                                CASE DN2.SEND_DPA
                                    WHEN 12 THEN 1
                                    ELSE NULL
                                END from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ),
                            TAB2_ABLDEPT = ( SELECT ORG.DEPT FROM ORG, CARD CT2, FJ1201202_MAIN DN2 WHERE ORG.CODE = DN2.IDORG AND T2.CARDCODE = CT2.CODE AND CT2.IDORG <> DN2.IDORG AND DN2.CardCode = :CardCode ),
                            TAB2_ABLEDRPOU = ( SELECT ORG.EDRPOU FROM ORG, CARD CT2, FJ1201202_MAIN DN2 WHERE ORG.CODE = DN2.IDORG AND T2.CARDCODE = CT2.CODE AND CT2.IDORG <> DN2.IDORG AND DN2.CardCode = :CardCode )                                   
                            where T2.NaklCode = :CardCode ";
                        }
                        else
                        {
                            // A7, A9 and A10 are sums of the detail columns tab1_a9, tab1_a10 and
                            // tab1_a11, rounded to two places. A8 adds the main A2_9 to the sums
                            // of tab1_a12 and tab1_a14. {0} is chosen in two steps: a date before
                            // Date01032013 with a register type under 14 sets TAB2_WMDTYPE to 6
                            // and a fixed label; otherwise the N14-based label is added only from
                            // Date01032014. {1} adds TAB2_A31 from Date01042014. Both fragments
                            // end in a comma because NAKLREG follows.
                            lsQuery = string.Format(@" update FJ1201501_TAB2 T2 set 
                           PZOB = coalesce(( select DN2.PZOB from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ),5), 
                           TAB2_TP = ( select DN2.N18 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                           TAB2_A2 = ( select DN2.N15 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                           TAB2_A3 = ( select replace(DN2.N1::varchar,' ', '') from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                           TAB2_A3I = ( select DN2.N1I from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                           TAB2_A4 = ( select DN2.N3 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                           TAB2_A5 = ( select DN2.N4 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                           TAB2_A7 = ( select ROUND(sum(T1.tab1_a9),2) from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PZOB ), 
                           TAB2_A8 = ( select ROUND(coalesce(DN2.A2_9,0) + coalesce(sum(T1.tab1_a12),0) + coalesce(sum(T1.tab1_a14),0),2) from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PZOB, DN2.A2_9 ), 
                           TAB2_A9 = ( select ROUND(sum(T1.tab1_a10),2) from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PZOB ), 
                           TAB2_A10 = ( select ROUND(sum(T1.tab1_a11),2) from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PZOB ), 
                           TAB2_A6 = coalesce(TAB2_A7,0) + coalesce(TAB2_A8,0) + coalesce(TAB2_A9,0) + coalesce(TAB2_A10,0) + coalesce(TAB2_A11,0) + coalesce(TAB2_A13,0), 
                           TAB2_KOR = 1,
                           TAB2_D1_DKOR = (select DN2.N2 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode),
                           TAB2_D1_NUM = (select DN2.N2_1 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode),
                           TAB2_D1_DOTR = (select DN2.N13 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode),
                           TAB2_D1_PID = (select COALESCE(T1.TAB1_A21, T1.TAB1_A2) from FJ1201202_TAB1 T1 where T1.CardCode = :CardCode limit 1 ),
                           {0}
                           {1}
                           NAKLREG = ( select 
                                CASE DN2.SEND_DPA
                                    WHEN 12 THEN 1
                                    ELSE NULL
                                END from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ) 
                       where T2.NaklCode = :CardCode ", ( dtPerDate >= NaklFunction.Date01032013 || nRSTType >= 14 )? 
                        ((dtPerDate >= NaklFunction.Date01032014)? @"TAB2_WMDTYPE_STR = (select case coalesce(DN2.N14, 0) when 0 then 'РКП' else 'РКЕ' end from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode)," : ""):
                        @"TAB2_WMDTYPE = 6, TAB2_WMDTYPE_STR = 'PK',",
                        (dtPerDate >= NaklFunction.Date01042014)? "TAB2_A31 = (select case coalesce(DN2.N1_12,0) when 7 then 7 else null end from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode)," : ""
                        );
                        }
                    }              
                }
                else
                {
                    // Non-resident refresh for the first table, with the same rule as the TAB2
                    // version: copy NREZ from one partner of the organisation whose tax number
                    // equals TAB1_A5, or else keep TAB1_NREZ. It runs last, so it matches on the
                    // TAB1_A5 that every first-table mapping copies from FIRM_INN.
                    lsUpdRSTWhere = @"update FJ1201501_TAB1 T1 set 
                      TAB1_NREZ = coalesce( 
                      ( select HBPARTNER.NREZ 
                          from HBPARTNERGRP, HBPARTNER 
                         where HBPARTNERGRP.IDOrg = :IDORG 
                           and HBPARTNER.IDPARTNERGRP = HBPARTNERGRP.CODE 
                           and HBPARTNER.INDTAXNUM = T1.TAB1_A5 
                           limit 1 ) 
                      ,T1.TAB1_NREZ ) 
                    where T1.NaklCode = :CardCode ";

                    // PN invoices in the first table use one of three mappings by period date, and
                    // only the first is built with string.Format. Its {0} is the type label:
                    // N19-based from Date01032014, N14-based when the date is before Date01032013
                    // and the register type is under 14, and empty otherwise. Its {1} is TAB1_A31
                    // from Date01042014. Both fragments end in commas because TAB1_A6 follows
                    // them.
                    if (NaklFunction.IsPNForm(nForm))
                    {

                        // From the hard-coded cutoff on, the row also takes the send date and a
                        // status forced to 3 when SEND_DPA is 12. That status subquery has no
                        // inner T1, so otherwise the row keeps its own TAB1_ZAGSTT. For PKRED 112
                        // and 113, amounts are scaled by N17 or N18. In the N17 cases a zero or
                        // NULL N17 becomes 100, and 100/100 keeps the full amount. The N18 cases
                        // have no such default, so a NULL N18 yields NULL or 0.
                        if (dtPerDate >= new DateTime(2011,03,01))
                        {
                            // Amount columns depend on PKRED. Each subquery's WHERE lists the
                            // codes it accepts, so a code missing from the list returns no row and
                            // the column becomes NULL instead of reaching the CASE ELSE. For
                            // example, PKRED 1 leaves TAB1_A7 NULL and puts the base amount into
                            // TAB1_A9. A NULL PKRED passes the A7, A8, A71 and A81 filters and
                            // takes their ELSE branch. When N2_12 is 7, the base amount is A5_8
                            // instead of A5_7. TAB1_D2 is 1 only when N11 is before the fixed date
                            // in the query, and 0 when later or NULL.
                            lsQuery = string.Format(@" update FJ1201501_TAB1 T1 set 
                TAB1_DTVN = ( select SEND_DPA_DATE from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                TAB1_ZAGSTT = ( select CASE WHEN PN.SEND_DPA = 12 THEN 3 ELSE T1.TAB1_ZAGSTT END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                TAB1_KM = ( select PN.N24 from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                TAB1_DTVP = ( select PN.N11 from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                PKRED = ( select PN.PKRED from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                TAB1_A2 = ( select CARD.CRTDATE from CARD where CARD.Code = :CardCode ), 
                TAB1_A3 = ( select replace(PN.N2_1::varchar,' ', '') from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                TAB1_A4 = ( select PN.FIRM_NAME from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                TAB1_A5 = ( select PN.FIRM_INN from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 

                TAB1_A7 = ( select 
                    CASE PN.PKRED 
                        WHEN 2   THEN coalesce(PN.A5_8,0) + coalesce(PN.A5_10,0) 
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

                TAB1_A8 = ( select 
                    CASE PN.PKRED 
                        WHEN 4   THEN case coalesce(PN.N2_12,0) when 7 then cast(replace(PN.A6_8::varchar,',','.') as numeric) else PN.A6_7 end
                        WHEN 6   THEN case coalesce(PN.N2_12,0) when 7 then cast(replace(PN.A6_8::varchar,',','.') as numeric) else PN.A6_7 end
                        WHEN 7   THEN PN.A6_7 
                        WHEN 14  THEN PN.A6_7 
                        WHEN 15  THEN PN.A6_7 
                        WHEN 20  THEN PN.A6_7 
                        WHEN 112 THEN ROUND((case coalesce(PN.N2_12,0) when 7 then cast(replace(PN.A6_8::varchar,',','.') as numeric) else PN.A6_7 end) * ((CASE COALESCE(PN.N17,0) WHEN 0 THEN 100 ELSE PN.N17 END) / 100),2)
                        WHEN 11  THEN 0 
                        WHEN 31  THEN 0 
                        WHEN 81  THEN 0 
                        WHEN 91  THEN 0 
                        WHEN 113 THEN ROUND((case coalesce(PN.N2_12,0) when 7 then cast(replace(PN.A6_8::varchar,',','.') as numeric) else PN.A6_7 end) * ((CASE COALESCE(PN.N17,0) WHEN 0 THEN 100 ELSE PN.N17 END) / 100),2) 
                        ELSE case coalesce(PN.N2_12,0) when 7 then cast(replace(PN.A6_8::varchar,',','.') as numeric) else PN.A6_7 end
                    END from FJ1201002_MAIN PN where ( PN.PKRED IN ( 4, 6, 7, 14, 15, 20, 112, 11, 31, 81, 91, 113 ) OR PN.PKRED is null ) AND PN.CardCode = :CardCode ), 

                TAB1_A9 = ( select 
                    CASE PN.PKRED 
                        WHEN 1  THEN case coalesce(PN.N2_12,0) when 7 then PN.A5_8 else PN.A5_7 end
                        WHEN 3  THEN coalesce(PN.A5_10,0) 
                        WHEN 4  THEN coalesce(PN.A5_10,0) 
                        WHEN 8  THEN case coalesce(PN.N2_12,0) when 7 then PN.A5_8 else PN.A5_7 end
                        WHEN 9  THEN PN.A5_10 
                        WHEN 10 THEN case coalesce(PN.N2_12,0) when 7 then PN.A5_8 else PN.A5_7 end
                        WHEN 112 THEN ROUND((case coalesce(PN.N2_12,0) when 7 then PN.A5_8 else PN.A5_7 end) * (PN.N18 / 100),2) 
                    END from FJ1201002_MAIN PN where PN.PKRED IN ( 1, 3, 4, 8, 9, 10, 112, 11, 31, 81, 91, 113 ) AND PN.CardCode = :CardCode ), 

                TAB1_A10 = ( select 
                    CASE PN.PKRED 
                        WHEN 1 THEN case coalesce(PN.N2_12,0) when 7 then cast(replace(PN.A6_8::varchar,',','.') as numeric) else PN.A6_7 end
                        WHEN 8 THEN case coalesce(PN.N2_12,0) when 7 then cast(replace(PN.A6_8::varchar,',','.') as numeric) else PN.A6_7 end
                        WHEN 10 THEN case coalesce(PN.N2_12,0) when 7 then cast(replace(PN.A6_8::varchar,',','.') as numeric) else PN.A6_7 end
                        WHEN 112 THEN ROUND((case coalesce(PN.N2_12,0) when 7 then cast(replace(PN.A6_8::varchar,',','.') as numeric) else PN.A6_7 end) * (PN.N18 / 100),2) 
                    END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 

                TAB1_A11 = ( select CASE PN.PKRED WHEN 111 THEN case coalesce(PN.N2_12,0) when 7 then PN.A5_8 else PN.A5_7 end WHEN 121 THEN COALESCE(PN.A5_8,0) + COALESCE(PN.A5_10,0) END from FJ1201002_MAIN PN where PN.PKRED IN ( 111, 121 ) AND PN.CardCode = :CardCode ), 
                TAB1_A12 = ( select CASE PN.PKRED WHEN 111 THEN case coalesce(PN.N2_12,0) when 7 then cast(replace(PN.A6_8::varchar,',','.') as numeric) else PN.A6_7 end END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 

                TAB1_A13 = ( select 
                    CASE PN.PKRED 
                        WHEN 122 THEN PN.A5_8 + PN.A5_10 
                        WHEN 11  THEN case coalesce(PN.N2_12,0) when 7 then PN.A5_8 else PN.A5_7 end 
                        WHEN 31  THEN PN.A5_8 + PN.A5_10 
                        WHEN 81  THEN case coalesce(PN.N2_12,0) when 7 then PN.A5_8 else PN.A5_7 end
                        WHEN 91  THEN PN.A5_10 
                        WHEN 113 THEN ROUND((case coalesce(PN.N2_12,0) when 7 then PN.A5_8 else PN.A5_7 end) * (COALESCE(PN.N18,0) / 100),2) 
                    END from FJ1201002_MAIN PN where PN.PKRED IN ( 112, 122, 11, 31, 81, 91, 113 ) AND PN.CardCode = :CardCode ), 
                TAB1_A14 = ( select 
                    CASE PN.PKRED 
                        WHEN 11  THEN case coalesce(PN.N2_12,0) when 7 then cast(replace(PN.A6_8::varchar,',','.') as numeric) else PN.A6_7 end
                        WHEN 31  THEN 0 
                        WHEN 81  THEN case coalesce(PN.N2_12,0) when 7 then cast(replace(PN.A6_8::varchar,',','.') as numeric) else PN.A6_7 end
                        WHEN 91  THEN 0 
                        WHEN 113 THEN ROUND((case coalesce(PN.N2_12,0) when 7 then cast(replace(PN.A6_8::varchar,',','.') as numeric) else PN.A6_7 end) * (COALESCE(PN.N18,0) / 100),2) 
                    END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 

                TAB1_A71 = (select 
                    CASE PN.PKRED 
                        WHEN 4   THEN PN.A5_71
                        WHEN 20  THEN PN.A5_71
                        WHEN 112 THEN ROUND( PN.A5_71 * (COALESCE(PN.N17,0) / 100),2)
                        WHEN 21  THEN COALESCE(PN.A5_8,0) + COALESCE(PN.A5_10,0)
                        ELSE PN.A5_71 
                    END from FJ1201002_MAIN PN where ( PN.PKRED IN ( 4, 6, 20, 112, 21 ) OR PN.PKRED is null ) AND PN.CardCode = :CardCode),
                
                TAB1_A81 = (select 
                    CASE PN.PKRED 
                        WHEN 4   THEN PN.A6_71
                        WHEN 20  THEN PN.A6_71
                        WHEN 112 THEN ROUND( PN.A6_71 * (COALESCE(PN.N17,0) / 100),2)
                        ELSE PN.A6_71 
                    END from FJ1201002_MAIN PN where ( PN.PKRED IN ( 4, 6, 20, 112 ) OR PN.PKRED is null ) AND PN.CardCode = :CardCode),
                
                TAB1_A73 = (select PN.a5_72   from FJ1201002_MAIN PN where PN.CardCode = :CardCode),
                TAB1_A83 = (select PN.a6_72   from FJ1201002_MAIN PN where PN.CardCode = :CardCode),

                TAB1_A91 = (select 
                    CASE PN.PKRED 
                        WHEN 1   THEN PN.A5_71
                        WHEN 8   THEN PN.A5_71
                        WHEN 112 THEN ROUND( PN.A5_71 * (COALESCE(PN.N18,0) / 100),2)
                        ELSE 0 
                    END from FJ1201002_MAIN PN where ( PN.PKRED IN ( 1,8,112 ) ) AND PN.CardCode = :CardCode),

                TAB1_A101 = (select 
                    CASE PN.PKRED 
                        WHEN 1   THEN PN.A6_71
                        WHEN 8   THEN PN.A6_71
                        WHEN 112 THEN ROUND( PN.A6_71 * (COALESCE(PN.N18,0) / 100),2)
                        ELSE 0
                    END from FJ1201002_MAIN PN where ( PN.PKRED IN ( 1,8,112 ) ) AND PN.CardCode = :CardCode),

                TAB1_A111 = (select 
                    CASE PN.PKRED 
                        WHEN 111   THEN PN.A5_71
                        ELSE 0 
                    END from FJ1201002_MAIN PN where ( PN.PKRED IN ( 111 ) ) AND PN.CardCode = :CardCode),

                TAB1_A121 = (select 
                    CASE PN.PKRED 
                        WHEN 111   THEN PN.A6_71
                        ELSE 0
                    END from FJ1201002_MAIN PN where ( PN.PKRED IN ( 111 ) ) AND PN.CardCode = :CardCode),

                TAB1_A72 = (select 
                    CASE PN.PKRED 
                        WHEN 20 THEN PN.A5_8  
                        WHEN 22 THEN COALESCE(PN.A5_8,0) + COALESCE(PN.A5_10,0)
                        WHEN 3 THEN COALESCE(PN.A5_8,0) 
                        ELSE 0
                    END from FJ1201002_MAIN PN where PN.CardCode = :CardCode),                    

                TAB1_CX = ( select CASE PN.N2_12 WHEN 2 THEN 1 ELSE 0 END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                TAB1_NA = ( select COALESCE(PN.NASSET, 0) from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 

                TAB1_A61 = (select PN.N17 from FJ1201002_MAIN PN where ( PN.PKRED IN ( 112, 113 ) ) AND PN.CardCode = :CardCode),                    
                TAB1_ABLDEPT = ( SELECT ORG.DEPT FROM ORG, CARD CT1, FJ1201002_MAIN PN WHERE ORG.CODE = PN.IDORG AND T1.CARDCODE = CT1.CODE AND CT1.IDORG <> PN.IDORG AND PN.CardCode = :CardCode ),
                TAB1_ABLEDRPOU = ( SELECT ORG.EDRPOU FROM ORG, CARD CT1, FJ1201002_MAIN PN WHERE ORG.CODE = PN.IDORG AND T1.CARDCODE = CT1.CODE AND CT1.IDORG <> PN.IDORG AND PN.CardCode = :CardCode ),                             
                {0}
                
                {1}

                TAB1_A6 = coalesce(TAB1_A7,0) + coalesce(TAB1_A8,0) + coalesce(TAB1_A9,0) + coalesce(TAB1_A10,0) + coalesce(TAB1_A11,0) + coalesce(TAB1_A12,0) + coalesce(TAB1_A13,0) + coalesce(TAB1_A14,0),
                TAB1_D2 = ( select ( CASE WHEN PN.N11 >= TO_DATE( '01.07.2015', 'DD.MM.YYYY' ) OR PN.N11 IS NULL THEN 0 ELSE 1 END ) from FJ1201002_MAIN PN where PN.CardCode = :CardCode )
                where T1.NaklCode = :CardCode ",
                        ( dtPerDate >= NaklFunction.Date01032013 || nRSTType >= 14 )? 
                        ((dtPerDate >= NaklFunction.Date01032014)? @"TAB1_WMDTYPE_STR = (select case coalesce(PN.N19, 0) when 0 then 'ПНП' else 'ПНЕ' end from FJ1201002_MAIN PN where PN.CardCode = :CardCode)," : ""):
                        @"TAB1_WMDTYPE_STR = (select case coalesce(PN.N14, 'X') when 'X' then 'ПН' else 'ПН' || PN.N14 end from FJ1201002_MAIN PN where PN.CardCode = :CardCode),",
                        (dtPerDate >= NaklFunction.Date01042014)? "TAB1_A31 = (select case coalesce(PN.N2_12,0) when 7 then 7 else null end from FJ1201002_MAIN PN where PN.CardCode = :CardCode)," : ""
                        );
                        }
                        else if (dtPerDate > new DateTime(2009,12,31))
                        {
                            // TAB1_A2 comes from N11 rather than the card creation date, and no
                            // send date, status, A71-family or organisation columns are set. PKRED
                            // routing uses the same filter-then-CASE pattern. For example, PKRED 3
                            // fails the A7 filter, so A7 is NULL, and A9 gets A5_8 plus A5_10 with
                            // NULLs as 0; A5_8 100 with A5_10 NULL gives A9 = 100.
                            lsQuery = @" update FJ1201501_TAB1 T1 set 
                TAB1_DTVP = ( select PN.N11 from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                PKRED = ( select PN.PKRED from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                TAB1_A2 = ( select PN.N11 from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                TAB1_A3 = ( select replace(PN.N2_1::varchar,' ', '') from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                TAB1_A4 = ( select PN.FIRM_NAME from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                TAB1_A5 = ( select PN.FIRM_INN from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 

                TAB1_A7 = ( select 
                    CASE PN.PKRED 
                        WHEN 2   THEN coalesce(PN.A5_8,0) + coalesce(PN.A5_10,0) 
                        WHEN 4   THEN PN.A5_7 
                        WHEN 5   THEN PN.A5_10 
                        WHEN 6   THEN PN.A5_7 
                        WHEN 7   THEN coalesce(PN.A5_10,0) + coalesce(PN.A5_7,0) 
                        WHEN 14  THEN PN.A5_7 
                        WHEN 15  THEN PN.A5_7 
                        ELSE PN.A5_7 
                    END from FJ1201002_MAIN PN where ( PN.PKRED IN ( 2, 4, 5, 6, 7, 14, 15, 112 ) OR PN.PKRED is null ) AND PN.CardCode = :CardCode ), 

                TAB1_A8 = ( select 
                    CASE PN.PKRED 
                        WHEN 4   THEN PN.A6_7 
                        WHEN 6   THEN PN.A6_7 
                        WHEN 7   THEN PN.A6_7 
                        WHEN 14  THEN PN.A6_7 
                        WHEN 15  THEN PN.A6_7 
                        ELSE PN.A6_7 
                    END from FJ1201002_MAIN PN where ( PN.PKRED IN ( 4, 6, 7, 14, 15, 112 ) OR PN.PKRED is null ) AND PN.CardCode = :CardCode ), 

                TAB1_A9 = ( select 
                    CASE PN.PKRED 
                        WHEN 1  THEN PN.A5_7 
                        WHEN 3  THEN coalesce(PN.A5_8,0) + coalesce(PN.A5_10,0) 
                        WHEN 8  THEN PN.A5_7 
                        WHEN 9  THEN PN.A5_10 
                        WHEN 10 THEN PN.A5_7 
                    END from FJ1201002_MAIN PN where PN.PKRED IN ( 1, 3, 8, 9, 10, 112 ) AND PN.CardCode = :CardCode ), 

                TAB1_A10 = ( select 
                    CASE PN.PKRED 
                        WHEN 1 THEN PN.A6_7 
                        WHEN 8 THEN PN.A6_7 
                        WHEN 10 THEN PN.A6_7 
                    END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 

                TAB1_A11 = ( select CASE PN.PKRED WHEN 111 THEN PN.A5_7 WHEN 121 THEN coalesce(PN.A5_8,0) + coalesce(PN.A5_10,0) END from FJ1201002_MAIN PN where PN.PKRED IN ( 111, 121 ) AND PN.CardCode = :CardCode ), 
                TAB1_A12 = ( select CASE PN.PKRED WHEN 111 THEN PN.A6_7 END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                TAB1_A13 = ( select CASE PN.PKRED WHEN 112 THEN PN.A5_7 WHEN 122 THEN PN.A5_8 + PN.A5_10 END from FJ1201002_MAIN PN where PN.PKRED IN ( 112, 122 ) AND PN.CardCode = :CardCode ), 
                TAB1_A14 = ( select CASE PN.PKRED WHEN 112 THEN PN.A6_7 END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                TAB1_WMDTYPE_STR = (select case coalesce(PN.N14, 'X') when 'X' then 'ПН' else 'ПН' || PN.N14 end from FJ1201002_MAIN PN where PN.CardCode = :CardCode),
                TAB1_A6 = coalesce(TAB1_A7,0) + coalesce(TAB1_A8,0) + coalesce(TAB1_A9,0) + coalesce(TAB1_A10,0) + coalesce(TAB1_A11,0) + coalesce(TAB1_A12,0) + coalesce(TAB1_A13,0) + coalesce(TAB1_A14,0) 
             where T1.NaklCode = :CardCode ";

                        }
                        else
                        {
                            // Same PKRED routing in single-line CASEs, without TAB1_DTVP and
                            // without code 112 in the A7 and A8 filters. PKRED 2 and 121 add A5_8
                            // and A5_10 without coalesce, so a NULL in either makes that column
                            // NULL.
                            lsQuery = @" update FJ1201501_TAB1 T1 set 
                PKRED = ( select PN.PKRED from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                TAB1_A2 = ( select PN.N11 from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                TAB1_A3 = ( select replace(PN.N2_1::varchar,' ', '') from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                TAB1_A4 = ( select PN.FIRM_NAME from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                TAB1_A5 = ( select PN.FIRM_INN from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                TAB1_A7 = ( select CASE PN.PKRED WHEN 7 THEN coalesce(PN.A5_10,0) + coalesce(PN.A5_7,0) WHEN 5 THEN PN.A5_10 WHEN 2 THEN PN.A5_8 + PN.A5_10 WHEN 4 THEN PN.A5_7 WHEN 6 THEN PN.A5_7 WHEN 14 THEN PN.A5_7 WHEN 15 THEN PN.A5_7 ELSE PN.A5_7 END from FJ1201002_MAIN PN where ( PN.PKRED IN ( 2, 5, 7, 4, 6, 14, 15 ) OR PN.PKRED is null ) AND PN.CardCode = :CardCode ), 
                TAB1_A8 = ( select CASE PN.PKRED WHEN 7 THEN PN.A6_7 WHEN 4 THEN PN.A6_7 WHEN 6 THEN PN.A6_7 WHEN 14 THEN PN.A6_7 WHEN 15 THEN PN.A6_7 ELSE PN.A6_7 END from FJ1201002_MAIN PN where ( PN.PKRED IN ( 7, 4, 6, 14, 15 ) OR PN.PKRED is null ) AND PN.CardCode = :CardCode ), 
                TAB1_A9 = ( select CASE PN.PKRED WHEN 1 THEN PN.A5_7 WHEN 8 THEN PN.A5_7 WHEN 10 THEN PN.A5_7 WHEN 3 THEN coalesce(PN.A5_8,0) + coalesce(PN.A5_10,0) WHEN 9 THEN PN.A5_10 END from FJ1201002_MAIN PN where PN.PKRED IN ( 1, 8, 10, 3, 9 ) AND PN.CardCode = :CardCode ), 
                TAB1_A10 = ( select CASE PN.PKRED WHEN 1 THEN PN.A6_7 WHEN 8 THEN PN.A6_7 WHEN 10 THEN PN.A6_7 END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                TAB1_A11 = ( select CASE PN.PKRED WHEN 111 THEN PN.A5_7 WHEN 121 THEN PN.A5_8 + PN.A5_10 END from FJ1201002_MAIN PN where PN.PKRED IN ( 111, 121 ) AND PN.CardCode = :CardCode ), 
                TAB1_A12 = ( select CASE PN.PKRED WHEN 111 THEN PN.A6_7 END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                TAB1_A13 = ( select CASE PN.PKRED WHEN 112 THEN PN.A5_7 WHEN 122 THEN PN.A5_8 + PN.A5_10 END from FJ1201002_MAIN PN where PN.PKRED IN ( 112, 122 ) AND PN.CardCode = :CardCode ), 
                TAB1_A14 = ( select CASE PN.PKRED WHEN 112 THEN PN.A6_7 END from FJ1201002_MAIN PN where PN.CardCode = :CardCode ), 
                TAB1_WMDTYPE_STR = (select case coalesce(PN.N14, 'X') when 'X' then 'ПН' else 'ПН' || PN.N14 end from FJ1201002_MAIN PN where PN.CardCode = :CardCode),
                TAB1_A6 = coalesce(TAB1_A7,0) + coalesce(TAB1_A8,0) + coalesce(TAB1_A9,0) + coalesce(TAB1_A10,0) + coalesce(TAB1_A11,0) + coalesce(TAB1_A12,0) + coalesce(TAB1_A13,0) + coalesce(TAB1_A14,0) 
             where T1.NaklCode = :CardCode ";
                        }
                    }
                    else if (NaklFunction.IsD2Form(nForm))
                    {
                        // Correction cards in the first table use one of five mappings by period
                        // date, tested in the order written.
                        if (dtPerDate >= NaklFunction.Date01122014)
                        {
                            // Inside these subqueries the alias T1 names FJ1201202_TAB1, the
                            // correction's detail table, and hides the outer register alias. So
                            // sum(T1.tab1_a11) adds up the correction's lines, not register rows.
                            // ABLDEPT and ABLEDRPOU are filled only when the register card belongs
                            // to another organisation than the correction (CT1.IDORG <>
                            // DN2.IDORG); for the same organisation the join finds no row and both
                            // become NULL. PKRED 133 fills A9 and A10 from A1_9 and A2_9 only when
                            // A1_10 and A1_11 are both zero or NULL.
                            lsQuery = @" update FJ1201501_TAB1 T1 set 
                                 TAB1_DTVN = ( select SEND_DPA_DATE from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                                 TAB1_ZAGSTT = ( select CASE WHEN DN2.SEND_DPA = 12 THEN 3 ELSE T1.TAB1_ZAGSTT END from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                                 PKRED = COALESCE((select DN2.PKRED from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 13), 
                                 TAB1_A2 = ( select CARD.CRTDATE from CARD where CARD.Code = :CardCode ), 
                                 TAB1_A3 = ( select replace(DN2.N1::varchar,' ','') from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                                 TAB1_A4 = ( select DN2.FIRM_NAME from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                                 TAB1_A5 = ( select DN2.FIRM_INN from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 

                                 TAB1_A7 = ( select 
                                     CASE DN2.PKRED 
                                         WHEN 2   THEN ROUND(COALESCE(sum(T1.tab1_a10),0) + COALESCE(sum(T1.tab1_a11),0),2)  
                                         WHEN 5   THEN ROUND(sum(T1.tab1_a11),2) 
                                         WHEN 6   THEN DN2.A1_9 
                                         WHEN 7   THEN ROUND(sum(T1.tab1_a11),2) 
                                         WHEN 13  THEN DN2.A1_9 
                                         WHEN 14  THEN ROUND(sum(T1.tab1_a9),2) 
                                         WHEN 15  THEN DN2.A1_9 
                                         WHEN 16  THEN DN2.A1_9 
                                         WHEN 131 THEN ROUND(COALESCE(DN2.a1_10,0) + COALESCE(DN2.a1_11,0),2)
                                         WHEN 132 THEN ROUND(DN2.A1_9 * ((CASE COALESCE(DN2.N19,0) WHEN 0 THEN 100 ELSE DN2.N19 END) / 100),2)
                                     END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and DN2.CardCode = :CardCode group by DN2.PKRED, DN2.a1_9, DN2.N19, DN2.a1_10, DN2.a1_11 ), 

                                 TAB1_A8 = ( select 
                                     CASE DN2.PKRED 
                                         WHEN 6   THEN DN2.A2_9 
                                         WHEN 13  THEN ROUND(COALESCE(DN2.A2_9,0) + COALESCE(sum(T1.tab1_a13),0) + COALESCE(sum(T1.tab1_a15),0),2) 
                                         WHEN 14  THEN ROUND(COALESCE(DN2.A2_9,0) + COALESCE(sum(T1.tab1_a13),0) + COALESCE(sum(T1.tab1_a15),0),2) 
                                         WHEN 15  THEN DN2.A2_9 
                                         WHEN 16  THEN DN2.A2_9 
                                         WHEN 132 THEN ROUND(DN2.a2_9 * ((CASE COALESCE(DN2.N19,0) WHEN 0 THEN 100 ELSE DN2.N19 END) / 100),2) 
                                     END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PKRED, DN2.A2_9, DN2.N19 ), 

                                 TAB1_A9 = ( select 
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

                                 TAB1_A10 = ( select 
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

                                 TAB1_A11 = ( select CASE DN2.PKRED WHEN 121 THEN ROUND(COALESCE(sum(T1.tab1_a10),0) + COALESCE(sum(T1.tab1_a11),0),2) END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PKRED ), 
                                 
                                 TAB1_A13 = ( select 
                                    CASE DN2.PKRED 
                                        WHEN 122 THEN ROUND(COALESCE(sum(T1.tab1_a10),0) + COALESCE(sum(T1.tab1_a11),0),2) 
                                        WHEN 134 THEN ROUND(COALESCE(sum(T1.tab1_a9),0),2) 
                                    END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PKRED ), 

                                 TAB1_A14 = ( select 
                                    CASE DN2.PKRED 
                                        WHEN 134 THEN ROUND(COALESCE(DN2.A2_9,0),2) 
                                    END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PKRED, DN2.A2_9 ), 

                                 TAB1_A71 = ( select 
                                     CASE DN2.PKRED 
                                         WHEN 6  THEN DN2.A1_91 
                                         WHEN 13  THEN DN2.A1_91 
                                         WHEN 14  THEN ROUND(COALESCE(sum(T1.tab1_a91),0),2)
                                         WHEN 15  THEN DN2.A1_91 
                                         WHEN 16  THEN DN2.A1_91 
                                         WHEN 130 THEN ROUND(COALESCE(sum(T1.tab1_a10),0)+COALESCE(sum(T1.tab1_a11),0),2)
                                         WHEN 132 THEN ROUND(COALESCE(sum(T1.tab1_a91),0)*((CASE COALESCE(DN2.N19,0) WHEN 0 THEN 100 ELSE DN2.N19 END) / 100),2)
                                     END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and DN2.CardCode = :CardCode group by DN2.PKRED,DN2.N19,DN2.A1_91 ), 

                                 TAB1_A81 = ( select 
                                     CASE DN2.PKRED 
                                         WHEN 6  THEN DN2.A2_91 
                                         WHEN 13  THEN ROUND(COALESCE(DN2.A2_91,0),2) 
                                         WHEN 14  THEN ROUND(COALESCE(DN2.A2_91,0),2) 
                                         WHEN 15  THEN DN2.A2_91 
                                         WHEN 16  THEN DN2.A2_91 
                                         WHEN 132  THEN ROUND(COALESCE(DN2.A2_91,0)*((CASE COALESCE(DN2.N19,0) WHEN 0 THEN 100 ELSE DN2.N19 END) / 100),2) 
                                     END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and DN2.CardCode = :CardCode group by DN2.PKRED, DN2.A2_91,DN2.N19 ), 

                                 TAB1_A73 = ( select DN2.A1_93 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                                 TAB1_A83 = ( select DN2.A2_93 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 

                                 TAB1_A91 = ( select 
                                     CASE DN2.PKRED 
                                         WHEN 133   THEN ROUND(sum(T1.tab1_a91),2) 
                                         WHEN 132   THEN ROUND(sum(T1.tab1_a91)*((CASE COALESCE(DN2.N20,0) WHEN 0 THEN 100 ELSE DN2.N20 END) / 100),2) 
                                     END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and DN2.CardCode = :CardCode group by DN2.PKRED,DN2.N20 ), 

                                 TAB1_A101 = ( select 
                                     CASE DN2.PKRED 
                                         WHEN 133   THEN DN2.A2_91
                                         WHEN 132   THEN ROUND(DN2.A2_91*((CASE COALESCE(DN2.N20,0) WHEN 0 THEN 100 ELSE DN2.N20 END) / 100),2)
                                     END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and DN2.CardCode = :CardCode group by DN2.PKRED, DN2.A2_91,DN2.N20 ), 

                                 TAB1_A72 = ( select 
                                     CASE DN2.PKRED 
                                         WHEN 14  THEN DN2.A1_10  
                                         WHEN 15  THEN DN2.A1_10  
                                         WHEN 135 THEN ROUND(COALESCE(sum(T1.tab1_a10),0) + COALESCE(sum(T1.tab1_a11),0),2) 
                                     END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and DN2.CardCode = :CardCode group by DN2.PKRED, DN2.A1_10 ), 

                                 TAB1_A61 = ( select DN2.N19 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode and DN2.PKRED IN (132) ), 

                                 TAB1_A6 = COALESCE(TAB1_A7,0) + COALESCE(TAB1_A8,0) + COALESCE(TAB1_A9,0) + COALESCE(TAB1_A10,0) + COALESCE(TAB1_A11,0) + COALESCE(TAB1_A12,0) + COALESCE(TAB1_A13,0) + COALESCE(TAB1_A14,0) + 
                                                COALESCE(TAB1_A71,0) + COALESCE(TAB1_A81,0) + COALESCE(TAB1_A73,0) + COALESCE(TAB1_A83,0) + COALESCE(TAB1_A91,0) + COALESCE(TAB1_A101,0) + COALESCE(TAB1_A111,0) + COALESCE(TAB1_A121,0) + COALESCE(TAB1_A72,0) + COALESCE(TAB1_A82,0), 
                                 TAB1_DTVP = ( select DN2.N15 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                                 TAB1_KOR = 1,
                                 TAB1_D1_DKOR = (select DN2.N2 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode),
                                 TAB1_D1_NUM = (select DN2.N2_1 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode),
                                 TAB1_D1_PID = (select COALESCE(T1.TAB1_A21, T1.TAB1_A2) from FJ1201202_TAB1 T1 where T1.CardCode = :CardCode limit 1),
                                 TAB1_WMDTYPE_STR = (select case coalesce(DN2.N14, 0) when 0 then 'РКП' else 'РКЕ' end from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode),
                                 TAB1_CX = (select CASE DN2.N1_12 WHEN 2 THEN 1 ELSE 0 END from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode), 
                                 TAB1_NA = (select COALESCE(DN2.NASSET, 0) from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode),                                 
                                 TAB1_ABLDEPT = ( SELECT ORG.DEPT FROM ORG, CARD CT1, FJ1201202_MAIN DN2 WHERE ORG.CODE = DN2.IDORG AND T1.CARDCODE = CT1.CODE AND CT1.IDORG <> DN2.IDORG AND DN2.CardCode = :CardCode ),
                                 TAB1_ABLEDRPOU = ( SELECT ORG.EDRPOU FROM ORG, CARD CT1, FJ1201202_MAIN DN2 WHERE ORG.CODE = DN2.IDORG AND T1.CARDCODE = CT1.CODE AND CT1.IDORG <> DN2.IDORG AND DN2.CardCode = :CardCode )                                        
                                 where T1.NaklCode = :CardCode ";
                        }
                        else if (dtPerDate >= new DateTime(2011,03,01))
                        {
                            // Applies below Date01122014 and at or after the hard-coded cutoff.
                            // Its fragments start with a comma because they follow TAB1_D1_PID,
                            // the last assignment. {0} follows the same two-step label rule as the
                            // second-table correction mapping. PKRED 131 puts A1_10 into A7, and
                            // puts A1_11 into A9 unless A1_11 is NULL or 0, in which case A1_9 is
                            // used; A1_9 40 with A1_11 0 gives A9 = 40. PKRED 133 with N1_12 7
                            // takes A1_10 and A2_9 directly.
                            lsQuery = string.Format(@" update FJ1201501_TAB1 T1 set 
                 PKRED = coalesce((select DN2.PKRED from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 13), 
                 TAB1_A2 = ( select DN2.N13 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                 TAB1_A3 = ( select replace(DN2.N1::varchar,' ', '') from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                 TAB1_A4 = ( select DN2.FIRM_NAME from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                 TAB1_A5 = ( select DN2.FIRM_INN from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 

                 TAB1_A7 = ( select 
                     CASE DN2.PKRED 
                         WHEN 2   THEN ROUND(coalesce(sum(T1.tab1_a10),0) + coalesce(sum(T1.tab1_a11),0),2) 
                         WHEN 5   THEN ROUND(sum(T1.tab1_a11),2) 
                         WHEN 7   THEN ROUND(sum(T1.tab1_a11),2) 
                         WHEN 13  THEN ROUND(coalesce(sum(T1.tab1_a9),0) + coalesce(sum(T1.tab1_a10),0),2) 
                         WHEN 14  THEN ROUND(sum(T1.tab1_a9),2) 
                         WHEN 15  THEN ROUND(sum(T1.tab1_a9),2) 
                         WHEN 131 THEN DN2.a1_10 
                         WHEN 132 THEN ROUND((case coalesce(DN2.N1_12,0) when 7 then DN2.a1_10 else DN2.A1_9 end ) * ((CASE COALESCE(DN2.N19,0) WHEN 0 THEN 100 ELSE DN2.N19 END) / 100),2) 
                     END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and DN2.CardCode = :CardCode group by DN2.PKRED, DN2.a1_9, DN2.N19, DN2.a1_10, DN2.N1_12 ), 

                 TAB1_A8 = ( select 
                     CASE DN2.PKRED 
                         WHEN 13  THEN ROUND(coalesce(DN2.A2_9,0) + coalesce(sum(T1.tab1_a13),0) + coalesce(sum(T1.tab1_a15),0),2) 
                         WHEN 14  THEN ROUND(coalesce(DN2.A2_9,0) + coalesce(sum(T1.tab1_a13),0) + coalesce(sum(T1.tab1_a15),0),2) 
                         WHEN 15  THEN ROUND(coalesce(DN2.A2_9,0) + coalesce(sum(T1.tab1_a13),0) + coalesce(sum(T1.tab1_a15),0),2) 
                         WHEN 132 THEN ROUND(DN2.a2_9 * ((CASE COALESCE(DN2.N19,0) WHEN 0 THEN 100 ELSE DN2.N19 END) / 100),2) 
                     END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PKRED, DN2.A2_9, DN2.N19 ), 

                 TAB1_A9 = ( select 
                     CASE DN2.PKRED 
                         WHEN 3 THEN ROUND(coalesce(sum(T1.tab1_a10),0) + coalesce(sum(T1.tab1_a11),0),2) 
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

                 TAB1_A10 = ( select 
                     CASE DN2.PKRED 
                         WHEN 3 THEN ROUND(coalesce(sum(T1.tab1_a10),0) + coalesce(sum(T1.tab1_a11),0),2) 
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

                 TAB1_A11 = ( select CASE DN2.PKRED WHEN 121 THEN ROUND(coalesce(sum(T1.tab1_a10),0) + coalesce(sum(T1.tab1_a11),0),2) END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PKRED ), 
                 TAB1_A13 = ( select CASE DN2.PKRED WHEN 122 THEN ROUND(coalesce(sum(T1.tab1_a10),0) + coalesce(sum(T1.tab1_a11),0),2) END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PKRED ), 
                 TAB1_A6 = coalesce(TAB1_A7,0) + coalesce(TAB1_A8,0) + coalesce(TAB1_A9,0) + coalesce(TAB1_A10,0) + coalesce(TAB1_A11,0) + coalesce(TAB1_A12,0) + coalesce(TAB1_A13,0) + coalesce(TAB1_A14,0), 
                 TAB1_DTVP = ( select DN2.N15 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                 TAB1_KOR = 1,
                 TAB1_D1_DKOR = (select DN2.N2 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode),
                 TAB1_D1_NUM = (select DN2.N2_1 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode),
                 TAB1_D1_PID = (select COALESCE(T1.TAB1_A21, T1.TAB1_A2) from FJ1201202_TAB1 T1 where T1.CardCode = :CardCode limit 1) 
                 {0}
                 {1}
                 where T1.NaklCode = :CardCode ", 
             ( dtPerDate >= NaklFunction.Date01032013 || nRSTType >= 14 )? 
                        ((dtPerDate >= NaklFunction.Date01032014)? @",TAB1_WMDTYPE_STR = (select case coalesce(DN2.N14, 0) when 0 then 'РКП' else 'РКЕ' end from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode)" : ""):
                        @", TAB1_WMDTYPE = 6 ,TAB1_WMDTYPE_STR = 'PK' ",
                        (dtPerDate >= NaklFunction.Date01042014)? 
                        @", TAB1_A31 = (select case coalesce(DN2.N1_12,0) when 7 then 7 else null end from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode) " : ""
                        );
                        }
                        else if (dtPerDate > new DateTime(2009, 12, 31))
                        {
                            // No optional clauses here: TAB1_WMDTYPE is set to 6 with a fixed
                            // label. PKRED 132 scales A1_9 and A2_9 by N19 into A7 and A8, where a
                            // zero or NULL N19 counts as 100. It scales them by N20 into A9 and
                            // A10 with no such default, so a NULL N20 leaves A9 and A10 NULL.
                            lsQuery = @" update FJ1201501_TAB1 T1 set 
                 PKRED = coalesce((select DN2.PKRED from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 13), 
                 TAB1_A2 = ( select DN2.N13 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                 TAB1_A3 = ( select replace(DN2.N1::varchar,' ', '') from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                 TAB1_A4 = ( select DN2.FIRM_NAME from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                 TAB1_A5 = ( select DN2.FIRM_INN from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 

                 TAB1_A7 = ( select 
                     CASE DN2.PKRED 
                         WHEN 2   THEN ROUND(coalesce(sum(T1.tab1_a10),0) + coalesce(sum(T1.tab1_a11),0),2) 
                         WHEN 5   THEN ROUND(sum(T1.tab1_a11),2) 
                         WHEN 7   THEN ROUND(sum(T1.tab1_a11),2) 
                         WHEN 13  THEN ROUND(coalesce(sum(T1.tab1_a9),0) + coalesce(sum(T1.tab1_a10),0),2) 
                         WHEN 14  THEN ROUND(sum(T1.tab1_a9),2) 
                         WHEN 15  THEN ROUND(sum(T1.tab1_a9),2) 
                         WHEN 132 THEN ROUND(DN2.a1_9 * ((CASE coalesce(DN2.N19,0) WHEN 0 THEN 100 ELSE DN2.N19 END) / 100),2) 
                     END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and DN2.CardCode = :CardCode group by DN2.PKRED, DN2.a1_9, DN2.N19 ), 

                 TAB1_A8 = ( select 
                     CASE DN2.PKRED 
                         WHEN 13  THEN ROUND(coalesce(DN2.A2_9,0) + coalesce(sum(T1.tab1_a13),0) + coalesce(sum(T1.tab1_a15),0),2) 
                         WHEN 14  THEN ROUND(coalesce(DN2.A2_9,0) + coalesce(sum(T1.tab1_a13),0) + coalesce(sum(T1.tab1_a15),0),2) 
                         WHEN 15  THEN ROUND(coalesce(DN2.A2_9,0) + coalesce(sum(T1.tab1_a13),0) + coalesce(sum(T1.tab1_a15),0),2) 
                         WHEN 132 THEN ROUND(DN2.a2_9 * ((CASE coalesce(DN2.N19,0) WHEN 0 THEN 100 ELSE DN2.N19 END) / 100),2) 
                     END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PKRED, DN2.A2_9, DN2.N19 ), 

                 TAB1_A9 = ( select 
                     CASE DN2.PKRED 
                         WHEN 3 THEN ROUND(coalesce(sum(T1.tab1_a10),0) + coalesce(sum(T1.tab1_a11),0),2) 
                         WHEN 9 THEN ROUND(sum(T1.tab1_a11),2) 
                         WHEN 13 THEN ROUND(sum(T1.tab1_a11),2) 
                         WHEN 132 THEN ROUND(DN2.a1_9 * (DN2.N20 / 100),2) 
                     END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PKRED, DN2.a1_9, DN2.N20 ), 

                 TAB1_A10 = ( select 
                     CASE DN2.PKRED 
                         WHEN 3 THEN ROUND(coalesce(sum(T1.tab1_a10),0) + coalesce(sum(T1.tab1_a11),0),2) 
                         WHEN 9 THEN ROUND(sum(T1.tab1_a11),2) 
                         WHEN 13 THEN ROUND(sum(T1.tab1_a11),2) 
                         WHEN 132 THEN ROUND(DN2.a2_9 * (DN2.N20 / 100),2) 
                     END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PKRED, DN2.a2_9, DN2.N20 ), 

                 TAB1_A11 = ( select CASE DN2.PKRED WHEN 121 THEN ROUND(coalesce(sum(T1.tab1_a10),0) + coalesce(sum(T1.tab1_a11),0),2) END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PKRED ), 
                 TAB1_A13 = ( select CASE DN2.PKRED WHEN 122 THEN ROUND(coalesce(sum(T1.tab1_a10),0) + coalesce(sum(T1.tab1_a11),0),2) END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PKRED ), 
                 TAB1_A6 = coalesce(TAB1_A7,0) + coalesce(TAB1_A8,0) + coalesce(TAB1_A9,0) + coalesce(TAB1_A10,0) + coalesce(TAB1_A11,0) + coalesce(TAB1_A12,0) + coalesce(TAB1_A13,0) + coalesce(TAB1_A14,0), 
                 TAB1_DTVP = ( select DN2.N15 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                 TAB1_KOR = 1 , 
                 TAB1_WMDTYPE = 6 ,
                 TAB1_WMDTYPE_STR = 'PK' 
             where T1.NaklCode = :CardCode ";
                        }
                        else if (dtPerDate > new DateTime(2007, 08, 31))
                        {
                            // Amounts come only from summed detail lines, and PKRED is copied
                            // without the default 13. A NULL PKRED therefore matches no CASE
                            // branch and leaves all amounts NULL.
                            lsQuery = @" update FJ1201501_TAB1 T1 set 
                 PKRED = ( select DN2.PKRED from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                 TAB1_A2 = ( select DN2.N13 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                 TAB1_A3 = ( select replace(DN2.N1::varchar,' ', '') from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                 TAB1_A4 = ( select DN2.FIRM_NAME from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                 TAB1_A5 = ( select DN2.FIRM_INN from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                 TAB1_A7 = ( select CASE DN2.PKRED WHEN 2 THEN ROUND(coalesce(sum(T1.tab1_a10),0) + coalesce(sum(T1.tab1_a11),0),2) WHEN 5 THEN ROUND(sum(T1.tab1_a11),2) WHEN 7 THEN ROUND(sum(T1.tab1_a11),2) WHEN 13 THEN ROUND(sum(T1.tab1_a9),2) WHEN 14 THEN ROUND(sum(T1.tab1_a9),2) WHEN 15 THEN ROUND(sum(T1.tab1_a9),2) END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and DN2.CardCode = :CardCode group by DN2.PKRED ), 
                 TAB1_A8 = ( select CASE DN2.PKRED WHEN 13 THEN ROUND(coalesce(sum(T1.tab1_a13),0) + coalesce(sum(T1.tab1_a15),0),2) WHEN 14 THEN ROUND(coalesce(sum(T1.tab1_a13),0) + coalesce(sum(T1.tab1_a15),0),2) WHEN 15 THEN ROUND(coalesce(sum(T1.tab1_a13),0) + coalesce(sum(T1.tab1_a15),0),2) END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PKRED ), 
                 TAB1_A9 = ( select CASE DN2.PKRED WHEN 3 THEN ROUND(coalesce(sum(T1.tab1_a10),0) + coalesce(sum(T1.tab1_a11),0),2) WHEN 9 THEN ROUND(sum(T1.tab1_a11),2) END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PKRED ), 
                 TAB1_A11 = ( select CASE DN2.PKRED WHEN 121 THEN ROUND(coalesce(sum(T1.tab1_a10),0) + coalesce(sum(T1.tab1_a11),0),2) END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PKRED ), 
                 TAB1_A13 = ( select CASE DN2.PKRED WHEN 122 THEN ROUND(coalesce(sum(T1.tab1_a10),0) + coalesce(sum(T1.tab1_a11),0),2) END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PKRED ), 
                 TAB1_A6 = coalesce(TAB1_A7,0) + coalesce(TAB1_A8,0) + coalesce(TAB1_A9,0) + coalesce(TAB1_A10,0) + coalesce(TAB1_A11,0) + coalesce(TAB1_A12,0) + coalesce(TAB1_A13,0) + coalesce(TAB1_A14,0), 
                 TAB1_KOR = 1 
             where T1.NaklCode = :CardCode ";
                        }
                        else
                        {
                            // Used when no date test above passes. It matches the previous mapping
                            // except that TAB1_A2 comes from N15 instead of N13 and code 15 is not
                            // handled.
                            lsQuery = @" update FJ1201501_TAB1 T1 set 
                 PKRED = ( select DN2.PKRED from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                 TAB1_A2 = ( select DN2.N15 from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                 TAB1_A3 = ( select replace(DN2.N1::varchar,' ', '') from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                 TAB1_A4 = ( select DN2.FIRM_NAME from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                 TAB1_A5 = ( select DN2.FIRM_INN from FJ1201202_MAIN DN2 where DN2.CardCode = :CardCode ), 
                 TAB1_A7 = ( select CASE DN2.PKRED WHEN 2 THEN ROUND(coalesce(sum(T1.tab1_a10),0) + coalesce(sum(T1.tab1_a11),0),2) WHEN 5 THEN ROUND(sum(T1.tab1_a11),2) WHEN 7 THEN ROUND(sum(T1.tab1_a11),2) WHEN 13 THEN ROUND(sum(T1.tab1_a9),2) WHEN 14 THEN ROUND(sum(T1.tab1_a9),2) END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and DN2.CardCode = :CardCode group by DN2.PKRED ), 
                 TAB1_A8 = ( select CASE DN2.PKRED WHEN 13 THEN ROUND(coalesce(sum(T1.tab1_a13),0) + coalesce(sum(T1.tab1_a15),0),2) WHEN 14 THEN ROUND(coalesce(sum(T1.tab1_a13),0) + coalesce(sum(T1.tab1_a15),0),2) END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PKRED ), 
                 TAB1_A9 = ( select CASE DN2.PKRED WHEN 3 THEN ROUND(coalesce(sum(T1.tab1_a10),0) + coalesce(sum(T1.tab1_a11),0),2) WHEN 9 THEN ROUND(sum(T1.tab1_a11),2) END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PKRED ), 
                 TAB1_A11 = ( select CASE DN2.PKRED WHEN 121 THEN ROUND(coalesce(sum(T1.tab1_a10),0) + coalesce(sum(T1.tab1_a11),0),2) END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PKRED ), 
                 TAB1_A13 = ( select CASE DN2.PKRED WHEN 122 THEN ROUND(coalesce(sum(T1.tab1_a10),0) + coalesce(sum(T1.tab1_a11),0),2) END from FJ1201202_MAIN DN2, FJ1201202_TAB1 T1 where DN2.CardCode = T1.CardCode and T1.CardCode = :CardCode group by DN2.PKRED ), 
                 TAB1_A6 = coalesce(TAB1_A7,0) + coalesce(TAB1_A8,0) + coalesce(TAB1_A9,0) + coalesce(TAB1_A10,0) + coalesce(TAB1_A11,0) + coalesce(TAB1_A12,0) + coalesce(TAB1_A13,0) + coalesce(TAB1_A14,0), 
                 TAB1_KOR = 1 
             where T1.NaklCode = :CardCode ";
                        }
                    }
                }

                // Runs the chosen mapping. In PostgreSQL every SET expression reads the row as it
                // was before the statement, so the A6 sum inside each mapping adds the old column
                // values, not the ones just assigned.
                using (NpgsqlCommand cmdSetRST = new NpgsqlCommand(lsQuery, cn))
                {

                    // Every mapping uses only :CardCode, possibly many times; Npgsql binds the one
                    // value to each occurrence.
                    cmdSetRST.Parameters.AddWithValue("CardCode", CardCode);
                    cmdSetRST.ExecuteNonQuery();

                    // This second pass recomputes A6 from the values now stored. It reuses the
                    // command with new text and keeps the CardCode parameter already bound. For
                    // example, with A7 = 100, A8 = 20 and the rest NULL after the update, A6
                    // becomes 120 whatever the first statement wrote.
                    if (nNaklType == 1)
                    {
                        cmdSetRST.CommandText = @" update FJ1201501_TAB2 set
                                            TAB2_A6 = coalesce(TAB2_A7,0) + coalesce(TAB2_A8,0) + coalesce(TAB2_A9,0) + coalesce(TAB2_A10,0) + coalesce(TAB2_A11,0) + coalesce(TAB2_A13,0) +
                                                        coalesce(TAB2_A71,0) + coalesce(TAB2_A81,0) + coalesce(TAB2_A73,0) + coalesce(TAB2_A83,0) + coalesce(TAB2_A14,0)
                                            where NaklCode = :CardCode ";
                        cmdSetRST.ExecuteNonQuery();
                    }
                    else
                    {
                        // The first-table total also includes the A71 to A121 and A72/A82 columns
                        // that the newer mappings fill; mappings that leave them untouched add
                        // whatever is stored, with NULL counted as 0.
                        cmdSetRST.CommandText = @" update FJ1201501_TAB1 set 
                                            TAB1_A6 = coalesce(TAB1_A7,0) + coalesce(TAB1_A8,0) + coalesce(TAB1_A9,0) + coalesce(TAB1_A10,0) + coalesce(TAB1_A11,0) + coalesce(TAB1_A12,0) + coalesce(TAB1_A13,0) + coalesce(TAB1_A14,0) +
                                                        coalesce(TAB1_A71,0) + coalesce(TAB1_A81,0) + coalesce(TAB1_A73,0) + coalesce(TAB1_A83,0) + coalesce(TAB1_A91,0) + coalesce(TAB1_A101,0) + coalesce(TAB1_A111,0) + coalesce(TAB1_A121,0) + coalesce(TAB1_A72,0) + coalesce(TAB1_A82,0)
                                            where NaklCode = :CardCode ";

                        cmdSetRST.ExecuteNonQuery();
                    }

                }

                // Only for type 0 correction cards, this fills a missing N13 with the date of the
                // latest journal operation of type 14 on the card. An existing N13 is kept by
                // coalesce, and with no such operation max returns NULL and N13 stays NULL. It
                // runs after the register update, so register columns that some mappings read from
                // N13 pick up this value on a later call.
                if (nNaklType == 0 && NaklFunction.IsD2Form(nForm))
                {
                    //Додаткові рахунки-фактури
                    using (NpgsqlCommand tc = new NpgsqlCommand(@"UPDATE FJ1201202_MAIN M 
                         SET N13 = coalesce(M.N13,(select cast(max(cjo.operdate) as date) from cardjournaloper cjo where cjo.cardcode = M.CARDCODE and cjo.opertype = 14)) 
                       WHERE M.CARDCODE = :CardCode ", cn))
                    {
                        tc.Parameters.AddWithValue("CardCode", CardCode);
                        tc.ExecuteNonQuery();
                    }
                }
                                
                // Last step: runs the non-resident refresh prepared above, binding the invoice
                // code and the organisation read from the card at the start.
                using (NpgsqlCommand cmdSetRSTWhere = new NpgsqlCommand(lsUpdRSTWhere, cn))
                {
                    cmdSetRSTWhere.Parameters.AddWithValue("CardCode", CardCode);
                    cmdSetRSTWhere.Parameters.AddWithValue("IDORG", nIDOrg);
                    cmdSetRSTWhere.ExecuteNonQuery();
                }

            }

            // Reached only when every statement finished without throwing.
            return 1;
        }
        /// <summary>
        /// Adds invoice card CardCode to a register and then refreshes the row through UpdateNakl.
        /// A non-zero rstCardCode names the register to use; 0 asks the method to find a matching
        /// register or create one. A non-empty CurFirmDept is stored in TAB1_DEPT, for the first
        /// table only. PortionRNN.PortionNum selects and tags the register portion, and
        /// isCurFirmJur narrows the allowed register types and form code. Returns 0 if the card
        /// does not exist or UpdateNakl returned 0, otherwise 1.
        /// </summary>
        public int AddNakl(long CardCode, long rstCardCode, bool isCurFirmJur, string CurFirmDept, RNNPortionVal PortionRNN)
        {
            // UpdateNakl is called after this using block ends and opens its own connection.
            using (NpgsqlConnection cn = DBConnect.NewConnect())
            {
                // Reads the card and both invoice main tables in one query through left joins. A
                // card with no row in either table still returns one row, with NAKL_TYPE 1 and
                // RSTTYPE 0 from the coalesce defaults. When both tables have a row, the PN
                // table's values win. If a table held several rows for the card, only the first
                // result row is read.
                var cmdIsNakl = new NpgsqlCommand(@"
                select
                    c.FORM,
                    c.IDORG,
                    c.PERDATE,
                    c.PERTYPE,
                    coalesce(coalesce(n.NAKL_TYPE, d.NAKL_TYPE),1) NAKL_TYPE,
                    coalesce(coalesce(n.RSTTYPE, d.RSTTYPE),0) RSTTYPE
                from
                    CARD c
                    left join FJ1201002_MAIN n on n.CARDCODE = c.CODE
                    left join FJ1201202_MAIN d on d.CARDCODE = c.CODE
                where
                    c.CODE = :CardCode
                ", cn);

                cmdIsNakl.Parameters.AddWithValue("CardCode", CardCode);
                var drIsNakl = cmdIsNakl.ExecuteReader();
                // Missing card: nothing is added and 0 is returned without calling UpdateNakl.
                if (!drIsNakl.Read())
                    return 0;

                // PERTYPE is read here, unlike in UpdateNakl, because registers are matched and
                // created per period type as well as per date.
                var iForm = drIsNakl.GetInt32(0);
                var lIDOrg = drIsNakl.GetInt64(1);
                var dtPerDate = drIsNakl.GetDateTime(2);
                var iPerType = drIsNakl.GetInt32(3);
                var iNaklType = drIsNakl.GetInt32(4);
                var iRSTType = drIsNakl.GetInt32(5);

                // Closed by hand so the connection is free for the next reader. cmdIsNakl is
                // reused for the register lookup and later for the link update.
                drIsNakl.Close();
                drIsNakl.Dispose();
                drIsNakl = null;

                cmdIsNakl.Dispose();
                cmdIsNakl = null;

                // The caller gave no register, so an existing one is looked for before a new card
                // is created.
                if (rstCardCode == 0) 
                {
                    using (cmdIsNakl = cn.CreateCommand())
                    {
                        var sbQuery = new StringBuilder();
                        var sbRSTType = new StringBuilder();

                        // Builds the comma-separated list of register type numbers allowed for the
                        // invoice's type and firm kind; two types numbered 14 and 15 give "14,
                        // 15". The list is pasted into the IN clause as literal integers, not
                        // bound parameters.
                        foreach (var type in NaklFunction.GetLstRstTypesByCur((NaklGalsaRixType)iRSTType, isCurFirmJur, false)) 
                        {
                            if (sbRSTType.Length > 0)
                                sbRSTType.Append(", ");
                            sbRSTType.Append((int)type.RstType);
                        }
                                        
                        // Candidate registers are cards with the same period date, period type and
                        // organisation, a form in the fixed list, and an FJ1201501_MAIN row with
                        // one of the allowed types.
                        sbQuery.Append(@"select CRD.Code, RST.RSTTYPE 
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
                        sbQuery.Append(sbRSTType);
                        // A NULL HNP is compared as 1, so a register with no portion recorded
                        // matches portion 1. Cards with DELETED 1 or a non-zero MOVETYPE are
                        // skipped, and NULL in either column counts as not deleted and 0.
                        sbQuery.Append(" ) AND COALESCE(RST.HNP, 1) = :PORTIONRNN");
                        sbQuery.Append(" AND ( CRD.DELETED <> 1 or CRD.DELETED is null ) ");
                        sbQuery.Append(" AND COALESCE(CRD.MOVETYPE, 0) = 0 ");

                        cmdIsNakl.CommandText = sbQuery.ToString();
                        // Bound values come from the invoice card read above, so a matched
                        // register shares its period type, date and organisation.
                        cmdIsNakl.Parameters.AddWithValue("PerType", iPerType);
                        cmdIsNakl.Parameters.AddWithValue("PerDate", dtPerDate);
                        cmdIsNakl.Parameters.AddWithValue("IDORG", lIDOrg);
                        cmdIsNakl.Parameters.AddWithValue("PORTIONRNN", PortionRNN.PortionNum);

                        using (var drRst = cmdIsNakl.ExecuteReader())
                        {
                            // Only the first row is used. The query has no ORDER BY, so with
                            // several matching registers the database decides which one wins. The
                            // found register's RSTTYPE replaces iRSTType, so the checks below
                            // against 14 use the register's type.
                            if (drRst.Read()) 
                            {
                                if (!drRst.IsDBNull(0))
                                    rstCardCode = drRst.GetInt64(0);
                                if (!drRst.IsDBNull(1))
                                    iRSTType = drRst.GetInt32(1);
                            }
                        }
                    }
                }

                if (rstCardCode == 0) 
                { // Форма еще не создавалась - создаем.
                    // GetNaklRstFormCodeLast gives the register form code for the invoice type,
                    // period date and firm kind; it becomes the new document's FormCode.
                    var decRstFormCode = NaklFunction.GetNaklRstFormCodeLast((NaklGalsaRixType)iRSTType, dtPerDate, isCurFirmJur);
                    var docCrtParam = new DocCrtParam();
                    docCrtParam.FormCode = decRstFormCode;
                    docCrtParam.PerType = (EPeriodType)iPerType;
                    docCrtParam.PerDate = dtPerDate;
                    docCrtParam.IDOrg = lIDOrg;
                    docCrtParam.Flags = 1; // По умолчанию - все критерии.
                    docCrtParam.CtrlSum = -1;
                    var mgrRepData = new RepDataMgr();
                    // CreateDocument returns the new register card's code, which the main-row
                    // insert, the line numbering query and the row insert all use.
                    rstCardCode = mgrRepData.CreateDocument(docCrtParam);

                    // The newest register type for this invoice type and date replaces iRSTType,
                    // so the main row and the checks below against 14 use the new register's type.
                    iRSTType = (int)NaklFunction.GetLastRstType((NaklGalsaRixType)iRSTType, dtPerDate, isCurFirmJur).RstType;

                    using (var cmdLinkRSTType = DBConnect.CreateCommand(cn)) 
                    {
                        // Links the new card to its register type and portion, with RECNO 0 for
                        // the main row. The register lookup joins FJ1201501_MAIN, so without this
                        // row later calls would not find this register.
                        cmdLinkRSTType.CommandText = "INSERT INTO FJ1201501_MAIN (CARDCODE, RSTTYPE, RECNO, HNP) VALUES (:CARDCODE, :RSTTYPE, :RECNO, :HNP)";
                        cmdLinkRSTType.Parameters.AddWithValue("CARDCODE", rstCardCode);
                        cmdLinkRSTType.Parameters.AddWithValue("RSTTYPE", iRSTType);
                        cmdLinkRSTType.Parameters.AddWithValue("RECNO", 0);
                        cmdLinkRSTType.Parameters.AddWithValue("HNP", PortionRNN.PortionNum); 
                        cmdLinkRSTType.ExecuteNonQuery();
                    }
                }
                else 
                { // Форма уже создавалась - записываем лишь статус - "не отправлен по ТКС".
                    // An existing register only has its send status reset, through the INakl
                    // object from the environment. If no such object is registered, the reset is
                    // skipped and the row is still added.
                    var objNaklFuncs = MELVILIAEnvironment.GetObject<INakl>();
                    if (objNaklFuncs != null)
                        objNaklFuncs.ReSetSendStt(rstCardCode);
                }

                //Определяем максимальный номер накладной в форме.
                int nTab = iNaklType == 1 ? 2 : 1;
                // Finds the highest numeric line number in the target table: TAB2 for invoice type
                // 1, TAB1 otherwise. TRANSLATE drops digits, signs and dots and keeps spaces, then
                // TRIM removes the spaces, so only values made purely of those characters count;
                // '7' and ' 12 ' count, '12a' does not. Table and column names are concatenated
                // into the SQL, and only the card code is bound.
                var cmdMaxLineCode = new NpgsqlCommand(
                    "SELECT MAX(cast(" + (nTab == 2 ? "TAB2_A1" : "TAB1_A1") + " as numeric))" +
                    "    FROM " + (nTab == 2 ? "FJ1201501_TAB2" : "FJ1201501_TAB1") +
                    "    WHERE CARDCODE = :cardcode " +
                    "        AND LENGTH(TRIM(TRANSLATE(" +(nTab == 2 ? "TAB2_A1" : "TAB1_A1") + ", ' +-.0123456789',' '))) = 0", cn);

                cmdMaxLineCode.Parameters.AddWithValue("cardcode", rstCardCode);
                // NULL when the register has no numeric line yet; the inserts below then start
                // numbering at 1.
                var oMaxLineCode = cmdMaxLineCode.ExecuteScalar();
                cmdMaxLineCode.Dispose();

                // Stays 0 when no row is inserted, for example when iNaklType is neither 0 nor 1,
                // and in that case the invoice is not linked.
                Int64 lNewLineCode = 0;

                // Type 0 invoices go to the first table. The column list and the value list are
                // built in step, so position n in one matches position n in the other; any added
                // column needs both appends and a bound parameter.
                if (iNaklType == 0) 
                {
                    using (var insert = DBConnect.CreateCommand(cn))
                    {
                        var sbQuery = new StringBuilder();
                        var sbParamCols = new StringBuilder();
                        // Добавляем строку в форму ведомость / реестр.
                        sbQuery.Append("INSERT INTO FJ1201501_TAB1 (CARDCODE, NAKLCODE ");
                        sbParamCols.Append(":CARDCODE, :NAKLCODE");
                        insert.Parameters.AddWithValue("CARDCODE", rstCardCode);
                        insert.Parameters.AddWithValue("NAKLCODE", CardCode);

                        // The department is written only when given; a null or empty CurFirmDept
                        // leaves TAB1_DEPT out of the insert.
                        if (!string.IsNullOrEmpty(CurFirmDept))
                        {
                            sbQuery.Append(", TAB1_DEPT");
                            sbParamCols.Append(", :TAB1_DEPT");
                            insert.Parameters.AddWithValue("TAB1_DEPT", CurFirmDept);
                        }

                        sbQuery.Append(", TAB1_A1");
                        sbParamCols.Append(", :TAB1_A1");

                        sbQuery.Append(", RECNO");
                        sbParamCols.Append(", :RECNO");

                        // Line number and RECNO both get the maximum plus 1; lines '1', '2' and
                        // '10' give 11 for both, and an empty register gives 1.
                        if (oMaxLineCode != null && oMaxLineCode != DBNull.Value)
                        {
                            insert.Parameters.AddWithValue("TAB1_A1", Convert.ToInt64(oMaxLineCode) + 1);
                            insert.Parameters.AddWithValue("RECNO", Convert.ToInt64(oMaxLineCode) + 1);
                        }
                        else
                        {
                            insert.Parameters.AddWithValue("TAB1_A1", 1);
                            insert.Parameters.AddWithValue("RECNO", 1);
                        }
                        
                        sbQuery.Append(", NAKLTYPE");
                        sbParamCols.Append(", :NAKLTYPE");
                        // NAKLTYPE is 1 for forms IsPNForm accepts and 2 for all others.
                        if (NaklFunction.IsPNForm(iForm))
                        {
                            insert.Parameters.AddWithValue("NAKLTYPE", 1);
                            // For register types below 14, a fixed label is stored at insert; from
                            // type 14 on the column is omitted here.
                            if (iRSTType < 14)
                            {
                                sbQuery.Append(", TAB1_WMDTYPE_STR");
                                sbParamCols.Append(", :TAB1_WMDTYPE_STR");
                                insert.Parameters.AddWithValue("TAB1_WMDTYPE_STR", "ПН");
                            }
                        }
                        else
                        {
                            insert.Parameters.AddWithValue("NAKLTYPE", 2);
                            if (iRSTType < 14)
                            {
                                sbQuery.Append(", TAB1_WMDTYPE_STR");
                                sbParamCols.Append(", :TAB1_WMDTYPE_STR");
                                insert.Parameters.AddWithValue("TAB1_WMDTYPE_STR", "РК");

                                // Correction rows on register types below 14 get PKRED 13, the
                                // same default that several UpdateNakl correction mappings apply
                                // to a missing PKRED.
                                sbQuery.Append(", PKRED");
                                sbParamCols.Append(", :PKRED");
                                insert.Parameters.AddWithValue("PKRED", 13);
                            }
                        }


                        // Closes the column list, appends the values and returns the new row's
                        // CODE.
                        sbQuery.Append(") VALUES (");
                        sbQuery.Append(sbParamCols);
                        sbQuery.Append(") RETURNING CODE CODE");

                        // The value from RETURNING is read back through this output parameter
                        // named CODE. If no row was inserted or the value is NULL, lNewLineCode
                        // stays 0.
                        insert.Parameters.Add("CODE", NpgsqlTypes.NpgsqlDbType.Bigint).Direction = ParameterDirection.Output;
                        if (sbQuery.Length > 0) 
                        {
                            insert.CommandText = sbQuery.ToString();
                            if (insert.ExecuteNonQuery() > 0)
                            {
                                object oLineCode = insert.Parameters["CODE"].Value;
                                if (oLineCode != null && oLineCode != DBNull.Value)
                                    lNewLineCode = Convert.ToInt64(oLineCode);
                            }
                        }

                        sbQuery.Length = 0;
                        sbParamCols.Length = 0;
                    }
                }

                // Type 1 invoices go to the second table with the same numbering and label rules
                // but no department column. Correction rows on register types below 14 get PZOB 5
                // instead of PKRED 13, matching the PZOB default in UpdateNakl's correction
                // mappings.
                if (iNaklType == 1) 
                {
                    using (var insert = DBConnect.CreateCommand(cn)) 
                    {
                        var sbQuery = new StringBuilder();
                        var sbParamCols = new StringBuilder();
                        // Добавляем строку в форму ведомость / реестр.
                        sbQuery.Append("INSERT INTO FJ1201501_TAB2 (CARDCODE, NAKLCODE ");
                        sbParamCols.Append(":CARDCODE, :NAKLCODE");
                        insert.Parameters.AddWithValue("CARDCODE", rstCardCode);
                        insert.Parameters.AddWithValue("NAKLCODE", CardCode);

                        sbQuery.Append(", TAB2_A1");
                        sbParamCols.Append(", :TAB2_A1");

                        sbQuery.Append(", RECNO");
                        sbParamCols.Append(", :RECNO");

                        // Uses the same maximum-plus-1 rule as the first table, computed from
                        // TAB2_A1.
                        if (oMaxLineCode != null && oMaxLineCode != DBNull.Value)
                        {
                            insert.Parameters.AddWithValue("TAB2_A1", Convert.ToInt64(oMaxLineCode) + 1);
                            insert.Parameters.AddWithValue("RECNO", Convert.ToInt64(oMaxLineCode) + 1);
                        }
                        else
                        {
                            insert.Parameters.AddWithValue("TAB2_A1", 1);
                            insert.Parameters.AddWithValue("RECNO", 1);
                        }

                        sbQuery.Append(", NAKLTYPE");
                        sbParamCols.Append(", :NAKLTYPE");

                        if (NaklFunction.IsPNForm(iForm))
                        {
                            insert.Parameters.AddWithValue("NAKLTYPE", 1);
                            if (iRSTType < 14)
                            {
                                sbQuery.Append(", TAB2_WMDTYPE_STR");
                                sbParamCols.Append(", :TAB2_WMDTYPE_STR");
                                insert.Parameters.AddWithValue("TAB2_WMDTYPE_STR", "ПН");
                            }
                        }
                        else
                        {
                            insert.Parameters.AddWithValue("NAKLTYPE", 2);
                            if (iRSTType < 14)
                            {
                                sbQuery.Append(", TAB2_WMDTYPE_STR");
                                sbParamCols.Append(", :TAB2_WMDTYPE_STR");
                                insert.Parameters.AddWithValue("TAB2_WMDTYPE_STR", "РК");

                                sbQuery.Append(", PZOB");
                                sbParamCols.Append(", :PZOB");
                                insert.Parameters.AddWithValue("PZOB", 5);
                            }
                        }
                        
                        sbQuery.Append(") VALUES (");
                        sbQuery.Append(sbParamCols);
                        sbQuery.Append(") RETURNING CODE CODE");
                                                
                        insert.Parameters.Add("CODE", NpgsqlTypes.NpgsqlDbType.Bigint).Direction = ParameterDirection.Output;
                        if (sbQuery.Length > 0) 
                        {
                            insert.CommandText = sbQuery.ToString();
                            if (insert.ExecuteNonQuery() > 0)
                            {
                                object oLineCode = insert.Parameters["CODE"].Value;
                                if (oLineCode != null && oLineCode != DBNull.Value)
                                    lNewLineCode = Convert.ToInt64(oLineCode);
                            }
                        }

                        sbQuery.Length = 0;
                        sbParamCols.Length = 0;
                    }
                }

                // Связываем след. ПН и номер строки новой формы Ведомость - Реестр,
                // где она будет отображена
                if (lNewLineCode != 0) 
                {
                    // When a row was inserted, the invoice's main table, chosen by form, stores
                    // the row code in RSTCODE, linking the invoice to the register row that shows
                    // it. The table name is concatenated into the SQL, and both codes are bound.
                    string lsNaklFormName = NaklFunction.IsPNForm(iForm) ? "FJ1201002_MAIN" : "FJ1201202_MAIN";
                    cmdIsNakl = new NpgsqlCommand(
                    @"
                    UPDATE " + lsNaklFormName + @" NM SET RSTCODE = :RstLineCode 
                     WHERE NM.CARDCODE = :CardCode
                    ", cn);

                    cmdIsNakl.Parameters.AddWithValue("RstLineCode", lNewLineCode);
                    cmdIsNakl.Parameters.AddWithValue("CardCode", CardCode);

                    // Updates every main row of the card; the command is disposed right after.
                    cmdIsNakl.ExecuteNonQuery();
                    cmdIsNakl.Dispose();
                    cmdIsNakl = null;
                }
            }

            //Обновляю данные по сошедшемуся счету-фактуре. 
            var nErr = UpdateNakl(CardCode);

            // UpdateNakl runs after the connection above is disposed and copies the invoice
            // figures into the new row. Its 0 (no card, not an invoice form, or no main row) is
            // returned as is, and any other result becomes 1, so a row can already be inserted and
            // linked when 0 comes back.
            return nErr == 0 ? nErr : 1;
        }
    }
}
