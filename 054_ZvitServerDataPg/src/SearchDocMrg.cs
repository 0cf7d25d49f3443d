/*
 * Searches one organization's documents in PostgreSQL across three sources (FJ1201002_MAIN,
 * FJ1201202_MAIN and RDCARD, each joined to CARD) and either merges the matching rows into one
 * typed SearchDS table or adds up per-source row counts. Both public methods choose which sources
 * to query from the requested type codes and pass a column list to a per-source builder. Each
 * builder adds a WHERE condition only for a filter that was supplied, then hands its SQL to
 * RunSQL. RunSQL binds the same filters as named parameters and loads the result into the shared
 * _tatle field, so _tatle must be set before any builder runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

using ZvitServerData;
using ZvitData;
using ZvitInterface;

using Npgsql;

namespace ZvitServerDataPg
{
    /// <summary>
    /// Фрсмирование списка документов по запросу
    /// </summary>
    public class SearchDocMrg : ISearchDocData
    {
        /// <summary>
        /// Destination table for every RunSQL load during one public call. GetSearchDoc points it
        /// at the typed result table, and GetSearchDocCount points it at a plain table of count
        /// rows.
        /// </summary>
        private DataTable _tatle;

        /// <summary>
        /// Получить список документов
        /// </summary>
        /// <param name="idOrg">Номер налогоплательшика</param>
        /// <param name="dBeg">Начальная дата</param>
        /// <param name="dEnd">Конечная дата</param>
        /// <param name="PNAME">Наименоване партнера</param>
        /// <param name="EDRPOU">ЕДРПОУ</param>
        /// <param name="INN">ИНН</param>
        /// <param name="DOCNAME">Наименоване документа</param>
        /// <param name="uCmbDocTypes">Вид документа</param>
        /// <param name="NUM">Номер документа</param>
        /// <param name="DOCSUM">Сумма</param>
        /// <param name="INTRASH">В корзине</param>
        /// <param name="znak">Вызнак оперделения суммы документа</param>
        /// <param name="Route">Направление ( вхдной,... )</param>
        /// <returns></returns>
        public SearchDS.SearchDocDataTable GetSearchDoc(long idOrg, DateTime dBeg, DateTime dEnd,
                                                            string PNAME, string EDRPOU, string INN, string DOCNAME, List<int> uCmbDocTypes,
                                                            string NUM, decimal? DOCSUM, bool INTRASH, string znak, int? Route)
        {
            SearchDS.SearchDocDataTable reTbl = new SearchDS.SearchDocDataTable();
            _tatle = new DataTable();
            // _tatle and reTbl are now the same object, so rows that RunSQL loads from each source
            // end up in the returned table, matched to its columns by the SQL aliases.
            _tatle = reTbl;

            // Code 10100 selects the FJ1201002 source, and a first element of 0 means all sources.
            // The list must have at least one element, because uCmbDocTypes[0] is read here.
            if (uCmbDocTypes.Contains(10100) || uCmbDocTypes[0] == 0)
            {
                // Column aliases must match the SearchDocDataTable column names. INN and PNAME
                // come from N4/N3 when nakl_type is positive and from the FIRM_ columns otherwise,
                // and a null nakl_type counts as 0, which shows as incoming. The status text
                // prefers 'Корзина' for trashed cards, then a non-empty NAKLSTATUS name, then the
                // cardsendstt name.
                string colms =
                            @" case when C.INTRASH = 1 then 'Корзина' else case when ST.statusname <>'' then ST.statusname else STT.name end end as statusname,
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

                            FJ.EDR_POK as EDRPOU, (select name from HBSDOC where code = " + 10100.ToString() + ") as SDOCTYPE";

                GetFJ1201002(colms, idOrg, dBeg, dEnd, PNAME, EDRPOU, INN, DOCNAME, NUM, DOCSUM, INTRASH, znak, Route);
            }

            // Code 10101 selects the FJ1201202 source, and a leading 0 selects it as well.
            if (uCmbDocTypes.Contains(10101) || uCmbDocTypes[0] == 0)
            {
                // DOCSUM here is computed, and GetFJ1201202 repeats the same expression for its
                // sum filter, so both must change together. Unlike the 10100 list, this one has no
                // SEND_DPA_DATE or SEND_DPA_RN, so those columns stay empty for these rows.
                string colms =
                    @" case when C.INTRASH = 1 then 'Корзина' else case when ST.statusname <>'' then ST.statusname else STT.name end end as statusname,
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

                            FJ.EDR_POK as EDRPOU, (select name from HBSDOC where code = " + 10101.ToString() + ") as SDOCTYPE";

                GetFJ1201202(colms, idOrg, dBeg, dEnd, PNAME, EDRPOU, INN, DOCNAME, NUM, DOCSUM, INTRASH, znak, Route);

            }

            // Collects every code other than 0, 10100 and 10101 into a comma-separated list for
            // the RDCARD IN clause. For example, [10100, 5, 7] gives "5, 7".
            string hbsCodeList = "";
            foreach (int i in uCmbDocTypes)
            {
                if ( (i != 0) && (i != 10100) && (i != 10101) )
                {
                    if (hbsCodeList != "")
                    {
                        hbsCodeList += ", ";
                    }
                    hbsCodeList += i.ToString();
                }
            }

            // A leading 0 with no other codes leaves the list empty, and GetRDCARD then adds no
            // type restriction, so RDCARD rows of every type are returned.
            if (hbsCodeList != "" || uCmbDocTypes[0] == 0)
            {
                // RDCARD has no INN, so INN is returned as an empty string. When ROUTE is greater
                // than 1, the partner comes from the row itself. Otherwise the partner name is
                // looked up in HBPARTNER by PSNDEDRPOU, taking one match. A null ROUTE is treated
                // as incoming.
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
                                        else (SELECT HBPR.NAME FROM HBPARTNER HBPR WHERE HBPR.NUM = R.PSNDEDRPOU limit 1)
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

            return reTbl;
        }

        /// <summary>
        /// Получить количество
        /// </summary>
        /// <param name="idOrg">Номер налогоплательшика</param>
        /// <param name="dBeg">Начальная дата</param>
        /// <param name="dEnd">Конечная дата</param>
        /// <param name="PNAME">Наименоване партнера</param>
        /// <param name="EDRPOU">ЕДРПОУ</param>
        /// <param name="INN">ИНН</param>
        /// <param name="DOCNAME">Наименоване документа</param>
        /// <param name="uCmbDocTypes">Вид документа</param>
        /// <param name="NUM">Номер документа</param>
        /// <param name="DOCSUM">Сумма</param>
        /// <param name="INTRASH">В корзине</param>
        /// <param name="znak">Вызнак оперделения суммы документа</param>
        /// <param name="Route">Направление ( вхдной,... )</param>
        /// <returns></returns>
        public long GetSearchDocCount(long idOrg, DateTime dBeg, DateTime dEnd,
                                                            string PNAME, string EDRPOU, string INN, string DOCNAME, List<int> uCmbDocTypes,
                                                            string NUM, decimal? DOCSUM, bool INTRASH, string znak, int? Route)
        {
            // A plain table with no columns: the first count(*) load creates its single column,
            // and each later source that runs adds one more row.
            _tatle = new DataTable();
            int count = 0;

            // Source selection is the same as in GetSearchDoc, so the total counts the same rows
            // that a search with these arguments would return.
            if (uCmbDocTypes.Contains(10100) || uCmbDocTypes[0] == 0)
            {
                string colms =
                            @" count(*)";

                GetFJ1201002(colms, idOrg, dBeg, dEnd, PNAME, EDRPOU, INN, DOCNAME, NUM, DOCSUM, INTRASH, znak, Route);
            }

            if (uCmbDocTypes.Contains(10101) || uCmbDocTypes[0] == 0)
            {
                string colms =
                    @" count(*)";

                GetFJ1201202(colms, idOrg, dBeg, dEnd, PNAME, EDRPOU, INN, DOCNAME, NUM, DOCSUM, INTRASH, znak, Route);

            }

            string hbsCodeList = "";
            foreach (int i in uCmbDocTypes)
            {
                if ((i != 0) && (i != 10100) && (i != 10101))
                {
                    if (hbsCodeList != "")
                    {
                        hbsCodeList += ", ";
                    }
                    hbsCodeList += i.ToString();
                }
            }

            if (hbsCodeList != "" || uCmbDocTypes[0] == 0)
            {
                string colms = @" count(*)";

                GetRDCARD(colms, idOrg, dBeg, dEnd, PNAME, EDRPOU, INN, DOCNAME, NUM, DOCSUM, hbsCodeList, INTRASH, znak, Route);
            }


            // Adds one count row per source that ran. For example, per-source counts of 5, 2 and 7
            // give 14.
            foreach (DataRow row in _tatle.Rows)
            {
                   count += int.Parse(row[0].ToString());
            }
 
            return count;
        }

        /// <summary>
        /// Limits the sum comparison operator to a fixed set, because it is spliced into the SQL
        /// text rather than bound as a parameter.
        /// </summary>
        private static string SafeZnak(string znak)
        {
            // Null becomes empty, and surrounding spaces are removed, so " >= " is accepted as
            // ">=".
            string z = (znak ?? "").Trim();
            switch (z)
            {
                case "=":
                case "<":
                case ">":
                case "<=":
                case ">=":
                case "<>":
                case "!=":
                    return z;
                default:
                    // Null, empty or any unlisted text, such as "like", falls back to an equality
                    // comparison.
                    return "=";
            }
        }

        /// <summary>
        /// Each call opens its own connection and binds parameters under the same conditions the
        /// builders use to write the matching placeholders. Adding a placeholder in a builder
        /// without binding it here, or the reverse, breaks the query.
        /// </summary>
        private void RunSQL(string sqlText, long idOrg, DateTime dBeg, DateTime dEnd, string PNAME, string EDRPOU, string INN, string DOCNAME,
                                                                                                            string NUM, decimal? DOCSUM, bool INTRASH, int? Route)
        {

            using (NpgsqlConnection connect = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = connect.CreateCommand())
                {
                    cmd.CommandText = sqlText;

                    cmd.Parameters.AddWithValue("IDORG", idOrg);
                    cmd.Parameters.AddWithValue("DBEG", dBeg);
                    cmd.Parameters.AddWithValue("DEND", dEnd);

                    // The SQL tests C.INTRASH = 0 OR C.INTRASH = :INTRASH. With false only cards
                    // not in the trash match, and with true trashed and untrashed cards both
                    // match.
                    if (!INTRASH)
                    {
                        cmd.Parameters.AddWithValue("INTRASH", 0);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("INTRASH", 1); 
                    }

                    // Only string.Empty means "no filter" for the text arguments; the builders
                    // test the same condition.
                    if (PNAME != string.Empty)
                    {
                        string _pname = PNAME;
                        // The user wildcards * and ? become LIKE's % and _. The value is
                        // uppercased to match the upper() calls in the SQL and wrapped in % for a
                        // substring match, so "AB*1" becomes "%AB%1%".
                        _pname = _pname.Replace("*", "%");
                        _pname = _pname.Replace("?", "_");
                        _pname = ("%" + _pname.ToUpper() + "%");
                        cmd.Parameters.AddWithValue("PNAME", _pname);
                    }

                    if (EDRPOU != string.Empty)
                    {
                        string _edrpou = EDRPOU;
                        _edrpou = _edrpou.Replace("*", "%");
                        _edrpou = _edrpou.Replace("?", "_");
                        _edrpou = ("%" + _edrpou.ToUpper() + "%");
                        cmd.Parameters.AddWithValue("EDRPOU", _edrpou);
                    }

                    if (INN != string.Empty)
                    {
                        string _inn = INN;
                        _inn = _inn.Replace("*", "%");
                        _inn = _inn.Replace("?", "_");
                        _inn = ("%" + _inn.ToUpper() + "%");
                        cmd.Parameters.AddWithValue("INN", _inn);
                    }

                    if (DOCNAME != string.Empty)
                    {
                        string _docname = DOCNAME;
                        _docname = _docname.Replace("*", "%");
                        _docname = _docname.Replace("?", "_");
                        _docname = ("%" + _docname.ToUpper() + "%");
                        cmd.Parameters.AddWithValue("DOCNAME", _docname);
                    }

                    if (NUM != string.Empty)
                    {
                        string _num = NUM;
                        _num = _num.Replace("*", "%");
                        _num = _num.Replace("?", "_");
                        // NUM is not wrapped in %, so it must match the whole number unless the
                        // user adds wildcards. For example, "12*" becomes "12%" and matches
                        // numbers that start with 12.
                        _num = _num.ToUpper();
                        cmd.Parameters.AddWithValue("NUM", _num);
                    }

                    // Bound only when a sum filter was given. The comparison operator itself is
                    // already in the SQL text via SafeZnak.
                    if (DOCSUM != null)
                    {
                        cmd.Parameters.AddWithValue("DOCSUM", DOCSUM);
                    }

                    // Bound as the raw value. The FJ builders compare nakl_type with ROUTE − 1,
                    // while GetRDCARD compares ROUTE directly.
                    if (Route != null)
                    {
                        cmd.Parameters.AddWithValue("ROUTE", Route.Value);
                    }

                    using (NpgsqlDataReader reader = cmd.ExecuteReader())
                    {
                        // Load adds the reader's rows to whatever _tatle already holds, which is
                        // how the results of several sources accumulate in one table.
                        _tatle.Load(reader);
                    }
                } 
            } 
        }



        /// <summary>
        /// Builds the query for FJ1201002_MAIN. Trash, partner, INN and route conditions use the
        /// same nakl_type test as the column list, so filters and displayed values refer to the
        /// same fields.
        /// </summary>
        private void GetFJ1201002(string colms, long idOrg, DateTime dBeg, DateTime dEnd, string PNAME, string EDRPOU, string INN, string DOCNAME,
                                                            string NUM, decimal? DOCSUM, bool INTRASH, string znak, int? Route)
        {
            StringBuilder cmdSB = new StringBuilder();

            cmdSB.AppendLine(@" select ");
            cmdSB.AppendLine(colms);
            cmdSB.AppendLine(@" from FJ1201002_MAIN FJ");
            cmdSB.AppendLine(@" inner join CARD C on C.CODE = FJ.CARDCODE");
            cmdSB.AppendLine(@" left join  NAKLSTATUS ST on ST.code=FJ.send_dpa");
            cmdSB.AppendLine(@" left join  cardsendstt STT on STT.code=c.SENDSTT");
            cmdSB.AppendLine(@" where");
            cmdSB.AppendLine(@" C.IDORG = :IDORG and");
            // The date range includes DBEG and excludes DEND. Rows with no N11 date pass
            // regardless of the range.
            cmdSB.AppendLine(" ((FJ.N11 >= :DBEG and FJ.N11 < :DEND) OR FJ.N11 IS NULL)");
            cmdSB.AppendLine(@" and (C.INTRASH = 0 OR C.INTRASH = :INTRASH)");

            if (PNAME != string.Empty)
            {
                // The COALESCE tests split rows into nakl_type > 0 and ≤ 0, so each row is tested
                // against exactly one of N3 or FIRM_NAME.
                cmdSB.AppendLine("  and ( (COALESCE(FJ.nakl_type, 0) > 0   and upper(FJ.N3) like :PNAME) ");
                cmdSB.AppendLine("     or (COALESCE(FJ.nakl_type, 0) <= 0  and upper(FJ.FIRM_NAME) like :PNAME) )");
            }

            if (EDRPOU != string.Empty)
            {
                cmdSB.AppendLine("  and upper(FJ.EDR_POK) like :EDRPOU");
            }

            if (INN != string.Empty)
            {
                cmdSB.AppendLine("  and ( (COALESCE(FJ.nakl_type, 0) > 0  and upper(FJ.N4) like :INN)");
                cmdSB.AppendLine("     or (COALESCE(FJ.nakl_type, 0) <= 0 and upper(FJ.FIRM_INN) like :INN) )");
            }

            if (DOCNAME != string.Empty)
            {
                cmdSB.AppendLine("  and upper(C.DOCNAME) like :DOCNAME");
            }

            if (NUM != string.Empty)
            {
                cmdSB.AppendLine("  and upper(FJ.N2_1) like :NUM");
            }

            if (DOCSUM != null)
            {
                // The sum filter compares the same A7_11 column that is returned as DOCSUM.
                cmdSB.AppendLine("  and FJ.A7_11 " + SafeZnak(znak) + " :DOCSUM");
            }

            if (Route != null)
            {
                // Route 1 matches nakl_type 0 (shown as incoming), and Route 2 matches nakl_type
                // 1. A null nakl_type counts as 0.
                cmdSB.AppendLine("  and (COALESCE(FJ.nakl_type, 0) = ( :ROUTE - 1 ) ) ");
            }

            RunSQL(cmdSB.ToString(), idOrg, dBeg, dEnd, PNAME, EDRPOU, INN, DOCNAME, NUM, DOCSUM, INTRASH, Route);
        }

        /// <summary>
        /// Builds the query for FJ1201202_MAIN. It has the same shape as GetFJ1201002, but dates
        /// come from N12, numbers from N1, and the sum is computed.
        /// </summary>
        private void GetFJ1201202(string colms, long idOrg, DateTime dBeg, DateTime dEnd, string PNAME, string EDRPOU, string INN, string DOCNAME,
                                                    string NUM, decimal? DOCSUM, bool INTRASH, string znak, int? Route)
        {
            StringBuilder cmdSB = new StringBuilder();

            cmdSB.AppendLine(@" select ");
            cmdSB.AppendLine(colms);
            cmdSB.AppendLine(@" from FJ1201202_MAIN FJ");
            cmdSB.AppendLine(@" inner join CARD C on C.CODE = FJ.CARDCODE");
            cmdSB.AppendLine(@" left join  NAKLSTATUS ST on ST.code=FJ.send_dpa");
            cmdSB.AppendLine(@" left join  cardsendstt STT on STT.code=c.SENDSTT");
            cmdSB.AppendLine(@" where");
            cmdSB.AppendLine(@" C.IDORG = :IDORG and");
            // Same half-open date range as the other FJ source, with rows lacking N12 always
            // included.
            cmdSB.AppendLine(" ((FJ.N12 >= :DBEG and FJ.N12 < :DEND) OR FJ.N12 IS NULL)");
            cmdSB.AppendLine(" and (C.INTRASH =0 OR C.INTRASH = :INTRASH)");

            if (PNAME != string.Empty)
            {
                cmdSB.AppendLine("  and ( (COALESCE(FJ.nakl_type, 0) > 0   and  upper(FJ.N3) like :PNAME ) or");
                cmdSB.AppendLine("        (COALESCE(FJ.nakl_type, 0) <= 0  and  upper(FJ.FIRM_NAME) like :PNAME) )");
            }

            if (EDRPOU != string.Empty)
            {
                cmdSB.AppendLine("  and upper(FJ.EDR_POK) like :EDRPOU");
            }

            if (INN != string.Empty)
            {
                cmdSB.AppendLine("  and ( (COALESCE(FJ.nakl_type, 0) > 0  and upper(FJ.N4) like :INN)");
                cmdSB.AppendLine("     or (COALESCE(FJ.nakl_type, 0) <= 0 and upper(FJ.FIRM_INN) like :INN) )");
            }

            if (DOCNAME != string.Empty)
            {
                cmdSB.AppendLine("  and upper(C.DOCNAME) like :DOCNAME");
            }

            if (NUM != string.Empty)
            {
                cmdSB.AppendLine("  and upper(FJ.N1) like :NUM");
            }

            if (DOCSUM != null)
            {
                // Null parts count as 0, and a2_9 is replaced by a1_12 + a1_14 when it is null.
                // For example, A1_9=100, A1_10 null, A1_11=20, a2_9 null, a1_12=5 and a1_14 null
                // give 125.
                cmdSB.AppendLine("  and (coalesce(FJ.A1_9,0) + coalesce(FJ.A1_10,0) + coalesce(FJ.A1_11,0) + coalesce(FJ.a2_9, (coalesce(FJ.a1_12,0) +coalesce(FJ.a1_14,0)))) " + SafeZnak(znak) + "  :DOCSUM");
            }

            if (Route != null)
            {
                cmdSB.AppendLine("  and (COALESCE(FJ.nakl_type, 0) = ( :ROUTE - 1 ) ) ");
            }

            RunSQL(cmdSB.ToString(), idOrg, dBeg, dEnd, PNAME, EDRPOU, INN, DOCNAME, NUM, DOCSUM, INTRASH, Route);
        }

        /// <summary>
        /// Builds the query for RDCARD. Its types come from the hbsCodeList IN clause, and ROUTE is
        /// used directly instead of nakl_type.
        /// </summary>
        private void GetRDCARD(string colms, long idOrg, DateTime dBeg, DateTime dEnd, string PNAME, string EDRPOU, string INN, string DOCNAME,
                                        string NUM, decimal? DOCSUM, string hbsCodeList, bool INTRASH, string znak, int? Route)
        {
            StringBuilder cmdSB = new StringBuilder();

            cmdSB.AppendLine(@" select ");
            cmdSB.AppendLine(colms);
            cmdSB.AppendLine(@" from RDCARD R");
            cmdSB.AppendLine(@" inner join CARD C on C.CODE = R.CARDCODE");
            // An inner join, so RDCARD rows whose SDOCTYPE has no hbsdoc entry are never returned;
            // it also supplies the type name column.
            cmdSB.AppendLine(@" inner join hbsdoc hb on hb.CODE = R.SDOCTYPE");
            cmdSB.AppendLine(@" left join  cardsendstt STT on STT.code=c.SENDSTT");
            cmdSB.AppendLine(@" where");
            cmdSB.AppendLine(@" C.IDORG = :IDORG and");
            // Unlike the FJ sources, rows with a null DOCDATE fail this range and are excluded.
            cmdSB.AppendLine(" R.DOCDATE >= :DBEG");
            cmdSB.AppendLine(" and R.DOCDATE < :DEND");
            // Rows pass only when ISLASTVER is null or positive, so rows with 0 or a negative
            // value are left out.
            cmdSB.AppendLine(" and (R.ISLASTVER IS NULL or R.ISLASTVER > 0)");

            if (hbsCodeList != "")
            {
                // The list is built only from int values, so the inlined text holds only digits
                // and ", ".
                cmdSB.AppendLine(@" and hb.CODE in (" + hbsCodeList + ")");
            }

            cmdSB.AppendLine(@" and (C.INTRASH =0 OR C.INTRASH = :INTRASH)");

            if (PNAME != string.Empty)
            {
                cmdSB.AppendLine("  and ((R.ROUTE > 1  and upper(R.PNAME) like :PNAME)");
                // Incoming rows, including those with a null ROUTE, match on the HBPARTNER name
                // found by PSNDEDRPOU. This is the same lookup that fills the PNAME column.
                cmdSB.AppendLine("    or (COALESCE(R.ROUTE, 1) <= 1 and (SELECT upper(HBPR.NAME) FROM HBPARTNER HBPR WHERE HBPR.NUM = R.PSNDEDRPOU limit 1) like :PNAME))");
            }

            if (EDRPOU != string.Empty)
            {
                // The EDRPOU filter checks PEDRPOU or PSNDEDRPOU, following the same ROUTE split
                // as the EDRPOU column.
                cmdSB.AppendLine("  and ((R.ROUTE > 1 and upper(R.PEDRPOU) like :EDRPOU)");
                cmdSB.AppendLine("     or (COALESCE(R.ROUTE, 1) <= 1 and upper(R.PSNDEDRPOU) like :EDRPOU))");
            }

            if (DOCNAME != string.Empty)
            {
                cmdSB.AppendLine("  and upper(C.DOCNAME) like :DOCNAME");
            }

            if (NUM != string.Empty)
            {
                cmdSB.AppendLine("  and upper(R.NUM) like :NUM");
            }

            if (DOCSUM != null)
            {
                cmdSB.AppendLine("  and R.DOCSUM " + SafeZnak(znak) + " :DOCSUM");
            }

            if (INN != string.Empty)
            {
                // A bound non-null value never differs from itself, so a non-empty INN filter
                // returns no RDCARD rows. The placeholder also uses the INN parameter that RunSQL
                // binds.
                cmdSB.AppendLine("  and :INN <> :INN");
            }

            if (Route != null)
            {
                // Unlike the FJ sources, there is no −1 offset here: Route 1 matches rows whose
                // ROUTE is 1 or null.
                cmdSB.AppendLine("  and (COALESCE(R.ROUTE, 1) = :ROUTE ) ");
            }

            RunSQL(cmdSB.ToString(), idOrg, dBeg, dEnd, PNAME, EDRPOU, INN, DOCNAME, NUM, DOCSUM, INTRASH, Route);
        }
    }
}
