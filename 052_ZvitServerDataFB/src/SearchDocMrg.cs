/*
 * Searches one organisation's documents across three Firebird sources: the FJ1201002_MAIN and
 * FJ1201202_MAIN tables and the RDCARD table, each joined to CARD. GetSearchDoc and
 * GetSearchDocCount pick the sources from the requested type codes and pass the same filters to a
 * per-source builder. Each builder appends only the WHERE clauses whose filter is set, then hands
 * the text to RunSQL. RunSQL binds the matching parameters and loads the reader into the shared
 * _tatle field. Rows therefore accumulate source by source into one table, which holds either
 * result rows or one count row per source.
 */
using static ZvitData.SearchDS;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using ZvitServerData;

namespace ZvitServerDataFB
{
    /// <summary>
    /// Implements ISearchDocData; every query of one call writes into the instance field _tatle, so
    /// calls on one instance must not overlap.
    /// </summary>
    public class SearchDocMrg : ISearchDocData
    {
        /// <summary>
        /// Target table for RunSQL: the typed result table during GetSearchDoc, a fresh untyped
        /// scratch table during GetSearchDocCount.
        /// </summary>
        DataTable _tatle;

        /// <summary>
        /// uCmbDocTypes must hold at least one entry, because index 0 is read. A first entry of 0
        /// means all types. PNAME, EDRPOU, INN, DOCNAME and NUM use empty strings, not null, for
        /// unused filters: null passes the != string.Empty checks and reaches Replace.
        /// </summary>
        public SearchDocDataTable GetSearchDoc(long idOrg, DateTime dBeg, DateTime dEnd, string  PNAME ,
                    string EDRPOU, string INN, string DOCNAME, List<int> uCmbDocTypes, string NUM, decimal? DOCSUM, bool INTRASH, string znak, int? Route)
        {
            SearchDocDataTable res = new SearchDocDataTable();
            _tatle = new DataTable();
            // Pointing _tatle at res makes every RunSQL load append straight into the returned
            // table, so the three sources' rows end up together in the order 10100, 10101, other
            // types.
            _tatle = res;

            // Code 10100 selects the FJ1201002_MAIN source; a leading 0 selects it too.
            if (uCmbDocTypes.Contains(10100) || uCmbDocTypes[0] == 0)
            {
                // Aliases must match the columns of SearchDocDataTable so Load lines the sources
                // up. The status is the trash label for trashed cards, else the NAKLSTATUS name
                // when not empty, else the cardsendstt name. A positive nakl_type swaps in the
                // N3/N4 name and INN instead of the firm's and labels the row outgoing.
                string colms = @" case when C.INTRASH = 1 then 'Корзина' else case when ST.statusname <>'' then ST.statusname else STT.name end end as statusname,
                            FJ.CARDCODE,
                            FJ.N11 as DOCDATE,
                            FJ.N2_1 as NUM,
                            FJ.A7_11 as DOCSUM,
                            C.DOCNAME,
                            case when COALESCE(FJ.nakl_type, 0) > 0
                              then FJ.N4
                              else FJ.FIRM_INN
                            end as INN,
                            case when COALESCE(FJ.nakl_type, 0) > 0
                              then  FJ.N3
                              else  FJ.FIRM_NAME
                            end as PNAME,

                            case when COALESCE(FJ.nakl_type, 0) = 0
                              then 'Вхідний' 
                              else 'Вихідний'
                            end as ROUTE,

                            SEND_DPA_DATE,
                            SEND_DPA_RN,

                            FJ.EDR_POK as EDRPOU, (select name from HBSDOC where code = " + 10100 + ") as SDOCTYPE";

                // colms is placed verbatim between select and from, so the same builder serves
                // both the row query here and the count(*) query in GetSearchDocCount.
                GetFJ1201002(colms, idOrg, dBeg, dEnd, PNAME, EDRPOU, INN, DOCNAME, NUM, DOCSUM, INTRASH, znak, Route);
            }

            if (uCmbDocTypes.Contains(10101) || uCmbDocTypes[0] == 0)
            {
                // Same shape as the 10100 list, but the date and number come from N12 and N1, and
                // there are no SEND_DPA columns. DOCSUM is derived: with A1_9=100, A1_10 null,
                // A1_11=20, a2_9 null, a1_12=5 and a1_14 null, the sum is 100+0+20+(5+0)=125.
                string colms = @" case when C.INTRASH = 1 then 'Корзина' else case when ST.statusname <>'' then ST.statusname else STT.name end end as statusname,
                            FJ.CARDCODE,
                            FJ.N12 as DOCDATE, 
                            FJ.N1 as NUM, 
                            (coalesce(FJ.A1_9,0) + coalesce(FJ.A1_10,0) + coalesce(FJ.A1_11,0) + coalesce(FJ.a2_9, (coalesce(FJ.a1_12,0) +coalesce(FJ.a1_14,0)))) as DOCSUM,
                            C.DOCNAME,
                            case when COALESCE(FJ.nakl_type, 0) > 0
                              then FJ.N4
                              else FJ.FIRM_INN
                            end as INN,
                            case when COALESCE(FJ.nakl_type, 0) > 0
                              then  FJ.N3
                              else  FJ.FIRM_NAME
                            end as PNAME, 

                            case when COALESCE(FJ.nakl_type, 0) = 0
                              then 'Вхідний' 
                              else 'Вихідний'
                            end as ROUTE,

                            FJ.EDR_POK as EDRPOU, (select name from HBSDOC where code = " + 10101 + ") as SDOCTYPE";

                GetFJ1201202(colms, idOrg, dBeg, dEnd, PNAME, EDRPOU, INN, DOCNAME, NUM, DOCSUM, INTRASH, znak, Route);
            }

            // Builds the IN list for RDCARD from every code other than 0, 10100 and 10101. For
            // example, [0, 10100, 205, 310] gives "205, 310".
            string hbsCodeList = "";
            foreach (int code in uCmbDocTypes)
            {
                if(code == 0)
                    continue;
                if(code == 10100 || code == 10101)
                    continue;

                if(hbsCodeList != "")
                    hbsCodeList = hbsCodeList + ", ";
                hbsCodeList = hbsCodeList + code.ToString();
            }

            // RDCARD is queried when other codes were asked for, or when the list starts with 0.
            // With only [0], the list is empty and GetRDCARD adds no type filter, so every type is
            // returned.
            if (hbsCodeList != "" || uCmbDocTypes[0] == 0)
            {
                // RDCARD's status has no NAKLSTATUS step. INN is always empty. For ROUTE greater
                // than 1 the partner columns come from the row itself. Otherwise, including a null
                // ROUTE, the code is the sender's PSNDEDRPOU and the name is looked up in
                // HBPARTNER by that code.
                string colms = @" case when C.INTRASH = 1 then 'Корзина' else STT.name end as statusname,
                    R.CARDCODE,
                    R.DOCDATE,
                    R.NUM, 
                    case when R.ROUTE > 1
                        then R.PEDRPOU
                        else R.PSNDEDRPOU
                    end as EDRPOU,
                    ''as INN,
                    case when R.ROUTE > 1
                        then R.PNAME
                        else (SELECT FIRST 1 HBPR.NAME FROM HBPARTNER HBPR WHERE HBPR.NUM = R.PSNDEDRPOU)
                    end as PNAME, 

                    case when COALESCE(R.ROUTE, 1) = 1
                        then 'Вхідний' 
                        else 'Вихідний'
                    end as ROUTE,

                    R.DOCSUM,
                    hb.name as SDOCTYPE,
                    C.DOCNAME";

                GetRDCARD(colms, idOrg, dBeg, dEnd, PNAME, EDRPOU, INN, DOCNAME, NUM, DOCSUM, hbsCodeList, INTRASH, znak, Route);
            }


            return res;
        }

        /// <summary>
        /// Runs the same source selection as GetSearchDoc with count(*) as the column list. Each
        /// query that runs adds one row to _tatle, so with all three sources it holds three rows,
        /// such as 3, 5 and 0, summed to 8.
        /// </summary>
        public long GetSearchDocCount(long idOrg, DateTime dBeg, DateTime dEnd, string PNAME,
                    string EDRPOU, string INN, string DOCNAME, List<int> uCmbDocTypes, string NUM, decimal? DOCSUM, bool INTRASH, string znak, int? Route)
        {
            // A fresh schema-less table: the first count query's reader defines its column, and
            // later loads append rows under it.
            _tatle = new DataTable();
            int cnt = 0;

            if (uCmbDocTypes.Contains(10100) || uCmbDocTypes[0] == 0)
            {
                string colms = " count(*)";
                GetFJ1201002(colms, idOrg, dBeg, dEnd, PNAME, EDRPOU, INN, DOCNAME, NUM, DOCSUM, INTRASH, znak, Route);
            }

            if (uCmbDocTypes.Contains(10101) || uCmbDocTypes[0] == 0)
            {
                string colms = " count(*)";
                GetFJ1201202(colms, idOrg, dBeg, dEnd, PNAME, EDRPOU, INN, DOCNAME, NUM, DOCSUM, INTRASH, znak, Route);
            }

            string hbsCodeList = "";
            foreach (int code in uCmbDocTypes)
            {
                if (code == 0)
                    continue;
                if (code == 10100 || code == 10101)
                    continue;

                if (hbsCodeList != "")
                    hbsCodeList = hbsCodeList + ", ";
                hbsCodeList = hbsCodeList + code.ToString();
            }

            if (hbsCodeList != "" || uCmbDocTypes[0] == 0)
            {
                string colms = " count(*)";
                GetRDCARD(colms, idOrg, dBeg, dEnd, PNAME, EDRPOU, INN, DOCNAME, NUM, DOCSUM, hbsCodeList, INTRASH, znak, Route);
            }

            // row[0] is the count of the source that produced the row; it is added in an int
            // before being returned as long.
            foreach (DataRow row in _tatle.Rows)
            {
                cnt += int.Parse(row[0].ToString());
            }

            return cnt;
        }

        /// <summary>
        /// The comparison operator is spliced into SQL text, so only these seven operators pass
        /// through after trimming. Null, empty or any other text becomes "=". For example, " &gt;=
        /// " gives "&gt;=" and "like" gives "=".
        /// </summary>
        private static string SafeZnak(string znak)
        {
            string value = (znak ?? "").Trim();
            switch (value)
            {
                case "=":
                case "<":
                case ">":
                case "<=":
                case ">=":
                case "<>":
                case "!=":
                    return value;
                default:
                    return "=";
            }
        }

        /// <summary>
        /// Each parameter below is added only when the matching filter is set, mirroring the
        /// conditions the builders append. IDORG, DBEG, DEND and INTRASH are always bound, because
        /// every builder's base WHERE uses them.
        /// </summary>
        private void RunSQL(string sqlText, long idOrg, DateTime dBeg, DateTime dEnd, string PNAME, 
            string EDRPOU, string INN, string DOCNAME, string NUM, decimal? DOCSUM, bool INTRASH, int? Route)
        {
            using (FbConnection con = DBConnect.NewConnect())
            {
                using (FbCommand comm = con.CreateCommand())
                {
                    comm.CommandText = sqlText;
                    comm.Parameters.AddWithValue("IDORG", idOrg);
                    comm.Parameters.AddWithValue("DBEG", dBeg);
                    comm.Parameters.AddWithValue("DEND", dEnd);
                    // With the condition "C.INTRASH = 0 OR C.INTRASH = @INTRASH", binding 0 shows
                    // only non-trashed cards, while 1 shows both trashed and non-trashed.
                    if (!INTRASH)
                    {
                        comm.Parameters.AddWithValue("INTRASH", 0);
                    }
                    else
                    {
                        comm.Parameters.AddWithValue("INTRASH", 1);
                    }

                    // User wildcards * and ? become SQL % and _. The value is uppercased to match
                    // the upper() columns and wrapped in % for a contains match, so "ab*c" becomes
                    // "%AB%C%".
                    if (PNAME != string.Empty)
                    {
                        string pname = PNAME;
                        pname = pname.Replace("*", "%");
                        pname = pname.Replace("?", "_");
                        pname = "%" + pname.ToUpper() + "%";

                        comm.Parameters.AddWithValue("PNAME", pname);
                    }

                    if (EDRPOU != string.Empty)
                    {
                        string edrpou = EDRPOU;
                        edrpou = edrpou.Replace("*", "%");
                        edrpou = edrpou.Replace("?", "_");
                        // Short codes of up to eight characters are wrapped for a contains match:
                        // "1234" becomes "%1234%". Longer input is used as-is, so "1234567890"
                        // must match the whole value, apart from any wildcards.
                        if (edrpou.Length <= 8)
                        {
                            edrpou = "%" + edrpou.ToUpper() + "%";
                        }
                        comm.Parameters.AddWithValue("EDRPOU", edrpou);
                    }

                    if (INN != string.Empty)
                    {
                        string inn = INN;
                        inn = inn.Replace("*", "%");
                        inn = inn.Replace("?", "_");
                        inn = "%" + inn.ToUpper() + "%";
                        comm.Parameters.AddWithValue("INN", inn);
                    }

                    if (DOCNAME != string.Empty)
                    {
                        string docname = DOCNAME;
                        docname = docname.Replace("*", "%");
                        docname = docname.Replace("?", "_");
                        docname = "%" + docname.ToUpper() + "%";

                        comm.Parameters.AddWithValue("DOCNAME", docname);
                    }

                    // NUM is not wrapped in %, so the number must match whole unless the user adds
                    // wildcards. For example, "12*" becomes "12%" and matches numbers starting
                    // with 12.
                    if (NUM != string.Empty)
                    {
                        string num = NUM;
                        num = num.Replace("*", "%");
                        num = num.Replace("?", "_");
                        num = num.ToUpper() ?? "";

                        comm.Parameters.AddWithValue("NUM", num);
                    }

                    if (DOCSUM.HasValue)
                    {
                        comm.Parameters.AddWithValue("DOCSUM", DOCSUM);
                    }

                    if (Route.HasValue)
                    {
                        comm.Parameters.AddWithValue("ROUTE", Route.Value);
                    }

                    // Load merges rows into _tatle by column name, appending to whatever earlier
                    // sources already loaded.
                    using (FbDataReader reader = comm.ExecuteReader())
                    {
                        _tatle.Load(reader);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the FJ1201002_MAIN query: the organisation, N11 date range, trash rule and each
        /// set filter are joined with "and". The date range is half-open, so dEnd itself is
        /// excluded.
        /// </summary>
        private void GetFJ1201002(string colms, long idOrg, DateTime dBeg, DateTime dEnd, string PNAME,
            string EDRPOU, string INN, string DOCNAME, string NUM, decimal? DOCSUM, bool INTRASH, string znak, int? Route)
        {
            StringBuilder sqlText = new StringBuilder();
            sqlText.AppendLine(" select ");
            sqlText.AppendLine(colms);
            sqlText.AppendLine(" from FJ1201002_MAIN FJ");
            sqlText.AppendLine(" inner join CARD C on C.CODE = FJ.CARDCODE");
            sqlText.AppendLine(" left join  NAKLSTATUS ST on ST.code=FJ.send_dpa");
            sqlText.AppendLine(" left join  cardsendstt STT on STT.code=c.SENDSTT");
            sqlText.AppendLine(" where");
            sqlText.AppendLine(" C.IDORG = @IDORG and");
            // Rows whose N11 is null pass the date filter whatever range is given.
            sqlText.AppendLine(" ((FJ.N11 >= @DBEG and FJ.N11 < @DEND) OR FJ.N11 IS NULL)"); // OR need to search double doc index
            sqlText.AppendLine(" and (C.INTRASH = 0 OR C.INTRASH = @INTRASH)");

            if (PNAME != string.Empty)
            {
                // Party name filter follows the same split as the PNAME column: N3 when nakl_type
                // is positive, otherwise FIRM_NAME, with null nakl_type counted as 0.
                sqlText.AppendLine("  and ( (COALESCE(FJ.nakl_type, 0) > 0   and upper(FJ.N3) like @PNAME) "); //вихідна накладна
                sqlText.AppendLine("     or (COALESCE(FJ.nakl_type, 0) <= 0  and upper(FJ.FIRM_NAME) like @PNAME) )"); //вхідна накладна
            }

            if (EDRPOU != string.Empty)
            {
                sqlText.AppendLine("  and upper(FJ.EDR_POK) like @EDRPOU");
            }

            if (INN != string.Empty)
            {
                sqlText.AppendLine("  and ( (COALESCE(FJ.nakl_type, 0) > 0  and upper(FJ.N4) like @INN)"); //вихідна накладна
                sqlText.AppendLine("     or (COALESCE(FJ.nakl_type, 0) <= 0 and upper(FJ.FIRM_INN) like @INN) )"); //вхідна накладна
            }

            if (DOCNAME != string.Empty)
            {
                sqlText.AppendLine("  and upper(C.DOCNAME) like @DOCNAME");
            }

            if (NUM != string.Empty)
            {
                sqlText.AppendLine("  and upper(FJ.N2_1) like @NUM");
            }

            if (DOCSUM.HasValue)
            {
                // The document sum filter compares the raw A7_11 column, the same value shown as
                // DOCSUM.
                sqlText.AppendLine("  and FJ.A7_11 " + SafeZnak(znak) + " @DOCSUM");
            }

            if (Route.HasValue)
            {
                // Route values are offset by one from nakl_type: Route 1 matches nakl_type 0 or
                // null (labelled incoming), and Route 2 matches nakl_type 1 (outgoing).
                sqlText.AppendLine("  and (COALESCE(FJ.nakl_type, 0) = ( @ROUTE - 1 ))");
            }

            RunSQL(sqlText.ToString(), idOrg, dBeg, dEnd, PNAME, EDRPOU, INN, DOCNAME, NUM, DOCSUM, INTRASH, Route);
        }

        /// <summary>
        /// Same structure as GetFJ1201002, over FJ1201202_MAIN, with N12 as the date and N1 as the
        /// number.
        /// </summary>
        private void GetFJ1201202(string colms, long idOrg, DateTime dBeg, DateTime dEnd, string PNAME,
            string EDRPOU, string INN, string DOCNAME, string NUM, decimal? DOCSUM, bool INTRASH, string znak, int? Route)
        {
            StringBuilder sqlText = new StringBuilder();
            sqlText.AppendLine(" select ");
            sqlText.AppendLine(colms);
            sqlText.AppendLine(" from FJ1201202_MAIN FJ");
            sqlText.AppendLine(" inner join CARD C on C.CODE = FJ.CARDCODE");
            sqlText.AppendLine(" left join  NAKLSTATUS ST on ST.code=FJ.send_dpa");
            sqlText.AppendLine(" left join  cardsendstt STT on STT.code=c.SENDSTT");
            sqlText.AppendLine(" where");
            sqlText.AppendLine(" C.IDORG = @IDORG and");
            sqlText.AppendLine(" ((FJ.N12 >= @DBEG and FJ.N12 < @DEND) OR FJ.N12 IS NULL)");// OR need to search double doc index
            sqlText.AppendLine(" and (C.INTRASH =0 OR C.INTRASH = @INTRASH)");

            if (PNAME != string.Empty)
            {
                sqlText.AppendLine("  and ( (COALESCE(FJ.nakl_type, 0) > 0   and  upper(FJ.N3) like @PNAME ) or");
                sqlText.AppendLine("        (COALESCE(FJ.nakl_type, 0) <= 0  and  upper(FJ.FIRM_NAME) like @PNAME) )");
            }

            if (EDRPOU != string.Empty)
            {
                sqlText.AppendLine("  and upper(FJ.EDR_POK) like @EDRPOU");
            }

            if (INN != string.Empty)
            {
                sqlText.AppendLine("  and ( (COALESCE(FJ.nakl_type, 0) > 0  and upper(FJ.N4) like @INN)");
                sqlText.AppendLine("     or (COALESCE(FJ.nakl_type, 0) <= 0 and upper(FJ.FIRM_INN) like @INN) )");
            }

            if (DOCNAME != string.Empty)
            {
                sqlText.AppendLine("  and upper(C.DOCNAME) like @DOCNAME");
            }

            if (NUM != string.Empty)
            {
                sqlText.AppendLine("  and upper(FJ.N1) like @NUM");
            }

            if (DOCSUM.HasValue)
            {
                // Repeats the derived DOCSUM expression from the column list, so the filter
                // compares exactly the value shown to the user.
                sqlText.AppendLine("  and (coalesce(FJ.A1_9,0) + coalesce(FJ.A1_10,0) + coalesce(FJ.A1_11,0) + coalesce(FJ.a2_9, (coalesce(FJ.a1_12,0) +coalesce(FJ.a1_14,0)))) " + SafeZnak(znak) + "  @DOCSUM");
            }

            if (Route.HasValue)
            {
                sqlText.AppendLine("  and (COALESCE(FJ.nakl_type, 0) = ( @ROUTE - 1 ))");
            }

            RunSQL(sqlText.ToString(), idOrg, dBeg, dEnd, PNAME, EDRPOU, INN, DOCNAME, NUM, DOCSUM, INTRASH, Route);
        }

        /// <summary>
        /// Builds the RDCARD query. Unlike the FJ sources, it joins hbsdoc for the type name, has
        /// no null-date clause, and can be limited to the codes in hbsCodeList.
        /// </summary>
        private void GetRDCARD(string colms, long idOrg, DateTime dBeg, DateTime dEnd, string PNAME,
            string EDRPOU, string INN, string DOCNAME, string NUM, decimal? DOCSUM, string hbsCodeList, bool INTRASH, string znak, int? Route)
        {
            StringBuilder sqlText = new StringBuilder();
            sqlText.AppendLine(" select ");
            sqlText.AppendLine(colms);
            sqlText.AppendLine(" from RDCARD R");
            sqlText.AppendLine(" inner join CARD C on C.CODE = R.CARDCODE");
            sqlText.AppendLine(" inner join hbsdoc hb on hb.CODE = R.SDOCTYPE");
            sqlText.AppendLine(" left join  cardsendstt STT on STT.code=c.SENDSTT");
            sqlText.AppendLine(" where");
            sqlText.AppendLine(" C.IDORG = @IDORG and");
            // The half-open date range has no IS NULL alternative, so RDCARD rows without DOCDATE
            // never appear.
            sqlText.AppendLine(" R.DOCDATE >= @DBEG");
            sqlText.AppendLine(" and R.DOCDATE < @DEND");
            // Keeps rows whose ISLASTVER is null or positive, leaving out rows marked with 0 or
            // less.
            sqlText.AppendLine(@" and (R.ISLASTVER IS NULL or R.ISLASTVER > 0)");

            if (hbsCodeList != "")
            {
                // hbsCodeList is a comma-joined list of ints built by the callers and goes into
                // the SQL text directly.
                sqlText.AppendLine(" and hb.CODE in (" + hbsCodeList + ")");
            }

            sqlText.AppendLine(" and (C.INTRASH =0 OR C.INTRASH = @INTRASH)");


            if (PNAME != string.Empty)
            {
                // Mirrors the PNAME column: R.PNAME is matched when ROUTE is greater than 1,
                // otherwise the HBPARTNER name found by PSNDEDRPOU. A null ROUTE counts as 1.
                sqlText.AppendLine("  and ((R.ROUTE > 1  and upper(R.PNAME) like @PNAME)");
                sqlText.AppendLine("    or (COALESCE(R.ROUTE, 1) <= 1 and (SELECT FIRST 1 upper(HBPR.NAME) FROM HBPARTNER HBPR WHERE HBPR.NUM = R.PSNDEDRPOU) like @PNAME))");
            }

            if (EDRPOU != string.Empty)
            {
                sqlText.AppendLine("  and ((R.ROUTE > 1 and upper(R.PEDRPOU) like @EDRPOU)");
                sqlText.AppendLine("     or (COALESCE(R.ROUTE, 1) <= 1 and upper(R.PSNDEDRPOU) like @EDRPOU))");
            }

            if (DOCNAME != string.Empty)
            {
                sqlText.AppendLine("  and upper(C.DOCNAME) like @DOCNAME");
            }

            if (NUM != string.Empty)
            {
                sqlText.AppendLine("  and upper(R.NUM) like @NUM");
            }

            if (DOCSUM.HasValue)
            {
                sqlText.AppendLine("  and R.DOCSUM " + SafeZnak(znak) + " @DOCSUM");
            }

            if (INN != string.Empty)
            {
                // RDCARD has no INN column, so an INN filter makes this condition false and the
                // source contributes no rows or a zero count.
                sqlText.AppendLine("  and 1=2 -- @INN");
            }

            if (Route.HasValue)
            {
                // RDCARD's ROUTE is compared directly, with null taken as 1, unlike the FJ
                // sources' offset nakl_type. Route 1 therefore means incoming here too.
                sqlText.AppendLine("  and (COALESCE(R.ROUTE, 1) = @ROUTE ) ");
            }

            RunSQL(sqlText.ToString(), idOrg, dBeg, dEnd, PNAME, EDRPOU, INN, DOCNAME, NUM, DOCSUM, INTRASH, Route);
        }
    }
}
