/*
 * Server-side data access for calculation records, their reference lists, view and export schemes,
 * board symbols, filters, recalculation marks and per-record account summaries, all stored in the
 * ZRP tables. Nearly every public method opens its own connection through DB.NewConnect, builds
 * one command, runs it and disposes both before returning, so the class keeps no state and its
 * calls need no particular order. Reads load a DbDataReader into a typed or plain DataTable.
 * Inserts return the new CODE, either through ExecuteScalar or, on Oracle, through a "returning
 * ... into" output parameter. GetDoc and GetLicDiv widen one record to every row sharing its
 * ASSOCIATED value, and GetLicDiv calls GetTax for each record to split its sum.
 */
using System;
using System.Data.Common;
using System.Text;
using System.Collections.Generic;
using System.Data;
using ZvData;
using ZvitInterface;
using ZvitServerData;
using PayInterface;
using PayData;
using static PayData.Boards;
using PayInterface.Envr;
using static PayData.Calculate;
using static PayData.View;
using static PayData.Vos;
using PayPublishedObjects.Envr;
using PayInterface.Units;
using static PayData.HB;

namespace PayPublishedObjects.Server
{
    /// <summary>
    /// Derives from MarshalByRefObject, so a caller in another application domain works with a
    /// proxy and every call runs here. Each call is independent because no fields are kept.
    /// </summary>
    public class PayUni : MarshalByRefObject, IPayUni
    {
        /// <summary>
        /// Returns 0 for every firm without touching the database.
        /// </summary>
        public int GetSysTax(long firm)
        {
            return 0;
        }

        #region Структура ВО

        /// <summary>
        /// Loads every row of ZRPHBVOPARAMS unfiltered. The three selected columns fill the
        /// matching columns of the typed table, and any other columns of that table stay at their
        /// defaults.
        /// </summary>
        public VOPARAMTYPEDataTable GetVoParamType()
        {
            string parameters = string.Empty;
            StringBuilder sqlText = new StringBuilder();
            VOPARAMTYPEDataTable result = new VOPARAMTYPEDataTable();

            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    // The StringBuilder only carries this one constant string to CommandText. The
                    // same pattern recurs through the file, where the text is first assembled in a
                    // plain string.
                    parameters = "SELECT CODE, PTYPE, NAME FROM ZRPHBVOPARAMS";
                    sqlText.Append(parameters);
                    cmd.CommandText = sqlText.ToString();
                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        result.Load(dr);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Pairs each record of the given firm in ZRPVO with the row that has the same NUM and FIRM
        /// -1, giving NEW_ and LAST_ columns side by side. For firm 0 or -1 it returns null rather
        /// than an empty table, so callers must check for null.
        /// </summary>
        public DataTable GetVoSync(long firm)
        {
            string parameters = string.Empty;
            StringBuilder sqlText = new StringBuilder();
            DataTable result = new DataTable();

            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    // The LEFT JOIN keeps every firm row even when no FIRM -1 row shares its NUM.
                    // In that case LAST_CODE and LAST_METHOD come back as DBNull.
                    parameters = @"SELECT VO1.CODE AS NEW_CODE, VO1.METHOD AS NEW_METHOD,
                                   VO2.CODE AS LAST_CODE, VO2.METHOD AS LAST_METHOD
                            FROM ZRPVO VO1
                              LEFT JOIN ZRPVO VO2 ON (VO1.NUM = VO2.NUM AND VO2.FIRM = -1)
                            WHERE VO1.FIRM = :FIRM -- AND VO1.NUM = VO2.NUM";
                    sqlText.Append(parameters);

                    // The guard comes after the SQL text is built but before anything runs, so an
                    // early return opens no reader. The connection and command are still disposed
                    // by their using blocks.
                    if (firm != 0 && firm != -1) DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                    else return null;

                    cmd.CommandText = sqlText.ToString();

                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        result.Load(dr);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the firm's ZRPVO rows ordered first by VO_TYPE and then by SORTCODE, so the rows
        /// of each type sit together in sort order.
        /// </summary>
        public DataTable GetVoBySortcode(long firm)
        {
            string parameters = string.Empty;
            StringBuilder sqlText = new StringBuilder();
            DataTable result = new DataTable();

            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    parameters = @"SELECT VO_TYPE, SORTCODE, CODE, NUM FROM ZRPVO
                            WHERE FIRM = :FIRM
                            ORDER BY VO_TYPE, SORTCODE";
                    sqlText.Append(parameters);
                    cmd.CommandText = sqlText.ToString();
                    DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        result.Load(dr);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// The connection opened here is not handed to FillTableNC. The query runs through that
        /// helper with FIRM bound to the firm value, and rows come back ordered by SORTCODE.
        /// </summary>
        public DataTable GetFunds(long firm)
        {
            DataTable result = new DataTable();
            using (DB.NewConnect())
            {
                string query = @"
SELECT SORTCODE, CODE, NUM FROM ZRPFUND
WHERE FIRM = :FIRM
ORDER BY SORTCODE ";
                // FillTableNC takes the table, the SQL, then a parameter name and its value.
                // FindLostZrpSchemes below uses the same call shape.
                DB.FillTableNC(result, query, "FIRM", firm);
            }

            return result;
        }

        #endregion

        #region Файл ВО-а

        /// <summary>
        /// Reads a firm's calculation records for one DT_RP and VO_TYPE, joined to ZRPVO for
        /// CHARCODE and NAME. The firm is matched through PHYSPERSONS.IDORG, since ZRPCALCVO has no
        /// firm column of its own in this query.
        /// </summary>
        public CALCPAPEREXTDataTable GetCalcPaperExt(long firm, long idpers, DateTime period, VO_TYPE type)
        {
            StringBuilder sqlText = new StringBuilder();
            CALCPAPEREXTDataTable result = new CALCPAPEREXTDataTable();

            // The three-table comma join acts as an inner join. A record whose person or whose
            // CDVO has no match is dropped from the result.
            string parameters = @"SELECT C.CODE, C.IDPERS, C.DT_RP, C.DT_UP, C.CDVO, V.CHARCODE, V.NAME, C.DT_BEG,
                                      C.DT_END, C.DAYS, C.HOURS, C.PLANDAYS, C.PLANHOURS, C.RPERCENT, C.RSUM,
                                      C.RSUMCALC, C.RSUM1, C.RSUM2, C.PRIVILAGE, C.RSUMPRIVILAGE, C.NEXTMONTH,
                                      C.DT_BEGNEXT, C.DT_ENDNEXT, C.HAND, C.ASSOCIATED, C.CLASSVO, C.EXPLAN, C.TMPDAYS,
                                      C.TMPHOURS, C.STATUSIMPORT, C.NUMMEDCERTIF, C.CODEGROUP, C.CODEPOSTVO, C.BOARD, 
                                      C.INTT, C.PLANREVENUE, C.GROUPPAY, C.DT_PAY, C.STORNOREC
                               FROM PHYSPERSONS P, ZRPCALCVO C, ZRPVO V
                               WHERE P.IDORG = :FIRM AND C.IDPERS = P.CODE AND C.CDVO = V.CODE AND C.DT_RP = :DT_RP AND C.VO_TYPE = :VO_TYPE";

            // An idpers of 0 means no person filter, so every person of the firm is returned. Any
            // other value is written into the SQL text as a literal.
            if (idpers != 0)
            {
                parameters += " AND C.IDPERS = " + idpers.ToString();
            }

            parameters += " ORDER BY C.DT_UP, V.SORTCODE, V.CHARCODE";

            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    sqlText.Append(parameters);
                    cmd.CommandText = sqlText.ToString();
                    DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                    DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = period;
                    // The enum is cast to int, but the parameter is declared Int16, so VO_TYPE
                    // values must fit a 16-bit column.
                    DB.AddParam(cmd, "VO_TYPE", DbType.Int16).Value = (int)type;

                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        result.Load(dr);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Core reader for a firm's calculation records in one DT_RP, optionally narrowed to a set
        /// of CDVO codes and a person. Several overloads and screens use it, and rows come back
        /// ordered by person, DT_UP, then the VO sort keys.
        /// </summary>
        public CALCPAPEREXTDataTable GetDocExt(long firm, long idpers, DateTime period, List<long> cdvos, bool check = false)
        {
            string parameters = string.Empty;
            StringBuilder sqlText = new StringBuilder();
            CALCPAPEREXTDataTable result = new CALCPAPEREXTDataTable();

            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    parameters = @"SELECT C.CODE, C.IDPERS, C.DT_RP, C.DT_UP, C.CDVO, V.CHARCODE, V.NAME, C.DT_BEG,
                                      C.DT_END, C.DAYS, C.HOURS, C.PLANDAYS, C.PLANHOURS, C.RPERCENT, C.RSUM,
                                      C.RSUMCALC, C.RSUM1, C.RSUM2, C.PRIVILAGE, C.RSUMPRIVILAGE, C.NEXTMONTH,
                                      C.DT_BEGNEXT, C.DT_ENDNEXT, C.HAND, C.ASSOCIATED, C.CLASSVO, C.EXPLAN, C.TMPDAYS,
                                      C.TMPHOURS, C.STATUSIMPORT, C.NUMMEDCERTIF, C.CODEGROUP, C.CODEPOSTVO, 
                                      C.INTT, C.PLANREVENUE, C.GROUPPAY, C.DT_PAY, C.STORNOREC
                               FROM PHYSPERSONS P, ZRPCALCVO C, ZRPVO V
                               WHERE P.IDORG = :FIRM AND C.IDPERS = P.CODE AND C.CDVO = V.CODE AND C.DT_RP = :DT_RP ";

                    // An empty list adds no CDVO filter and so returns all codes. One code becomes
                    // an equality test, and several become an IN list; for example, {5, 7, 9}
                    // yields " AND C.CDVO IN (5, 7, 9) ". A null list throws on Count.
                    if (cdvos.Count == 1)
                    {
                        parameters = parameters + " AND C.CDVO = " + cdvos[0].ToString() + " ";
                    }
                    else if (cdvos.Count > 1)
                    {
                        // The first code starts the string and each later code is appended after
                        // ", ", so no separator leads or trails.
                        string strCDVOs = string.Empty;
                        foreach (long code in cdvos)
                        {
                            if (string.IsNullOrEmpty(strCDVOs)) strCDVOs = code.ToString();
                            else strCDVOs = strCDVOs + ", " + code.ToString();
                        }
                        parameters = parameters + " AND C.CDVO IN (" + strCDVOs + ") ";
                    }

                    // An idpers of 0 again means every person of the firm.
                    if (idpers != 0)
                    {
                        parameters = parameters + " AND C.IDPERS = " + idpers.ToString() + " ";
                    }

                    // When check is true, only records whose rsum20 column equals 0 are kept. That
                    // column is not part of the select list.
                    if (check)
                    {
                        parameters += " AND C.rsum20 = 0 ";
                    }

                    parameters += " ORDER BY C.IDPERS, C.DT_UP, V.SORTCODE, V.CHARCODE";
                    sqlText.Append(parameters);
                    cmd.CommandText = sqlText.ToString();
                    DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                    DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = period;
                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        result.Load(dr);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Runs the full GetDocExt with idpers 0, so every person of the firm is covered and check
        /// stays false.
        /// </summary>
        public CALCPAPEREXTDataTable GetDocExt(long firm, DateTime period, List<long> cdvos)
        {
            return GetDocExt(firm, 0, period, cdvos);
        }

        /// <summary>
        /// Wraps the single code in a list, which yields the equality form of the CDVO filter.
        /// </summary>
        public CALCPAPEREXTDataTable GetDocExt(long firm, DateTime period, long cdvo)
        {
            return GetDocExt(firm, 0, period, new List<long>() { cdvo });
        }

        /// <summary>
        /// Finds one calculation record by CODE, or all records tied to it. The lowest ASSOCIATED
        /// value stored for that CODE decides which query runs: 0 or NULL returns just that record,
        /// and any other value returns every record of the firm carrying that ASSOCIATED value.
        /// </summary>
        public CALCPAPEREXTDataTable GetDocExtByCD(long firm, long code)
        {
            long ass = 0;
            string parameters = string.Empty;
            StringBuilder sqlText = new StringBuilder();
            CALCPAPEREXTDataTable result = new CALCPAPEREXTDataTable();

            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    // MIN returns a single row even when no record matches, and its value is then
                    // NULL. The null check below leaves ass at 0, so an unknown code falls through
                    // to the single-record query and returns an empty table.
                    cmd.CommandText = "SELECT min(ASSOCIATED) as ASSOCIATED from ZRPCALCVO where CODE = " + code.ToString();
                    object val = cmd.ExecuteScalar();
                    if (val != null && val != DBNull.Value)
                    {
                        ass = Convert.ToInt64(val);
                    }

                    // Neither branch selects STORNOREC or BOARD, so those columns of the typed
                    // table stay at their defaults here.
                    if (ass == 0)
                    {
                        parameters = @"SELECT C.CODE, C.IDPERS, C.DT_RP, C.DT_UP, C.CDVO, V.CHARCODE, V.NAME, C.DT_BEG,
                                      C.DT_END, C.DAYS, C.HOURS, C.PLANDAYS, C.PLANHOURS, C.RPERCENT, C.RSUM,
                                      C.RSUMCALC, C.RSUM1, C.RSUM2, C.PRIVILAGE, C.RSUMPRIVILAGE, C.NEXTMONTH,
                                      C.DT_BEGNEXT, C.DT_ENDNEXT, C.HAND, C.ASSOCIATED, C.CLASSVO, C.EXPLAN, C.TMPDAYS,
                                      C.TMPHOURS, C.STATUSIMPORT, C.NUMMEDCERTIF, C.CODEGROUP, C.CODEPOSTVO, 
                                      C.INTT, C.PLANREVENUE, C.GROUPPAY, C.DT_PAY
                               FROM PHYSPERSONS P, ZRPCALCVO C, ZRPVO V
                               WHERE P.IDORG = :FIRM AND C.IDPERS = P.CODE AND C.CDVO = V.CODE AND C.CODE = " + code.ToString();
                    }
                    else
                    {
                        // This branch is not limited to one person: every record of the firm with
                        // the same ASSOCIATED value is returned, ordered by person. GetDoc and
                        // GetLicDiv, by contrast, also filter by IDPERS.
                        parameters = @"SELECT C.CODE, C.IDPERS, C.DT_RP, C.DT_UP, C.CDVO, V.CHARCODE, V.NAME, C.DT_BEG,
                                      C.DT_END, C.DAYS, C.HOURS, C.PLANDAYS, C.PLANHOURS, C.RPERCENT, C.RSUM,
                                      C.RSUMCALC, C.RSUM1, C.RSUM2, C.PRIVILAGE, C.RSUMPRIVILAGE, C.NEXTMONTH,
                                      C.DT_BEGNEXT, C.DT_ENDNEXT, C.HAND, C.ASSOCIATED, C.CLASSVO, C.EXPLAN, C.TMPDAYS,
                                      C.TMPHOURS, C.STATUSIMPORT, C.NUMMEDCERTIF, C.CODEGROUP, C.CODEPOSTVO, 
                                      C.INTT, C.PLANREVENUE, C.GROUPPAY, C.DT_PAY
                               FROM PHYSPERSONS P, ZRPCALCVO C, ZRPVO V
                               WHERE P.IDORG = :FIRM AND C.IDPERS = P.CODE AND C.CDVO = V.CODE AND C.ASSOCIATED = " + ass.ToString();
                    }

                    parameters += " ORDER BY C.IDPERS, C.DT_UP, V.SORTCODE, V.CHARCODE";
                    sqlText.Append(parameters);
                    cmd.CommandText = sqlText.ToString();
                    DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        result.Load(dr);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns a person's records for one CDVO whose DT_BEG..DT_END span covers the given
        /// period, skipping records with a non-zero STORNOREC. Both bounds are inclusive, and a
        /// record missing either date never matches.
        /// </summary>
        public CALCPAPEREXTDataTable GetCalcPeriodical(long idpers, DateTime period, int cdvo)
        {
            string parameters = string.Empty;
            StringBuilder sqlText = new StringBuilder();
            CALCPAPEREXTDataTable result = new CALCPAPEREXTDataTable();

            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    // The query reads ZRPCALCVO alone, without the ZRPVO join, so CHARCODE and
                    // NAME in the typed table stay empty.
                    parameters = @"select CODE, IDPERS, DT_RP, DT_UP, CDVO, DT_BEG, DT_END, DAYS, HOURS, 
                                   PLANDAYS, PLANHOURS, RPERCENT, RSUM, RSUMCALC, RSUM1, RSUM2, 
                                   PRIVILAGE, RSUMPRIVILAGE, NEXTMONTH, DT_BEGNEXT, DT_ENDNEXT, 
                                   HAND, ASSOCIATED, CLASSVO, EXPLAN, TMPDAYS, TMPHOURS, STATUSIMPORT, 
                                   NUMMEDCERTIF, CODEGROUP, CODEPOSTVO, BOARD, INTT, PLANREVENUE, GROUPPAY, DT_PAY
                            from ZRPCALCVO
                            where IDPERS = :IDPERS
                                 and CDVO = :CDVO
                                 and (DT_BEG is not null and DT_BEG <= :PERIOD)
                                 and (DT_END is not null and DT_END >= :PERIOD)
                                 and STORNOREC = 0";

                    sqlText.Append(parameters);
                    cmd.CommandText = sqlText.ToString();
                    DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                    DB.AddParam(cmd, "PERIOD", DbType.DateTime).Value = period;
                    DB.AddParam(cmd, "CDVO", DbType.Int32).Value = cdvo;

                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        result.Load(dr);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Like GetCalcPaperExt, but keyed by person and by DT_UP rather than by firm and DT_RP. No
        /// PHYSPERSONS join is needed because the person is given directly.
        /// </summary>
        public CALCPAPEREXTDataTable GetCalcPaperExtU(long idpers, DateTime period, VO_TYPE type)
        {
            string parameters = string.Empty;
            StringBuilder sqlText = new StringBuilder();
            CALCPAPEREXTDataTable result = new CALCPAPEREXTDataTable();

            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    // VO_TYPE is compared on the record itself, and ZRPVO only supplies the sort
                    // keys and display columns.
                    parameters = @"SELECT C.CODE, C.IDPERS, C.DT_RP, C.DT_UP, C.CDVO, V.CHARCODE, V.NAME, C.DT_BEG,
                                   C.DT_END, C.DAYS, C.HOURS, C.PLANDAYS, C.PLANHOURS, C.RPERCENT, C.RSUM,
                                   C.RSUMCALC, C.RSUM1, C.RSUM2, C.PRIVILAGE, C.RSUMPRIVILAGE, C.NEXTMONTH,
                                   C.DT_BEGNEXT, C.DT_ENDNEXT, C.HAND, C.ASSOCIATED, C.CLASSVO, C.EXPLAN, C.TMPDAYS,
                                   C.TMPHOURS, C.STATUSIMPORT, C.NUMMEDCERTIF, C.CODEGROUP, C.CODEPOSTVO, C.BOARD, 
                                   C.INTT, C.PLANREVENUE, C.GROUPPAY, C.DT_PAY
                            FROM ZRPCALCVO C, ZRPVO V
                            WHERE C.IDPERS = :IDPERS AND C.CDVO = V.CODE AND C.DT_UP = :DT_UP AND C.VO_TYPE = :VO_TYPE
                            ORDER BY C.DT_UP, V.SORTCODE, V.CHARCODE";

                    sqlText.Append(parameters);
                    cmd.CommandText = sqlText.ToString();
                    DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                    DB.AddParam(cmd, "DT_UP", DbType.DateTime).Value = period;
                    DB.AddParam(cmd, "VO_TYPE", DbType.Int16).Value = (int)type;
                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        result.Load(dr);
                    }
                }
            }

            return result;
        }
        #endregion

        #region Реестр неоплат
        /// <summary>
        /// Lists records of a firm dated at or before the period that have STATUSIMPORT 0, GROUPPAY
        /// 0 and no DT_PAY. It therefore gathers such records across all earlier periods, not only
        /// the given one.
        /// </summary>
        public CALCPAPEREXTDataTable GetNotPay(long firm, long idpers, DateTime period)
        {
            string parameters = string.Empty;
            StringBuilder sqlText = new StringBuilder();
            CALCPAPEREXTDataTable result = new CALCPAPEREXTDataTable();

            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    // DT_RP uses <=, unlike the equality tests in the other readers. The ordering
                    // by DT_UP then puts the oldest entries first.
                    parameters = @"select C.CODE, C.IDPERS, C.DT_RP, C.DT_UP, C.CDVO, V.CHARCODE, V.NAME, C.DT_BEG,
                               C.DT_END, C.DAYS, C.HOURS, C.PLANDAYS, C.PLANHOURS, C.RPERCENT, C.RSUM,
                               C.RSUMCALC, C.RSUM1, C.RSUM2, C.PRIVILAGE, C.RSUMPRIVILAGE, C.NEXTMONTH,
                               C.DT_BEGNEXT, C.DT_ENDNEXT, C.HAND, C.ASSOCIATED, C.CLASSVO, C.EXPLAN, C.TMPDAYS,
                               C.TMPHOURS, C.STATUSIMPORT, C.NUMMEDCERTIF, C.CODEGROUP, C.CODEPOSTVO, 
                               C.BOARD, C.INTT, C.PLANREVENUE, C.GROUPPAY, C.DT_PAY
                        from PHYSPERSONS P, ZRPCALCVO C, ZRPVO V
                        where P.IDORG = :FIRM and C.IDPERS = P.CODE and C.CDVO = V.CODE and C.DT_RP <= :DT_RP
                          and C.STATUSIMPORT = 0 and C.GROUPPAY = 0 and C.DT_PAY is null";

                    // As elsewhere, 0 means every person of the firm, and any other value adds a
                    // literal IDPERS condition.
                    if (idpers != 0) parameters = parameters + " and C.IDPERS = " + idpers.ToString();
                    parameters += " order by C.DT_UP, V.SORTCODE, V.CHARCODE";

                    sqlText.Append(parameters);
                    cmd.CommandText = sqlText.ToString();
                    DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                    DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = period;
                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        result.Load(dr);
                    }
                }
            }

            return result;
        }

        #endregion

        #region Остатки

        /// <summary>
        /// Same CDVO and person filtering as GetDocExt, but reads ZRPCALCREST and only eight
        /// columns into the wider CALCPAPEREXT table. The other columns stay at their defaults, and
        /// the order is by person and then the VO sort keys.
        /// </summary>
        public CALCPAPEREXTDataTable GetDocRest(long firm, long idpers, DateTime period, List<long> cdvos)
        {
            string parameters = string.Empty;
            StringBuilder sqlText = new StringBuilder();
            CALCPAPEREXTDataTable result = new CALCPAPEREXTDataTable();

            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    // DT_RP must equal the period exactly, so balances from other periods are not
                    // carried in.
                    parameters = @"SELECT C.CODE, C.IDPERS, C.DT_RP, C.CDVO, V.CHARCODE, V.NAME, C.RSUM, C.HAND
                            FROM PHYSPERSONS P, ZRPCALCREST C, ZRPVO V
                            WHERE P.IDORG = :FIRM and C.IDPERS = P.CODE AND C.CDVO = V.CODE AND C.DT_RP = :DT_RP ";

                    if (cdvos.Count == 1)
                    {
                        parameters = parameters + " AND C.CDVO = " + cdvos[0].ToString() + " ";
                    }
                    else if (cdvos.Count > 1)
                    {
                        string strCDVOs = string.Empty;
                        foreach (long code in cdvos)
                        {
                            if (string.IsNullOrEmpty(strCDVOs)) strCDVOs = code.ToString();
                            else strCDVOs = strCDVOs + ", " + code.ToString();
                        }
                        parameters = parameters + " AND C.CDVO IN (" + strCDVOs + ") ";
                    }

                    if (idpers != 0)
                    {
                        parameters = parameters + " AND C.IDPERS = " + idpers.ToString() + " ";
                    }

                    parameters += " ORDER BY C.IDPERS, V.SORTCODE, V.CHARCODE";
                    sqlText.Append(parameters);
                    cmd.CommandText = sqlText.ToString();
                    DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                    DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = period;

                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        result.Load(dr);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the largest RSUM stored in ZRPCALCREST under the given CODE, or 0.0 when no row
        /// exists or the value is NULL.
        /// </summary>
        public double GetRestSum(long code)
        {
            double result = 0.0;
            string parameters = string.Empty;
            StringBuilder sqlText = new StringBuilder();

            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    // MAX turns an empty match into one NULL row, which the null check below maps
                    // to 0.0.
                    parameters = @"select max(RSUM) as RSUM from ZRPCALCREST where CODE = :CODE";
                    sqlText.Append(parameters);
                    cmd.CommandText = sqlText.ToString();
                    DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;

                    object val = cmd.ExecuteScalar();
                    if (val != null && val != DBNull.Value)
                    {
                        result = Convert.ToDouble(val);
                    }
                }
            }
            return result;
        }

        #endregion

        #region Представления (views)

        /// <summary>
        /// Reads a firm's view schemes from ZRPSCHEME. A zero sc_type or sc_code drops that filter,
        /// which the two overloads below rely on, and non-zero values are written into the SQL as
        /// literals.
        /// </summary>
        public SCHEMEDataTable GetSchemeViews(long firm, short sc_type, int sc_code)
        {
            string parameters = string.Empty;
            StringBuilder sqlText = new StringBuilder();
            SCHEMEDataTable result = new SCHEMEDataTable();

            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    parameters = @"SELECT CODE, SC_TYPE, NAME, COL_DELETE, COL_FROZEN, AUTOVO, 
                               VO_NUM, DT_BEG, DT_END, DT_RP, RPERCENT, RSUM, FIXED
                        FROM ZRPSCHEME
                        WHERE FIRM = :FIRM";

                    // sc_type 0 returns schemes of every type. For example, (firm, 3, 0) adds only
                    // " AND SC_TYPE = 3".
                    if (sc_type != 0) parameters += " AND SC_TYPE = " + sc_type.ToString();

                    if (sc_code != 0) parameters += " AND CODE = " + sc_code.ToString();

                    sqlText.Append(parameters);
                    DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                    cmd.CommandText = sqlText.ToString();
                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        result.Load(dr);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Passes sc_code 0, so every scheme of that type for the firm is returned.
        /// </summary>
        public SCHEMEDataTable GetSchemeViews(long firm, short sc_type)
        {
            return GetSchemeViews(firm, sc_type, 0);
        }

        public SCHEMEDataTable GetSchemeViews(long firm)
        {
            return GetSchemeViews(firm, 0, 0);
        }

        /// <summary>
        /// Returns the keyword rows whose PART is 6, ordered by NUM.
        /// </summary>
        public DataTable GetSchemeParts()
        {
            string parameters = string.Empty;
            StringBuilder sqlText = new StringBuilder();
            DataTable result = new DataTable();

            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    parameters = @"SELECT NUM, NAME, PART FROM ZRPHBKEYWORD WHERE PART = 6 ORDER BY NUM";
                    sqlText.Append(parameters);
                    cmd.CommandText = sqlText.ToString();
                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        result.Load(dr);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Loads the field definitions of the given schemes from ZRPSCHEMEFLD. The codes are joined
        /// with commas into an IN list, so {4, 9} becomes "WHERE SCHEME IN (4,9)".
        /// </summary>
        public SCHEMEFLDDataTable GetSchemeFields(List<int> lstCode)
        {
            string parameters = string.Empty;
            String strCodes = string.Empty;

            foreach (int code in lstCode)
            {
                if (string.IsNullOrEmpty(strCodes)) strCodes = code.ToString();
                else strCodes = strCodes + "," + code.ToString();
            }

            StringBuilder sqlText = new StringBuilder();
            SCHEMEFLDDataTable result = new SCHEMEFLDDataTable();

            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    parameters = @"SELECT CODE, SCHEME, NUM, NAME, SHORTNAME, COL_SRC, COL_SHOW, COL_SYS, 
                               COL_WIDTH, COL_LEN, COL_TYPE, COL_ALLIGN, COL_GROUP, COL_SORT, PART_SORT
                        FROM ZRPSCHEMEFLD ";

                    // With an empty list no WHERE clause is added at all, so the fields of every
                    // scheme in the table are returned instead of none.
                    if (!string.IsNullOrEmpty(strCodes)) parameters = parameters + "WHERE SCHEME IN (" + strCodes + ")";

                    sqlText.Append(parameters);
                    cmd.CommandText = sqlText.ToString();
                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        result.Load(dr);
                    }
                }
            }

            return result;
        }

        public SCHEMEFLDDataTable GetSchemeFields(int sc_code)
        {
            return GetSchemeFields(new List<int> { sc_code });
        }

        /// <summary>
        /// Inserts a view scheme and returns its generated CODE, or 0 if none comes back. FIXED is
        /// not set here, so it takes whatever the table gives it on insert.
        /// </summary>
        public int AddSchemeView(long firm, short sc_type, string name, bool col_del, short col_frozen, bool autovo,
            int vo_num, DateTime dt_beg, DateTime dt_end, DateTime dt_rp, double rpercent, double rsum)
        {
            int result = 0;

            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    cmd.CommandText = @"insert into ZRPSCHEME
                      ( FIRM, SC_TYPE, NAME, COL_DELETE, COL_FROZEN, AUTOVO, VO_NUM, DT_BEG, DT_END, DT_RP, RPERCENT, RSUM )
                      values
                      ( :FIRM, :SC_TYPE, :NAME, :COL_DELETE, :COL_FROZEN, :AUTOVO, :VO_NUM, :DT_BEG, :DT_END, :DT_RP, :RPERCENT, :RSUM )
                      returning CODE";
                    // On Oracle, "returning CODE" needs an "into" target, so the text gains an
                    // output parameter. Other engines return CODE as a result row that
                    // ExecuteScalar reads.
                    if (DB.Instance.DbKind == RDBMS.Oracle)
                    {
                        cmd.CommandText += " into :CODE";
                    }
                    DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                    DB.AddParam(cmd, "SC_TYPE", DbType.Int16).Value = sc_type;
                    DB.AddParam(cmd, "NAME", DbType.String).Value = name;
                    DB.AddParam(cmd, "COL_DELETE", DbType.Int16).Value = col_del ? 1 : 0;
                    DB.AddParam(cmd, "COL_FROZEN", DbType.Int16).Value = col_frozen;
                    DB.AddParam(cmd, "AUTOVO", DbType.Int16).Value = autovo ? 1 : 0;
                    DB.AddParam(cmd, "RPERCENT", DbType.Double).Value = rpercent;
                    DB.AddParam(cmd, "RSUM", DbType.Double).Value = rsum;
                    Service.AddIntParam(cmd, "VO_NUM", vo_num);
                    Service.AddDateParam(cmd, "DT_BEG", dt_beg);
                    Service.AddDateParam(cmd, "DT_END", dt_end);
                    Service.AddDateParam(cmd, "DT_RP", dt_rp);
                    if (DB.Instance.DbKind == RDBMS.Oracle)
                    {
                        DB.AddParam(cmd, "CODE", DbType.Int64, ParameterDirection.Output);
                    }
                    // The two paths must match the text built above. Oracle reads the output
                    // parameter after ExecuteNonQuery, while other engines read the first column
                    // of the first returned row. The same pattern repeats in every Add method
                    // below.
                    if (DB.Instance.DbKind != RDBMS.Oracle)
                    {
                        object val = cmd.ExecuteScalar();
                        if (val != null && val != DBNull.Value)
                        {
                            result = Convert.ToInt32(val);
                        }
                    }
                    else
                    {
                        cmd.ExecuteNonQuery();
                        object val = cmd.Parameters["CODE"].Value;
                        if (val != null && val != DBNull.Value)
                        {
                            result = Convert.ToInt32(val);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Passes 0, DateTime.MinValue and zero sums for the period fields. What lands in the row
        /// for those values depends on Service.AddIntParam and AddDateParam.
        /// </summary>
        public int AddSchemeView(long firm, short sc_type, string name, bool col_del, short col_frozen, bool autovo)
        {
            return AddSchemeView(firm, sc_type, name, col_del, col_frozen, autovo, 0, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, 0, 0);
        }

        /// <summary>
        /// Rewrites every editable column of a scheme, including VO_NUM, the three dates, RPERCENT,
        /// RSUM and FIXED. Callers that only rename must still supply the current values of the
        /// others.
        /// </summary>
        public void UpdSchemeView(int code, string name, bool col_del, short col_frozen, bool autovo,
            int vo_num, DateTime dt_beg, DateTime dt_end, DateTime dt_rp, double rpercent, double rsum, bool isfixed)
        {
            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    cmd.CommandText = @"update ZRPSCHEME
                      set NAME = :NAME, COL_DELETE = :COL_DELETE, COL_FROZEN = :COL_FROZEN, AUTOVO = :AUTOVO,
                          VO_NUM = :VO_NUM, DT_BEG = :DT_BEG, DT_END = :DT_END, DT_RP = :DT_RP, 
                          RPERCENT = :RPERCENT, RSUM = :RSUM, FIXED = :FIXED 
                      where CODE = :CODE";

                    DB.AddParam(cmd, "CODE", DbType.Int32).Value = code;
                    DB.AddParam(cmd, "NAME", DbType.String).Value = name;
                    DB.AddParam(cmd, "COL_DELETE", DbType.Int16).Value = col_del ? 1 : 0;
                    DB.AddParam(cmd, "COL_FROZEN", DbType.Int16).Value = col_frozen;
                    DB.AddParam(cmd, "AUTOVO", DbType.Int16).Value = autovo ? 1 : 0;
                    DB.AddParam(cmd, "FIXED", DbType.Int16).Value = isfixed ? 1 : 0;
                    DB.AddParam(cmd, "RPERCENT", DbType.Double).Value = rpercent;
                    DB.AddParam(cmd, "RSUM", DbType.Double).Value = rsum;
                    Service.AddIntParam(cmd, "VO_NUM", vo_num);
                    Service.AddDateParam(cmd, "DT_BEG", dt_beg);
                    Service.AddDateParam(cmd, "DT_END", dt_end);
                    Service.AddDateParam(cmd, "DT_RP", dt_rp);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Passes zeros, MinValue dates and isfixed false into the full update, so besides the name
        /// and column settings it also overwrites VO_NUM, the dates, RPERCENT, RSUM and FIXED.
        /// </summary>
        public void UpdSchemeView(int code, string name, bool col_del, short col_frozen, bool autovo)
        {
            UpdSchemeView(code, name, col_del, col_frozen, autovo, 0, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, 0, 0, false);
        }

        /// <summary>
        /// Updates only the period fields of a scheme (VO_NUM, dates, RPERCENT, RSUM) and leaves
        /// NAME, the column settings and FIXED untouched. Here VO_NUM is bound directly as Int32
        /// instead of through Service.AddIntParam.
        /// </summary>
        public void UpdSchemeView(long code, int vo_num, DateTime dt_beg, DateTime dt_end, DateTime dt_rp, double rpercent, double rsum)
        {
            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    cmd.CommandText = @"update ZRPSCHEME
                      set VO_NUM = :VO_NUM, DT_BEG = :DT_BEG, DT_END = :DT_END, DT_RP = :DT_RP, 
                          RPERCENT = :RPERCENT, RSUM = :RSUM
                      where CODE = :CODE";

                    DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
                    DB.AddParam(cmd, "VO_NUM", DbType.Int32).Value = vo_num;
                    DB.AddParam(cmd, "RPERCENT", DbType.Double).Value = rpercent;
                    DB.AddParam(cmd, "RSUM", DbType.Double).Value = rsum;
                    Service.AddDateParam(cmd, "DT_BEG", dt_beg);
                    Service.AddDateParam(cmd, "DT_END", dt_end);
                    Service.AddDateParam(cmd, "DT_RP", dt_rp);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Deletes one scheme row by CODE. Its field rows in ZRPSCHEMEFLD are not removed by this
        /// statement.
        /// </summary>
        public void DelSchemeView(int code)
        {
            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    cmd.CommandText = "delete from ZRPSCHEME where CODE = :CODE";
                    DB.AddParam(cmd, "CODE", DbType.Int32);
                    cmd.Parameters["CODE"].Value = code;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Returns the FIRM -1 schemes of SC_TYPE 7 whose NAME no SC_TYPE 7 scheme of the given
        /// firm uses. The argument named code is bound to FIRM, and matching is by NAME only, so a
        /// renamed firm scheme makes its FIRM -1 counterpart show up again.
        /// </summary>
        public SCHEMEDataTable FindLostZrpSchemes(long code)
        {
            SCHEMEDataTable result = new SCHEMEDataTable();
            string query = @"
WITH ZV1 AS (SELECT * FROM ZRPSCHEME
            WHERE ZRPSCHEME.firm = -1 and ZRPSCHEME.sc_type = 7)
, ZV2 AS (SELECT * FROM ZRPSCHEME
            WHERE ZRPSCHEME.firm = :FIRM and ZRPSCHEME.sc_type = 7)
SELECT  CODE,
        SC_TYPE,
        NAME,
        COL_DELETE,
        COL_FROZEN,
        AUTOVO,
        VO_NUM,
        DT_BEG,
        DT_END,
        DT_RP,
        RPERCENT,
        RSUM,
        FIXED
FROM ZV1
WHERE not exists( SELECT 1 FROM ZV2
                WHERE ZV1.NAME = ZV2.NAME)";
            DB.FillTableNC(result, query, "FIRM", code);
            return result;
        }

        /// <summary>
        /// Builds the board symbol list for a firm as a UNION of two selects. The first joins
        /// ZRPBOARDVIEW to ZRPVO for the number and name of each code, and the second adds rows
        /// whose CDVO is 1, 2, 3 or 4 with NULL number and name. scheme 0 drops the scheme filter
        /// in both halves.
        /// </summary>
        public BOARDVIEWDataTable GetBoardView(long firm, int scheme)
        {
            StringBuilder sqlText = new StringBuilder();
            BOARDVIEWDataTable result = new BOARDVIEWDataTable();

            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    string parameters = @"SELECT B.CODE, B.CDVO, B.SCHEME, V.CHARCODE AS CDVONUM, 
                             V.NAME AS CDVONAME, B.SYMBOL, B.COLOR
                             FROM ZRPVO V, ZRPBOARDVIEW B
                             WHERE V.FIRM = :FIRM AND B.FIRM = V.FIRM AND V.CODE = B.CDVO";
                    if (scheme != 0) parameters += " AND B.SCHEME = " + scheme.ToString();

                    // The FIRM parameter is bound once by name and used in both halves. UNION,
                    // rather than UNION ALL, also removes rows that come out identical in both
                    // halves.
                    parameters += @" UNION
                             SELECT B.CODE, B.CDVO, B.SCHEME, Null AS CDVONUM,
                             Null AS CDVONAME, B.SYMBOL, B.COLOR
                             FROM  ZRPBOARDVIEW B
                             WHERE B.FIRM = :FIRM AND B.CDVO IN (1,2,3,4)";

                    if (scheme != 0) parameters += " AND B.SCHEME = " + scheme.ToString();

                    sqlText.Append(parameters);
                    DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                    cmd.CommandText = sqlText.ToString();
                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        result.Load(dr);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Applies the row edits of a client BOARDVIEW table in one transaction. ISCHANGE 1
        /// inserts, 2 updates and 3 deletes, while 0 and any other value are skipped. Inserted rows
        /// receive their new CODE, and after commit AcceptChanges marks the whole table unchanged
        /// before it is returned.
        /// </summary>
        public BOARDVIEWDataTable SetBoardView(long idOrg, BOARDVIEWDataTable table)
        {
            DbTransaction tr = null;

            using (DbConnection con = DB.NewConnect())
            {
                try
                {
                    // The three commands are bound to this transaction, so a failure in any row
                    // rolls back every statement already run for earlier rows.
                    tr = DB.BeginTrans(con);

                    using (DbCommand cmdInsert = DB.Instance.GetCommand(tr))
                    {
                        using (DbCommand cmdUpdate = DB.Instance.GetCommand(tr))
                        {
                            using (DbCommand cmdDelete = DB.Instance.GetCommand(tr))
                            {
                                cmdInsert.CommandText = @"insert into ZRPBOARDVIEW
                      ( FIRM, CDVO, SYMBOL, COLOR )
                      values
                      ( :FIRM, :CDVO, :SYMBOL, :COLOR )
                      returning CODE";
                                if (DB.Instance.DbKind == RDBMS.Oracle)
                                {
                                    cmdInsert.CommandText += " into :CODE";
                                }

                                cmdUpdate.CommandText = @"update ZRPBOARDVIEW
                      set SYMBOL = :SYMBOL, COLOR = :COLOR
                      where CODE = :CODE";

                                cmdDelete.CommandText = @"delete from ZRPBOARDVIEW where CODE = :CODE";

                                DB.AddParam(cmdInsert, "FIRM", DbType.Int64);
                                DB.AddParam(cmdInsert, table.CDVOColumn.ColumnName, DbType.Int32);
                                DB.AddParam(cmdInsert, table.SYMBOLColumn.ColumnName, DbType.String);
                                DB.AddParam(cmdInsert, table.COLORColumn.ColumnName, DbType.Int32);
                                if (DB.Instance.DbKind == RDBMS.Oracle)
                                {
                                    DB.AddParam(cmdInsert, table.CODEColumn.ColumnName, DbType.Int64, ParameterDirection.Output);
                                }

                                DB.AddParam(cmdUpdate, table.COLORColumn.ColumnName, DbType.Int32);
                                DB.AddParam(cmdUpdate, table.SYMBOLColumn.ColumnName, DbType.String);
                                DB.AddParam(cmdUpdate, table.CODEColumn.ColumnName, DbType.Int64);

                                DB.AddParam(cmdDelete, table.CODEColumn.ColumnName, DbType.Int64);

                                // Parameters were created once, named after the table's column
                                // names. Each row only assigns values, so the lookups by
                                // ColumnName below must use the same names.
                                foreach (BOARDVIEWRow row in table)
                                {
                                    if (row.ISCHANGE != 0)
                                    {
                                        DbCommand cmd;
                                        // Values are copied straight from the row, so a DBNull in
                                        // SYMBOL or COLOR is passed through to the database
                                        // unchanged.
                                        switch (row.ISCHANGE)
                                        {
                                            case 1:
                                                cmd = cmdInsert;
                                                cmd.Parameters["FIRM"].Value = idOrg;
                                                cmd.Parameters[table.CDVOColumn.ColumnName].Value = row[table.CDVOColumn];
                                                cmd.Parameters[table.SYMBOLColumn.ColumnName].Value = row[table.SYMBOLColumn];
                                                cmd.Parameters[table.COLORColumn.ColumnName].Value = row[table.COLORColumn];
                                                if (DB.Instance.DbKind != RDBMS.Oracle)
                                                {
                                                    row[table.CODEColumn] = cmd.ExecuteScalar();
                                                }
                                                else
                                                {
                                                    cmd.ExecuteNonQuery();
                                                    row[table.CODEColumn] = cmd.Parameters[table.CODEColumn.ColumnName].Value;
                                                }
                                                // ISCHANGE is cleared as each statement succeeds.
                                                // After a failure the rollback undoes them all and
                                                // the error is passed on, so this table is not returned.
                                                row.ISCHANGE = 0;
                                                break;
                                            // Updates SYMBOL and COLOR of an existing row matched
                                            // by its CODE. CDVO and FIRM are not changed.
                                            case 2:
                                                cmd = cmdUpdate;
                                                cmd.Parameters[table.SYMBOLColumn.ColumnName].Value = row[table.SYMBOLColumn];
                                                cmd.Parameters[table.COLORColumn.ColumnName].Value = row[table.COLORColumn];
                                                cmd.Parameters[table.CODEColumn.ColumnName].Value = row[table.CODEColumn];
                                                cmd.ExecuteNonQuery();
                                                row.ISCHANGE = 0;
                                                break;
                                            // Deletes by CODE. A row marked 3 that was never
                                            // inserted carries no stored CODE, so it removes
                                            // nothing.
                                            case 3:
                                                cmd = cmdDelete;
                                                cmd.Parameters[table.CODEColumn.ColumnName].Value = row[table.CODEColumn];
                                                cmd.ExecuteNonQuery();
                                                row.ISCHANGE = 0;
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Commits only after every marked row has been processed.
                    DB.CommitTrans(tr);
                }
                catch
                {
                    // Rolls back and rethrows, so the caller gets the original exception and no
                    // table comes back.
                    DB.RollbackTrans(tr);
                    throw;
                }
            }
            // Runs only after a successful commit. It clears the row states, and rows marked
            // deleted in the DataTable sense are removed from the table.
            table.AcceptChanges();
            return table;
        }

        /// <summary>
        /// Returns the lowest ZRPBOARDVIEW CODE for the firm, scheme and code, or 0 when there is
        /// none. Callers can test for 0 before calling AddBoardTool.
        /// </summary>
        public int GetBoardTool(long firm, int scheme, int cdvo)
        {
            int result = 0;
            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    cmd.CommandText = @"SELECT MIN(CODE) FROM ZRPBOARDVIEW WHERE FIRM = :FIRM AND SCHEME = :SCHEME AND CDVO = :CDVO";
                    DB.AddParam(cmd, "FIRM", DbType.Int64);
                    DB.AddParam(cmd, "CDVO", DbType.Int32);
                    DB.AddParam(cmd, "SCHEME", DbType.Int32);
                    cmd.Parameters["FIRM"].Value = firm;
                    cmd.Parameters["CDVO"].Value = cdvo;
                    cmd.Parameters["SCHEME"].Value = scheme;
                    object val = cmd.ExecuteScalar();
                    if (val != null && val != DBNull.Value)
                    {
                        result = Convert.ToInt32(val);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Inserts one board symbol row with its scheme and returns the new CODE, or 0. It follows
        /// the same Oracle and non-Oracle split as AddSchemeView.
        /// </summary>
        public int AddBoardTool(long firm, int scheme, int cdvo, string symbol, int color)
        {
            int result = 0;
            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    cmd.CommandText = @"insert into ZRPBOARDVIEW
                      ( FIRM, SCHEME, CDVO, SYMBOL, COLOR )
                      values
                      ( :FIRM, :SCHEME, :CDVO, :SYMBOL, :COLOR )
                      returning CODE";
                    if (DB.Instance.DbKind == RDBMS.Oracle)
                    {
                        cmd.CommandText += " into :CODE";
                    }
                    DB.AddParam(cmd, "FIRM", DbType.Int64);
                    DB.AddParam(cmd, "CDVO", DbType.Int32);
                    DB.AddParam(cmd, "SCHEME", DbType.Int32);
                    DB.AddParam(cmd, "SYMBOL", DbType.String);
                    DB.AddParam(cmd, "COLOR", DbType.Int32);
                    if (DB.Instance.DbKind == RDBMS.Oracle)
                    {
                        DB.AddParam(cmd, "CODE", DbType.Int64, ParameterDirection.Output);
                    }
                    cmd.Parameters["FIRM"].Value = firm;
                    cmd.Parameters["CDVO"].Value = cdvo;
                    cmd.Parameters["SCHEME"].Value = scheme;
                    cmd.Parameters["SYMBOL"].Value = symbol;
                    cmd.Parameters["COLOR"].Value = color;
                    if (DB.Instance.DbKind != RDBMS.Oracle)
                    {
                        object val = cmd.ExecuteScalar();
                        if (val != null && val != DBNull.Value)
                        {
                            result = Convert.ToInt32(val);
                        }
                    }
                    else
                    {
                        cmd.ExecuteNonQuery();
                        object val = cmd.Parameters["CODE"].Value;
                        if (val != null && val != DBNull.Value)
                        {
                            result = Convert.ToInt32(val);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Changes only the symbol and colour of the row with this CODE.
        /// </summary>
        public void UpdBoardTool(int code, string symbol, int color)
        {
            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    cmd.CommandText = @"update ZRPBOARDVIEW
                      set SYMBOL = :SYMBOL, COLOR = :COLOR
                      where CODE = :CODE";
                    DB.AddParam(cmd, "CODE", DbType.Int32);
                    DB.AddParam(cmd, "SYMBOL", DbType.String);
                    DB.AddParam(cmd, "COLOR", DbType.Int32);
                    cmd.Parameters["CODE"].Value = code;
                    cmd.Parameters["SYMBOL"].Value = symbol;
                    cmd.Parameters["COLOR"].Value = color;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        public void DelBoardTool(int code)
        {
            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    cmd.CommandText = "delete from ZRPBOARDVIEW where CODE = :CODE";
                    DB.AddParam(cmd, "CODE", DbType.Int32);
                    cmd.Parameters["CODE"].Value = code;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Returns the lowest ZRPSCHEMEFLD CODE holding field number num in the scheme, or 0 when
        /// the scheme has no such field.
        /// </summary>
        public int GetReestrView(int scheme, int num)
        {
            int result = 0;
            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    cmd.CommandText = @"SELECT MIN(CODE) FROM ZRPSCHEMEFLD WHERE SCHEME = :SCHEME AND NUM = :NUM";
                    DB.AddParam(cmd, "NUM", DbType.Int32);
                    DB.AddParam(cmd, "SCHEME", DbType.Int32);
                    cmd.Parameters["NUM"].Value = num;
                    cmd.Parameters["SCHEME"].Value = scheme;
                    object val = cmd.ExecuteScalar();
                    if (val != null && val != DBNull.Value)
                    {
                        result = Convert.ToInt32(val);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Inserts one field definition into a view scheme and returns its CODE, or 0. The two
        /// flags are stored as 1 or 0, and every other value is passed as given.
        /// </summary>
        public int AddReestrView(int pscheme, int pnum, string pname, string pshortname, string pcol_src, bool pcol_show, bool pcol_sys,
            int pcol_width, int pcol_len,
            short pcol_type, short pcol_group, short pcol_sort, short pcol_allign, short ppart_sort)
        {
            int result = 0;
            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    cmd.CommandText = @"insert into ZRPSCHEMEFLD
                      ( NUM, NAME, SHORTNAME, COL_SRC, COL_SHOW, COL_SYS, COL_WIDTH, 
                        COL_LEN, COL_TYPE, COL_GROUP, COL_SORT, COL_ALLIGN, SCHEME, PART_SORT )
                      values
                      ( :NUM, :NAME, :SHORTNAME, :COL_SRC, :COL_SHOW, :COL_SYS, :COL_WIDTH, 
                        :COL_LEN, :COL_TYPE, :COL_GROUP, :COL_SORT, :COL_ALLIGN, :SCHEME, :PART_SORT )
                      returning CODE";
                    if (DB.Instance.DbKind == RDBMS.Oracle)
                    {
                        cmd.CommandText += " into :CODE";
                    }
                    DB.AddParam(cmd, "NUM", DbType.Int32);
                    DB.AddParam(cmd, "NAME", DbType.String);
                    DB.AddParam(cmd, "SCHEME", DbType.Int32);
                    DB.AddParam(cmd, "SHORTNAME", DbType.String);
                    DB.AddParam(cmd, "COL_SRC", DbType.String);
                    DB.AddParam(cmd, "COL_SHOW", DbType.Int16);
                    DB.AddParam(cmd, "COL_SYS", DbType.Int16);
                    DB.AddParam(cmd, "COL_WIDTH", DbType.Int32);
                    DB.AddParam(cmd, "COL_LEN", DbType.Int32);
                    DB.AddParam(cmd, "COL_TYPE", DbType.Int16);
                    DB.AddParam(cmd, "COL_GROUP", DbType.Int16);
                    DB.AddParam(cmd, "COL_SORT", DbType.Int16);
                    DB.AddParam(cmd, "COL_ALLIGN", DbType.Int16);
                    DB.AddParam(cmd, "PART_SORT", DbType.Int32);
                    if (DB.Instance.DbKind == RDBMS.Oracle)
                    {
                        DB.AddParam(cmd, "CODE", DbType.Int64, ParameterDirection.Output);
                    }
                    cmd.Parameters["NUM"].Value = pnum;
                    cmd.Parameters["NAME"].Value = pname;
                    cmd.Parameters["SCHEME"].Value = pscheme;
                    cmd.Parameters["SHORTNAME"].Value = pshortname;
                    cmd.Parameters["COL_SRC"].Value = pcol_src;
                    cmd.Parameters["COL_SHOW"].Value = pcol_show ? 1 : 0;
                    cmd.Parameters["COL_SYS"].Value = pcol_sys ? 1 : 0;
                    cmd.Parameters["COL_WIDTH"].Value = pcol_width;
                    cmd.Parameters["COL_LEN"].Value = pcol_len;
                    cmd.Parameters["COL_TYPE"].Value = pcol_type;
                    cmd.Parameters["COL_GROUP"].Value = pcol_group;
                    cmd.Parameters["COL_SORT"].Value = pcol_sort;
                    cmd.Parameters["COL_ALLIGN"].Value = pcol_allign;
                    cmd.Parameters["PART_SORT"].Value = ppart_sort;
                    if (DB.Instance.DbKind != RDBMS.Oracle)
                    {
                        object val = cmd.ExecuteScalar();
                        if (val != null && val != DBNull.Value)
                        {
                            result = Convert.ToInt32(val);
                        }
                    }
                    else
                    {
                        cmd.ExecuteNonQuery();
                        object val = cmd.Parameters["CODE"].Value;
                        if (val != null && val != DBNull.Value)
                        {
                            result = Convert.ToInt32(val);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Updates only SHORTNAME and COL_GROUP of a field; NUM, COL_SRC and the layout columns
        /// stay as they are.
        /// </summary>
        public void UpdReestrView(int code, string pshortname, short pcol_group)
        {
            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    cmd.CommandText = @"update ZRPSCHEMEFLD
                      set SHORTNAME = :SHORTNAME, COL_GROUP = :COL_GROUP
                      where CODE = :CODE";
                    DB.AddParam(cmd, "CODE", DbType.Int32);
                    DB.AddParam(cmd, "SHORTNAME", DbType.String);
                    DB.AddParam(cmd, "COL_GROUP", DbType.Int16);
                    cmd.Parameters["CODE"].Value = code;
                    cmd.Parameters["SHORTNAME"].Value = pshortname;
                    cmd.Parameters["COL_GROUP"].Value = pcol_group;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        public void DelReestrView(int code)
        {
            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    cmd.CommandText = "DELETE FROM ZRPSCHEMEFLD WHERE CODE = :CODE";
                    DB.AddParam(cmd, "CODE", DbType.Int32);
                    cmd.Parameters["CODE"].Value = code;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Accepts a name only if it is non-empty and every character is a letter, a digit, '_' or
        /// '.'. For example, "ZRPJOBS" and "SCH.ZRPJOBS" pass, while "ZRPJOBS X" fails on the
        /// space. char.IsLetterOrDigit also accepts non-Latin letters.
        /// </summary>
        private static bool IsTableName(string table)
        {
            if (string.IsNullOrEmpty(table)) return false;
            foreach (char c in table)
            {
                if (!char.IsLetterOrDigit(c) && c != '_' && c != '.') return false;
            }
            return true;
        }

        /// <summary>
        /// The table name is spliced into the statement text, so it first passes IsTableName; a
        /// failing name returns silently without deleting anything. The CODE value is bound as a
        /// parameter.
        /// </summary>
        public void DelByCode(string table, long code)
        {
            if (!IsTableName(table)) return;
            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    cmd.CommandText = "delete from " + table + " where CODE = :CODE";
                    DB.AddParam(cmd, "CODE", DbType.Int64);
                    cmd.Parameters["CODE"].Value = code;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Adds one ZRPHBEXPDATE row. DT_BEG is declared DbType.Date while DT_CREATE is
        /// DbType.DateTime, so only the creation stamp is typed to carry a time of day.
        /// </summary>
        public void AddExpDate(long firm, DateTime dt_beg, DateTime dt_create)
        {
            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    cmd.CommandText = "INSERT INTO ZRPHBEXPDATE (FIRM, DT_BEG, DT_CREATE) VALUES (:FIRM,:DT_BEG,:DT_CREATE)";
                    DB.AddParam(cmd, "FIRM", DbType.Int32);
                    // DbType.Date and DbType.DateTime are the standard ADO.NET date kinds; how the
                    // time part of DT_BEG is treated is up to the provider.
                    DB.AddParam(cmd, "DT_BEG", DbType.Date);
                    DB.AddParam(cmd, "DT_CREATE", DbType.DateTime);
                    cmd.Parameters["FIRM"].Value = firm;
                    cmd.Parameters["DT_BEG"].Value = dt_beg;
                    cmd.Parameters["DT_CREATE"].Value = dt_create;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Deletes every listed CODE from the named table in one statement. The codes are joined
        /// into an IN list, so {3, 8} gives "WHERE CODE IN (3,8)".
        /// </summary>
        public void DelByCode(string table, List<long> codes)
        {
            string where = string.Empty;
            foreach (long code in codes)
            {
                if (string.IsNullOrEmpty(where)) where = code.ToString();
                else where = where + "," + code.ToString();
            }
            // An empty list returns before the table name is even checked, so no statement runs
            // and nothing is deleted.
            if (string.IsNullOrEmpty(where)) return;
            if (!IsTableName(table)) return;
            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    cmd.CommandText = "DELETE FROM " + table + " WHERE CODE IN (" + where + ")";
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Returns the CODE, CDVO, RSUM and RPERCENT rows of ZRPCALCRETURN stored for one person.
        /// </summary>
        public DataTable GetCalcReturn(long idpers)
        {
            string parameters = string.Empty;
            StringBuilder sqlText = new StringBuilder();
            DataTable result = new DataTable();

            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    parameters = @"select CODE, CDVO, RSUM, RPERCENT
                            from ZRPCALCRETURN
                            where IDPERS = :IDPERS";
                    sqlText.Append(parameters);
                    cmd.CommandText = sqlText.ToString();
                    DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        result.Load(dr);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Adds a ZRPCALCRETURN row for a person. The int cdvo is bound as Int64, and the new CODE
        /// is not read back.
        /// </summary>
        public void AddCalcReturn(long idpers, int cdvo, double rsum, double rpercent)
        {
            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    cmd.CommandText = "insert into ZRPCALCRETURN ( IDPERS, CDVO, RSUM, RPERCENT ) values ( :IDPERS, :CDVO, :RSUM, :RPERCENT )";
                    DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                    DB.AddParam(cmd, "CDVO", DbType.Int64).Value = cdvo;
                    DB.AddParam(cmd, "RSUM", DbType.Double).Value = rsum;
                    DB.AddParam(cmd, "RPERCENT", DbType.Double).Value = rpercent;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        public void UpdCalcReturn(long code, int cdvo, double rsum, double rpercent)
        {
            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    cmd.CommandText = "update ZRPCALCRETURN set CDVO = :CDVO, RSUM = :RSUM, RPERCENT = :RPERCENT where CODE = :CODE";
                    DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
                    DB.AddParam(cmd, "CDVO", DbType.Int64).Value = cdvo;
                    DB.AddParam(cmd, "RSUM", DbType.Double).Value = rsum;
                    DB.AddParam(cmd, "RPERCENT", DbType.Double).Value = rpercent;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        public void DelCalcReturn(long code)
        {
            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    cmd.CommandText = "delete from ZRPCALCRETURN where CODE = :CODE";
                    DB.AddParam(cmd, "CODE", DbType.Int32);
                    cmd.Parameters["CODE"].Value = code;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Reads a firm's ZRPHBENTOP rows at one level of the PARENT tree. Group 0 gives the top
        /// level, and any other group gives its direct children.
        /// </summary>
        public ENTOPDataTable GetHBEntOper(long firm, long group)
        {
            string parameters = string.Empty;
            StringBuilder sqlText = new StringBuilder();
            ENTOPDataTable result = new ENTOPDataTable();

            parameters = @"select CODE, PARENT, CD_OP, NAME, PRICE, STTIME, CATEGORY, RATE, ISGROUP
                        from ZRPHBENTOP
                        where FIRM = :FIRM";

            // At the top level a row counts when PARENT is NULL or points to itself. For a group,
            // the row whose PARENT equals its own CODE is excluded, so with group 12 the group row
            // itself (CODE 12, PARENT 12) is left out while its children are returned.
            if (group == 0)
            {
                parameters += "  and (PARENT is null or PARENT = CODE)";
            }
            else
            {
                parameters = parameters + "  and PARENT = " + group.ToString() + " and PARENT <> CODE";
            }
            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    sqlText.Append(parameters);
                    DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                    cmd.CommandText = sqlText.ToString();
                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        result.Load(dr);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Inserts a ZRPHBENTOP row and returns its CODE, narrowed to int on return. A parent of 0
        /// is stored as NULL, which GetHBEntOper then treats as top level.
        /// </summary>
        public long AddHBEntOper(long firm, long parent, string cd_op, string name, double price, double sttime,
            int category, double rate, short isgroup)
        {
            long result = 0;

            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    cmd.CommandText = @"insert into ZRPHBENTOP (FIRM, PARENT, CD_OP, NAME, PRICE, STTIME, 
                         CATEGORY, RATE, ISGROUP) 
                      VALUES (:FIRM, :PARENT, :CD_OP, :NAME, :PRICE, :STTIME, :CATEGORY, 
                         :RATE, :ISGROUP) returning CODE";
                    if (DB.Instance.DbKind == RDBMS.Oracle)
                    {
                        cmd.CommandText += " into :CODE";
                    }
                    DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                    // Storing NULL rather than 0 matters because the top-level read tests for
                    // "PARENT is null", and a stored 0 would match neither branch of that read.
                    if (parent == 0)
                    {
                        DB.AddParam(cmd, "PARENT", DbType.Int64).Value = DBNull.Value;
                    }
                    else
                    {
                        DB.AddParam(cmd, "PARENT", DbType.Int64).Value = parent;
                    }
                    DB.AddParam(cmd, "CD_OP", DbType.String).Value = cd_op;
                    DB.AddParam(cmd, "NAME", DbType.String).Value = name;
                    DB.AddParam(cmd, "PRICE", DbType.Double).Value = price;
                    DB.AddParam(cmd, "STTIME", DbType.Double).Value = sttime;
                    DB.AddParam(cmd, "CATEGORY", DbType.Int32).Value = category;
                    DB.AddParam(cmd, "RATE", DbType.Double).Value = rate;
                    DB.AddParam(cmd, "ISGROUP", DbType.Int16).Value = isgroup;
                    if (DB.Instance.DbKind != RDBMS.Oracle)
                    {
                        object val = cmd.ExecuteScalar();
                        if (val != null && val != DBNull.Value)
                        {
                            result = Convert.ToInt64(val);
                        }
                    }
                    else
                    {
                        // On this path the output parameter is added just before execution, after
                        // the input parameters.
                        DB.AddParam(cmd, "CODE", DbType.Int64, ParameterDirection.Output);
                        cmd.ExecuteNonQuery();
                        object val = cmd.Parameters["CODE"].Value;
                        if (val != null && val != DBNull.Value)
                        {
                            result = Convert.ToInt64(val);
                        }
                    }
                }
            }

            return (int)result;
        }

        /// <summary>
        /// Rewrites every column of an entry. As in the insert, a parent of 0 becomes NULL, which
        /// moves the row to the top level.
        /// </summary>
        public void UpdHBEntOper(long code, long parent, string cd_op, string name, double price, double sttime,
            int category, double rate, short isgroup)
        {
            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    cmd.CommandText = @"update ZRPHBENTOP set PARENT = :PARENT, CD_OP = :CD_OP, NAME = :NAME, PRICE = :PRICE,
                           STTIME = :STTIME, CATEGORY = :CATEGORY, RATE = :RATE, ISGROUP = :ISGROUP
                    where CODE = :CODE";
                    DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
                    if (parent == 0)
                    {
                        DB.AddParam(cmd, "PARENT", DbType.Int64).Value = DBNull.Value;
                    }
                    else
                    {
                        DB.AddParam(cmd, "PARENT", DbType.Int64).Value = parent;
                    }
                    DB.AddParam(cmd, "CD_OP", DbType.String).Value = cd_op;
                    DB.AddParam(cmd, "NAME", DbType.String).Value = name;
                    DB.AddParam(cmd, "PRICE", DbType.Double).Value = price;
                    DB.AddParam(cmd, "STTIME", DbType.Double).Value = sttime;
                    DB.AddParam(cmd, "CATEGORY", DbType.Int32).Value = category;
                    DB.AddParam(cmd, "RATE", DbType.Double).Value = rate;
                    DB.AddParam(cmd, "ISGROUP", DbType.Int16).Value = isgroup;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Deletes one ZRPHBENTOP row by CODE. Child rows that name it as PARENT are not touched by
        /// this statement.
        /// </summary>
        public void DelHBEntOper(long code)
        {
            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    cmd.CommandText = "DELETE FROM ZRPHBENTOP WHERE CODE = :CODE";
                    DB.AddParam(cmd, "CODE", DbType.Int32);
                    cmd.Parameters["CODE"].Value = code;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Reads the ZRPJOBS rows of one master record. Each row is joined to its ZRPHBENTOP entry
        /// for OP_CHAR and OP_NAME, and to ZRPHBSCHET for SCHETNAME.
        /// </summary>
        public JOBSDataTable GetJobs(long cd_master)
        {
            string parameters = string.Empty;
            StringBuilder sqlText = new StringBuilder();
            JOBSDataTable result = new JOBSDataTable();

            // The link to ZRPHBENTOP is an inner join in the WHERE clause, so a job whose CD_OP
            // has no entry is dropped. The LEFT JOIN keeps jobs without a SCHET, with SCHETNAME as
            // NULL.
            parameters = @"select ZRPJOBS.CODE, ZRPJOBS.CD_OP, ZRPHBENTOP.CD_OP as OP_CHAR,
                               ZRPHBENTOP.NAME as OP_NAME, ZRPJOBS.SCHET, S.NUM as SCHETNAME,
                               ZRPJOBS.NUM_ORDER, ZRPJOBS.DT_ORDER, ZRPJOBS.QUANTITY, 
                               ZRPJOBS.PRICE, ZRPJOBS.STTIME, ZRPJOBS.RKOEF, ZRPJOBS.RSUM, 
                               ZRPJOBS.NORMTIME
                        from ZRPHBENTOP, ZRPJOBS
                        left join ZRPHBSCHET S ON (ZRPJOBS.SCHET = S.CODE)
                        where ZRPJOBS.CD_OP = ZRPHBENTOP.CODE
                          and ZRPJOBS.CD_MASTER = :CODE";
            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    sqlText.Append(parameters);
                    DB.AddParam(cmd, "CODE", DbType.Int64).Value = cd_master;
                    cmd.CommandText = sqlText.ToString();
                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        result.Load(dr);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Inserts a job under a master record and returns its CODE, narrowed to int on return.
        /// DT_ORDER, NUM_ORDER and SCHET go through the Service helpers, and the other values are
        /// bound directly.
        /// </summary>
        public long AddJobs(long cd_master, int schet, string num_order, DateTime dt_order, long cd_op,
            double quantity, double price, double sttime, double rkoef, double rsum, double normtime)
        {
            long result = 0;

            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    cmd.CommandText = @"INSERT INTO ZRPJOBS (CD_MASTER, CD_OP, NUM_ORDER, DT_ORDER, SCHET, QUANTITY, PRICE, STTIME, 
                         RKOEF, RSUM, NORMTIME) 
                      VALUES (:CD_MASTER, :CD_OP, :NUM_ORDER, :DT_ORDER, :SCHET, :QUANTITY, :PRICE, :STTIME, :RKOEF, 
                         :RSUM, :NORMTIME) returning CODE";
                    if (DB.Instance.DbKind == RDBMS.Oracle)
                    {
                        cmd.CommandText += " into :CODE";
                    }
                    DB.AddParam(cmd, "CD_MASTER", DbType.Int64).Value = cd_master;
                    DB.AddParam(cmd, "CD_OP", DbType.Int64).Value = cd_op;
                    DB.AddParam(cmd, "QUANTITY", DbType.Double).Value = quantity;
                    DB.AddParam(cmd, "PRICE", DbType.Double).Value = price;
                    DB.AddParam(cmd, "STTIME", DbType.Double).Value = sttime;
                    DB.AddParam(cmd, "RKOEF", DbType.Double).Value = rkoef;
                    DB.AddParam(cmd, "RSUM", DbType.Double).Value = rsum;
                    DB.AddParam(cmd, "NORMTIME", DbType.Double).Value = normtime;
                    Service.AddDateParam(cmd, "DT_ORDER", dt_order);
                    Service.AddStringParam(cmd, "NUM_ORDER", num_order);
                    Service.AddIntParam(cmd, "SCHET", schet);
                    if (DB.Instance.DbKind != RDBMS.Oracle)
                    {
                        object val = cmd.ExecuteScalar();
                        if (val != null && val != DBNull.Value)
                        {
                            result = Convert.ToInt64(val);
                        }
                    }
                    else
                    {
                        DB.AddParam(cmd, "CODE", DbType.Int64, ParameterDirection.Output);
                        cmd.ExecuteNonQuery();
                        object val = cmd.Parameters["CODE"].Value;
                        if (val != null && val != DBNull.Value)
                        {
                            result = Convert.ToInt64(val);
                        }
                    }
                }
            }

            return (int)result;
        }

        /// <summary>
        /// Rewrites every column of a job, including CD_MASTER, so the same call can also move a
        /// job to another master record.
        /// </summary>
        public void UpdJobs(long code, long cd_master, int schet, string num_order, DateTime dt_order, long cd_op,
            double quantity, double price, double sttime, double rkoef, double rsum, double normtime)
        {
            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    cmd.CommandText = @"update ZRPJOBS set CD_MASTER = :CD_MASTER, CD_OP = :CD_OP, NUM_ORDER = :NUM_ORDER, 
                           DT_ORDER = :DT_ORDER, SCHET = :SCHET, QUANTITY = :QUANTITY, PRICE = :PRICE,
                           STTIME = :STTIME, RKOEF = :RKOEF, RSUM = :RSUM, NORMTIME = :NORMTIME
                    where CODE = :CODE";
                    DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
                    DB.AddParam(cmd, "CD_MASTER", DbType.Int64).Value = cd_master;
                    DB.AddParam(cmd, "CD_OP", DbType.Int64).Value = cd_op;
                    DB.AddParam(cmd, "QUANTITY", DbType.Double).Value = quantity;
                    DB.AddParam(cmd, "PRICE", DbType.Double).Value = price;
                    DB.AddParam(cmd, "STTIME", DbType.Double).Value = sttime;
                    DB.AddParam(cmd, "RKOEF", DbType.Double).Value = rkoef;
                    DB.AddParam(cmd, "RSUM", DbType.Double).Value = rsum;
                    DB.AddParam(cmd, "NORMTIME", DbType.Double).Value = normtime;
                    Service.AddDateParam(cmd, "DT_ORDER", dt_order);
                    Service.AddStringParam(cmd, "NUM_ORDER", num_order);
                    Service.AddIntParam(cmd, "SCHET", schet);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        public void DelJobs(long code)
        {
            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    cmd.CommandText = "delete from ZRPJOBS where CODE = :CODE";
                    DB.AddParam(cmd, "CODE", DbType.Int32);
                    cmd.Parameters["CODE"].Value = code;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Returns the CODE, CDVO, RPERCENT and RSUM of all calculation records sharing one
        /// CODEGROUP value.
        /// </summary>
        public JOBSPREMIUMDataTable GetPremium(long codegroup)
        {
            StringBuilder sqlText = new StringBuilder();
            JOBSPREMIUMDataTable result = new JOBSPREMIUMDataTable();

            string parameters = @"SELECT CODE, CDVO, RPERCENT, RSUM FROM ZRPCALCVO WHERE CODEGROUP = :CODEGROUP";

            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    sqlText.Append(parameters);
                    DB.AddParam(cmd, "CODEGROUP", DbType.Int64).Value = codegroup;
                    cmd.CommandText = sqlText.ToString();
                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        result.Load(dr);
                    }
                }
            }

            return result;
        }

        #endregion

        #region Фильтр

        /// <summary>
        /// Reads a firm's filters, ordered by NAME. A zero sc_type or sc_code drops that condition,
        /// and non-zero values are written into the SQL as literals.
        /// </summary>
        public FILTERDataTable GetFilters(long firm, short sc_type, long sc_code)
        {
            string parameters = string.Empty;
            StringBuilder sqlText = new StringBuilder();
            FILTERDataTable result = new FILTERDataTable();

            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    parameters = @"SELECT CODE, SC_TYPE, NAME
                        FROM ZRPFILTER
                        WHERE FIRM = :FIRM";

                    if (sc_type != 0) parameters = parameters + " and SC_TYPE = " + sc_type.ToString();

                    if (sc_code != 0) parameters = parameters + " and CODE = " + sc_code.ToString();

                    parameters += " ORDER BY NAME";

                    sqlText.Append(parameters);
                    DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                    cmd.CommandText = sqlText.ToString();
                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        result.Load(dr);
                    }
                }
            }

            return result;
        }

        public FILTERDataTable GetFilters(long firm, short sc_type)
        {
            return GetFilters(firm, sc_type, 0);
        }

        public FILTERDataTable GetFilters(long firm)
        {
            return GetFilters(firm, 0, 0);
        }

        /// <summary>
        /// Inserts a filter header and returns its CODE, or 0. Field rows are added separately with
        /// AddFilterFld under this CODE as FILTER_ID.
        /// </summary>
        public long AddFilter(long firm, string name, short sc_type)
        {
            long result = 0;

            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    cmd.CommandText = @"insert into ZRPFILTER
                      ( FIRM, NAME, SC_TYPE )
                      values
                      ( :FIRM, :NAME, :SC_TYPE )
                      returning CODE";
                    if (DB.Instance.DbKind == RDBMS.Oracle)
                    {
                        cmd.CommandText += " into :CODE";
                    }
                    DB.AddParam(cmd, "FIRM", DbType.Int64);
                    DB.AddParam(cmd, "NAME", DbType.String);
                    DB.AddParam(cmd, "SC_TYPE", DbType.Int16);
                    if (DB.Instance.DbKind == RDBMS.Oracle)
                    {
                        DB.AddParam(cmd, "CODE", DbType.Int64, ParameterDirection.Output);
                    }
                    cmd.Parameters["FIRM"].Value = firm;
                    cmd.Parameters["NAME"].Value = name;
                    cmd.Parameters["SC_TYPE"].Value = sc_type;
                    if (DB.Instance.DbKind != RDBMS.Oracle)
                    {
                        object val = cmd.ExecuteScalar();
                        if (val != null && val != DBNull.Value)
                        {
                            result = Convert.ToInt64(val);
                        }
                    }
                    else
                    {
                        cmd.ExecuteNonQuery();
                        object val = cmd.Parameters["CODE"].Value;
                        if (val != null && val != DBNull.Value)
                        {
                            result = Convert.ToInt64(val);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Renames a filter; its type and fields stay unchanged.
        /// </summary>
        public void UpdFilter(long code, string name)
        {
            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    cmd.CommandText = @"update ZRPFILTER
                      set NAME = :NAME
                      where CODE = :CODE";
                    DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
                    DB.AddParam(cmd, "NAME", DbType.String).Value = name;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        public void DelFilter(long code)
        {
            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    cmd.CommandText = "DELETE FROM ZRPFILTER WHERE CODE = :CODE";
                    DB.AddParam(cmd, "CODE", DbType.Int32);
                    cmd.Parameters["CODE"].Value = code;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Reads the condition rows of one filter. Each OPERATION is joined to a ZRPHBKEYWORD row
        /// by NUM for its display name.
        /// </summary>
        public FILTERFLDDataTable GetFilterFld(long filter_id)
        {
            string parameters = string.Empty;
            StringBuilder sqlText = new StringBuilder();
            FILTERFLDDataTable result = new FILTERFLDDataTable();

            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    // The LEFT JOIN keeps fields whose operation has no keyword row, with
                    // OPERATION_NAME as NULL. COND_NAME gives one fixed label when COND is 0 and
                    // the other label for any other value.
                    parameters = @"select F.CODE, F.NUM, F.NAME, F.COL_SRC, F.COL_TYPE, F.COL_GROUP, 
                               F.OPERATION, KW.NAME as OPERATION_NAME, F.VAL, F.COND,
                               case when F.COND = 0 then 'І' else 'АБО' end as COND_NAME
                        from ZRPFILTERFLD F
                          left join ZRPHBKEYWORD KW on (F.OPERATION = KW.NUM)
                        where F.FILTER_ID = :CODE";

                    sqlText.Append(parameters);
                    DB.AddParam(cmd, "CODE", DbType.Int64).Value = filter_id;
                    cmd.CommandText = sqlText.ToString();
                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        result.Load(dr);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Inserts one filter condition and returns its CODE, or 0. The compared value goes through
        /// Service.AddStringParam, and all other values are bound directly.
        /// </summary>
        public long AddFilterFld(long filter_id, int num, string name, string col_src, short col_type, short col_group,
            int operation, string sval, short cond)
        {
            long result = 0;

            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    cmd.CommandText = @"insert into ZRPFILTERFLD
                      ( FILTER_ID, NUM, NAME, COL_SRC, COL_TYPE, COL_GROUP, OPERATION, VAL, COND )
                      values
                      ( :FILTER_ID, :NUM, :NAME, :COL_SRC, :COL_TYPE, :COL_GROUP, :OPERATION, :VAL, :COND )
                      returning CODE";
                    if (DB.Instance.DbKind == RDBMS.Oracle)
                    {
                        cmd.CommandText += " into :CODE";
                    }
                    DB.AddParam(cmd, "FILTER_ID", DbType.Int64).Value = filter_id;
                    DB.AddParam(cmd, "NUM", DbType.Int32).Value = num;
                    DB.AddParam(cmd, "NAME", DbType.String).Value = name;
                    DB.AddParam(cmd, "COL_SRC", DbType.String).Value = col_src;
                    DB.AddParam(cmd, "COL_TYPE", DbType.Int16).Value = col_type;
                    DB.AddParam(cmd, "COL_GROUP", DbType.Int16).Value = col_group;
                    DB.AddParam(cmd, "OPERATION", DbType.Int32).Value = operation;
                    DB.AddParam(cmd, "COND", DbType.Int16).Value = cond;
                    Service.AddStringParam(cmd, "VAL", sval);
                    if (DB.Instance.DbKind == RDBMS.Oracle)
                    {
                        DB.AddParam(cmd, "CODE", DbType.Int64, ParameterDirection.Output);
                    }
                    if (DB.Instance.DbKind != RDBMS.Oracle)
                    {
                        object val = cmd.ExecuteScalar();
                        if (val != null && val != DBNull.Value)
                        {
                            result = Convert.ToInt64(val);
                        }
                    }
                    else
                    {
                        cmd.ExecuteNonQuery();
                        object val = cmd.Parameters["CODE"].Value;
                        if (val != null && val != DBNull.Value)
                        {
                            result = Convert.ToInt64(val);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Rewrites every column of a condition except FILTER_ID, so it stays under the same
        /// filter.
        /// </summary>
        public void UpdFilterFld(long code, int num, string name, string col_src, short col_type, short col_group,
            int operation, string sval, short cond)
        {
            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    cmd.CommandText = @"update ZRPFILTERFLD
                      set NUM = :NUM, NAME = :NAME, COL_SRC = :COL_SRC, COL_TYPE = :COL_TYPE, 
                          COL_GROUP = :COL_GROUP, OPERATION = :OPERATION, VAL = :VAL, COND = :COND
                      where CODE = :CODE";
                    DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
                    DB.AddParam(cmd, "NUM", DbType.Int32).Value = num;
                    DB.AddParam(cmd, "NAME", DbType.String).Value = name;
                    DB.AddParam(cmd, "COL_SRC", DbType.String).Value = col_src;
                    DB.AddParam(cmd, "COL_TYPE", DbType.Int16).Value = col_type;
                    DB.AddParam(cmd, "COL_GROUP", DbType.Int16).Value = col_group;
                    DB.AddParam(cmd, "OPERATION", DbType.Int32).Value = operation;
                    DB.AddParam(cmd, "COND", DbType.Int16).Value = cond;
                    Service.AddStringParam(cmd, "VAL", sval);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        public void DelFilterFld(long code)
        {
            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    cmd.CommandText = "delete from ZRPFILTERFLD where CODE = :CODE";
                    DB.AddParam(cmd, "CODE", DbType.Int32).Value = code;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        #endregion

        #region Редактирование периодичности, обратный пересчет

        /// <summary>
        /// Returns DT_BEG and DT_END of a person's records for one CDVO whose DT_UP equals the
        /// given period. Several rows come back if several records match.
        /// </summary>
        public DataTable GetDtVo(long idpers, DateTime period, int cdvo)
        {
            string parameters = string.Empty;
            StringBuilder sqlText = new StringBuilder();
            DataTable result = new DataTable();

            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    parameters = @"SELECT DT_BEG, DT_END FROM ZRPCALCVO
                        WHERE IDPERS = :IDPERS
                          AND CDVO = :CDVO
                          AND DT_UP = :DT_UP";
                    sqlText.Append(parameters);
                    DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                    DB.AddParam(cmd, "DT_UP", DbType.DateTime).Value = period;
                    DB.AddParam(cmd, "CDVO", DbType.Int64).Value = cdvo;
                    cmd.CommandText = sqlText.ToString();
                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        result.Load(dr);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Builds a map from person to RecalcItem for one DT_RP from ZRPRECALC. A row is kept only
        /// when IDPERS is non-zero and at least one of DT_DED or DT_FUND is present. An idpers of 0
        /// reads every person.
        /// </summary>
        public Dictionary<long, RecalcItem> GetRecalc(long idpers, DateTime dt_rp)
        {
            string parameters = string.Empty;
            StringBuilder sqlText = new StringBuilder();
            DataTable result = new DataTable();
            Dictionary<long, RecalcItem> recalc = new Dictionary<long, RecalcItem>();

            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    parameters = @"select IDPERS, DT_DED, DT_FUND
                            from ZRPRECALC
                            where DT_RP = :DT_RP";
                    if (idpers != 0) parameters = parameters + " and IDPERS = " + idpers.ToString();
                    sqlText.Append(parameters);
                    cmd.CommandText = sqlText.ToString();
                    DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dt_rp;
                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        result.Load(dr);
                        foreach (DataRow row in result.Rows)
                        {
                            // DBNull becomes 0 or DateTime.MinValue, and values otherwise go
                            // through ToString and Parse. The zero and MinValue results are what
                            // the test below uses to drop incomplete rows.
                            long id = row["IDPERS"] == DBNull.Value ? 0 : long.Parse(row["IDPERS"].ToString());
                            DateTime ev = row["DT_DED"] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(row["DT_DED"].ToString());
                            DateTime fund = row["DT_FUND"] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(row["DT_FUND"].ToString());
                            // Only the first qualifying row of a person is kept, and later rows
                            // for the same IDPERS are ignored. For example, rows (5, d1, none) and
                            // (5, none, f2) give 5 → RecalcItem(d1, MinValue).
                            if (id != 0 && (ev != DateTime.MinValue || fund != DateTime.MinValue))
                            {
                                if (!recalc.ContainsKey(id))
                                {
                                    recalc.Add(id, new RecalcItem(ev, fund));
                                }
                            }
                        }
                    }
                }
            }

            return recalc;
        }

        /// <summary>
        /// Returns without writing when idpers is 0 or dt_rp is MinValue, which keeps out rows that
        /// GetRecalc would drop anyway. No check is made for an existing row with the same person
        /// and DT_RP.
        /// </summary>
        public void AddRecalc(long idpers, DateTime dt_rp, DateTime dt_ev, DateTime dt_fund)
        {
            if (idpers == 0 || dt_rp == DateTime.MinValue) return;

            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    cmd.CommandText = "INSERT INTO ZRPRECALC ( IDPERS, DT_RP, DT_DED, DT_FUND ) values ( :IDPERS, :DT_RP, :DT_DED, :DT_FUND )";
                    DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                    DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dt_rp;
                    Service.AddDateParam(cmd, "DT_DED", dt_ev);
                    Service.AddDateParam(cmd, "DT_FUND", dt_fund);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Updates every ZRPRECALC row that matches both the person and DT_RP; if none matches,
        /// nothing is written and no row is added.
        /// </summary>
        public void UpdRecalc(long idpers, DateTime dt_rp, DateTime dt_ev, DateTime dt_fund)
        {
            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    cmd.CommandText = "update ZRPRECALC set DT_DED = :DT_DED, DT_FUND = :DT_FUND where IDPERS = :IDPERS and DT_RP = :DT_RP";
                    DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                    DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dt_rp;
                    Service.AddDateParam(cmd, "DT_DED", dt_ev);
                    Service.AddDateParam(cmd, "DT_FUND", dt_fund);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Removes every row for the person and DT_RP pair, which GetRecalc then no longer sees.
        /// </summary>
        public void DelRecalc(long idpers, DateTime dt_rp)
        {
            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    cmd.CommandText = "delete from ZRPRECALC where IDPERS = :IDPERS and DT_RP = :DT_RP";
                    DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                    DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dt_rp;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        #endregion

        #region Выгрузка в банк

        /// <summary>
        /// Reads a firm's export schemes with their bank number and name. The LEFT JOIN keeps
        /// schemes with no BANK, leaving BANKNUM and BANKNAME NULL, and zero sc_type or sc_code
        /// drop those filters.
        /// </summary>
        public SCHEMEEXPDataTable GetSchemeExp(long firm, short sc_type, long sc_code)
        {
            string parameters = string.Empty;
            StringBuilder sqlText = new StringBuilder();
            SCHEMEEXPDataTable result = new SCHEMEEXPDataTable();

            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    parameters = @"select S.CODE, S.SC_TYPE, S.NAME, S.EXP_FOLDER, S.EXP_FILE, S.FILE_TYPE, S.VO_NUM, S.BANK, 
                               B.NUM as BANKNUM, B.NAME as BANKNAME
                        from ZRPSCHEMEEXP S
                          left join HBBANK B on (S.BANK = B.CODE)
                        where S.FIRM = :FIRM ";

                    if (sc_type != 0) parameters = parameters + " and S.SC_TYPE = " + sc_type.ToString();

                    if (sc_code != 0) parameters = parameters + " and S.CODE = " + sc_code.ToString();

                    sqlText.Append(parameters);
                    DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                    cmd.CommandText = sqlText.ToString();
                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        result.Load(dr);
                    }
                }
            }

            return result;
        }

        public SCHEMEEXPDataTable GetSchemeExp(long firm, short sc_type)
        {
            return GetSchemeExp(firm, sc_type, 0);
        }

        public SCHEMEEXPDataTable GetSchemeExp(long firm)
        {
            return GetSchemeExp(firm, 0, 0);
        }

        /// <summary>
        /// Loads the field rows of the given export schemes. Each code is cast to int before
        /// joining, so {4, 9} gives "WHERE SCHEME_ID IN (4,9)", and an empty list adds no WHERE at
        /// all and returns the fields of every scheme.
        /// </summary>
        public SCHEMEEXPFLDDataTable GetSchemeExpFld(List<long> lstCode)
        {
            string parameters = string.Empty;
            String strCodes = string.Empty;

            foreach (long code in lstCode)
            {
                int x = (int)code;
                if (string.IsNullOrEmpty(strCodes)) strCodes = x.ToString();
                else strCodes = strCodes + "," + x.ToString();
            }

            StringBuilder sqlText = new StringBuilder();
            SCHEMEEXPFLDDataTable result = new SCHEMEEXPFLDDataTable();

            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    parameters = @"select CODE, SCHEME_ID, NUM, NAME, TAB, COL_SRC, COL_SYS, COL_GROUP, 
                               EXP_SRC, EXP_TYPE, EXP_LEN, EXP_DEC, PART_SORT, VAL
                        from ZRPSCHEMEEXPFLD ";

                    if (!string.IsNullOrEmpty(strCodes)) parameters = parameters + "WHERE SCHEME_ID IN (" + strCodes + ")";

                    sqlText.Append(parameters);
                    cmd.CommandText = sqlText.ToString();
                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        result.Load(dr);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Wraps one scheme code in a list for the IN-list reader above.
        /// </summary>
        public SCHEMEEXPFLDDataTable GetSchemeExpFld(long sc_code)
        {
            return GetSchemeExpFld(new List<long> { sc_code });
        }

        /// <summary>
        /// Overload with a different meaning: it returns the lowest CODE of field num in the
        /// scheme, or 0 when there is none, instead of a table.
        /// </summary>
        public long GetSchemeExpFld(long scheme, int num)
        {
            long result = 0;
            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    cmd.CommandText = @"SELECT min(CODE) FROM ZRPSCHEMEEXPFLD WHERE SCHEME_ID = :SCHEME and NUM = :NUM";
                    DB.AddParam(cmd, "NUM", DbType.Int32).Value = num;
                    DB.AddParam(cmd, "SCHEME", DbType.Int32).Value = scheme;
                    object val = cmd.ExecuteScalar();
                    if (val != null && val != DBNull.Value)
                    {
                        result = Convert.ToInt64(val);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Inserts an export scheme and returns its CODE, or 0. VO_NUM and BANK go through
        /// Service.AddIntParam, and the long bank is passed to it as given.
        /// </summary>
        public long AddSchemeExp(long firm, short sc_type, string name, string exp_folder, string exp_file, short file_type, int vo_num, long bank)
        {
            long result = 0;

            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    cmd.CommandText = @"insert into ZRPSCHEMEEXP
                      ( FIRM, SC_TYPE, NAME, EXP_FOLDER, EXP_FILE, FILE_TYPE, VO_NUM, BANK )
                      values
                      ( :FIRM, :SC_TYPE, :NAME, :EXP_FOLDER, :EXP_FILE, :FILE_TYPE, :VO_NUM, :BANK )
                      returning CODE";
                    if (DB.Instance.DbKind == RDBMS.Oracle)
                    {
                        cmd.CommandText += " into :CODE";
                    }
                    DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                    DB.AddParam(cmd, "SC_TYPE", DbType.Int16).Value = sc_type;
                    DB.AddParam(cmd, "NAME", DbType.String).Value = name;
                    DB.AddParam(cmd, "EXP_FOLDER", DbType.String).Value = exp_folder;
                    DB.AddParam(cmd, "EXP_FILE", DbType.String).Value = exp_file;
                    DB.AddParam(cmd, "FILE_TYPE", DbType.Int16).Value = file_type;
                    Service.AddIntParam(cmd, "VO_NUM", vo_num);
                    Service.AddIntParam(cmd, "BANK", bank);
                    if (DB.Instance.DbKind == RDBMS.Oracle)
                    {
                        DB.AddParam(cmd, "CODE", DbType.Int64, ParameterDirection.Output);
                    }
                    if (DB.Instance.DbKind != RDBMS.Oracle)
                    {
                        object val = cmd.ExecuteScalar();
                        if (val != null && val != DBNull.Value)
                        {
                            result = Convert.ToInt64(val);
                        }
                    }
                    else
                    {
                        cmd.ExecuteNonQuery();
                        object val = cmd.Parameters["CODE"].Value;
                        if (val != null && val != DBNull.Value)
                        {
                            result = Convert.ToInt64(val);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Inserts one field of an export scheme and returns its CODE, or 0. col_sys is stored as 1
        /// or 0, and EXP_LEN and EXP_DEC go through Service.AddIntParam.
        /// </summary>
        public long AddSchemeExpFld(long scheme_id, string tab, int num, string name, string col_src, string exp_src, short exp_type, int exp_len, int exp_dec,
      short part_sort, bool col_sys, int col_group, string pval)
        {
            long result = 0;

            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    cmd.CommandText = @"insert into ZRPSCHEMEEXPFLD
                      ( SCHEME_ID, TAB, NUM, NAME, COL_SRC, COL_SYS, COL_GROUP, EXP_SRC, EXP_TYPE, EXP_LEN, EXP_DEC, PART_SORT, VAL )
                      values
                      ( :SCHEME_ID, :TAB, :NUM, :NAME, :COL_SRC, :COL_SYS, :COL_GROUP, :EXP_SRC, :EXP_TYPE, :EXP_LEN, :EXP_DEC, :PART_SORT, :VAL )
                      returning CODE";
                    if (DB.Instance.DbKind == RDBMS.Oracle)
                    {
                        cmd.CommandText += " into :CODE";
                    }
                    DB.AddParam(cmd, "NUM", DbType.Int32).Value = num;
                    DB.AddParam(cmd, "NAME", DbType.String).Value = name;
                    DB.AddParam(cmd, "SCHEME_ID", DbType.Int64).Value = scheme_id;
                    DB.AddParam(cmd, "TAB", DbType.String).Value = tab;
                    DB.AddParam(cmd, "COL_SRC", DbType.String).Value = col_src;
                    DB.AddParam(cmd, "EXP_SRC", DbType.String).Value = exp_src;
                    DB.AddParam(cmd, "EXP_TYPE", DbType.Int16).Value = exp_type;
                    DB.AddParam(cmd, "PART_SORT", DbType.Int16).Value = part_sort;
                    DB.AddParam(cmd, "COL_SYS", DbType.Int16).Value = col_sys ? 1 : 0;
                    DB.AddParam(cmd, "COL_GROUP", DbType.Int32).Value = col_group;
                    DB.AddParam(cmd, "VAL", DbType.String).Value = pval;
                    Service.AddIntParam(cmd, "EXP_LEN", exp_len);
                    Service.AddIntParam(cmd, "EXP_DEC", exp_dec);
                    if (DB.Instance.DbKind == RDBMS.Oracle)
                    {
                        DB.AddParam(cmd, "CODE", DbType.Int64, ParameterDirection.Output);
                    }
                    if (DB.Instance.DbKind != RDBMS.Oracle)
                    {
                        object val = cmd.ExecuteScalar();
                        if (val != null && val != DBNull.Value)
                        {
                            result = Convert.ToInt64(val);
                        }
                    }
                    else
                    {
                        cmd.ExecuteNonQuery();
                        object val = cmd.Parameters["CODE"].Value;
                        if (val != null && val != DBNull.Value)
                        {
                            result = Convert.ToInt64(val);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Rewrites the editable columns of an export scheme; FIRM and SC_TYPE are left as they
        /// were at insert.
        /// </summary>
        public void UpdSchemeExp(long code, string name, string exp_folder, string exp_file, short file_type, int vo_num, long bank)
        {
            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    cmd.CommandText = @"update ZRPSCHEMEEXP
                      set NAME = :NAME, EXP_FOLDER = :EXP_FOLDER, EXP_FILE = :EXP_FILE, FILE_TYPE = :FILE_TYPE, VO_NUM = :VO_NUM, BANK = :BANK
                      where CODE = :CODE";
                    DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
                    DB.AddParam(cmd, "NAME", DbType.String).Value = name;
                    DB.AddParam(cmd, "EXP_FOLDER", DbType.String).Value = exp_folder;
                    DB.AddParam(cmd, "EXP_FILE", DbType.String).Value = exp_file;
                    DB.AddParam(cmd, "FILE_TYPE", DbType.Int16).Value = file_type;
                    Service.AddIntParam(cmd, "VO_NUM", vo_num);
                    Service.AddIntParam(cmd, "BANK", bank);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Rewrites the export settings, group and value of one field; NUM, NAME, TAB, COL_SRC,
        /// COL_SYS and PART_SORT stay unchanged.
        /// </summary>
        public void UpdSchemeExpFld(long code, string exp_src, short exp_type, int exp_len, int exp_dec, int col_group, string val)
        {
            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    cmd.CommandText = @"update ZRPSCHEMEEXPFLD
                      set EXP_SRC = :EXP_SRC, EXP_TYPE = :EXP_TYPE, EXP_LEN = :EXP_LEN, EXP_DEC = :EXP_DEC, COL_GROUP = :COL_GROUP, VAL = :VAL 
                      where CODE = :CODE";
                    DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
                    DB.AddParam(cmd, "EXP_SRC", DbType.String).Value = exp_src;
                    DB.AddParam(cmd, "EXP_TYPE", DbType.Int16).Value = exp_type;
                    DB.AddParam(cmd, "COL_GROUP", DbType.Int32).Value = col_group;
                    DB.AddParam(cmd, "VAL", DbType.String).Value = val;
                    Service.AddIntParam(cmd, "EXP_LEN", exp_len);
                    Service.AddIntParam(cmd, "EXP_DEC", exp_dec);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// One method deletes from either table: isscheme true targets ZRPSCHEMEEXP, and false
        /// targets ZRPSCHEMEEXPFLD. Deleting a scheme here leaves its field rows in place.
        /// </summary>
        public void DelSchemeExp(long code, bool isscheme)
        {
            string parameters;
            if (isscheme) parameters = "delete from ZRPSCHEMEEXP where CODE = :CODE";
            else parameters = "delete from ZRPSCHEMEEXPFLD where CODE = :CODE";

            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    cmd.CommandText = parameters;
                    DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        #endregion

        #region Лицевой счет

        /// <summary>
        /// Fills a LicVoItem from one calculation record. If the record has an ASSOCIATED value,
        /// the days, hours, sums and code are then worked out over every record of the same person
        /// sharing it. An unknown code gives an item with only its defaults set.
        /// </summary>
        public LicVoItem GetDoc(long code, Dictionary<int, List<int>> group)
        {
            string parameters = string.Empty;
            LicVoItem result = new LicVoItem();
            CALCPAPEREXTDataTable dt = new CALCPAPEREXTDataTable();

            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    // CODE is expected to pick out at most one record, but if several rows came
                    // back, the loop below would leave the values of the last one.
                    parameters = @"select CODE, IDPERS, DT_RP, DT_UP, CDVO, DT_BEG, DT_END,
                                   DAYS, HOURS, PLANDAYS, PLANHOURS, RPERCENT, RSUM,
                                   RSUMCALC, RSUM1, RSUM2, PRIVILAGE, RSUMPRIVILAGE, NEXTMONTH,
                                   DT_BEGNEXT, DT_ENDNEXT, HAND, ASSOCIATED, CLASSVO, EXPLAN, TMPDAYS,
                                   TMPHOURS, STATUSIMPORT, NUMMEDCERTIF, CODEGROUP, CODEPOSTVO, INTT, PLANREVENUE, GROUPPAY
                            from ZRPCALCVO
                            where CODE = :CODE";
                    cmd.CommandText = parameters;
                    DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        dt.Load(dr);
                        long ass = 0;
                        long id = 0;
                        foreach (CALCPAPEREXTRow row in dt.Rows)
                        {
                            // ass and id are kept outside the loop because the grouped query below
                            // filters by this person and this ASSOCIATED value.
                            ass = row["ASSOCIATED"] == DBNull.Value ? 0 : row.ASSOCIATED;
                            id = row["IDPERS"] == DBNull.Value ? 0 : row.IDPERS;

                            result.CodeRec = code;
                            result.Cdvo = row["CDVO"] == DBNull.Value ? 0 : row.CDVO;
                            result.Days = row["DAYS"] == DBNull.Value ? (short)0 : row.DAYS;
                            result.Hours = row["HOURS"] == DBNull.Value ? 0 : row.HOURS;
                            result.Dt_beg = row["DT_BEG"] == DBNull.Value ? DateTime.MinValue : row.DT_BEG;
                            result.Dt_end = row["DT_END"] == DBNull.Value ? DateTime.MinValue : row.DT_END;
                            result.Dt_begnext = row["DT_BEGNEXT"] == DBNull.Value ? DateTime.MinValue : row.DT_BEGNEXT;
                            result.Dt_endnext = row["DT_ENDNEXT"] == DBNull.Value ? DateTime.MinValue : row.DT_ENDNEXT;
                            result.Dt_up = row["DT_UP"] == DBNull.Value ? DateTime.MinValue : row.DT_UP; 
                            result.Percent = row["RPERCENT"] == DBNull.Value ? 0 : row.RPERCENT;
                            result.Rsum = row["RSUM"] == DBNull.Value ? 0 : row.RSUM;
                            result.Startsum = row["RSUMCALC"] == DBNull.Value ? 0 : row.RSUMCALC;
                            result.Result = row["RSUM1"] == DBNull.Value ? 0 : row.RSUM1;
                            result.Intt = row["INTT"] == DBNull.Value ? 0 : row.INTT;
                            result.Account = row["NUMMEDCERTIF"] == DBNull.Value ? string.Empty : row.NUMMEDCERTIF;
                        }

                        // Only Days, Hours, Rsum and Startsum are reset and summed over the group.
                        // Dates, Percent, Result, Intt, Account and CodeRec keep the values of the
                        // record that was asked for.
                        if (ass != 0)
                        {
                            parameters = @"select CODE, IDPERS, DT_RP, DT_UP, CDVO, DT_BEG, DT_END,
                                           DAYS, HOURS, PLANDAYS, PLANHOURS, RPERCENT, RSUM,
                                           RSUMCALC, RSUM1, RSUM2, PRIVILAGE, RSUMPRIVILAGE, NEXTMONTH,
                                           DT_BEGNEXT, DT_ENDNEXT, HAND, ASSOCIATED, CLASSVO, EXPLAN, TMPDAYS,
                                           TMPHOURS, STATUSIMPORT, NUMMEDCERTIF, CODEGROUP, CODEPOSTVO, INTT, PLANREVENUE
                                    from ZRPCALCVO
                                    where IDPERS = :IDPERS and ASSOCIATED = :ASSOCIATED";

                            // The same command is reused, so its old CODE parameter is cleared
                            // before the two new ones are added.
                            dt.Rows.Clear();
                            cmd.Parameters.Clear();
                            result.Days = 0;
                            result.Hours = 0;
                            result.Rsum = 0;
                            result.Startsum = 0;

                            cmd.CommandText = parameters;
                            DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = id;
                            DB.AddParam(cmd, "ASSOCIATED", DbType.Int64).Value = ass;
                            using (DbDataReader drGrp = cmd.ExecuteReader())
                            {
                                dt.Load(drGrp);

                                // cdgroup collects each distinct CDVO of the grouped records once,
                                // and a NULL CDVO counts as 0.
                                int cdvo;
                                List<int> cdgroup = new List<int>();
                                foreach (CALCPAPEREXTRow row in dt.Rows)
                                {
                                    result.Days += row["DAYS"] == DBNull.Value ? (short)0 : row.DAYS;
                                    result.Hours += row["HOURS"] == DBNull.Value ? 0 : row.HOURS;
                                    result.Rsum += row["RSUM"] == DBNull.Value ? 0 : row.RSUM;
                                    result.Startsum += row["RSUMCALC"] == DBNull.Value ? 0 : row.RSUMCALC;

                                    cdvo = row["CDVO"] == DBNull.Value ? 0 : row.CDVO;
                                    if (!cdgroup.Contains(cdvo))
                                    {
                                        cdgroup.Add(cdvo);
                                    }
                                }
                                // With a single distinct code, Cdvo keeps the requested record's
                                // code. With two or more, the group map is searched for a key
                                // whose list contains at least two of them.
                                if (cdgroup.Count > 1)
                                {
                                    int ingroup;
                                    // The break only leaves the inner loop, so the search goes on
                                    // and a later matching key overwrites an earlier one. Example:
                                    // codes {10, 11} with group {100: [10, 11, 12], 200: [13]} set
                                    // Cdvo to 100, and 200 never matches.
                                    foreach (KeyValuePair<int, List<int>> kvp in group)
                                    {
                                        ingroup = 0;
                                        foreach (int x in cdgroup)
                                        {
                                            if (kvp.Value.Contains(x))
                                            {
                                                ingroup++;
                                            }
                                            if (ingroup > 1)
                                            {
                                                result.Cdvo = kvp.Key;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Builds one LICDIV row that splits a record, or its ASSOCIATED group, into codes listed
        /// in cdvo_pp and codes listed in cdvo_ss. For the second kind it also takes out three tax
        /// amounts read by GetTax and a payout that is the sum minus those amounts.
        /// </summary>
        public LICDIVDataTable GetLicDiv(long firm, long code, List<int> cdvo_pp, List<int> cdvo_ss)
        {
            string parameters = string.Empty;
            LICDIVDataTable result = new LICDIVDataTable();
            CALCPAPEREXTDataTable dt = new CALCPAPEREXTDataTable();

            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    parameters = @"SELECT CODE, IDPERS, DT_RP, DT_UP, CDVO, DT_BEG, DT_END,
                                   DAYS, HOURS, PLANDAYS, PLANHOURS, RPERCENT, RSUM,
                                   RSUMCALC, RSUM1, RSUM2, PRIVILAGE, RSUMPRIVILAGE, NEXTMONTH,
                                   DT_BEGNEXT, DT_ENDNEXT, HAND, ASSOCIATED, CLASSVO, EXPLAN, TMPDAYS,
                                   TMPHOURS, STATUSIMPORT, NUMMEDCERTIF, CODEGROUP, CODEPOSTVO, INTT, PLANREVENUE, GROUPPAY
                            FROM ZRPCALCVO
                            WHERE CODE = :CODE";
                    cmd.CommandText = parameters;
                    DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;

                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        dt.Load(dr);
                        long ass = 0;
                        long id = 0;
                        VoItem item = null;
                        Dictionary<long, double> rsum = new Dictionary<long, double>();
                        int cdvo_ev1, cdvo_ev2, cdvo_ev3, cdvo_nch, cdvo_fn;
                        cdvo_ev1 = cdvo_ev2 = cdvo_ev3 = cdvo_nch = cdvo_fn = 0;

                        // Looks up five VO codes in the firm's environment, one by a fixed code
                        // string and four by fixed numbers. A lookup that finds nothing leaves its
                        // code at 0.
                        VoList list = EnvrManager.Instance().GetEnvr(firm)._Vo;
                        item = list.GetVo("ПП4");
                        if (item != null) cdvo_nch = item.Code;

                        item = list.GetVoByNum(486);
                        if (item != null) cdvo_fn = item.Code;

                        item = list.GetVoByNum(48);
                        if (item != null) cdvo_ev1 = item.Code;

                        item = list.GetVoByNum(49);
                        if (item != null) cdvo_ev2 = item.Code;

                        item = list.GetVoByNum(50);
                        if (item != null) cdvo_ev3 = item.Code;

                        // One row is created up front, filled by the loops below, and added to its
                        // table only at the end, so the result always holds exactly one row.
                        LICDIVRow div = result.NewRow() as LICDIVRow;
                        foreach (CALCPAPEREXTRow row in dt.Rows)
                        {
                            // The code parameter is reused to hold the CODE of the row being read,
                            // and that value is what GetTax receives a few lines later.
                            code = row["CODE"] == DBNull.Value ? 0 : row.CODE;
                            ass = row["ASSOCIATED"] == DBNull.Value ? 0 : row.ASSOCIATED;
                            id = row["IDPERS"] == DBNull.Value ? 0 : row.IDPERS;
                            int cdvo = row["CDVO"] == DBNull.Value ? 0 : row.CDVO;
                            double rsum_calc = row["RSUM"] == DBNull.Value ? 0 : row.RSUM;

                            // A code found in cdvo_pp fills the _PP columns, and one found only in
                            // cdvo_ss fills the _SS columns. These are plain assignments, which
                            // suits the single record expected here.
                            if (cdvo_pp.Contains(cdvo))
                            {
                                div.DAYS_PP = row["DAYS"] == DBNull.Value ? 0 : row.DAYS;
                                div.HOURS_PP = row["HOURS"] == DBNull.Value ? 0 : row.HOURS;
                                div.RSUM_PP = row["RSUM"] == DBNull.Value ? 0 : row.RSUM;
                            }
                            else if (cdvo_ss.Contains(cdvo))
                            {
                                div.DAYS_SS = row["DAYS"] == DBNull.Value ? 0 : row.DAYS;
                                div.HOURS_SS = row["HOURS"] == DBNull.Value ? 0 : row.HOURS;
                                div.RSUM_SS = row["RSUM"] == DBNull.Value ? 0 : row.RSUM;
                            }

                            // Tax amounts are read for this record whether its code fell into
                            // cdvo_pp, cdvo_ss or neither, and they are written to the _SS columns
                            // in every case.
                            rsum = GetTax(code);
                            // The chained assignment sets all three variables to 0 before any
                            // lookup.
                            double ev, ev_pdfo, ev_vzb = ev = ev_pdfo = 0;
                            // Only one of the three codes is used for ev, in fixed priority. If
                            // amounts exist under both the first and the second code, only the
                            // first is taken, for example 220 rather than 220 plus 30.
                            if (rsum.ContainsKey(cdvo_ev1))
                            {
                                ev = rsum[cdvo_ev1];
                            }
                            else if (rsum.ContainsKey(cdvo_ev2))
                            {
                                ev = rsum[cdvo_ev2];
                            }
                            else if (rsum.ContainsKey(cdvo_ev3))
                            {
                                ev = rsum[cdvo_ev3];
                            }

                            if (rsum.ContainsKey(cdvo_nch))
                            {
                                ev_pdfo = rsum[cdvo_nch];
                            }

                            if (rsum.ContainsKey(cdvo_fn))
                            {
                                ev_vzb = rsum[cdvo_fn];
                            }

                            div.RSUMEV_SS = ev;
                            div.RSUMPDFO_SS = ev_pdfo;
                            div.RSUMVZB_SS = ev_vzb;
                            // The payout is the record sum minus the three tax amounts, for
                            // example 1000 − 220 − 180 − 15 = 585. With a zero sum RSUMPAY_SS is
                            // not assigned here.
                            if (rsum_calc != 0) div.RSUMPAY_SS = rsum_calc - ev - ev_pdfo - ev_vzb;
                        }

                        // With an ASSOCIATED value, every figure from the single pass is reset and
                        // rebuilt by summing over all records of the person that share it.
                        if (ass != 0)
                        {
                            parameters = @"select CODE, IDPERS, DT_RP, DT_UP, CDVO, DT_BEG, DT_END,
                                           DAYS, HOURS, PLANDAYS, PLANHOURS, RPERCENT, RSUM,
                                           RSUMCALC, RSUM1, RSUM2, PRIVILAGE, RSUMPRIVILAGE, NEXTMONTH,
                                           DT_BEGNEXT, DT_ENDNEXT, HAND, ASSOCIATED, CLASSVO, EXPLAN, TMPDAYS,
                                           TMPHOURS, STATUSIMPORT, NUMMEDCERTIF, CODEGROUP, CODEPOSTVO, INTT, PLANREVENUE, GROUPPAY
                                    from ZRPCALCVO
                                    where IDPERS = :IDPERS and ASSOCIATED = :ASSOCIATED";
                            dt.Rows.Clear();
                            cmd.Parameters.Clear();
                            cmd.CommandText = parameters;
                            DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = id;
                            DB.AddParam(cmd, "ASSOCIATED", DbType.Int64).Value = ass;
                            using (DbDataReader drGrp = cmd.ExecuteReader())
                            {
                                dt.Load(drGrp);
                                // The resets are needed because the loop below adds with +=, and
                                // the single-record values from above would otherwise be counted
                                // twice.
                                div.DAYS_PP = 0;
                                div.HOURS_PP = 0;
                                div.RSUM_PP = 0;

                                div.DAYS_SS = 0;
                                div.HOURS_SS = 0;
                                div.RSUM_SS = 0;
                                div.RSUMEV_SS = 0;
                                div.RSUMPDFO_SS = 0;
                                div.RSUMPAY_SS = 0;
                                div.RSUMVZB_SS = 0;
                                rsum.Clear();
                                foreach (CALCPAPEREXTRow row in dt.Rows)
                                {
                                    int cdvo = row["CDVO"] == DBNull.Value ? 0 : row.CDVO;
                                    if (cdvo_pp.Contains(cdvo))
                                    {
                                        div.DAYS_PP += row["DAYS"] == DBNull.Value ? 0 : row.DAYS;
                                        div.HOURS_PP += row["HOURS"] == DBNull.Value ? 0 : row.HOURS;
                                        div.RSUM_PP += row["RSUM"] == DBNull.Value ? 0 : row.RSUM;
                                    }
                                    else if (cdvo_ss.Contains(cdvo))
                                    {
                                        // In this pass taxes are read only for cdvo_ss records,
                                        // each through its own CODE. Records with codes in cdvo_pp
                                        // add days, hours and sum but no tax amounts.
                                        code = row["CODE"] == DBNull.Value ? 0 : row.CODE;
                                        rsum = GetTax(code);
                                        double ev, ev_pdfo, ev_vzb = ev = ev_pdfo = 0;
                                        if (rsum.ContainsKey(cdvo_ev1))
                                        {
                                            ev = rsum[cdvo_ev1];
                                        }
                                        else if (rsum.ContainsKey(cdvo_ev2))
                                        {
                                            ev = rsum[cdvo_ev2];
                                        }
                                        else if (rsum.ContainsKey(cdvo_ev3))
                                        {
                                            ev = rsum[cdvo_ev3];
                                        }

                                        if (rsum.ContainsKey(cdvo_nch))
                                        {
                                            ev_pdfo = rsum[cdvo_nch];
                                        }

                                        if (rsum.ContainsKey(cdvo_fn))
                                        {
                                            ev_vzb = rsum[cdvo_fn];
                                        }
                                        double rsum_calc = row["RSUM"] == DBNull.Value ? 0 : row.RSUM;
                                        div.DAYS_SS += row["DAYS"] == DBNull.Value ? 0 : row.DAYS;
                                        div.HOURS_SS += row["HOURS"] == DBNull.Value ? 0 : row.HOURS;
                                        div.RSUM_SS += rsum_calc;
                                        div.RSUMEV_SS += ev;
                                        div.RSUMPDFO_SS += ev_pdfo;
                                        div.RSUMVZB_SS += ev_vzb;
                                        // Each cdvo_ss record adds its own payout. For example,
                                        // two records of 1000 and 500 with taxes totalling 415 and
                                        // 200 give 585 + 300 = 885, and a record with a zero sum
                                        // adds nothing.
                                        if (rsum_calc != 0) div.RSUMPAY_SS += rsum_calc - ev - ev_pdfo - ev_vzb;
                                    }
                                }
                            }
                        }
                        // The row is added once and then accepted, so the returned table holds one
                        // unchanged row.
                        div.Table.Rows.Add(div);
                        div.Table.AcceptChanges();
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Maps each CDVO to its RSUM among the ZRPCALCTAX rows of one record (CDREC). A record
        /// with no tax rows gives an empty map.
        /// </summary>
        public Dictionary<long, double> GetTax(long code)
        {
            Dictionary<long, double> result = new Dictionary<long, double>();
            CALCTAXDataTable dt = new CALCTAXDataTable();

            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    cmd.CommandText = "SELECT CDVO, RSUM from ZRPCALCTAX where CDREC = :CODE";
                    DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        dt.Load(dr);
                        foreach (CALCTAXRow row in dt.Rows)
                        {
                            // When two rows share a CDVO, the later one replaces the earlier
                            // amount rather than being added to it. For example, rows (48, 100)
                            // and (48, 20) leave 48 → 20.
                            if (result.ContainsKey(row.CDVO))
                            {
                                result[row.CDVO] = row.RSUM;
                            }
                            else
                            {
                                result.Add(row.CDVO, row.RSUM);
                            }
                        }
                    }
                }
            }

            return result;
        }
        #endregion
    }
}
