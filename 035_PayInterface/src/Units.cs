/*
 * Keeps in-memory tables of several kinds of payroll records (charges, deductions, fund
 * participation, seniority, indexation, privileges and insurance categories, as the field comments
 * name them). Each table is keyed by the record's CODE, and most kinds also have a second index
 * from person id and type code to that record code. SetTable empties one table and refills it row
 * by row through the matching SetX method, which adds the item and registers it in the index
 * through setCD. Lookups use getCD to turn a person and type code into a record code and then read
 * the table, and removals clear both table and index.
 */
using static PayData.LicSchet;
using System;
using System.Collections.Generic;
using System.Data;

namespace PayInterface
{
    namespace Units
    {
        /// <summary>
        /// Every table and index is a dictionary created once in the constructor. The table
        /// properties have private setters, so callers can change contents but cannot replace those
        /// dictionaries.
        /// </summary>
        [Serializable()]
        public class Units
        {
            /// <summary>
            /// Keyed by record CODE, as SetCharge adds it; that same code is the value stored in
            /// ChargeNdx.
            /// </summary>
            private Dictionary<int, LicChargeItem> tabLicCharge; // начисления
            private Dictionary<int, LicDeducateItem> tabLicDeducate; // удержания
            /// <summary>
            /// Indexed in FundNdx by the fund type code CDFD, which is what GetFund is called with.
            /// </summary>
            private Dictionary<int, LicFundItem> tabLicFunds; // участие в фондах
            /// <summary>
            /// Indexed in SeniorityNdx by CD_SENIORITY, so GetSeniority is called with that type
            /// code, not a record code.
            /// </summary>
            private Dictionary<int, LicSeniorityItem> tabLicSeniority; // стаж трудовой
            /// <summary>
            /// Indexation items have no secondary index, because getNdx returns null for INDPRICES;
            /// lookups here scan the table or use the record code directly.
            /// </summary>
            private Dictionary<int, LicIndPricesItem> tabLicIndPrices; // индексация
            /// <summary>
            /// Privileges and insurance categories are indexed with their own record code as both
            /// inner key and value.
            /// </summary>
            private Dictionary<int, LicPilgiItem> tabLicPilgi; // льготы
            private Dictionary<int, LicCatZoItem> tabLicCatZo; // категория зо (для страховых взносов)

            private Dictionary<bool, List<int>> tabDeps; // типы подразделений

            // конструктор
            public Units()
            {
                // All dictionaries start empty. Tables are filled by SetTable or the SetX methods;
                // indexes are filled as a side effect of SetX or by BuildNdx.
                tabLicCharge = new Dictionary<int, LicChargeItem>();
                tabLicDeducate = new Dictionary<int, LicDeducateItem>();
                tabLicFunds = new Dictionary<int, LicFundItem>();
                tabLicSeniority = new Dictionary<int, LicSeniorityItem>();
                tabLicIndPrices = new Dictionary<int, LicIndPricesItem>();
                tabLicPilgi = new Dictionary<int, LicPilgiItem>();
                tabLicCatZo = new Dictionary<int, LicCatZoItem>();

                // Each index maps a person id to an inner dictionary from type code to record
                // code; INDPRICES has no index at all.
                ChargeNdx = new Dictionary<long, Dictionary<int, int>>();
                DeducateNdx = new Dictionary<long, Dictionary<int, int>>();
                FundNdx = new Dictionary<long, Dictionary<int, int>>();
                SeniorityNdx = new Dictionary<long, Dictionary<int, int>>();
                PilgiNdx = new Dictionary<long, Dictionary<int, int>>();
                CatZoNdx = new Dictionary<long, Dictionary<int, int>>();

                tabDeps = new Dictionary<bool, List<int>>();
            }

            /// <summary>
            /// The properties return the live dictionaries, so changes made directly through them
            /// do not update the matching index; BuildNdx brings an index back in line with its
            /// table.
            /// </summary>
            public Dictionary<int, LicChargeItem> TabLicCharge
            {
                get { return tabLicCharge; }
                private set { tabLicCharge = value; }
            }
            public Dictionary<int, LicDeducateItem> TabLicDeducate
            {
                get { return tabLicDeducate; }
                private set { tabLicDeducate = value; }
            }
            public Dictionary<int, LicFundItem> TabLicFunds
            {
                get { return tabLicFunds; }
                private set { tabLicFunds = value; }
            }
            public Dictionary<int, LicSeniorityItem> TabLicSeniority
            {
                get { return tabLicSeniority; }
                private set { tabLicSeniority = value; }
            }
            public Dictionary<int, LicIndPricesItem> TabLicIndPrices
            {
                get { return tabLicIndPrices; }
                private set { tabLicIndPrices = value; }
            }
            public Dictionary<int, LicPilgiItem> TabLicPilgi
            {
                get { return tabLicPilgi; }
                private set { tabLicPilgi = value; }
            }
            public Dictionary<int, LicCatZoItem> TabLicCatZo
            {
                get { return tabLicCatZo; }
                private set { tabLicCatZo = value; }
            }

            public Dictionary<bool, List<int>> TabDeps
            {
                get { return tabDeps; }
                private set { tabDeps = value; }
            }

            /// <summary>
            /// Inner values are record codes that key the matching TabLic table, so a hit from
            /// getCD can be used directly as a table key.
            /// </summary>
            public Dictionary<long, Dictionary<int, int>> ChargeNdx; // charge [idpers] [cdvo] = code
            public Dictionary<long, Dictionary<int, int>> DeducateNdx; // deducate [idpers] [cdvo] = code
            public Dictionary<long, Dictionary<int, int>> FundNdx; // fund [idpers] [cdfd] = code
            public Dictionary<long, Dictionary<int, int>> SeniorityNdx; // seniority [idpers] [cd_seniority] = code
            public Dictionary<long, Dictionary<int, int>> PilgiNdx; // pilgi [idpers] [code] = code
            public Dictionary<long, Dictionary<int, int>> CatZoNdx; // CatZo [idpers] [code] = code
            #region Методы, удаление все оставляются для более быстрого доступа к информации

            /// <summary>
            /// Empties one index and rebuilds it from its table through setCD. When a person has
            /// several records with the same type code, only the one enumerated first keeps its
            /// record code in the index. For INDPRICES nothing happens.
            /// </summary>
            public void BuildNdx(UNITITEM item)
            {
                switch (item)
                {
                    case UNITITEM.CHARGE:
                        ChargeNdx.Clear();
                        foreach (KeyValuePair<int, LicChargeItem> r in tabLicCharge)
                            setCD(item, r.Value.Idpers, r.Value.Cdvo, (int)r.Value.Code);
                        break;
                    case UNITITEM.DEDUCATE:
                        DeducateNdx.Clear();
                        foreach (KeyValuePair<int, LicDeducateItem> r in tabLicDeducate)
                            setCD(item, r.Value.Idpers, r.Value.Cdvo, (int)r.Value.Code);
                        break;
                    case UNITITEM.FUND:
                        FundNdx.Clear();
                        foreach (KeyValuePair<int, LicFundItem> r in tabLicFunds)
                            setCD(item, r.Value.Idpers, r.Value.Cdfd, r.Value.Code);

                        break;
                    case UNITITEM.PILGI:
                        PilgiNdx.Clear();
                        // Here the type code and the value are both the record code, so the index
                        // only answers whether that record belongs to that person.
                        foreach (KeyValuePair<int, LicPilgiItem> r in tabLicPilgi)
                            setCD(item, r.Value.Idpers, r.Value.Code, r.Value.Code);

                        break;
                    case UNITITEM.CATZO:
                        CatZoNdx.Clear();
                        foreach (KeyValuePair<int, LicCatZoItem> r in tabLicCatZo)
                            setCD(item, r.Value.Idpers, r.Value.Code, r.Value.Code);

                        break;
                    case UNITITEM.SENIORITY:
                        SeniorityNdx.Clear();
                        foreach (KeyValuePair<int, LicSeniorityItem> r in tabLicSeniority)
                            setCD(item, r.Value.Idpers, r.Value.Cd_seniority, r.Value.Code);

                        break;
                    case UNITITEM.INDPRICES:
                        break;
                }
            }
            //получить код строки сроков по видоплате
            public int getCD(UNITITEM item, long idpers, int code)
            {
                int result = -1;
                Dictionary<long, Dictionary<int, int>> idx = getNdx(item);
                if (idx == null)
                    return result;

                if (idx.ContainsKey(idpers))
                {
                    Dictionary<int, int> cd = idx[idpers];
                    if (cd.ContainsKey(code))
                        result = cd[code];
                }

                return result;
            }

            // установить код строки сроков по видоплате
            public void setCD(UNITITEM item, long idpers, int code, int coderec)
            {
                Dictionary<long, Dictionary<int, int>> idx = getNdx(item);
                if (idx == null)
                    return;

                if (idx.ContainsKey(idpers))
                {
                    Dictionary<int, int> cd = idx[idpers];
                    if (!cd.ContainsKey(code))
                        cd.Add(code, coderec);
                }
                else
                {
                    Dictionary<int, int> n = new Dictionary<int, int>();
                    n.Add(code, coderec);
                    idx.Add(idpers, n);
                }
            }
            //удалить счет в индексе
            public void delCD(UNITITEM item, long idpers, int code)
            {
                Dictionary<long, Dictionary<int, int>> idx = getNdx(item);
                if (idx == null)
                    return;

                if (idx.ContainsKey(idpers))
                {
                    Dictionary<int, int> cd = idx[idpers];
                    if (cd.ContainsValue(code))
                    {
                        // The loop stops right after Remove, because changing a Dictionary while
                        // enumerating it makes the next step of the enumeration throw. Only the
                        // first type code found pointing at that record is removed.
                        foreach (KeyValuePair<int, int> n in cd)
                            if (n.Value == code)
                            {
                                cd.Remove(n.Key);
                                break;
                            }
                    }

                    //если остались в индексе пустые записи - удаляем
                    if (cd.Count == 0)
                        idx.Remove(idpers);
                }
            }
            /// <summary>
            /// Maps the kind to its index field. INDPRICES, or any value not listed, gives null,
            /// which getCD, setCD and delCD treat as nothing to do.
            /// </summary>
            private Dictionary<long, Dictionary<int, int>> getNdx(UNITITEM item)
            {
                switch (item)
                {
                    case UNITITEM.CHARGE:
                        return ChargeNdx;
                    case UNITITEM.DEDUCATE:
                        return DeducateNdx;
                    case UNITITEM.FUND:
                        return FundNdx;
                    case UNITITEM.PILGI:
                        return PilgiNdx;
                    case UNITITEM.CATZO:
                        return CatZoNdx;
                    case UNITITEM.SENIORITY:
                        return SeniorityNdx;
                    case UNITITEM.INDPRICES:
                        break;
                }

                return null;
            }
            /// <summary>
            /// Picks the table by the runtime type of dt from the typed dataset, and each branch
            /// empties only that main table before adding every row through its SetX method. A
            /// DataTable of any other type is ignored. A duplicate CODE among the rows makes
            /// Dictionary.Add throw partway, leaving the table partly loaded.
            /// </summary>
            public void SetTable(DataTable dt)
            {
                if (dt is LICCHARGEDataTable)
                {
                    tabLicCharge.Clear();
                    foreach (LICCHARGERow row in (dt as LICCHARGEDataTable))
                        SetCharge(row);
                }
                else if (dt is LICDEDUCATEDataTable)
                {
                    tabLicDeducate.Clear();
                    foreach (LICDEDUCATERow row in (dt as LICDEDUCATEDataTable))
                        SetDeducate(row);
                }
                else if (dt is LICFUNDDataTable)
                {
                    tabLicFunds.Clear();
                    foreach (LICFUNDRow row in (dt as LICFUNDDataTable))
                        SetFund(row);
                }
                else if (dt is LICPILGIDataTable)
                {
                    tabLicPilgi.Clear();
                    foreach (LICPILGIRow row in (dt as LICPILGIDataTable))
                        SetPilgi(row);
                }
                else if (dt is LICCATZODataTable)
                {
                    tabLicCatZo.Clear();
                    foreach (LICCATZORow row in (dt as LICCATZODataTable))
                        SetCatZo(row);
                }
                else if (dt is LICSENIORITYDataTable)
                {
                    tabLicSeniority.Clear();
                    foreach (LICSENIORITYRow row in (dt as LICSENIORITYDataTable))
                        SetSeniority(row);
                }
                else if (dt is INDPRICESDataTable)
                {
                    tabLicIndPrices.Clear();
                    foreach (INDPRICESRow row in (dt as INDPRICESDataTable))
                        SetIndPrices(row);
                }
            }
            /// <summary>
            /// Looks the record up directly by record code and returns it only if it belongs to
            /// idpers; an unknown code, or a code belonging to another person, gives null.
            /// </summary>
            public LicChargeItem GetCharge(long idpers, int code)
            {
                getCD(UNITITEM.CHARGE, idpers, code);
                if (tabLicCharge.ContainsKey(code))
                {
                    if (tabLicCharge[code].Idpers == idpers)
                        return tabLicCharge[code];
                }

                return null;
            }
            /// <summary>
            /// Same rule as GetCharge: code is a deduction record code, and the result is null
            /// unless that record belongs to idpers.
            /// </summary>
            public LicDeducateItem GetDeducate(long idpers, int code)
            {
                getCD(UNITITEM.DEDUCATE, idpers, code);
                if (tabLicDeducate.ContainsKey(code))
                {
                    if (tabLicDeducate[code].Idpers == idpers)
                        return tabLicDeducate[code];
                }

                return null;
            }
            /// <summary>
            /// Here code is the fund type code (CDFD), not a record code. getCD turns person and
            /// fund code into the record code, and a miss gives -1, so the result is null whenever
            /// no table entry has the resulting key.
            /// </summary>
            public LicFundItem GetFund(long idpers, int code)
            {
                int fundcode = getCD(UNITITEM.FUND, idpers, code);
                if (tabLicFunds.ContainsKey(fundcode))
                    return tabLicFunds[fundcode];

                return null;
            }
            /// <summary>
            /// Linear scan that returns the stored items themselves, in dictionary enumeration
            /// order, and an empty list when the person has none.
            /// </summary>
            public List<LicIndPricesItem> GetIndPrices(long idpers)
            {
                List<LicIndPricesItem> result = new List<LicIndPricesItem>();
                foreach (KeyValuePair<int, LicIndPricesItem> t in tabLicIndPrices)
                    if (t.Value.Idpers == idpers)
                        result.Add(t.Value);

                return result;
            }
            /// <summary>
            /// Direct lookup by record code with no person check; unknown codes give null.
            /// </summary>
            public LicIndPricesItem GetIndPrices(int code)
            {
                if (tabLicIndPrices.ContainsKey(code))
                    return tabLicIndPrices[code];

                return null;
            }
            /// <summary>
            /// Returns the first of this person's items whose begin date equals dt_beg exactly.
            /// With several such items, whichever the dictionary enumerates first is returned.
            /// </summary>
            public LicIndPricesItem GetIndPrices(long idpers, DateTime dt_beg)
            {
                foreach (KeyValuePair<int, LicIndPricesItem> t in tabLicIndPrices)
                    if (t.Value.Idpers == idpers && t.Value.Dt_beg == dt_beg)
                        return t.Value;

                return null;
            }
            /// <summary>
            /// Finds the latest begin date among this person's indexation records that is not after
            /// dt_beg. Example: records beginning at D1 &lt; D2 &lt; D3 and a query date between D2
            /// and D3 give D2. A query before D1, or a person with no records, gives
            /// DateTime.MinValue, which is also what a record loaded with a null DT_BEG
            /// contributes.
            /// </summary>
            public DateTime GetIndPricesPer(long idpers, DateTime dt_beg)
            {
                DateTime result = DateTime.MinValue;
                foreach (KeyValuePair<int, LicIndPricesItem> t in tabLicIndPrices)
                    if (t.Value.Idpers == idpers && t.Value.Dt_beg <= dt_beg &&
                        result <= t.Value.Dt_beg)
                        result = t.Value.Dt_beg;

                return result;
            }
            /// <summary>
            /// code is a privilege record code. The index returns that same code only if it was
            /// registered under idpers, so another person's record gives -1 and then null.
            /// </summary>
            public LicPilgiItem GetPilgi(long idpers, int code)
            {
                int pilgicode = getCD(UNITITEM.PILGI, idpers, code);
                if (tabLicPilgi.ContainsKey(pilgicode))
                    return tabLicPilgi[pilgicode];

                return null;
            }
            /// <summary>
            /// Builds new LicPilgiItem objects from the stored fields, whereas GetIndPrices(idpers)
            /// hands back the stored items themselves.
            /// </summary>
            public List<LicPilgiItem> GetPilgi(long idpers)
            {
                List<LicPilgiItem> result = new List<LicPilgiItem>();
                foreach (KeyValuePair<int, LicPilgiItem> i in tabLicPilgi)
                    if (i.Value.Idpers == idpers)
                        result.Add(new LicPilgiItem(i.Value.Code, i.Value.Cd_priv, i.Value.Idpers, i.Value.Dt_beg, i.Value.Dt_end));

                return result;
            }
            /// <summary>
            /// Same as GetPilgi(idpers, code): code is a category record code, and it is returned
            /// only when the index ties it to idpers.
            /// </summary>
            public LicCatZoItem GetCatZo(long idpers, int code)
            {
                int pilgicode = getCD(UNITITEM.CATZO, idpers, code);
                if (tabLicCatZo.ContainsKey(pilgicode))
                    return tabLicCatZo[pilgicode];

                return null;
            }
            /// <summary>
            /// Returns new LicCatZoItem objects built from the stored fields, one per record of
            /// this person, or an empty list.
            /// </summary>
            public List<LicCatZoItem> GetCatZo(long idpers)
            {
                List<LicCatZoItem> result = new List<LicCatZoItem>();
                foreach (KeyValuePair<int, LicCatZoItem> i in tabLicCatZo)
                    if (i.Value.Idpers == idpers)
                        result.Add(new LicCatZoItem(i.Value.Code, i.Value.Idpers, i.Value.Ststrax, i.Value.Invalid, i.Value.Dt_beg, i.Value.Dt_end));

                return result;
            }
            /// <summary>
            /// code is the seniority type code CD_SENIORITY. The index gives the record code of the
            /// first such record loaded for the person, or -1, which leads to null.
            /// </summary>
            public LicSeniorityItem GetSeniority(long idpers, int code)
            {
                int senioritycode = getCD(UNITITEM.SENIORITY, idpers, code);
                if (tabLicSeniority.ContainsKey(senioritycode))
                    return tabLicSeniority[senioritycode];

                return null;
            }
            /// <summary>
            /// Reading the typed property of a null column in a typed DataSet throws, so each
            /// nullable column is first checked by name. Null values are replaced by false,
            /// DateTime.MinValue, zero or an empty string. Columns read directly, such as CDVO,
            /// IDPERS, CLASSVO, FILLTN, INTT, ISCALCALL and AUTOADD, must hold values. If CODE is
            /// already in the table, Add throws before the index is touched.
            /// </summary>
            public void SetCharge(LICCHARGERow row)
            {
                LICCHARGEDataTable dt = row.Table as LICCHARGEDataTable;
                tabLicCharge.Add(row.CODE, new LicChargeItem(row.CODE, (row[dt.VO_CONSTColumn.ColumnName] == DBNull.Value ? false : row.VO_CONST), row.CDVO,
                    row.IDPERS, (row[dt.DT_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_BEG),
                    (row[dt.DT_ENDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_END),
                    row.CLASSVO, (row[dt.DAYSColumn.ColumnName] == DBNull.Value ? (short)0 : row.DAYS),
                    (row[dt.HOURSColumn.ColumnName] == DBNull.Value ? (double)0 : row.HOURS),
                    (row[dt.RPERCENTColumn.ColumnName] == DBNull.Value ? (double)0 : row.RPERCENT),
                    (row[dt.RSUMColumn.ColumnName] == DBNull.Value ? (double)0 : row.RSUM),
                    (row[dt.ACCOUNTColumn.ColumnName] == DBNull.Value ? string.Empty : row.ACCOUNT),
                    (row[dt.GRAPHICColumn.ColumnName] == DBNull.Value ? (int)0 : row.GRAPHIC),
                    row.FILLTN, row.INTT, row.ISCALCALL, row.AUTOADD, (row[dt.ISUNCHECKColumn.ColumnName] == DBNull.Value ? (short)0 : (row.ISUNCHECK))));
                // Registers the record under person and CDVO; if the person already has a charge
                // with this CDVO, the earlier record code stays in the index.
                setCD(UNITITEM.CHARGE, row.IDPERS, row.CDVO, row.CODE);
            }
            /// <summary>
            /// Same pattern as SetCharge, with recipient TIN and name defaulting to empty strings.
            /// VO_CONST, CDVO, IDPERS, CLASSVO and ISCALCALL are read with no null check, so they
            /// must hold values.
            /// </summary>
            public void SetDeducate(LICDEDUCATERow row)
            {
                LICDEDUCATEDataTable dt = row.Table as LICDEDUCATEDataTable;
                tabLicDeducate.Add(row.CODE, new LicDeducateItem(row.CODE, row.VO_CONST, row.CDVO,
                    row.IDPERS, (row[dt.DT_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_BEG),
                    (row[dt.DT_ENDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_END),
                    row.CLASSVO,
                    (row[dt.DAYSColumn.ColumnName] == DBNull.Value ? (short)0 : row.DAYS),
                    (row[dt.HOURSColumn.ColumnName] == DBNull.Value ? (double)0 : row.HOURS),
                    (row[dt.RPERCENTColumn.ColumnName] == DBNull.Value ? (double)0 : row.RPERCENT),
                    (row[dt.RSUMColumn.ColumnName] == DBNull.Value ? (double)0 : row.RSUM),
                    (row[dt.ACCOUNTColumn.ColumnName] == DBNull.Value ? string.Empty : row.ACCOUNT),
                    row[dt.GRAPHICColumn.ColumnName] == DBNull.Value ? 0 : row.GRAPHIC, row.ISCALCALL,
                    row[dt.TINRECIPIENTColumn.ColumnName] == DBNull.Value ? string.Empty : row.TINRECIPIENT,
                    row[dt.NAMERECIPIENTColumn.ColumnName] == DBNull.Value ? string.Empty : row.NAMERECIPIENT,
                    (row[dt.ISUNCHECKColumn.ColumnName] == DBNull.Value ? (short)0 : (row.ISUNCHECK))));
                setCD(UNITITEM.DEDUCATE, row.IDPERS, row.CDVO, row.CODE);
            }
            /// <summary>
            /// No column is null-checked here. The record is indexed by CDFD so that GetFund can
            /// find it by fund code.
            /// </summary>
            public void SetFund(LICFUNDRow row)
            {
                tabLicFunds.Add(row.CODE, new LicFundItem(row.CODE, row.FD_CONST, row.CDFD, row.IDPERS, row.ISCALCALL));
                setCD(UNITITEM.FUND, row.IDPERS, row.CDFD, row.CODE);
            }
            /// <summary>
            /// Null begin and end dates become DateTime.MinValue, and the record is indexed under
            /// its own CODE.
            /// </summary>
            public void SetPilgi(LICPILGIRow row)
            {
                LICPILGIDataTable dt = row.Table as LICPILGIDataTable;

                tabLicPilgi.Add(row.CODE, new LicPilgiItem(row.CODE, row.CD_PRIV, row.IDPERS,
                    (row[dt.DT_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_BEG),
                    (row[dt.DT_ENDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_END)));
                setCD(UNITITEM.PILGI, row.IDPERS, row.CODE, row.CODE);
            }
            /// <summary>
            /// Null dates become DateTime.MinValue as in SetPilgi, and the record is indexed under
            /// its own CODE, so GetCatZo is called with record codes.
            /// </summary>
            public void SetCatZo(LICCATZORow row)
            {
                LICCATZODataTable dt = row.Table as LICCATZODataTable;

                tabLicCatZo.Add(row.CODE, new LicCatZoItem(row.CODE, row.IDPERS, row.STSTRAX, row.INVALID,
                    (row[dt.DT_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_BEG),
                    (row[dt.DT_ENDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_END)));
                setCD(UNITITEM.CATZO, row.IDPERS, row.CODE, row.CODE);
            }
            /// <summary>
            /// Only DT_BEG is null-checked; YEARS, MONTHS and DAYS must hold values. The record is
            /// indexed by CD_SENIORITY, so a second record of the same type for a person stays out
            /// of the index.
            /// </summary>
            public void SetSeniority(LICSENIORITYRow row)
            {
                LICSENIORITYDataTable dt = row.Table as LICSENIORITYDataTable;
                tabLicSeniority.Add(row.CODE, new LicSeniorityItem(row.CODE,
                        row.CD_SENIORITY, row.IDPERS,
                        (row[dt.DT_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_BEG),
                        row.YEARS, row.MONTHS, row.DAYS));
                setCD(UNITITEM.SENIORITY, row.IDPERS, row.CD_SENIORITY, row.CODE);
            }
            /// <summary>
            /// Adds to the table only; there is no setCD call because indexation has no index.
            /// </summary>
            public void SetIndPrices(INDPRICESRow row)
            {
                INDPRICESDataTable dt = row.Table as INDPRICESDataTable;
                tabLicIndPrices.Add(row.CODE, new LicIndPricesItem(row.CODE, row.IDPERS,
                    (row[dt.DT_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_BEG)));
            }
            /// <summary>
            /// code is the record code. Each branch reads the item's Idpers before removing it,
            /// because delCD needs the person to reach the inner index. delCD then drops the
            /// type-code entry that pointed at this record, and an unknown code does nothing.
            /// </summary>
            public void RemoveItem(UNITITEM item, int code)
            {
                switch (item)
                {
                    case UNITITEM.CHARGE:
                        if (tabLicCharge.ContainsKey(code))
                        {
                            delCD(item, tabLicCharge[code].Idpers, code);
                            tabLicCharge.Remove(code);
                        }
                        break;
                    case UNITITEM.DEDUCATE:
                        if (tabLicDeducate.ContainsKey(code))
                        {
                            delCD(item, tabLicDeducate[code].Idpers, code);
                            tabLicDeducate.Remove(code);
                        }
                        break;
                    case UNITITEM.FUND:
                        if (tabLicFunds.ContainsKey(code))
                        {
                            delCD(item, tabLicFunds[code].Idpers, code);
                            tabLicFunds.Remove(code);
                        }
                        break;
                    // Indexation has no index, so only the table entry is removed.
                    case UNITITEM.INDPRICES:
                        if (tabLicIndPrices.ContainsKey(code))
                            tabLicIndPrices.Remove(code);

                        break;
                    case UNITITEM.PILGI:
                        if (tabLicPilgi.ContainsKey(code))
                        {
                            delCD(item, tabLicPilgi[code].Idpers, code);
                            tabLicPilgi.Remove(code);
                        }
                        break;
                    case UNITITEM.CATZO:
                        if (tabLicCatZo.ContainsKey(code))
                        {
                            delCD(item, tabLicCatZo[code].Idpers, code);
                            tabLicCatZo.Remove(code);
                        }
                        break;
                    case UNITITEM.SENIORITY:
                        if (tabLicSeniority.ContainsKey(code))
                        {
                            delCD(item, tabLicSeniority[code].Idpers, code);
                            tabLicSeniority.Remove(code);
                        }
                        break;
                }
            }

            /// <summary>
            /// Deletes every charge or deduction with this type code whose IsUncheck is 1. An
            /// idpers of 0 means all persons; any other value limits the deletion to that person.
            /// Only CHARGE and DEDUCATE are handled, and other kinds do nothing.
            /// </summary>
            public void RemoveChrgDedUnCheck(UNITITEM item, long idpers, int cdvo)
            {
                List<int> delChrgDed = new List<int>();
                switch (item)
                {
                    case UNITITEM.CHARGE:
                        foreach (KeyValuePair<int, LicChargeItem> t in tabLicCharge)
                        {

                            if (t.Value.Cdvo == cdvo && t.Value.IsUncheck == 1)
                            {
                                if (idpers == 0 || idpers == t.Value.Idpers)
                                {
                                    // delCD changes only the index, not tabLicCharge, so it can
                                    // run inside the loop over the table.
                                    delCD(item, t.Value.Idpers, t.Key);
                                    delChrgDed.Add(t.Key);
                                }
                            }
                        }
                        // Keys are removed after the loop, because removing from tabLicCharge
                        // while enumerating it would make the enumeration throw.
                        foreach (int i in delChrgDed)

                            tabLicCharge.Remove(i);
                        break;
                    case UNITITEM.DEDUCATE:
                        foreach (KeyValuePair<int, LicDeducateItem> t in tabLicDeducate)
                        {
                            if (t.Value.Cdvo == cdvo && t.Value.IsUncheck == 1)
                            {
                                if (idpers == 0 || idpers == t.Value.Idpers)
                                {
                                    delCD(item, t.Value.Idpers, t.Key);
                                    delChrgDed.Add(t.Key);
                                }
                            }
                        }
                        // As for charges, deduction keys are removed only after the enumeration of
                        // tabLicDeducate has finished.
                        foreach (int i in delChrgDed)

                            tabLicDeducate.Remove(i);
                        break;

                }
            }
            #endregion
        }
    }
}
